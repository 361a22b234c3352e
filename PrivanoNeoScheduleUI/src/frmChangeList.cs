using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Privano.Neo.Schedule.UI.Resources;

namespace Privano.Neo.Schedule.UI
{
    /// <summary>
    /// スケジュールの登録待ちの変更(変更対象リストの行)を示し、保存してよいか確認する画面
    /// </summary>
    public class frmChangeList : Form
    {
        /// <summary>
        /// The rows need Status, ScheduleDateTime and ChangeDateTime columns. This form only shows
        /// them and does not modify them.
        /// </summary>
        public frmChangeList(DataRow[] changes)
        {
            Text = Statements.NameScheduleList;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(460, 250);
            Label message = new Label() { Text = Statements.MessageOfExistChangeData, Location = new Point(12, 9), Size = new Size(436, 36) };
            ListView list = new ListView() { Name = "lvwChangeList", View = View.Details, FullRowSelect = true, Location = new Point(12, 50), Size = new Size(436, 150) };
            list.Columns.Add(Statements.LabelScheduleDateTime, 150);
            list.Columns.Add(Statements.LabelStatus, 80);
            list.Columns.Add(Statements.LabelChangeDateTime, 150);
            foreach (DataRow row in changes)
            {
                // Any status other than "Cancel", DBNull included, is shown as a change.
                string status = row["Status"].Equals("Cancel") ? Statements.StatusCancel : Statements.StatusChange;
                // A ChangeDateTime equal to 1900/01/01 00:00 is shown blank, as a cancelled run
                // with no new date.
                bool isCancel = row["ChangeDateTime"].Equals(System.DateTime.Parse("1900/01/01"));
                list.Items.Add(new ListViewItem(new string[] {
                    string.Format("{0:" + Statements.MonthlyListFormat + "}", row["ScheduleDateTime"]),
                    status,
                    isCancel ? string.Empty : string.Format("{0:" + Statements.MonthlyListFormat + "}", row["ChangeDateTime"]) }));
            }
            // Both buttons carry a DialogResult, so a click closes the modal form with that
            // result. AcceptButton and CancelButton map Enter and Esc to them.
            Button ok = new Button() { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(292, 212), Size = new Size(75, 26) };
            Button cancel = new Button() { Name = "btnCancel", Text = "キャンセル", DialogResult = DialogResult.Cancel, Location = new Point(373, 212), Size = new Size(75, 26) };
            Controls.AddRange(new Control[] { message, list, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
