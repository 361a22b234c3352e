/*
 * Shows one execution log in a dialog. The caller sets the public properties and StatusIcon, and
 * when the form loads, showLog writes them into a read-only text box and fills a grid with the
 * operation logs that share the same RelationID. Those logs are read from every XML file in the
 * operation log folder, and the row colours come from hex strings the caller passes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Privano.Neo.Gui
{
    /// <summary>
    /// 実行ログ1件の詳細画面。実行の内容と、同じ関連IDの操作ログ(その実行の経過)を一覧にする
    /// </summary>
    public class frmOperationLogViewer : Form
    {
        private readonly PictureBox picStatus = new PictureBox() { Location = new Point(12, 12), Size = new Size(48, 48) };
        private readonly TextBox txtDetail = new TextBox() { Name = "txtDetail", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Location = new Point(70, 12), Size = new Size(578, 150) };
        /// <summary>
        /// Grid columns are added in showLog, not here.
        /// </summary>
        private readonly DataGridView dgvLogs = new DataGridView() {
            Name = "dgvLogs", ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            Location = new Point(12, 170), Size = new Size(636, 200), AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };

        public string ColorSelectRow { get; set; }
        public string ColorLogOddLine { get; set; }
        public string ColorLogEvenLine { get; set; }
        public string ApplicationPath { get; set; }
        public string OutPutOperationLogFolder { get; set; }
        public string LogPaneSort { get; set; }
        public string FirstOrder { get; set; }
        public string SecondOrder { get; set; }
        public string RelationID { get; set; }
        public DateTime LogDateTime { get; set; }
        public string Exetend1 { get; set; }
        public string Protocol { get; set; }
        public string User { get; set; }
        public string SendOrReceive { get; set; }
        public string File { get; set; }
        public string Flow { get; set; }
        public string Message { get; set; }
        public string Guidance { get; set; }
        public string Status { get; set; }
        public string Transaction { get; set; }
        public string ReExecute { get; set; }
        public string LogID { get; set; }
        public string HeaderLogDateTime { get; set; }

        /// <summary>
        /// Passes straight through to the picture box, so the image can be set before or after the
        /// form is shown.
        /// </summary>
        public Image StatusIcon
        {
            get { return picStatus.Image; }
            set { picStatus.Image = value; }
        }

        public frmOperationLogViewer()
        {
            Text = "実行ログの詳細";
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(660, 420);
            Button ok = new Button() { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(573, 382), Size = new Size(75, 26) };
            Controls.AddRange(new Control[] { picStatus, txtDetail, dgvLogs, ok });
            AcceptButton = ok;
            // Filling is deferred to Load so that properties set between construction and Show are
            // used.
            Load += (sender, e) => showLog();
        }

        private void showLog()
        {
            // The stored Message holds the literal characters backslash r backslash n, which
            // become real line breaks in the detail text; a null Transaction is passed on as an
            // empty string.
            txtDetail.Text = string.Join(Environment.NewLine, new[] {
                HeaderLogDateTime + "：" + LogDateTime.ToString("yyyy/MM/dd HH:mm:ss"), "状態：" + Status, "ログID：" + LogID, "関連ID：" + RelationID,
                "処理：" + Common.GetTransactionName(Transaction ?? string.Empty), "プロトコル：" + Protocol, "ユーザ：" + User,
                "送受信：" + SendOrReceive, "ファイル：" + File, "フロー：" + Flow, "再実行：" + ReExecute, "拡張情報：" + Exetend1,
                string.Empty, (Message ?? string.Empty).Replace(@"\r\n", Environment.NewLine), Guidance });
            dgvLogs.Columns.Add("LogDateTime", HeaderLogDateTime);
            dgvLogs.Columns.Add("Status", "状態");
            dgvLogs.Columns.Add("LogID", "ログID");
            dgvLogs.Columns.Add("Message", "メッセージ");
            // A null ApplicationPath falls back to Common.GetNeoRoot(), and a null folder name
            // leaves the path as that root.
            string folder = Path.Combine(ApplicationPath ?? Common.GetNeoRoot(), OutPutOperationLogFolder ?? string.Empty);
            // With no RelationID or no folder, the grid shows only its headers.
            if (!string.IsNullOrEmpty(RelationID) && Directory.Exists(folder))
            {
                // Only direct Log children of each file's root are read, and rows are sorted by
                // the text of LogDateTime.
                var logs = Directory.GetFiles(folder, "*.xml")
                    .SelectMany(file => XDocument.Load(file).Root.Elements("Log"))
                    .Where(log => RelationID.Equals((string)log.Element("RelationID")))
                    .OrderBy(log => (string)log.Element("LogDateTime"));
                foreach (XElement log in logs)
                {
                    // Line breaks in the message become spaces so each log stays on one grid row.
                    dgvLogs.Rows.Add((string)log.Element("LogDateTime"), (string)log.Element("Status"), (string)log.Element("LogID"), ((string)log.Element("Message") ?? string.Empty).Replace(@"\r\n", " "));
                }
            }
            // Colours are held as six hex digits without the hash, which is added for
            // ColorTranslator.FromHtml, and an empty value keeps the grid's default. Odd rows take
            // the default style and even rows the alternating style.
            if (!string.IsNullOrEmpty(ColorLogOddLine))
            {
                dgvLogs.DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#" + ColorLogOddLine);
            }
            if (!string.IsNullOrEmpty(ColorLogEvenLine))
            {
                dgvLogs.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#" + ColorLogEvenLine);
            }
            if (!string.IsNullOrEmpty(ColorSelectRow))
            {
                dgvLogs.DefaultCellStyle.SelectionBackColor = ColorTranslator.FromHtml("#" + ColorSelectRow);
            }
        }
    }
}
