using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Privano.Neo.UI;

namespace Privano.Neo.Gui
{
    /// <summary>
    /// メインフォーム。
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>初期化</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mainSplit = new System.Windows.Forms.SplitContainer();
            this.tabTree = new System.Windows.Forms.TabControl();
            this.tabPageUser = new System.Windows.Forms.TabPage();
            this.neoTreeUser = new Privano.Neo.UI.NeoTreeUser();
            this.tabPageFlow = new System.Windows.Forms.TabPage();
            this.neoTreeAfp = new Privano.Neo.UI.NeoTreeAfp();
            this.operationPaneSplit = new System.Windows.Forms.SplitContainer();
            this.dgvOperation = new Privano.Neo.UI.NeoDataGridView();
            this.ScheduleDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LogDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewImageColumn();
            this.LogID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Starter = new System.Windows.Forms.DataGridViewImageColumn();
            this.Message = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Protocol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.User = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SendOrReceive = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.File = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Flow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RelationID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReExecute = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatusValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Guidance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Extend1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Extend2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Transaction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StarterValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.schedulePaneSplit = new System.Windows.Forms.SplitContainer();
            this.dgvScheduleList = new Privano.Neo.UI.NeoDataGridView();
            this.nsScheduleDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nsStatus = new System.Windows.Forms.DataGridViewImageColumn();
            this.nsStatusCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nsExecuteDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nsExecuteResult = new System.Windows.Forms.DataGridViewImageColumn();
            this.nsExecuteResultCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nsScheduleName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nsUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nsFlowName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nsScheduleInterval = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nsPrevDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nsFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nsProtocol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvMaintenanse = new Privano.Neo.UI.NeoDataGridView();
            this.fmStatusCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fmSendOrReceiveType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fmReceiveDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fmProtocolName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fmUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fmFlowName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fmFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fmInputDataFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fmReceiveDataFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fmProtocol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.schedulePaneMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.schedulePaneExecuteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.schedulePaneModifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.schedulePaneWaitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.schedulePaneCancelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.maintenancePaneMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.fileMaintenancePaneCancellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.newNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newUserUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newUserJXClentJToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newUserZenginClientJToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newFileFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newFileSendSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newFileReceiveRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newFlowLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newScheduleSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newFileMonitorMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editSettingsSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editCopyCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editDeleteDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visibleVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visibleToolBarTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visibleTreeVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visibleTreeUserUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visibleTreeFlowLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visibleSortOrderSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visibleSortOrderDateDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visibleSortOrderExecuteEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visibleScheduleListLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visibleFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visibleFilterOnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visibleFilterOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visibleFilterCustomizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.executeEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.executeExecuteEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolDataDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsSettingsSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpOnlineHelpOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpVersionVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpLicenseLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.userToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.userJXClientToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userZenginClientToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.fileSendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileReceiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flowToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.scheduleToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.fileMonitorToolSTripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.editSettingsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.editCopyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.editDeleteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.executeToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.orderByDateToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.orderByExecuteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.scheduleListToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.settingsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.filterOnToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.filterOffToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.filterToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.prevToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.nextToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.operationPaneMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.paneDetailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.paneOperationLogViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.paneSetBeginDateTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.paneSetEndDateTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.paneReExecuteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblLogo = new System.Windows.Forms.Label();
            this.treeNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.treeEditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.treeCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.treeDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.treeExecuteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainSplit.Panel1.SuspendLayout();
            this.mainSplit.Panel2.SuspendLayout();
            this.mainSplit.SuspendLayout();
            this.tabTree.SuspendLayout();
            this.tabPageUser.SuspendLayout();
            this.tabPageFlow.SuspendLayout();
            this.operationPaneSplit.Panel1.SuspendLayout();
            this.operationPaneSplit.Panel2.SuspendLayout();
            this.operationPaneSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOperation)).BeginInit();
            this.schedulePaneSplit.Panel1.SuspendLayout();
            this.schedulePaneSplit.Panel2.SuspendLayout();
            this.schedulePaneSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvScheduleList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaintenanse)).BeginInit();
            this.schedulePaneMenuStrip.SuspendLayout();
            this.maintenancePaneMenuStrip.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.operationPaneMenuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainSplit
            // 
            resources.ApplyResources(this.mainSplit, "mainSplit");
            this.helpProvider.SetHelpNavigator(this.mainSplit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("mainSplit.HelpNavigator"))));
            this.mainSplit.Name = "mainSplit";
            // 
            // mainSplit.Panel1
            // 
            resources.ApplyResources(this.mainSplit.Panel1, "mainSplit.Panel1");
            this.mainSplit.Panel1.Controls.Add(this.tabTree);
            this.helpProvider.SetHelpNavigator(this.mainSplit.Panel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("mainSplit.Panel1.HelpNavigator"))));
            this.helpProvider.SetShowHelp(this.mainSplit.Panel1, ((bool)(resources.GetObject("mainSplit.Panel1.ShowHelp"))));
            // 
            // mainSplit.Panel2
            // 
            resources.ApplyResources(this.mainSplit.Panel2, "mainSplit.Panel2");
            this.mainSplit.Panel2.Controls.Add(this.operationPaneSplit);
            this.helpProvider.SetHelpNavigator(this.mainSplit.Panel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("mainSplit.Panel2.HelpNavigator"))));
            this.helpProvider.SetShowHelp(this.mainSplit.Panel2, ((bool)(resources.GetObject("mainSplit.Panel2.ShowHelp"))));
            this.helpProvider.SetShowHelp(this.mainSplit, ((bool)(resources.GetObject("mainSplit.ShowHelp"))));
            this.mainSplit.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.mainSplit_SplitterMoved);
            // 
            // tabTree
            // 
            resources.ApplyResources(this.tabTree, "tabTree");
            this.tabTree.Controls.Add(this.tabPageUser);
            this.tabTree.Controls.Add(this.tabPageFlow);
            this.helpProvider.SetHelpNavigator(this.tabTree, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tabTree.HelpNavigator"))));
            this.tabTree.Name = "tabTree";
            this.tabTree.SelectedIndex = 0;
            this.helpProvider.SetShowHelp(this.tabTree, ((bool)(resources.GetObject("tabTree.ShowHelp"))));
            this.tabTree.SelectedIndexChanged += new System.EventHandler(this.tabTree_SelectedIndexChanged);
            // 
            // tabPageUser
            // 
            resources.ApplyResources(this.tabPageUser, "tabPageUser");
            this.tabPageUser.Controls.Add(this.neoTreeUser);
            this.helpProvider.SetHelpNavigator(this.tabPageUser, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tabPageUser.HelpNavigator"))));
            this.tabPageUser.Name = "tabPageUser";
            this.helpProvider.SetShowHelp(this.tabPageUser, ((bool)(resources.GetObject("tabPageUser.ShowHelp"))));
            this.tabPageUser.UseVisualStyleBackColor = true;
            this.tabPageUser.Enter += new System.EventHandler(this.tabPageUser_Enter);
            // 
            // neoTreeUser
            // 
            resources.ApplyResources(this.neoTreeUser, "neoTreeUser");
            this.neoTreeUser.DstFile = null;
            this.neoTreeUser.DstUser = null;
            this.neoTreeUser.DstZgn = null;
            this.neoTreeUser.EditCopyMenuVisible = false;
            this.neoTreeUser.EditDeleteMenuVisible = false;
            this.neoTreeUser.EditSettingMenuVisible = false;
            this.neoTreeUser.ExecuteMenuVisible = false;
            this.helpProvider.SetHelpNavigator(this.neoTreeUser, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("neoTreeUser.HelpNavigator"))));
            this.neoTreeUser.LicenseJX = 0;
            this.neoTreeUser.LicenseZgn = 0;
            this.neoTreeUser.Name = "neoTreeUser";
            this.neoTreeUser.NeoContextMenuVisible = true;
            this.neoTreeUser.NeoFile = null;
            this.neoTreeUser.NeoImageIndex = 0;
            this.neoTreeUser.NeoProtocol = null;
            this.neoTreeUser.NeoRootTreeName = null;
            this.neoTreeUser.NeoSelectedProtocol = null;
            this.neoTreeUser.NeoSendOrReceive = null;
            this.neoTreeUser.NeoUser = null;
            this.neoTreeUser.NewReceiveFileMenuVisible = false;
            this.neoTreeUser.NewSendFileMenuVisible = false;
            this.neoTreeUser.NewUserMenuVisible = false;
            this.neoTreeUser.SelectedNode = null;
            this.helpProvider.SetShowHelp(this.neoTreeUser, ((bool)(resources.GetObject("neoTreeUser.ShowHelp"))));
            this.neoTreeUser.NodeMouseDoubleClick += new Privano.Neo.UI.NeoTreeUser.TreeNodeMouseClickEventHandler(this.neoTreeUser_NodeMouseDoubleClick);
            this.neoTreeUser.MenuDeleteClick += new Privano.Neo.UI.NeoTreeUser.EventHandler(this.neoTreeUser_MenuDeleteClick);
            this.neoTreeUser.MenuNewJXUserClick += new Privano.Neo.UI.NeoTreeUser.EventHandler(this.neoTreeUser_MenuNewJXUserClick);
            this.neoTreeUser.MenuNewUserClick += new Privano.Neo.UI.NeoTreeUser.EventHandler(this.neoTreeUser_MenuNewUserClick);
            this.neoTreeUser.SizeChanged += new System.EventHandler(this.neoTreeUser_SizeChanged);
            this.neoTreeUser.MenuNewSendClick += new Privano.Neo.UI.NeoTreeUser.EventHandler(this.neoTreeUser_MenuNewSendClick);
            this.neoTreeUser.MenuCopyClick += new Privano.Neo.UI.NeoTreeUser.EventHandler(this.neoTreeUser_MenuCopyClick);
            this.neoTreeUser.MenuEditClick += new Privano.Neo.UI.NeoTreeUser.EventHandler(this.neoTreeUser_MenuEditClick);
            this.neoTreeUser.MenuNewZGNUserClick += new Privano.Neo.UI.NeoTreeUser.EventHandler(this.neoTreeUser_MenuNewZGNUserClick);
            this.neoTreeUser.NodeMouseClick += new Privano.Neo.UI.NeoTreeUser.TreeNodeMouseClickEventHandler(this.neoTreeUser_NodeMouseClick);
            this.neoTreeUser.MenuExecuteClick += new Privano.Neo.UI.NeoTreeUser.EventHandler(this.neoTreeUser_MenuExecuteClick);
            this.neoTreeUser.MenuNewReceiveClick += new Privano.Neo.UI.NeoTreeUser.EventHandler(this.neoTreeUser_MenuNewReceiveClick);
            // 
            // tabPageFlow
            // 
            resources.ApplyResources(this.tabPageFlow, "tabPageFlow");
            this.tabPageFlow.Controls.Add(this.neoTreeAfp);
            this.helpProvider.SetHelpNavigator(this.tabPageFlow, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tabPageFlow.HelpNavigator"))));
            this.tabPageFlow.Name = "tabPageFlow";
            this.helpProvider.SetShowHelp(this.tabPageFlow, ((bool)(resources.GetObject("tabPageFlow.ShowHelp"))));
            this.tabPageFlow.UseVisualStyleBackColor = true;
            this.tabPageFlow.Enter += new System.EventHandler(this.tabPageFlow_Enter);
            // 
            // neoTreeAfp
            // 
            resources.ApplyResources(this.neoTreeAfp, "neoTreeAfp");
            this.neoTreeAfp.EditCopyMenuVisible = false;
            this.neoTreeAfp.EditDeleteMenuVisible = false;
            this.neoTreeAfp.EditSettingMenuVisible = false;
            this.neoTreeAfp.ExecuteMenuVisible = false;
            this.neoTreeAfp.FilterOffVisible = false;
            this.neoTreeAfp.FilterOnVisible = false;
            this.helpProvider.SetHelpNavigator(this.neoTreeAfp, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("neoTreeAfp.HelpNavigator"))));
            this.neoTreeAfp.LicenseBasic = 0;
            this.neoTreeAfp.LicenseJX = 0;
            this.neoTreeAfp.LicenseZgn = 0;
            this.neoTreeAfp.Name = "neoTreeAfp";
            this.neoTreeAfp.NeoContextMenuVisible = true;
            this.neoTreeAfp.NeoFileMonitor = null;
            this.neoTreeAfp.NeoFlow = null;
            this.neoTreeAfp.NeoProtocol = null;
            this.neoTreeAfp.NeoRootTreeName = null;
            this.neoTreeAfp.NeoSchedule = null;
            this.neoTreeAfp.NeoUser = null;
            this.neoTreeAfp.NewFileMonitorVisible = false;
            this.neoTreeAfp.NewFlowMenuVisible = false;
            this.neoTreeAfp.NewScheduleVisible = false;
            this.neoTreeAfp.ReExecuteMenuVisible = false;
            this.neoTreeAfp.SelectedNode = null;
            this.helpProvider.SetShowHelp(this.neoTreeAfp, ((bool)(resources.GetObject("neoTreeAfp.ShowHelp"))));
            this.neoTreeAfp.NodeMouseDoubleClick += new Privano.Neo.UI.NeoTreeAfp.TreeNodeMouseClickEventHandler(this.neoTreeAfp_NodeMouseDoubleClick);
            this.neoTreeAfp.MenuDeleteClick += new Privano.Neo.UI.NeoTreeAfp.EventHandler(this.neoTreeAfp_MenuDeleteClick);
            this.neoTreeAfp.SizeChanged += new System.EventHandler(this.neoTreeAfp_SizeChanged);
            this.neoTreeAfp.MenuNewScheduleClick += new Privano.Neo.UI.NeoTreeAfp.EventHandler(this.neoTreeAfp_MenuNewScheduleClick);
            this.neoTreeAfp.MenuNewFlowClick += new Privano.Neo.UI.NeoTreeAfp.EventHandler(this.neoTreeAfp_MenuNewFlowClick);
            this.neoTreeAfp.MenuCopyClick += new Privano.Neo.UI.NeoTreeAfp.EventHandler(this.neoTreeAfp_MenuCopyClick);
            this.neoTreeAfp.MenuEditClick += new Privano.Neo.UI.NeoTreeAfp.EventHandler(this.neoTreeAfp_MenuEditClick);
            this.neoTreeAfp.MenuReExecuteClick += new Privano.Neo.UI.NeoTreeAfp.EventHandler(this.neoTreeAfp_MenuReExecuteClick);
            this.neoTreeAfp.NodeMouseClick += new Privano.Neo.UI.NeoTreeAfp.TreeNodeMouseClickEventHandler(this.neoTreeAfp_NodeMouseClick);
            this.neoTreeAfp.MenuFilterOffClick += new Privano.Neo.UI.NeoTreeAfp.EventHandler(this.neoTreeAfp_MenuTreeFilterOffClick);
            this.neoTreeAfp.MenuFilterOnClick += new Privano.Neo.UI.NeoTreeAfp.EventHandler(this.neoTreeAfp_MenuTreeFilterOnClick);
            this.neoTreeAfp.MenuExecuteClick += new Privano.Neo.UI.NeoTreeAfp.EventHandler(this.neoTreeAfp_MenuExecuteClick);
            this.neoTreeAfp.MenuNewFileMonitorClick += new Privano.Neo.UI.NeoTreeAfp.EventHandler(this.neoTreeAfp_MenuNewFileMonitorClick);
            // 
            // operationPaneSplit
            // 
            resources.ApplyResources(this.operationPaneSplit, "operationPaneSplit");
            this.helpProvider.SetHelpNavigator(this.operationPaneSplit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("operationPaneSplit.HelpNavigator"))));
            this.operationPaneSplit.Name = "operationPaneSplit";
            // 
            // operationPaneSplit.Panel1
            // 
            resources.ApplyResources(this.operationPaneSplit.Panel1, "operationPaneSplit.Panel1");
            this.operationPaneSplit.Panel1.Controls.Add(this.dgvOperation);
            this.helpProvider.SetHelpNavigator(this.operationPaneSplit.Panel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("operationPaneSplit.Panel1.HelpNavigator"))));
            this.helpProvider.SetShowHelp(this.operationPaneSplit.Panel1, ((bool)(resources.GetObject("operationPaneSplit.Panel1.ShowHelp"))));
            // 
            // operationPaneSplit.Panel2
            // 
            resources.ApplyResources(this.operationPaneSplit.Panel2, "operationPaneSplit.Panel2");
            this.operationPaneSplit.Panel2.Controls.Add(this.schedulePaneSplit);
            this.helpProvider.SetHelpNavigator(this.operationPaneSplit.Panel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("operationPaneSplit.Panel2.HelpNavigator"))));
            this.helpProvider.SetShowHelp(this.operationPaneSplit.Panel2, ((bool)(resources.GetObject("operationPaneSplit.Panel2.ShowHelp"))));
            this.helpProvider.SetShowHelp(this.operationPaneSplit, ((bool)(resources.GetObject("operationPaneSplit.ShowHelp"))));
            // 
            // dgvOperation
            // 
            resources.ApplyResources(this.dgvOperation, "dgvOperation");
            this.dgvOperation.AllowUserToAddRows = false;
            this.dgvOperation.AllowUserToDeleteRows = false;
            this.dgvOperation.AllowUserToOrderColumns = true;
            this.dgvOperation.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOperation.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvOperation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvOperation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ScheduleDateTime,
            this.LogDateTime,
            this.Status,
            this.LogID,
            this.Starter,
            this.Message,
            this.Protocol,
            this.User,
            this.SendOrReceive,
            this.File,
            this.Flow,
            this.RelationID,
            this.ReExecute,
            this.StatusValue,
            this.Guidance,
            this.Extend1,
            this.Extend2,
            this.Transaction,
            this.StarterValue});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvOperation.DefaultCellStyle = dataGridViewCellStyle2;
            this.helpProvider.SetHelpNavigator(this.dgvOperation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("dgvOperation.HelpNavigator"))));
            this.dgvOperation.MultiSelect = false;
            this.dgvOperation.Name = "dgvOperation";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOperation.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvOperation.RowHeadersVisible = false;
            this.dgvOperation.RowTemplate.Height = 21;
            this.dgvOperation.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.helpProvider.SetShowHelp(this.dgvOperation, ((bool)(resources.GetObject("dgvOperation.ShowHelp"))));
            this.dgvOperation.VerticalSchroolBarWidth = 20;
            this.dgvOperation.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvOperation_CellMouseClick);
            this.dgvOperation.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dgvOperation_SortCompare);
            this.dgvOperation.Enter += new System.EventHandler(this.dgvOperation_Enter);
            this.dgvOperation.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOperation_CellDoubleClick);
            this.dgvOperation.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvOperation_ColumnHeaderMouseClick);
            this.dgvOperation.SizeChanged += new System.EventHandler(this.dgvOperation_SizeChanged);
            // 
            // ScheduleDateTime
            // 
            dataGridViewCellStyle4.Format = "yyyy/MM/dd HH:mm";
            dataGridViewCellStyle4.NullValue = null;
            this.ScheduleDateTime.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.ScheduleDateTime, "ScheduleDateTime");
            this.ScheduleDateTime.Name = "ScheduleDateTime";
            this.ScheduleDateTime.ReadOnly = true;
            // 
            // LogDateTime
            // 
            resources.ApplyResources(this.LogDateTime, "LogDateTime");
            this.LogDateTime.Name = "LogDateTime";
            this.LogDateTime.ReadOnly = true;
            // 
            // Status
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.NullValue = null;
            this.Status.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.Status, "Status");
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // LogID
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.LogID.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.LogID, "LogID");
            this.LogID.Name = "LogID";
            this.LogID.ReadOnly = true;
            // 
            // Starter
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Starter.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.Starter, "Starter");
            this.Starter.Name = "Starter";
            this.Starter.ReadOnly = true;
            this.Starter.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Message
            // 
            resources.ApplyResources(this.Message, "Message");
            this.Message.Name = "Message";
            this.Message.ReadOnly = true;
            // 
            // Protocol
            // 
            resources.ApplyResources(this.Protocol, "Protocol");
            this.Protocol.Name = "Protocol";
            this.Protocol.ReadOnly = true;
            // 
            // User
            // 
            resources.ApplyResources(this.User, "User");
            this.User.Name = "User";
            this.User.ReadOnly = true;
            // 
            // SendOrReceive
            // 
            resources.ApplyResources(this.SendOrReceive, "SendOrReceive");
            this.SendOrReceive.Name = "SendOrReceive";
            this.SendOrReceive.ReadOnly = true;
            // 
            // File
            // 
            resources.ApplyResources(this.File, "File");
            this.File.Name = "File";
            this.File.ReadOnly = true;
            // 
            // Flow
            // 
            resources.ApplyResources(this.Flow, "Flow");
            this.Flow.Name = "Flow";
            this.Flow.ReadOnly = true;
            // 
            // RelationID
            // 
            resources.ApplyResources(this.RelationID, "RelationID");
            this.RelationID.Name = "RelationID";
            // 
            // ReExecute
            // 
            resources.ApplyResources(this.ReExecute, "ReExecute");
            this.ReExecute.Name = "ReExecute";
            // 
            // StatusValue
            // 
            resources.ApplyResources(this.StatusValue, "StatusValue");
            this.StatusValue.Name = "StatusValue";
            // 
            // Guidance
            // 
            resources.ApplyResources(this.Guidance, "Guidance");
            this.Guidance.Name = "Guidance";
            // 
            // Extend1
            // 
            resources.ApplyResources(this.Extend1, "Extend1");
            this.Extend1.Name = "Extend1";
            // 
            // Extend2
            // 
            resources.ApplyResources(this.Extend2, "Extend2");
            this.Extend2.Name = "Extend2";
            // 
            // Transaction
            // 
            resources.ApplyResources(this.Transaction, "Transaction");
            this.Transaction.Name = "Transaction";
            // 
            // StarterValue
            // 
            resources.ApplyResources(this.StarterValue, "StarterValue");
            this.StarterValue.Name = "StarterValue";
            // 
            // schedulePaneSplit
            // 
            resources.ApplyResources(this.schedulePaneSplit, "schedulePaneSplit");
            this.helpProvider.SetHelpNavigator(this.schedulePaneSplit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("schedulePaneSplit.HelpNavigator"))));
            this.schedulePaneSplit.Name = "schedulePaneSplit";
            // 
            // schedulePaneSplit.Panel1
            // 
            resources.ApplyResources(this.schedulePaneSplit.Panel1, "schedulePaneSplit.Panel1");
            this.schedulePaneSplit.Panel1.Controls.Add(this.dgvScheduleList);
            this.helpProvider.SetHelpNavigator(this.schedulePaneSplit.Panel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("schedulePaneSplit.Panel1.HelpNavigator"))));
            this.helpProvider.SetShowHelp(this.schedulePaneSplit.Panel1, ((bool)(resources.GetObject("schedulePaneSplit.Panel1.ShowHelp"))));
            // 
            // schedulePaneSplit.Panel2
            // 
            resources.ApplyResources(this.schedulePaneSplit.Panel2, "schedulePaneSplit.Panel2");
            this.schedulePaneSplit.Panel2.Controls.Add(this.dgvMaintenanse);
            this.helpProvider.SetHelpNavigator(this.schedulePaneSplit.Panel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("schedulePaneSplit.Panel2.HelpNavigator"))));
            this.helpProvider.SetShowHelp(this.schedulePaneSplit.Panel2, ((bool)(resources.GetObject("schedulePaneSplit.Panel2.ShowHelp"))));
            this.helpProvider.SetShowHelp(this.schedulePaneSplit, ((bool)(resources.GetObject("schedulePaneSplit.ShowHelp"))));
            // 
            // dgvScheduleList
            // 
            resources.ApplyResources(this.dgvScheduleList, "dgvScheduleList");
            this.dgvScheduleList.AllowUserToAddRows = false;
            this.dgvScheduleList.AllowUserToDeleteRows = false;
            this.dgvScheduleList.AllowUserToResizeRows = false;
            this.dgvScheduleList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvScheduleList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nsScheduleDateTime,
            this.nsStatus,
            this.nsStatusCode,
            this.nsExecuteDateTime,
            this.nsExecuteResult,
            this.nsExecuteResultCode,
            this.nsScheduleName,
            this.nsUser,
            this.nsFlowName,
            this.nsScheduleInterval,
            this.nsPrevDateTime,
            this.nsFile,
            this.nsProtocol});
            this.helpProvider.SetHelpNavigator(this.dgvScheduleList, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("dgvScheduleList.HelpNavigator"))));
            this.dgvScheduleList.MultiSelect = false;
            this.dgvScheduleList.Name = "dgvScheduleList";
            this.dgvScheduleList.RowHeadersVisible = false;
            this.dgvScheduleList.RowTemplate.Height = 21;
            this.dgvScheduleList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.helpProvider.SetShowHelp(this.dgvScheduleList, ((bool)(resources.GetObject("dgvScheduleList.ShowHelp"))));
            this.dgvScheduleList.VerticalSchroolBarWidth = 20;
            this.dgvScheduleList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvScheduleList_CellMouseClick);
            this.dgvScheduleList.Enter += new System.EventHandler(this.dgvScheduleList_Enter);
            this.dgvScheduleList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvScheduleList_CellDoubleClick);
            this.dgvScheduleList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvScheduleList_ColumnHeaderMouseClick);
            this.dgvScheduleList.SizeChanged += new System.EventHandler(this.dgvScheduleList_SizeChanged);
            // 
            // nsScheduleDateTime
            // 
            this.nsScheduleDateTime.DataPropertyName = "ScheduleDateTime";
            resources.ApplyResources(this.nsScheduleDateTime, "nsScheduleDateTime");
            this.nsScheduleDateTime.Name = "nsScheduleDateTime";
            this.nsScheduleDateTime.ReadOnly = true;
            this.nsScheduleDateTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // nsStatus
            // 
            resources.ApplyResources(this.nsStatus, "nsStatus");
            this.nsStatus.Name = "nsStatus";
            this.nsStatus.ReadOnly = true;
            this.nsStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // nsStatusCode
            // 
            this.nsStatusCode.DataPropertyName = "Status";
            resources.ApplyResources(this.nsStatusCode, "nsStatusCode");
            this.nsStatusCode.Name = "nsStatusCode";
            // 
            // nsExecuteDateTime
            // 
            this.nsExecuteDateTime.DataPropertyName = "ExecutedDateTime";
            resources.ApplyResources(this.nsExecuteDateTime, "nsExecuteDateTime");
            this.nsExecuteDateTime.Name = "nsExecuteDateTime";
            this.nsExecuteDateTime.ReadOnly = true;
            this.nsExecuteDateTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // nsExecuteResult
            // 
            resources.ApplyResources(this.nsExecuteResult, "nsExecuteResult");
            this.nsExecuteResult.Name = "nsExecuteResult";
            this.nsExecuteResult.ReadOnly = true;
            this.nsExecuteResult.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // nsExecuteResultCode
            // 
            this.nsExecuteResultCode.DataPropertyName = "ExecutedResult";
            resources.ApplyResources(this.nsExecuteResultCode, "nsExecuteResultCode");
            this.nsExecuteResultCode.Name = "nsExecuteResultCode";
            // 
            // nsScheduleName
            // 
            this.nsScheduleName.DataPropertyName = "Schedule";
            resources.ApplyResources(this.nsScheduleName, "nsScheduleName");
            this.nsScheduleName.Name = "nsScheduleName";
            this.nsScheduleName.ReadOnly = true;
            this.nsScheduleName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // nsUser
            // 
            this.nsUser.DataPropertyName = "User";
            resources.ApplyResources(this.nsUser, "nsUser");
            this.nsUser.Name = "nsUser";
            this.nsUser.ReadOnly = true;
            this.nsUser.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // nsFlowName
            // 
            this.nsFlowName.DataPropertyName = "Flow";
            resources.ApplyResources(this.nsFlowName, "nsFlowName");
            this.nsFlowName.Name = "nsFlowName";
            this.nsFlowName.ReadOnly = true;
            this.nsFlowName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // nsScheduleInterval
            // 
            this.nsScheduleInterval.DataPropertyName = "Interval";
            resources.ApplyResources(this.nsScheduleInterval, "nsScheduleInterval");
            this.nsScheduleInterval.Name = "nsScheduleInterval";
            this.nsScheduleInterval.ReadOnly = true;
            this.nsScheduleInterval.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // nsPrevDateTime
            // 
            this.nsPrevDateTime.DataPropertyName = "PrevDateTime";
            resources.ApplyResources(this.nsPrevDateTime, "nsPrevDateTime");
            this.nsPrevDateTime.Name = "nsPrevDateTime";
            this.nsPrevDateTime.ReadOnly = true;
            this.nsPrevDateTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // nsFile
            // 
            this.nsFile.DataPropertyName = "File";
            resources.ApplyResources(this.nsFile, "nsFile");
            this.nsFile.Name = "nsFile";
            // 
            // nsProtocol
            // 
            this.nsProtocol.DataPropertyName = "Protocol";
            resources.ApplyResources(this.nsProtocol, "nsProtocol");
            this.nsProtocol.Name = "nsProtocol";
            // 
            // dgvMaintenanse
            // 
            resources.ApplyResources(this.dgvMaintenanse, "dgvMaintenanse");
            this.dgvMaintenanse.AllowUserToAddRows = false;
            this.dgvMaintenanse.AllowUserToDeleteRows = false;
            this.dgvMaintenanse.AllowUserToResizeRows = false;
            this.dgvMaintenanse.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMaintenanse.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fmStatusCode,
            this.fmSendOrReceiveType,
            this.fmReceiveDateTime,
            this.fmProtocolName,
            this.fmUserName,
            this.fmFlowName,
            this.fmFileName,
            this.fmInputDataFileName,
            this.fmReceiveDataFileName,
            this.fmProtocol});
            this.helpProvider.SetHelpNavigator(this.dgvMaintenanse, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("dgvMaintenanse.HelpNavigator"))));
            this.dgvMaintenanse.MultiSelect = false;
            this.dgvMaintenanse.Name = "dgvMaintenanse";
            this.dgvMaintenanse.RowHeadersVisible = false;
            this.dgvMaintenanse.RowTemplate.Height = 21;
            dataGridViewCellStyle11.Format = "yyyy/MM/dd HH:mm:ss.fff";
            this.dgvMaintenanse.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.helpProvider.SetShowHelp(this.dgvMaintenanse, ((bool)(resources.GetObject("dgvMaintenanse.ShowHelp"))));
            this.dgvMaintenanse.VerticalSchroolBarWidth = 20;
            this.dgvMaintenanse.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvMaintenanse_CellMouseClick);
            this.dgvMaintenanse.Enter += new System.EventHandler(this.dgvMaintenanse_Enter);
            this.dgvMaintenanse.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvMaintenanse_ColumnHeaderMouseClick);
            this.dgvMaintenanse.SizeChanged += new System.EventHandler(this.dgvMaintenanse_SizeChanged);
            // 
            // fmStatusCode
            // 
            this.fmStatusCode.DataPropertyName = "Status";
            resources.ApplyResources(this.fmStatusCode, "fmStatusCode");
            this.fmStatusCode.Name = "fmStatusCode";
            this.fmStatusCode.ReadOnly = true;
            this.fmStatusCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // fmSendOrReceiveType
            // 
            this.fmSendOrReceiveType.DataPropertyName = "SendOrReceiveType";
            resources.ApplyResources(this.fmSendOrReceiveType, "fmSendOrReceiveType");
            this.fmSendOrReceiveType.Name = "fmSendOrReceiveType";
            this.fmSendOrReceiveType.ReadOnly = true;
            this.fmSendOrReceiveType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // fmReceiveDateTime
            // 
            this.fmReceiveDateTime.DataPropertyName = "ReceivedDateTime";
            this.fmReceiveDateTime.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.fmReceiveDateTime, "fmReceiveDateTime");
            this.fmReceiveDateTime.Name = "fmReceiveDateTime";
            this.fmReceiveDateTime.ReadOnly = true;
            this.fmReceiveDateTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // fmProtocolName
            // 
            this.fmProtocolName.DataPropertyName = "ProtocolName";
            resources.ApplyResources(this.fmProtocolName, "fmProtocolName");
            this.fmProtocolName.Name = "fmProtocolName";
            this.fmProtocolName.ReadOnly = true;
            // 
            // fmUserName
            // 
            this.fmUserName.DataPropertyName = "User";
            resources.ApplyResources(this.fmUserName, "fmUserName");
            this.fmUserName.Name = "fmUserName";
            this.fmUserName.ReadOnly = true;
            this.fmUserName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // fmFlowName
            // 
            this.fmFlowName.DataPropertyName = "Flow";
            resources.ApplyResources(this.fmFlowName, "fmFlowName");
            this.fmFlowName.Name = "fmFlowName";
            this.fmFlowName.ReadOnly = true;
            this.fmFlowName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // fmFileName
            // 
            this.fmFileName.DataPropertyName = "File";
            resources.ApplyResources(this.fmFileName, "fmFileName");
            this.fmFileName.Name = "fmFileName";
            this.fmFileName.ReadOnly = true;
            this.fmFileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // fmInputDataFileName
            // 
            this.fmInputDataFileName.DataPropertyName = "InputDataFileName";
            resources.ApplyResources(this.fmInputDataFileName, "fmInputDataFileName");
            this.fmInputDataFileName.Name = "fmInputDataFileName";
            this.fmInputDataFileName.ReadOnly = true;
            this.fmInputDataFileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // fmReceiveDataFileName
            // 
            this.fmReceiveDataFileName.DataPropertyName = "ReceiveDataFileName";
            resources.ApplyResources(this.fmReceiveDataFileName, "fmReceiveDataFileName");
            this.fmReceiveDataFileName.Name = "fmReceiveDataFileName";
            // 
            // fmProtocol
            // 
            this.fmProtocol.DataPropertyName = "Protocol";
            resources.ApplyResources(this.fmProtocol, "fmProtocol");
            this.fmProtocol.Name = "fmProtocol";
            this.fmProtocol.ReadOnly = true;
            this.fmProtocol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // schedulePaneMenuStrip
            // 
            resources.ApplyResources(this.schedulePaneMenuStrip, "schedulePaneMenuStrip");
            this.helpProvider.SetHelpNavigator(this.schedulePaneMenuStrip, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("schedulePaneMenuStrip.HelpNavigator"))));
            this.schedulePaneMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.schedulePaneExecuteToolStripMenuItem,
            this.schedulePaneModifyToolStripMenuItem,
            this.schedulePaneWaitToolStripMenuItem,
            this.schedulePaneCancelToolStripMenuItem});
            this.schedulePaneMenuStrip.Name = "schedulePainMenuStrip";
            this.helpProvider.SetShowHelp(this.schedulePaneMenuStrip, ((bool)(resources.GetObject("schedulePaneMenuStrip.ShowHelp"))));
            // 
            // schedulePaneExecuteToolStripMenuItem
            // 
            resources.ApplyResources(this.schedulePaneExecuteToolStripMenuItem, "schedulePaneExecuteToolStripMenuItem");
            this.schedulePaneExecuteToolStripMenuItem.Name = "schedulePaneExecuteToolStripMenuItem";
            this.schedulePaneExecuteToolStripMenuItem.Click += new System.EventHandler(this.schedulePaneExecuteToolStripMenuItem_Click);
            // 
            // schedulePaneModifyToolStripMenuItem
            // 
            resources.ApplyResources(this.schedulePaneModifyToolStripMenuItem, "schedulePaneModifyToolStripMenuItem");
            this.schedulePaneModifyToolStripMenuItem.Name = "schedulePaneModifyToolStripMenuItem";
            this.schedulePaneModifyToolStripMenuItem.Click += new System.EventHandler(this.schedulePaneModifyToolStripMenuItem_Click);
            // 
            // schedulePaneWaitToolStripMenuItem
            // 
            resources.ApplyResources(this.schedulePaneWaitToolStripMenuItem, "schedulePaneWaitToolStripMenuItem");
            this.schedulePaneWaitToolStripMenuItem.Name = "schedulePaneWaitToolStripMenuItem";
            this.schedulePaneWaitToolStripMenuItem.Click += new System.EventHandler(this.schedulePaneWaitToolStripMenuItem_Click);
            // 
            // schedulePaneCancelToolStripMenuItem
            // 
            resources.ApplyResources(this.schedulePaneCancelToolStripMenuItem, "schedulePaneCancelToolStripMenuItem");
            this.schedulePaneCancelToolStripMenuItem.Name = "schedulePaneCancelToolStripMenuItem";
            this.schedulePaneCancelToolStripMenuItem.Click += new System.EventHandler(this.schedulePaneCancelToolStripMenuItem_Click);
            // 
            // maintenancePaneMenuStrip
            // 
            resources.ApplyResources(this.maintenancePaneMenuStrip, "maintenancePaneMenuStrip");
            this.helpProvider.SetHelpNavigator(this.maintenancePaneMenuStrip, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("maintenancePaneMenuStrip.HelpNavigator"))));
            this.maintenancePaneMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMaintenancePaneCancellToolStripMenuItem});
            this.maintenancePaneMenuStrip.Name = "maintenancePainMenuStrip";
            this.helpProvider.SetShowHelp(this.maintenancePaneMenuStrip, ((bool)(resources.GetObject("maintenancePaneMenuStrip.ShowHelp"))));
            // 
            // fileMaintenancePaneCancellToolStripMenuItem
            // 
            resources.ApplyResources(this.fileMaintenancePaneCancellToolStripMenuItem, "fileMaintenancePaneCancellToolStripMenuItem");
            this.fileMaintenancePaneCancellToolStripMenuItem.Name = "fileMaintenancePaneCancellToolStripMenuItem";
            this.fileMaintenancePaneCancellToolStripMenuItem.Click += new System.EventHandler(this.fileMaintenancePaneCancellToolStripMenuItem_Click);
            // 
            // menuStrip
            // 
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.helpProvider.SetHelpNavigator(this.menuStrip, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("menuStrip.HelpNavigator"))));
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newNToolStripMenuItem,
            this.editEToolStripMenuItem,
            this.visibleVToolStripMenuItem,
            this.executeEToolStripMenuItem,
            this.toolTToolStripMenuItem,
            this.settingsSToolStripMenuItem,
            this.helpHToolStripMenuItem});
            this.menuStrip.Name = "menuStrip";
            this.helpProvider.SetShowHelp(this.menuStrip, ((bool)(resources.GetObject("menuStrip.ShowHelp"))));
            this.menuStrip.MenuActivate += new System.EventHandler(this.menuStrip_MenuActivate);
            // 
            // newNToolStripMenuItem
            // 
            this.newNToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newUserUToolStripMenuItem,
            this.newFileFToolStripMenuItem,
            this.newFlowLToolStripMenuItem,
            this.newScheduleSToolStripMenuItem,
            this.newFileMonitorMToolStripMenuItem});
            resources.ApplyResources(this.newNToolStripMenuItem, "newNToolStripMenuItem");
            this.newNToolStripMenuItem.Name = "newNToolStripMenuItem";
            // 
            // newUserUToolStripMenuItem
            // 
            this.newUserUToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newUserJXClentJToolStripMenuItem,
            this.newUserZenginClientJToolStripMenuItem});
            resources.ApplyResources(this.newUserUToolStripMenuItem, "newUserUToolStripMenuItem");
            this.newUserUToolStripMenuItem.Name = "newUserUToolStripMenuItem";
            this.newUserUToolStripMenuItem.Click += new System.EventHandler(this.newUserUToolStripMenuItem_Click);
            // 
            // newUserJXClentJToolStripMenuItem
            // 
            resources.ApplyResources(this.newUserJXClentJToolStripMenuItem, "newUserJXClentJToolStripMenuItem");
            this.newUserJXClentJToolStripMenuItem.Name = "newUserJXClentJToolStripMenuItem";
            this.newUserJXClentJToolStripMenuItem.Click += new System.EventHandler(this.newUserJXClentJToolStripMenuItem_Click);
            // 
            // newUserZenginClientJToolStripMenuItem
            // 
            resources.ApplyResources(this.newUserZenginClientJToolStripMenuItem, "newUserZenginClientJToolStripMenuItem");
            this.newUserZenginClientJToolStripMenuItem.Name = "newUserZenginClientJToolStripMenuItem";
            this.newUserZenginClientJToolStripMenuItem.Click += new System.EventHandler(this.newUserZenginClientJToolStripMenuItem_Click);
            // 
            // newFileFToolStripMenuItem
            // 
            this.newFileFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newFileSendSToolStripMenuItem,
            this.newFileReceiveRToolStripMenuItem});
            resources.ApplyResources(this.newFileFToolStripMenuItem, "newFileFToolStripMenuItem");
            this.newFileFToolStripMenuItem.Name = "newFileFToolStripMenuItem";
            // 
            // newFileSendSToolStripMenuItem
            // 
            resources.ApplyResources(this.newFileSendSToolStripMenuItem, "newFileSendSToolStripMenuItem");
            this.newFileSendSToolStripMenuItem.Name = "newFileSendSToolStripMenuItem";
            this.newFileSendSToolStripMenuItem.Click += new System.EventHandler(this.newFileSendSToolStripMenuItem_Click);
            // 
            // newFileReceiveRToolStripMenuItem
            // 
            resources.ApplyResources(this.newFileReceiveRToolStripMenuItem, "newFileReceiveRToolStripMenuItem");
            this.newFileReceiveRToolStripMenuItem.Name = "newFileReceiveRToolStripMenuItem";
            this.newFileReceiveRToolStripMenuItem.Click += new System.EventHandler(this.newFileReceiveRToolStripMenuItem_Click);
            // 
            // newFlowLToolStripMenuItem
            // 
            resources.ApplyResources(this.newFlowLToolStripMenuItem, "newFlowLToolStripMenuItem");
            this.newFlowLToolStripMenuItem.Name = "newFlowLToolStripMenuItem";
            this.newFlowLToolStripMenuItem.Click += new System.EventHandler(this.newFlowLToolStripMenuItem_Click);
            // 
            // newScheduleSToolStripMenuItem
            // 
            resources.ApplyResources(this.newScheduleSToolStripMenuItem, "newScheduleSToolStripMenuItem");
            this.newScheduleSToolStripMenuItem.Name = "newScheduleSToolStripMenuItem";
            this.newScheduleSToolStripMenuItem.Click += new System.EventHandler(this.newScheduleSToolStripMenuItem_Click);
            // 
            // newFileMonitorMToolStripMenuItem
            // 
            resources.ApplyResources(this.newFileMonitorMToolStripMenuItem, "newFileMonitorMToolStripMenuItem");
            this.newFileMonitorMToolStripMenuItem.Name = "newFileMonitorMToolStripMenuItem";
            this.newFileMonitorMToolStripMenuItem.Click += new System.EventHandler(this.newFileMonitorMToolStripMenuItem_Click);
            // 
            // editEToolStripMenuItem
            // 
            this.editEToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editSettingsSToolStripMenuItem,
            this.editCopyCToolStripMenuItem,
            this.editDeleteDToolStripMenuItem});
            resources.ApplyResources(this.editEToolStripMenuItem, "editEToolStripMenuItem");
            this.editEToolStripMenuItem.Name = "editEToolStripMenuItem";
            // 
            // editSettingsSToolStripMenuItem
            // 
            resources.ApplyResources(this.editSettingsSToolStripMenuItem, "editSettingsSToolStripMenuItem");
            this.editSettingsSToolStripMenuItem.Name = "editSettingsSToolStripMenuItem";
            this.editSettingsSToolStripMenuItem.Click += new System.EventHandler(this.editSettingsSToolStripMenuItem_Click);
            // 
            // editCopyCToolStripMenuItem
            // 
            resources.ApplyResources(this.editCopyCToolStripMenuItem, "editCopyCToolStripMenuItem");
            this.editCopyCToolStripMenuItem.Name = "editCopyCToolStripMenuItem";
            this.editCopyCToolStripMenuItem.Click += new System.EventHandler(this.editCopyCToolStripMenuItem_Click);
            // 
            // editDeleteDToolStripMenuItem
            // 
            resources.ApplyResources(this.editDeleteDToolStripMenuItem, "editDeleteDToolStripMenuItem");
            this.editDeleteDToolStripMenuItem.Name = "editDeleteDToolStripMenuItem";
            this.editDeleteDToolStripMenuItem.Click += new System.EventHandler(this.editDeleteDToolStripMenuItem_Click);
            // 
            // visibleVToolStripMenuItem
            // 
            this.visibleVToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.visibleToolBarTToolStripMenuItem,
            this.visibleTreeVToolStripMenuItem,
            this.visibleSortOrderSToolStripMenuItem,
            this.visibleScheduleListLToolStripMenuItem,
            this.visibleFilterToolStripMenuItem});
            resources.ApplyResources(this.visibleVToolStripMenuItem, "visibleVToolStripMenuItem");
            this.visibleVToolStripMenuItem.Name = "visibleVToolStripMenuItem";
            // 
            // visibleToolBarTToolStripMenuItem
            // 
            resources.ApplyResources(this.visibleToolBarTToolStripMenuItem, "visibleToolBarTToolStripMenuItem");
            this.visibleToolBarTToolStripMenuItem.Name = "visibleToolBarTToolStripMenuItem";
            this.visibleToolBarTToolStripMenuItem.Click += new System.EventHandler(this.visibleToolBarTToolStripMenuItem_Click);
            // 
            // visibleTreeVToolStripMenuItem
            // 
            this.visibleTreeVToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.visibleTreeUserUToolStripMenuItem,
            this.visibleTreeFlowLToolStripMenuItem});
            resources.ApplyResources(this.visibleTreeVToolStripMenuItem, "visibleTreeVToolStripMenuItem");
            this.visibleTreeVToolStripMenuItem.Name = "visibleTreeVToolStripMenuItem";
            // 
            // visibleTreeUserUToolStripMenuItem
            // 
            resources.ApplyResources(this.visibleTreeUserUToolStripMenuItem, "visibleTreeUserUToolStripMenuItem");
            this.visibleTreeUserUToolStripMenuItem.Checked = true;
            this.visibleTreeUserUToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.visibleTreeUserUToolStripMenuItem.Name = "visibleTreeUserUToolStripMenuItem";
            this.visibleTreeUserUToolStripMenuItem.Click += new System.EventHandler(this.visibleTreeUserUToolStripMenuItem_Click);
            // 
            // visibleTreeFlowLToolStripMenuItem
            // 
            resources.ApplyResources(this.visibleTreeFlowLToolStripMenuItem, "visibleTreeFlowLToolStripMenuItem");
            this.visibleTreeFlowLToolStripMenuItem.Name = "visibleTreeFlowLToolStripMenuItem";
            this.visibleTreeFlowLToolStripMenuItem.Click += new System.EventHandler(this.visibleTreeFlowLToolStripMenuItem_Click);
            // 
            // visibleSortOrderSToolStripMenuItem
            // 
            this.visibleSortOrderSToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.visibleSortOrderDateDToolStripMenuItem,
            this.visibleSortOrderExecuteEToolStripMenuItem});
            resources.ApplyResources(this.visibleSortOrderSToolStripMenuItem, "visibleSortOrderSToolStripMenuItem");
            this.visibleSortOrderSToolStripMenuItem.Name = "visibleSortOrderSToolStripMenuItem";
            // 
            // visibleSortOrderDateDToolStripMenuItem
            // 
            resources.ApplyResources(this.visibleSortOrderDateDToolStripMenuItem, "visibleSortOrderDateDToolStripMenuItem");
            this.visibleSortOrderDateDToolStripMenuItem.Checked = true;
            this.visibleSortOrderDateDToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.visibleSortOrderDateDToolStripMenuItem.Name = "visibleSortOrderDateDToolStripMenuItem";
            this.visibleSortOrderDateDToolStripMenuItem.Click += new System.EventHandler(this.visibleSortOrderDateDToolStripMenuItem_Click);
            // 
            // visibleSortOrderExecuteEToolStripMenuItem
            // 
            resources.ApplyResources(this.visibleSortOrderExecuteEToolStripMenuItem, "visibleSortOrderExecuteEToolStripMenuItem");
            this.visibleSortOrderExecuteEToolStripMenuItem.Name = "visibleSortOrderExecuteEToolStripMenuItem";
            this.visibleSortOrderExecuteEToolStripMenuItem.Click += new System.EventHandler(this.visibleSortOrderExecuteEToolStripMenuItem_Click);
            // 
            // visibleScheduleListLToolStripMenuItem
            // 
            resources.ApplyResources(this.visibleScheduleListLToolStripMenuItem, "visibleScheduleListLToolStripMenuItem");
            this.visibleScheduleListLToolStripMenuItem.Name = "visibleScheduleListLToolStripMenuItem";
            this.visibleScheduleListLToolStripMenuItem.Click += new System.EventHandler(this.visibleScheduleListLToolStripMenuItem_Click);
            // 
            // visibleFilterToolStripMenuItem
            // 
            this.visibleFilterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.visibleFilterOnToolStripMenuItem,
            this.visibleFilterOffToolStripMenuItem,
            this.visibleFilterCustomizeToolStripMenuItem});
            resources.ApplyResources(this.visibleFilterToolStripMenuItem, "visibleFilterToolStripMenuItem");
            this.visibleFilterToolStripMenuItem.Name = "visibleFilterToolStripMenuItem";
            // 
            // visibleFilterOnToolStripMenuItem
            // 
            resources.ApplyResources(this.visibleFilterOnToolStripMenuItem, "visibleFilterOnToolStripMenuItem");
            this.visibleFilterOnToolStripMenuItem.Name = "visibleFilterOnToolStripMenuItem";
            this.visibleFilterOnToolStripMenuItem.Click += new System.EventHandler(this.visibleFilterOnToolStripMenuItem_Click);
            // 
            // visibleFilterOffToolStripMenuItem
            // 
            resources.ApplyResources(this.visibleFilterOffToolStripMenuItem, "visibleFilterOffToolStripMenuItem");
            this.visibleFilterOffToolStripMenuItem.Name = "visibleFilterOffToolStripMenuItem";
            this.visibleFilterOffToolStripMenuItem.Click += new System.EventHandler(this.visibleFilterOffToolStripMenuItem_Click);
            // 
            // visibleFilterCustomizeToolStripMenuItem
            // 
            resources.ApplyResources(this.visibleFilterCustomizeToolStripMenuItem, "visibleFilterCustomizeToolStripMenuItem");
            this.visibleFilterCustomizeToolStripMenuItem.Name = "visibleFilterCustomizeToolStripMenuItem";
            this.visibleFilterCustomizeToolStripMenuItem.Click += new System.EventHandler(this.visibleFilterCustomizeToolStripMenuItem_Click);
            // 
            // executeEToolStripMenuItem
            // 
            this.executeEToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.executeExecuteEToolStripMenuItem});
            resources.ApplyResources(this.executeEToolStripMenuItem, "executeEToolStripMenuItem");
            this.executeEToolStripMenuItem.Name = "executeEToolStripMenuItem";
            // 
            // executeExecuteEToolStripMenuItem
            // 
            resources.ApplyResources(this.executeExecuteEToolStripMenuItem, "executeExecuteEToolStripMenuItem");
            this.executeExecuteEToolStripMenuItem.Name = "executeExecuteEToolStripMenuItem";
            this.executeExecuteEToolStripMenuItem.Click += new System.EventHandler(this.executeExecuteEToolStripMenuItem_Click);
            // 
            // toolTToolStripMenuItem
            // 
            this.toolTToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolDataDToolStripMenuItem});
            resources.ApplyResources(this.toolTToolStripMenuItem, "toolTToolStripMenuItem");
            this.toolTToolStripMenuItem.Name = "toolTToolStripMenuItem";
            // 
            // toolDataDToolStripMenuItem
            // 
            resources.ApplyResources(this.toolDataDToolStripMenuItem, "toolDataDToolStripMenuItem");
            this.toolDataDToolStripMenuItem.Name = "toolDataDToolStripMenuItem";
            this.toolDataDToolStripMenuItem.Click += new System.EventHandler(this.toolDataDToolStripMenuItem_Click);
            // 
            // settingsSToolStripMenuItem
            // 
            this.settingsSToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsSettingsSToolStripMenuItem});
            resources.ApplyResources(this.settingsSToolStripMenuItem, "settingsSToolStripMenuItem");
            this.settingsSToolStripMenuItem.Name = "settingsSToolStripMenuItem";
            // 
            // settingsSettingsSToolStripMenuItem
            // 
            resources.ApplyResources(this.settingsSettingsSToolStripMenuItem, "settingsSettingsSToolStripMenuItem");
            this.settingsSettingsSToolStripMenuItem.Name = "settingsSettingsSToolStripMenuItem";
            this.settingsSettingsSToolStripMenuItem.Click += new System.EventHandler(this.settingsSettingsSToolStripMenuItem_Click);
            // 
            // helpHToolStripMenuItem
            // 
            this.helpHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpOnlineHelpOToolStripMenuItem,
            this.helpVersionVToolStripMenuItem,
            this.helpLicenseLToolStripMenuItem});
            resources.ApplyResources(this.helpHToolStripMenuItem, "helpHToolStripMenuItem");
            this.helpHToolStripMenuItem.Name = "helpHToolStripMenuItem";
            // 
            // helpOnlineHelpOToolStripMenuItem
            // 
            resources.ApplyResources(this.helpOnlineHelpOToolStripMenuItem, "helpOnlineHelpOToolStripMenuItem");
            this.helpOnlineHelpOToolStripMenuItem.Name = "helpOnlineHelpOToolStripMenuItem";
            this.helpOnlineHelpOToolStripMenuItem.Click += new System.EventHandler(this.helpOnlineHelpOToolStripMenuItem_Click);
            // 
            // helpVersionVToolStripMenuItem
            // 
            resources.ApplyResources(this.helpVersionVToolStripMenuItem, "helpVersionVToolStripMenuItem");
            this.helpVersionVToolStripMenuItem.Name = "helpVersionVToolStripMenuItem";
            this.helpVersionVToolStripMenuItem.Click += new System.EventHandler(this.helpVersionVToolStripMenuItem_Click);
            // 
            // helpLicenseLToolStripMenuItem
            // 
            resources.ApplyResources(this.helpLicenseLToolStripMenuItem, "helpLicenseLToolStripMenuItem");
            this.helpLicenseLToolStripMenuItem.Name = "helpLicenseLToolStripMenuItem";
            this.helpLicenseLToolStripMenuItem.Click += new System.EventHandler(this.helpLicenseLToolStripMenuItem_Click);
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.helpProvider.SetHelpNavigator(this.toolStrip, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("toolStrip.HelpNavigator"))));
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userToolStripDropDownButton,
            this.fileToolStripDropDownButton,
            this.flowToolStripButton,
            this.scheduleToolStripButton,
            this.fileMonitorToolSTripButton,
            this.toolStripSeparator1,
            this.editSettingsToolStripButton,
            this.editCopyToolStripButton,
            this.editDeleteToolStripButton,
            this.toolStripSeparator2,
            this.executeToolStripButton,
            this.toolStripSeparator3,
            this.orderByDateToolStripButton,
            this.orderByExecuteToolStripButton,
            this.scheduleListToolStripButton,
            this.toolStripSeparator4,
            this.settingsToolStripButton,
            this.toolStripSeparator5,
            this.filterOnToolStripButton,
            this.filterOffToolStripButton,
            this.filterToolStripButton,
            this.toolStripSeparator6,
            this.prevToolStripButton,
            this.nextToolStripButton,
            this.toolStripSeparator7,
            this.helpToolStripButton});
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.helpProvider.SetShowHelp(this.toolStrip, ((bool)(resources.GetObject("toolStrip.ShowHelp"))));
            // 
            // userToolStripDropDownButton
            // 
            resources.ApplyResources(this.userToolStripDropDownButton, "userToolStripDropDownButton");
            this.userToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.userToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userJXClientToolStripMenuItem,
            this.userZenginClientToolStripMenuItem});
            this.userToolStripDropDownButton.Name = "userToolStripDropDownButton";
            this.userToolStripDropDownButton.Click += new System.EventHandler(this.userToolStripDropDownButton_Click);
            // 
            // userJXClientToolStripMenuItem
            // 
            resources.ApplyResources(this.userJXClientToolStripMenuItem, "userJXClientToolStripMenuItem");
            this.userJXClientToolStripMenuItem.Name = "userJXClientToolStripMenuItem";
            this.userJXClientToolStripMenuItem.Click += new System.EventHandler(this.userJXClientToolStripMenuItem_Click);
            // 
            // userZenginClientToolStripMenuItem
            // 
            resources.ApplyResources(this.userZenginClientToolStripMenuItem, "userZenginClientToolStripMenuItem");
            this.userZenginClientToolStripMenuItem.Name = "userZenginClientToolStripMenuItem";
            this.userZenginClientToolStripMenuItem.Click += new System.EventHandler(this.userZenginClientToolStripMenuItem_Click);
            // 
            // fileToolStripDropDownButton
            // 
            resources.ApplyResources(this.fileToolStripDropDownButton, "fileToolStripDropDownButton");
            this.fileToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fileToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileSendToolStripMenuItem,
            this.fileReceiveToolStripMenuItem});
            this.fileToolStripDropDownButton.Name = "fileToolStripDropDownButton";
            // 
            // fileSendToolStripMenuItem
            // 
            resources.ApplyResources(this.fileSendToolStripMenuItem, "fileSendToolStripMenuItem");
            this.fileSendToolStripMenuItem.Name = "fileSendToolStripMenuItem";
            this.fileSendToolStripMenuItem.Click += new System.EventHandler(this.fileSendToolStripMenuItem_Click);
            // 
            // fileReceiveToolStripMenuItem
            // 
            resources.ApplyResources(this.fileReceiveToolStripMenuItem, "fileReceiveToolStripMenuItem");
            this.fileReceiveToolStripMenuItem.Name = "fileReceiveToolStripMenuItem";
            this.fileReceiveToolStripMenuItem.Click += new System.EventHandler(this.fileReceiveToolStripMenuItem_Click);
            // 
            // flowToolStripButton
            // 
            resources.ApplyResources(this.flowToolStripButton, "flowToolStripButton");
            this.flowToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.flowToolStripButton.Name = "flowToolStripButton";
            this.flowToolStripButton.Click += new System.EventHandler(this.flowToolStripButton_Click);
            // 
            // scheduleToolStripButton
            // 
            resources.ApplyResources(this.scheduleToolStripButton, "scheduleToolStripButton");
            this.scheduleToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.scheduleToolStripButton.Name = "scheduleToolStripButton";
            this.scheduleToolStripButton.Click += new System.EventHandler(this.scheduleToolStripButton_Click);
            // 
            // fileMonitorToolSTripButton
            // 
            resources.ApplyResources(this.fileMonitorToolSTripButton, "fileMonitorToolSTripButton");
            this.fileMonitorToolSTripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fileMonitorToolSTripButton.Name = "fileMonitorToolSTripButton";
            this.fileMonitorToolSTripButton.Click += new System.EventHandler(this.fileMonitorToolSTripButton_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Tag = "Invalidity";
            // 
            // editSettingsToolStripButton
            // 
            resources.ApplyResources(this.editSettingsToolStripButton, "editSettingsToolStripButton");
            this.editSettingsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editSettingsToolStripButton.Name = "editSettingsToolStripButton";
            this.editSettingsToolStripButton.Click += new System.EventHandler(this.editSettingsToolStripButton_Click);
            // 
            // editCopyToolStripButton
            // 
            resources.ApplyResources(this.editCopyToolStripButton, "editCopyToolStripButton");
            this.editCopyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editCopyToolStripButton.Name = "editCopyToolStripButton";
            this.editCopyToolStripButton.Click += new System.EventHandler(this.editCopyToolStripButton_Click);
            // 
            // editDeleteToolStripButton
            // 
            resources.ApplyResources(this.editDeleteToolStripButton, "editDeleteToolStripButton");
            this.editDeleteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editDeleteToolStripButton.Name = "editDeleteToolStripButton";
            this.editDeleteToolStripButton.Click += new System.EventHandler(this.editDeleteToolStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Tag = "Invalidity";
            // 
            // executeToolStripButton
            // 
            resources.ApplyResources(this.executeToolStripButton, "executeToolStripButton");
            this.executeToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.executeToolStripButton.Name = "executeToolStripButton";
            this.executeToolStripButton.Click += new System.EventHandler(this.executeToolStripButton_Click);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Tag = "Invalidity";
            // 
            // orderByDateToolStripButton
            // 
            resources.ApplyResources(this.orderByDateToolStripButton, "orderByDateToolStripButton");
            this.orderByDateToolStripButton.Checked = true;
            this.orderByDateToolStripButton.CheckOnClick = true;
            this.orderByDateToolStripButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.orderByDateToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.orderByDateToolStripButton.Name = "orderByDateToolStripButton";
            this.orderByDateToolStripButton.Click += new System.EventHandler(this.orderByDateToolStripButton_Click);
            // 
            // orderByExecuteToolStripButton
            // 
            resources.ApplyResources(this.orderByExecuteToolStripButton, "orderByExecuteToolStripButton");
            this.orderByExecuteToolStripButton.CheckOnClick = true;
            this.orderByExecuteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.orderByExecuteToolStripButton.Name = "orderByExecuteToolStripButton";
            this.orderByExecuteToolStripButton.Click += new System.EventHandler(this.orderByExecuteToolStripButton_Click);
            // 
            // scheduleListToolStripButton
            // 
            resources.ApplyResources(this.scheduleListToolStripButton, "scheduleListToolStripButton");
            this.scheduleListToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.scheduleListToolStripButton.Name = "scheduleListToolStripButton";
            this.scheduleListToolStripButton.Click += new System.EventHandler(this.scheduleListToolStripButton_Click);
            // 
            // toolStripSeparator4
            // 
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // settingsToolStripButton
            // 
            resources.ApplyResources(this.settingsToolStripButton, "settingsToolStripButton");
            this.settingsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.settingsToolStripButton.Name = "settingsToolStripButton";
            this.settingsToolStripButton.Click += new System.EventHandler(this.settingsToolStripButton_Click);
            // 
            // toolStripSeparator5
            // 
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Tag = "Invalidity";
            // 
            // filterOnToolStripButton
            // 
            resources.ApplyResources(this.filterOnToolStripButton, "filterOnToolStripButton");
            this.filterOnToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.filterOnToolStripButton.Name = "filterOnToolStripButton";
            this.filterOnToolStripButton.Click += new System.EventHandler(this.filterOnToolStripButton_Click);
            // 
            // filterOffToolStripButton
            // 
            resources.ApplyResources(this.filterOffToolStripButton, "filterOffToolStripButton");
            this.filterOffToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.filterOffToolStripButton.Name = "filterOffToolStripButton";
            this.filterOffToolStripButton.Click += new System.EventHandler(this.filterOffToolStripButton_Click);
            // 
            // filterToolStripButton
            // 
            resources.ApplyResources(this.filterToolStripButton, "filterToolStripButton");
            this.filterToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.filterToolStripButton.Name = "filterToolStripButton";
            this.filterToolStripButton.Click += new System.EventHandler(this.filterToolStripButton_Click);
            // 
            // toolStripSeparator6
            // 
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Tag = "Invalidity";
            // 
            // prevToolStripButton
            // 
            resources.ApplyResources(this.prevToolStripButton, "prevToolStripButton");
            this.prevToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.prevToolStripButton.Name = "prevToolStripButton";
            this.prevToolStripButton.Click += new System.EventHandler(this.prevToolStripButton_Click);
            // 
            // nextToolStripButton
            // 
            resources.ApplyResources(this.nextToolStripButton, "nextToolStripButton");
            this.nextToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.nextToolStripButton.Name = "nextToolStripButton";
            this.nextToolStripButton.Click += new System.EventHandler(this.nextToolStripButton_Click);
            // 
            // toolStripSeparator7
            // 
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // helpToolStripButton
            // 
            resources.ApplyResources(this.helpToolStripButton, "helpToolStripButton");
            this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.Click += new System.EventHandler(this.helpToolStripButton_Click);
            // 
            // helpProvider
            // 
            this.helpProvider.HelpNamespace = null;
            // 
            // operationPaneMenuStrip
            // 
            resources.ApplyResources(this.operationPaneMenuStrip, "operationPaneMenuStrip");
            this.helpProvider.SetHelpNavigator(this.operationPaneMenuStrip, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("operationPaneMenuStrip.HelpNavigator"))));
            this.operationPaneMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.paneDetailToolStripMenuItem,
            this.paneOperationLogViewToolStripMenuItem,
            this.paneSetBeginDateTimeToolStripMenuItem,
            this.paneSetEndDateTimeToolStripMenuItem,
            this.paneReExecuteToolStripMenuItem});
            this.operationPaneMenuStrip.Name = "contextMenuStrip";
            this.helpProvider.SetShowHelp(this.operationPaneMenuStrip, ((bool)(resources.GetObject("operationPaneMenuStrip.ShowHelp"))));
            // 
            // paneDetailToolStripMenuItem
            // 
            resources.ApplyResources(this.paneDetailToolStripMenuItem, "paneDetailToolStripMenuItem");
            this.paneDetailToolStripMenuItem.Name = "paneDetailToolStripMenuItem";
            this.paneDetailToolStripMenuItem.Click += new System.EventHandler(this.paneDetailToolStripMenuItem_Click);
            // 
            // paneOperationLogViewToolStripMenuItem
            // 
            resources.ApplyResources(this.paneOperationLogViewToolStripMenuItem, "paneOperationLogViewToolStripMenuItem");
            this.paneOperationLogViewToolStripMenuItem.Name = "paneOperationLogViewToolStripMenuItem";
            this.paneOperationLogViewToolStripMenuItem.Click += new System.EventHandler(this.paneOperationLogViewToolStripMenuItem_Click);
            // 
            // paneSetBeginDateTimeToolStripMenuItem
            // 
            resources.ApplyResources(this.paneSetBeginDateTimeToolStripMenuItem, "paneSetBeginDateTimeToolStripMenuItem");
            this.paneSetBeginDateTimeToolStripMenuItem.Name = "paneSetBeginDateTimeToolStripMenuItem";
            this.paneSetBeginDateTimeToolStripMenuItem.Tag = "Invalidity";
            this.paneSetBeginDateTimeToolStripMenuItem.Click += new System.EventHandler(this.paneSetBeginDateTimeToolStripMenuItem_Click);
            // 
            // paneSetEndDateTimeToolStripMenuItem
            // 
            resources.ApplyResources(this.paneSetEndDateTimeToolStripMenuItem, "paneSetEndDateTimeToolStripMenuItem");
            this.paneSetEndDateTimeToolStripMenuItem.Name = "paneSetEndDateTimeToolStripMenuItem";
            this.paneSetEndDateTimeToolStripMenuItem.Tag = "Invalidity";
            this.paneSetEndDateTimeToolStripMenuItem.Click += new System.EventHandler(this.paneSetEndDateTimeToolStripMenuItem_Click);
            // 
            // paneReExecuteToolStripMenuItem
            // 
            resources.ApplyResources(this.paneReExecuteToolStripMenuItem, "paneReExecuteToolStripMenuItem");
            this.paneReExecuteToolStripMenuItem.Name = "paneReExecuteToolStripMenuItem";
            this.paneReExecuteToolStripMenuItem.Tag = "Invalidity";
            this.paneReExecuteToolStripMenuItem.Click += new System.EventHandler(this.paneReExecuteToolStripMenuItem_Click);
            // 
            // lblLogo
            // 
            resources.ApplyResources(this.lblLogo, "lblLogo");
            this.lblLogo.BackColor = System.Drawing.Color.Transparent;
            this.lblLogo.ForeColor = System.Drawing.Color.Red;
            this.helpProvider.SetHelpNavigator(this.lblLogo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLogo.HelpNavigator"))));
            this.lblLogo.Name = "lblLogo";
            this.helpProvider.SetShowHelp(this.lblLogo, ((bool)(resources.GetObject("lblLogo.ShowHelp"))));
            // 
            // treeNewToolStripMenuItem
            // 
            resources.ApplyResources(this.treeNewToolStripMenuItem, "treeNewToolStripMenuItem");
            this.treeNewToolStripMenuItem.Name = "treeNewToolStripMenuItem";
            this.treeNewToolStripMenuItem.Tag = "Invalidity";
            // 
            // treeEditToolStripMenuItem
            // 
            resources.ApplyResources(this.treeEditToolStripMenuItem, "treeEditToolStripMenuItem");
            this.treeEditToolStripMenuItem.Name = "treeEditToolStripMenuItem";
            this.treeEditToolStripMenuItem.Tag = "Invalidity";
            // 
            // treeCopyToolStripMenuItem
            // 
            resources.ApplyResources(this.treeCopyToolStripMenuItem, "treeCopyToolStripMenuItem");
            this.treeCopyToolStripMenuItem.Name = "treeCopyToolStripMenuItem";
            this.treeCopyToolStripMenuItem.Tag = "Invalidity";
            // 
            // treeDeleteToolStripMenuItem
            // 
            resources.ApplyResources(this.treeDeleteToolStripMenuItem, "treeDeleteToolStripMenuItem");
            this.treeDeleteToolStripMenuItem.Name = "treeDeleteToolStripMenuItem";
            this.treeDeleteToolStripMenuItem.Tag = "Invalidity";
            // 
            // treeExecuteToolStripMenuItem
            // 
            resources.ApplyResources(this.treeExecuteToolStripMenuItem, "treeExecuteToolStripMenuItem");
            this.treeExecuteToolStripMenuItem.Name = "treeExecuteToolStripMenuItem";
            this.treeExecuteToolStripMenuItem.Tag = "Invalidity";
            // 
            // statusStrip
            // 
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.helpProvider.SetHelpNavigator(this.statusStrip, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("statusStrip.HelpNavigator"))));
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip.Name = "statusStrip";
            // 
            // toolStripStatusLabel
            // 
            resources.ApplyResources(this.toolStripStatusLabel, "toolStripStatusLabel");
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            // 
            // frmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblLogo);
            this.Controls.Add(this.mainSplit);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.statusStrip);
            this.helpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.MainMenuStrip = this.menuStrip;
            this.Name = "frmMain";
            this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowInTaskbar = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.CursorChanged += new System.EventHandler(this.frmMain_CursorChanged);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.mainSplit.Panel1.ResumeLayout(false);
            this.mainSplit.Panel2.ResumeLayout(false);
            this.mainSplit.ResumeLayout(false);
            this.tabTree.ResumeLayout(false);
            this.tabPageUser.ResumeLayout(false);
            this.tabPageFlow.ResumeLayout(false);
            this.operationPaneSplit.Panel1.ResumeLayout(false);
            this.operationPaneSplit.Panel2.ResumeLayout(false);
            this.operationPaneSplit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOperation)).EndInit();
            this.schedulePaneSplit.Panel1.ResumeLayout(false);
            this.schedulePaneSplit.Panel2.ResumeLayout(false);
            this.schedulePaneSplit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvScheduleList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaintenanse)).EndInit();
            this.schedulePaneMenuStrip.ResumeLayout(false);
            this.maintenancePaneMenuStrip.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.operationPaneMenuStrip.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
