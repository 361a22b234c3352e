using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Privano.Neo.Schedule.Biz;
using Privano.Neo.Schedule.UI.Resources;

namespace Privano.Neo.Schedule.UI
{
    /// <summary>
    /// 実行予定1回分の日時を変える画面。OK で変更対象リストに「変更」を記録し、次回起動予定リストを作り直す
    /// </summary>
    public class frmScheduleChange : Form
    {
        private readonly string protocol, user, file, flow, schedule, interval;
        private readonly DateTime scheduleDateTime;
        private readonly DateTimePicker dtpChangeDateTime;

        /// <summary>
        /// Used for the normal list. prevScheduleDateTime becomes DateTime.MinValue.
        /// </summary>
        public frmScheduleChange(Watch.ListType listType, DataSet settings, string protocol, string user, string file, string flow, string schedule,
            DateTime scheduleDateTime, string status, DateTime prevDateTime)
            : this(listType, settings, protocol, user, file, flow, schedule, scheduleDateTime, status, prevDateTime, DateTime.MinValue)
        {
        }

        public frmScheduleChange(Watch.ListType listType, DataSet settings, string protocol, string user, string file, string flow, string schedule,
            DateTime scheduleDateTime, string status, DateTime prevDateTime, DateTime prevScheduleDateTime)
        {
            this.protocol = protocol;
            this.user = user;
            this.file = file;
            this.flow = flow;
            this.schedule = schedule;
            this.scheduleDateTime = scheduleDateTime;
            // Taken from the first setting row. It is empty when there are no settings and is
            // stored in any new change row.
            interval = settings.Tables[0].Rows.Count > 0 ? settings.Tables[0].Rows[0]["ExecutionInterval"].ToString() : string.Empty;

            Text = Statements.TitleOfChangeScheduleDateTime;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(380, 170);
            string[][] labels = new string[][] {
                new string[] { Statements.LabelScheduleName, schedule },
                new string[] { Statements.LabelApplicationFlowName, new BusinessLogics().GetFlowName(flow, user, file) },
                new string[] { Statements.LabelScheduleDateTime, scheduleDateTime.ToString(Statements.MonthlyListFormat) },
                new string[] { Statements.LabelChangeDateTime, null } };
            // Rows are 28 pixels apart. The fourth row has no value label because the picker takes
            // its place (15 + 3 * 28 = 99, picker at y 97).
            for (int i = 0; i < labels.Length; i++)
            {
                Controls.Add(new Label() { Text = labels[i][0], Location = new Point(12, 15 + i * 28), Size = new Size(120, 20) });
                if (labels[i][1] != null)
                {
                    Controls.Add(new Label() { Text = labels[i][1], Location = new Point(140, 15 + i * 28), Size = new Size(228, 20) });
                }
            }
            dtpChangeDateTime = new DateTimePicker() { Name = "dtpChangeDateTime", Format = DateTimePickerFormat.Custom, CustomFormat = Statements.MonthlyListFormat, ShowUpDown = true, Value = scheduleDateTime, Location = new Point(140, 97), Size = new Size(160, 20) };
            // OK has no DialogResult, so the form stays open unless ChangeDateTime finishes.
            Button ok = new Button() { Name = "btnOK", Text = "OK", Location = new Point(212, 135), Size = new Size(75, 26) };
            Button cancel = new Button() { Name = "btnCancel", Text = "キャンセル", DialogResult = DialogResult.Cancel, Location = new Point(293, 135), Size = new Size(75, 26) };
            ok.Click += (sender, e) => ChangeDateTime(dtpChangeDateTime.Value);
            Controls.AddRange(new Control[] { dtpChangeDateTime, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// 変更後の日時を変更対象リストに記録して閉じる(既に変えた回はその変更を書き換える)。日時が同じなら記録しない
        /// </summary>
        public void ChangeDateTime(DateTime changeDateTime)
        {
            // Seconds and smaller are cut off, for example 10:30:45.5 becomes 10:30:00.
            changeDateTime = changeDateTime.AddTicks(-(changeDateTime.Ticks % TimeSpan.TicksPerMinute));
            // An unchanged time warns and keeps the dialog open.
            if (changeDateTime == scheduleDateTime)
            {
                Common.ShowMessageWarn(Statements.NotChangeData, Text);
                return;
            }
            Watch watch = new Watch();
            DataSet changes = watch.InitialChangeList();
            // If the list cannot be read, nothing is written and the dialog stays open.
            if (!watch.GetChangeList(changes))
            {
                return;
            }
            // Matching on either the original time or an earlier change time means a run already
            // moved is updated, not duplicated. Only the first match is used.
            DataRow[] rows = changes.Tables[0].Select(Neo.Utility.QualifyWhereCondition(
                "Protocol = '{0}' AND Flow = '{1}' AND User = '{2}' AND File = '{3}' AND Schedule = '{4}' AND (ScheduleDateTime = '{5}' OR ChangeDateTime = '{5}')",
                protocol, flow, user, file, schedule, scheduleDateTime.ToString()));
            // Values go by column position, so this order must match the table built by
            // InitialChangeList.
            DataRow row = rows.Length > 0 ? rows[0] : changes.Tables[0].Rows.Add(protocol, flow, user, file, schedule, scheduleDateTime, null, null, false, interval);
            // An existing row is overwritten as Change even if it was Cancel.
            row["Status"] = "Change";
            row["ChangeDateTime"] = changeDateTime;
            // The change list is saved before the next-run list is rebuilt. If MakeNextList fails,
            // the change stays saved, the next-run list is not replaced and the dialog still
            // closes with OK.
            watch.SetChangeList(changes);
            Utility.PutInfo("30101552", new BusinessLogics().GetFlowName(flow, user, file), schedule, Statements.StatusChange);
            DataSet nextList = watch.InitialNextList();
            if (watch.MakeNextList(nextList))
            {
                watch.SetNextList(nextList);
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
