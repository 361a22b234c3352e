namespace Privano.Neo.AutoOperation
{
    partial class frmTaskTray
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTaskTray));
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.scheduleListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.schedulerStartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.schedulerStopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.fileMonitorStartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileMonitorStopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.contextMenuStrip;
            resources.ApplyResources(this.notifyIcon, "notifyIcon");
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.scheduleListToolStripMenuItem,
            this.toolStripSeparator1,
            this.schedulerStartToolStripMenuItem,
            this.schedulerStopToolStripMenuItem,
            this.toolStripSeparator2,
            this.fileMonitorStartToolStripMenuItem,
            this.fileMonitorStopToolStripMenuItem,
            this.toolStripSeparator3,
            this.stopToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            // 
            // scheduleListToolStripMenuItem
            // 
            this.scheduleListToolStripMenuItem.Name = "scheduleListToolStripMenuItem";
            resources.ApplyResources(this.scheduleListToolStripMenuItem, "scheduleListToolStripMenuItem");
            this.scheduleListToolStripMenuItem.Click += new System.EventHandler(this.scheduleListToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // schedulerStartToolStripMenuItem
            // 
            this.schedulerStartToolStripMenuItem.Name = "schedulerStartToolStripMenuItem";
            resources.ApplyResources(this.schedulerStartToolStripMenuItem, "schedulerStartToolStripMenuItem");
            this.schedulerStartToolStripMenuItem.Click += new System.EventHandler(this.schedulerStartToolStripMenuItem_Click);
            // 
            // schedulerStopToolStripMenuItem
            // 
            this.schedulerStopToolStripMenuItem.Name = "schedulerStopToolStripMenuItem";
            resources.ApplyResources(this.schedulerStopToolStripMenuItem, "schedulerStopToolStripMenuItem");
            this.schedulerStopToolStripMenuItem.Click += new System.EventHandler(this.schedulerStopToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // fileMonitorStartToolStripMenuItem
            // 
            this.fileMonitorStartToolStripMenuItem.Name = "fileMonitorStartToolStripMenuItem";
            resources.ApplyResources(this.fileMonitorStartToolStripMenuItem, "fileMonitorStartToolStripMenuItem");
            this.fileMonitorStartToolStripMenuItem.Click += new System.EventHandler(this.fileMonitorStartToolStripMenuItem_Click);
            // 
            // fileMonitorStopToolStripMenuItem
            // 
            this.fileMonitorStopToolStripMenuItem.Name = "fileMonitorStopToolStripMenuItem";
            resources.ApplyResources(this.fileMonitorStopToolStripMenuItem, "fileMonitorStopToolStripMenuItem");
            this.fileMonitorStopToolStripMenuItem.Click += new System.EventHandler(this.fileMonitorStopToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // stopToolStripMenuItem
            // 
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            resources.ApplyResources(this.stopToolStripMenuItem, "stopToolStripMenuItem");
            this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
            // 
            // frmTaskTray
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTaskTray";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.frmTaskTray_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTaskTray_FormClosing);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem scheduleListToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem schedulerStartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem schedulerStopToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem fileMonitorStartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileMonitorStopToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
    }
}
