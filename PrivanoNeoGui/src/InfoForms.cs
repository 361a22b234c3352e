/*
 * Builds four small WinForms windows in code with fixed pixel layouts: a startup splash, a version
 * dialog, a license dialog and a log-detail dialog. Each window exposes its text through
 * properties that write straight into private controls, so a caller creates the form, sets the
 * properties, then shows it. The license dialog fetches its own data in its constructor. The
 * log-detail dialog builds its text only when it loads, so its properties must be set before it is
 * shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Privano.Neo.Gui
{
    /// <summary>
    /// 起動中に表示するスプラッシュ画面。起動処理の進み具合を ProgressMsg で表示する
    /// </summary>
    public class frmSplash : Form
    {
        private readonly Label lblTitle = new Label() { Location = new Point(20, 20), Size = new Size(360, 40), Font = new Font(FontFamily.GenericSansSerif, 16f) };
        private readonly Label lblVersion = new Label() { Location = new Point(20, 70), Size = new Size(360, 20) };
        private readonly Label lblCopyright = new Label() { Location = new Point(20, 95), Size = new Size(360, 20) };
        private readonly Label lblProgress = new Label() { Name = "lblProgress", Location = new Point(20, 150), Size = new Size(360, 20) };

        public frmSplash()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            // With ControlBox off, the splash shows no close button, so it goes away only when
            // code closes it.
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(400, 190);
            lblTitle.Text = Common.GetNeoName();
            Controls.AddRange(new Control[] { lblTitle, lblVersion, lblCopyright, lblProgress });
        }

        public string VersionNumber
        {
            get { return lblVersion.Text; }
            // The setter adds a "Version " prefix and the getter returns the label as it is, so
            // setting "1.2" reads back as "Version 1.2".
            set { lblVersion.Text = "Version " + value; }
        }

        public string AssemblyCopyright
        {
            get { return lblCopyright.Text; }
            set { lblCopyright.Text = value; }
        }

        /// <summary>
        /// 進み具合の文言。設定するとすぐ再描画する
        /// </summary>
        public string ProgressMsg
        {
            get { return lblProgress.Text; }
            set
            {
                lblProgress.Text = value;
                // Refresh repaints the label at once. The new text then shows even while startup
                // work holds the UI thread and no paint message is being handled.
                lblProgress.Refresh();
            }
        }
    }

    /// <summary>
    /// バージョン情報画面
    /// </summary>
    public class frmVersion : Form
    {
        private readonly Label lblProduct = new Label() { Location = new Point(20, 20), Size = new Size(320, 20) };
        private readonly Label lblVersion = new Label() { Location = new Point(20, 45), Size = new Size(320, 20) };
        private readonly Label lblCopyright = new Label() { Location = new Point(20, 70), Size = new Size(320, 20) };

        public frmVersion()
        {
            Text = "バージョン情報";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 140);
            Button ok = new Button() { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(265, 100), Size = new Size(75, 26) };
            Controls.AddRange(new Control[] { lblProduct, lblVersion, lblCopyright, ok });
            // The OK button carries DialogResult.OK and is the AcceptButton, so a click or Enter
            // closes a dialog opened with ShowDialog and returns OK.
            AcceptButton = ok;
        }

        public string AssemblyProduct
        {
            get { return lblProduct.Text; }
            set { lblProduct.Text = value; }
        }

        public string VersionNumber
        {
            get { return lblVersion.Text; }
            set { lblVersion.Text = "Version " + value; }
        }

        public string AssemblyCopyright
        {
            get { return lblCopyright.Text; }
            set { lblCopyright.Text = value; }
        }
    }

    /// <summary>
    /// ライセンス情報画面。機能ごとにライセンスの確認結果を示す
    /// </summary>
    public class frmLicense : Form
    {
        private readonly ListView lvwLicense = new ListView() { Name = "lvwLicense", View = View.Details, Location = new Point(12, 12), Size = new Size(336, 110) };

        public frmLicense()
        {
            Text = "ライセンス情報";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 170);
            lvwLicense.Columns.Add("機能", 120);
            lvwLicense.Columns.Add("状態", 200);
            // The license is queried once, when the form is built, so the list reflects the state
            // at construction time.
            Neo.License license = new Neo.License();
            // 機能IDは GetLicenseInformation の呼出し元と同じ 1:Basic 2:JX 4:全銀 8:Any
            foreach (var function in new[] { Tuple.Create(1, "Basic"), Tuple.Create(2, "JX"), Tuple.Create(4, "全銀"), Tuple.Create(8, "Any") })
            {
                int expires;
                // Each function is queried separately, and only the returned code is shown,
                // translated by licenseText.
                int result = license.GetLicenseInformation(function.Item1, out expires);
                lvwLicense.Items.Add(new ListViewItem(new[] { function.Item2, licenseText(result) }));
            }
            Button ok = new Button() { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(273, 132), Size = new Size(75, 26) };
            Controls.AddRange(new Control[] { lvwLicense, ok });
            AcceptButton = ok;
        }

        public string NeoName
        {
            get { return Text; }
            // The setter replaces the whole caption, and the getter returns it with the prefix, so
            // setting "X" reads back as "ライセンス情報 - X".
            set { Text = string.Format("ライセンス情報 - {0}", value); }
        }

        /// <summary>
        /// Codes 0, 1, 2 and 5 have their own labels; any other code, such as 3 or -1, falls
        /// through to the generic license error text.
        /// </summary>
        private static string licenseText(int result)
        {
            switch (result)
            {
                case 0:
                    return "製品版";
                case 1:
                    return "試用版";
                case 2:
                    return "試用期間切れ";
                case 5:
                    return "試用版エラー";
            }
            return "ライセンスエラー";
        }
    }

    /// <summary>
    /// 操作ログ1件の詳細画面
    /// </summary>
    public class frmLogDetail : Form
    {
        private readonly PictureBox picStatus = new PictureBox() { Location = new Point(12, 12), Size = new Size(48, 48) };
        private readonly TextBox txtDetail = new TextBox() { Name = "txtDetail", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Location = new Point(70, 12), Size = new Size(378, 200) };

        public frmLogDetail()
        {
            Text = "ログの詳細";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(460, 260);
            Button ok = new Button() { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(373, 222), Size = new Size(75, 26) };
            Controls.AddRange(new Control[] { picStatus, txtDetail, ok });
            AcceptButton = ok;
            // The text is built once, when the form loads, from the property values at that
            // moment; later changes to those properties do not update it. A null LogMessage
            // becomes empty. The verbatim @"\r\n" is the four literal characters
            // backslash-r-backslash-n, and each occurrence becomes a real line break. Blank lines
            // separate the header, the message and the guidance.
            Load += (sender, e) => txtDetail.Text = string.Join(Environment.NewLine, new[] {
                "日時：" + LogDateTime, "状態：" + LogStatus, "ログID：" + LogID, string.Empty, (LogMessage ?? string.Empty).Replace(@"\r\n", Environment.NewLine), string.Empty, LogGuidance });
        }

        public string LogDateTime { get; set; }

        public string LogStatus { get; set; }

        public string LogID { get; set; }

        public string LogMessage { get; set; }

        public string LogGuidance { get; set; }

        /// <summary>
        /// Unlike the text properties, the icon goes straight into the picture box, so it can be
        /// changed at any time.
        /// </summary>
        public Image StatusIcon
        {
            get { return picStatus.Image; }
            set { picStatus.Image = value; }
        }
    }
}
