using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace Privano.Neo.Schedule.UI
{
    partial class frmScheduleSettings
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScheduleSettings));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageSetting = new System.Windows.Forms.TabPage();
            this.grpSchedule = new System.Windows.Forms.GroupBox();
            this.grpExecutionTime = new System.Windows.Forms.GroupBox();
            this.cboExecutionTimeMinute = new System.Windows.Forms.ComboBox();
            this.lblExecutionTime = new System.Windows.Forms.Label();
            this.lstExecutionTime = new System.Windows.Forms.ListBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.btnExecutionTimeAdd = new System.Windows.Forms.Button();
            this.btnExecutionTimeDelete = new System.Windows.Forms.Button();
            this.cboExecutionTimeHour = new System.Windows.Forms.ComboBox();
            this.grpDateRange = new System.Windows.Forms.GroupBox();
            this.chkEnd = new System.Windows.Forms.CheckBox();
            this.dtpPeriodEnd = new System.Windows.Forms.DateTimePicker();
            this.lblLastDate = new System.Windows.Forms.Label();
            this.dtpPeriodBegin = new System.Windows.Forms.DateTimePicker();
            this.lblBeginDate = new System.Windows.Forms.Label();
            this.lblDateRange = new System.Windows.Forms.Label();
            this.grpExecutionInterval = new Base.Presentation.Controls.EnumGroupBox();
            this.lblExecutionInterval = new System.Windows.Forms.Label();
            this.pnlDate = new System.Windows.Forms.Panel();
            this.dtpSpecifiedDate = new System.Windows.Forms.DateTimePicker();
            this.btnSpecifiedDateDelete = new System.Windows.Forms.Button();
            this.btnSpecifiedDateAdd = new System.Windows.Forms.Button();
            this.lstSpecifiedDate = new System.Windows.Forms.ListBox();
            this.pnlMonthly = new System.Windows.Forms.Panel();
            this.cboExecutionDay = new System.Windows.Forms.ComboBox();
            this.btnExecutionDayDelete = new System.Windows.Forms.Button();
            this.btnExecutionDayAdd = new System.Windows.Forms.Button();
            this.lstExecutionDay = new System.Windows.Forms.ListBox();
            this.pnlWeekly = new System.Windows.Forms.Panel();
            this.chkSun = new System.Windows.Forms.CheckBox();
            this.chkSat = new System.Windows.Forms.CheckBox();
            this.chkFri = new System.Windows.Forms.CheckBox();
            this.chkThu = new System.Windows.Forms.CheckBox();
            this.chkWed = new System.Windows.Forms.CheckBox();
            this.chkTue = new System.Windows.Forms.CheckBox();
            this.chkMon = new System.Windows.Forms.CheckBox();
            this.rdoIntervalDate = new Base.Presentation.Controls.EnumRadioButton();
            this.rdoIntervalEndMonth = new Base.Presentation.Controls.EnumRadioButton();
            this.rdoIntervalMonthly = new Base.Presentation.Controls.EnumRadioButton();
            this.rdoIntervalWeekly = new Base.Presentation.Controls.EnumRadioButton();
            this.rdoIntervalDaily = new Base.Presentation.Controls.EnumRadioButton();
            this.lblDay = new System.Windows.Forms.Label();
            this.txtSchedule = new System.Windows.Forms.TextBox();
            this.lblSchedule = new System.Windows.Forms.Label();
            this.tabPageOption = new System.Windows.Forms.TabPage();
            this.grpReceiveServerType = new Base.Presentation.Controls.EnumGroupBox();
            this.rdoReceiveTypeAll = new Base.Presentation.Controls.EnumRadioButton();
            this.rdoReceiveTypeSpecified = new Base.Presentation.Controls.EnumRadioButton();
            this.grpErrorSettings = new Base.Presentation.Controls.EnumGroupBox();
            this.rdoErrorSettingsForce = new Base.Presentation.Controls.EnumRadioButton();
            this.rdoErrorSettingsStart = new Base.Presentation.Controls.EnumRadioButton();
            this.tabPageEx = new System.Windows.Forms.TabPage();
            this.grpAnnotation = new System.Windows.Forms.GroupBox();
            this.lblComment = new System.Windows.Forms.Label();
            this.nxtComment = new Neo.UI.NeoMultilineTextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageSetting.SuspendLayout();
            this.grpSchedule.SuspendLayout();
            this.grpExecutionTime.SuspendLayout();
            this.grpDateRange.SuspendLayout();
            this.grpExecutionInterval.SuspendLayout();
            this.pnlDate.SuspendLayout();
            this.pnlMonthly.SuspendLayout();
            this.pnlWeekly.SuspendLayout();
            this.tabPageOption.SuspendLayout();
            this.grpReceiveServerType.SuspendLayout();
            this.grpErrorSettings.SuspendLayout();
            this.tabPageEx.SuspendLayout();
            this.grpAnnotation.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // tabControl
            // 
            this.tabControl.AccessibleDescription = null;
            this.tabControl.AccessibleName = null;
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.BackgroundImage = null;
            this.tabControl.Controls.Add(this.tabPageSetting);
            this.tabControl.Controls.Add(this.tabPageOption);
            this.tabControl.Controls.Add(this.tabPageEx);
            this.errorProvider.SetError(this.tabControl, resources.GetString("tabControl.Error"));
            this.tabControl.Font = null;
            this.errorProvider.SetIconAlignment(this.tabControl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabControl.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabControl, ((int)(resources.GetObject("tabControl.IconPadding"))));
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // tabPageSetting
            // 
            this.tabPageSetting.AccessibleDescription = null;
            this.tabPageSetting.AccessibleName = null;
            this.tabPageSetting.Controls.Add(this.grpSchedule);
            resources.ApplyResources(this.tabPageSetting, "tabPageSetting");
            this.tabPageSetting.BackgroundImage = null;
            this.errorProvider.SetError(this.tabPageSetting, resources.GetString("tabPageSetting.Error"));
            this.tabPageSetting.Font = null;
            this.errorProvider.SetIconAlignment(this.tabPageSetting, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageSetting.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabPageSetting, ((int)(resources.GetObject("tabPageSetting.IconPadding"))));
            this.tabPageSetting.Name = "tabPageSetting";
            this.tabPageSetting.UseVisualStyleBackColor = true;
            // 
            // grpSchedule
            // 
            this.grpSchedule.AccessibleDescription = null;
            this.grpSchedule.AccessibleName = null;
            this.grpSchedule.BackColor = System.Drawing.Color.Transparent;
            this.grpSchedule.Controls.Add(this.grpExecutionTime);
            this.grpSchedule.Controls.Add(this.grpDateRange);
            this.grpSchedule.Controls.Add(this.grpExecutionInterval);
            this.grpSchedule.Controls.Add(this.lblDay);
            this.grpSchedule.Controls.Add(this.txtSchedule);
            this.grpSchedule.Controls.Add(this.lblSchedule);
            resources.ApplyResources(this.grpSchedule, "grpSchedule");
            this.grpSchedule.BackgroundImage = null;
            this.errorProvider.SetError(this.grpSchedule, resources.GetString("grpSchedule.Error"));
            this.grpSchedule.Font = null;
            this.errorProvider.SetIconAlignment(this.grpSchedule, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpSchedule.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.grpSchedule, ((int)(resources.GetObject("grpSchedule.IconPadding"))));
            this.grpSchedule.Name = "grpSchedule";
            this.grpSchedule.TabStop = false;
            // 
            // grpExecutionTime
            // 
            this.grpExecutionTime.AccessibleDescription = null;
            this.grpExecutionTime.AccessibleName = null;
            this.grpExecutionTime.Controls.Add(this.cboExecutionTimeMinute);
            this.grpExecutionTime.Controls.Add(this.lblExecutionTime);
            this.grpExecutionTime.Controls.Add(this.lstExecutionTime);
            this.grpExecutionTime.Controls.Add(this.lblTime);
            this.grpExecutionTime.Controls.Add(this.btnExecutionTimeAdd);
            this.grpExecutionTime.Controls.Add(this.btnExecutionTimeDelete);
            this.grpExecutionTime.Controls.Add(this.cboExecutionTimeHour);
            resources.ApplyResources(this.grpExecutionTime, "grpExecutionTime");
            this.grpExecutionTime.BackgroundImage = null;
            this.errorProvider.SetError(this.grpExecutionTime, resources.GetString("grpExecutionTime.Error"));
            this.grpExecutionTime.Font = null;
            this.errorProvider.SetIconAlignment(this.grpExecutionTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpExecutionTime.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.grpExecutionTime, ((int)(resources.GetObject("grpExecutionTime.IconPadding"))));
            this.grpExecutionTime.Name = "grpExecutionTime";
            this.grpExecutionTime.TabStop = false;
            // 
            // cboExecutionTimeMinute
            // 
            this.cboExecutionTimeMinute.AccessibleDescription = null;
            this.cboExecutionTimeMinute.AccessibleName = null;
            this.cboExecutionTimeMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExecutionTimeMinute.FormattingEnabled = true;
            this.cboExecutionTimeMinute.Items.AddRange(new object[] {
            resources.GetString("cboExecutionTimeMinute.Items"),
            resources.GetString("cboExecutionTimeMinute.Items1"),
            resources.GetString("cboExecutionTimeMinute.Items2"),
            resources.GetString("cboExecutionTimeMinute.Items3"),
            resources.GetString("cboExecutionTimeMinute.Items4"),
            resources.GetString("cboExecutionTimeMinute.Items5"),
            resources.GetString("cboExecutionTimeMinute.Items6"),
            resources.GetString("cboExecutionTimeMinute.Items7"),
            resources.GetString("cboExecutionTimeMinute.Items8"),
            resources.GetString("cboExecutionTimeMinute.Items9"),
            resources.GetString("cboExecutionTimeMinute.Items10"),
            resources.GetString("cboExecutionTimeMinute.Items11"),
            resources.GetString("cboExecutionTimeMinute.Items12"),
            resources.GetString("cboExecutionTimeMinute.Items13"),
            resources.GetString("cboExecutionTimeMinute.Items14"),
            resources.GetString("cboExecutionTimeMinute.Items15"),
            resources.GetString("cboExecutionTimeMinute.Items16"),
            resources.GetString("cboExecutionTimeMinute.Items17"),
            resources.GetString("cboExecutionTimeMinute.Items18"),
            resources.GetString("cboExecutionTimeMinute.Items19"),
            resources.GetString("cboExecutionTimeMinute.Items20"),
            resources.GetString("cboExecutionTimeMinute.Items21"),
            resources.GetString("cboExecutionTimeMinute.Items22"),
            resources.GetString("cboExecutionTimeMinute.Items23"),
            resources.GetString("cboExecutionTimeMinute.Items24"),
            resources.GetString("cboExecutionTimeMinute.Items25"),
            resources.GetString("cboExecutionTimeMinute.Items26"),
            resources.GetString("cboExecutionTimeMinute.Items27"),
            resources.GetString("cboExecutionTimeMinute.Items28"),
            resources.GetString("cboExecutionTimeMinute.Items29"),
            resources.GetString("cboExecutionTimeMinute.Items30"),
            resources.GetString("cboExecutionTimeMinute.Items31"),
            resources.GetString("cboExecutionTimeMinute.Items32"),
            resources.GetString("cboExecutionTimeMinute.Items33"),
            resources.GetString("cboExecutionTimeMinute.Items34"),
            resources.GetString("cboExecutionTimeMinute.Items35"),
            resources.GetString("cboExecutionTimeMinute.Items36"),
            resources.GetString("cboExecutionTimeMinute.Items37"),
            resources.GetString("cboExecutionTimeMinute.Items38"),
            resources.GetString("cboExecutionTimeMinute.Items39"),
            resources.GetString("cboExecutionTimeMinute.Items40"),
            resources.GetString("cboExecutionTimeMinute.Items41"),
            resources.GetString("cboExecutionTimeMinute.Items42"),
            resources.GetString("cboExecutionTimeMinute.Items43"),
            resources.GetString("cboExecutionTimeMinute.Items44"),
            resources.GetString("cboExecutionTimeMinute.Items45"),
            resources.GetString("cboExecutionTimeMinute.Items46"),
            resources.GetString("cboExecutionTimeMinute.Items47"),
            resources.GetString("cboExecutionTimeMinute.Items48"),
            resources.GetString("cboExecutionTimeMinute.Items49"),
            resources.GetString("cboExecutionTimeMinute.Items50"),
            resources.GetString("cboExecutionTimeMinute.Items51"),
            resources.GetString("cboExecutionTimeMinute.Items52"),
            resources.GetString("cboExecutionTimeMinute.Items53"),
            resources.GetString("cboExecutionTimeMinute.Items54"),
            resources.GetString("cboExecutionTimeMinute.Items55"),
            resources.GetString("cboExecutionTimeMinute.Items56"),
            resources.GetString("cboExecutionTimeMinute.Items57"),
            resources.GetString("cboExecutionTimeMinute.Items58"),
            resources.GetString("cboExecutionTimeMinute.Items59")});
            resources.ApplyResources(this.cboExecutionTimeMinute, "cboExecutionTimeMinute");
            this.cboExecutionTimeMinute.BackgroundImage = null;
            this.errorProvider.SetError(this.cboExecutionTimeMinute, resources.GetString("cboExecutionTimeMinute.Error"));
            this.cboExecutionTimeMinute.Font = null;
            this.errorProvider.SetIconAlignment(this.cboExecutionTimeMinute, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboExecutionTimeMinute.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cboExecutionTimeMinute, ((int)(resources.GetObject("cboExecutionTimeMinute.IconPadding"))));
            this.cboExecutionTimeMinute.Name = "cboExecutionTimeMinute";
            this.cboExecutionTimeMinute.SelectedIndexChanged += new System.EventHandler(this.cboExecutionTimeMinute_SelectedIndexChanged);
            this.cboExecutionTimeMinute.TextChanged += new System.EventHandler(this.cboExecutionTimeMinute_TextChanged);
            // 
            // lblExecutionTime
            // 
            this.lblExecutionTime.AccessibleDescription = null;
            this.lblExecutionTime.AccessibleName = null;
            resources.ApplyResources(this.lblExecutionTime, "lblExecutionTime");
            this.errorProvider.SetError(this.lblExecutionTime, resources.GetString("lblExecutionTime.Error"));
            this.lblExecutionTime.Font = null;
            this.errorProvider.SetIconAlignment(this.lblExecutionTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblExecutionTime.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblExecutionTime, ((int)(resources.GetObject("lblExecutionTime.IconPadding"))));
            this.lblExecutionTime.Name = "lblExecutionTime";
            // 
            // lstExecutionTime
            // 
            this.lstExecutionTime.AccessibleDescription = null;
            this.lstExecutionTime.AccessibleName = null;
            this.lstExecutionTime.FormattingEnabled = true;
            resources.ApplyResources(this.lstExecutionTime, "lstExecutionTime");
            this.lstExecutionTime.BackgroundImage = null;
            this.errorProvider.SetError(this.lstExecutionTime, resources.GetString("lstExecutionTime.Error"));
            this.lstExecutionTime.Font = null;
            this.errorProvider.SetIconAlignment(this.lstExecutionTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lstExecutionTime.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lstExecutionTime, ((int)(resources.GetObject("lstExecutionTime.IconPadding"))));
            this.lstExecutionTime.Name = "lstExecutionTime";
            this.lstExecutionTime.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstExecutionTime.Sorted = true;
            this.lstExecutionTime.SelectedIndexChanged += new System.EventHandler(this.lstExecutionTime_SelectedIndexChanged);
            // 
            // lblTime
            // 
            this.lblTime.AccessibleDescription = null;
            this.lblTime.AccessibleName = null;
            resources.ApplyResources(this.lblTime, "lblTime");
            this.errorProvider.SetError(this.lblTime, resources.GetString("lblTime.Error"));
            this.lblTime.Font = null;
            this.errorProvider.SetIconAlignment(this.lblTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblTime.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblTime, ((int)(resources.GetObject("lblTime.IconPadding"))));
            this.lblTime.Name = "lblTime";
            // 
            // btnExecutionTimeAdd
            // 
            this.btnExecutionTimeAdd.AccessibleDescription = null;
            this.btnExecutionTimeAdd.AccessibleName = null;
            resources.ApplyResources(this.btnExecutionTimeAdd, "btnExecutionTimeAdd");
            this.btnExecutionTimeAdd.BackgroundImage = null;
            this.errorProvider.SetError(this.btnExecutionTimeAdd, resources.GetString("btnExecutionTimeAdd.Error"));
            this.btnExecutionTimeAdd.Font = null;
            this.errorProvider.SetIconAlignment(this.btnExecutionTimeAdd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnExecutionTimeAdd.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnExecutionTimeAdd, ((int)(resources.GetObject("btnExecutionTimeAdd.IconPadding"))));
            this.btnExecutionTimeAdd.Name = "btnExecutionTimeAdd";
            this.btnExecutionTimeAdd.UseVisualStyleBackColor = true;
            this.btnExecutionTimeAdd.Click += new System.EventHandler(this.btnExecutionTimeAdd_Click);
            // 
            // btnExecutionTimeDelete
            // 
            this.btnExecutionTimeDelete.AccessibleDescription = null;
            this.btnExecutionTimeDelete.AccessibleName = null;
            resources.ApplyResources(this.btnExecutionTimeDelete, "btnExecutionTimeDelete");
            this.btnExecutionTimeDelete.BackgroundImage = null;
            this.errorProvider.SetError(this.btnExecutionTimeDelete, resources.GetString("btnExecutionTimeDelete.Error"));
            this.btnExecutionTimeDelete.Font = null;
            this.errorProvider.SetIconAlignment(this.btnExecutionTimeDelete, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnExecutionTimeDelete.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnExecutionTimeDelete, ((int)(resources.GetObject("btnExecutionTimeDelete.IconPadding"))));
            this.btnExecutionTimeDelete.Name = "btnExecutionTimeDelete";
            this.btnExecutionTimeDelete.UseVisualStyleBackColor = true;
            this.btnExecutionTimeDelete.Click += new System.EventHandler(this.btnExecutionTimeDelete_Click);
            // 
            // cboExecutionTimeHour
            // 
            this.cboExecutionTimeHour.AccessibleDescription = null;
            this.cboExecutionTimeHour.AccessibleName = null;
            this.cboExecutionTimeHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExecutionTimeHour.FormattingEnabled = true;
            this.cboExecutionTimeHour.Items.AddRange(new object[] {
            resources.GetString("cboExecutionTimeHour.Items"),
            resources.GetString("cboExecutionTimeHour.Items1"),
            resources.GetString("cboExecutionTimeHour.Items2"),
            resources.GetString("cboExecutionTimeHour.Items3"),
            resources.GetString("cboExecutionTimeHour.Items4"),
            resources.GetString("cboExecutionTimeHour.Items5"),
            resources.GetString("cboExecutionTimeHour.Items6"),
            resources.GetString("cboExecutionTimeHour.Items7"),
            resources.GetString("cboExecutionTimeHour.Items8"),
            resources.GetString("cboExecutionTimeHour.Items9"),
            resources.GetString("cboExecutionTimeHour.Items10"),
            resources.GetString("cboExecutionTimeHour.Items11"),
            resources.GetString("cboExecutionTimeHour.Items12"),
            resources.GetString("cboExecutionTimeHour.Items13"),
            resources.GetString("cboExecutionTimeHour.Items14"),
            resources.GetString("cboExecutionTimeHour.Items15"),
            resources.GetString("cboExecutionTimeHour.Items16"),
            resources.GetString("cboExecutionTimeHour.Items17"),
            resources.GetString("cboExecutionTimeHour.Items18"),
            resources.GetString("cboExecutionTimeHour.Items19"),
            resources.GetString("cboExecutionTimeHour.Items20"),
            resources.GetString("cboExecutionTimeHour.Items21"),
            resources.GetString("cboExecutionTimeHour.Items22"),
            resources.GetString("cboExecutionTimeHour.Items23")});
            resources.ApplyResources(this.cboExecutionTimeHour, "cboExecutionTimeHour");
            this.cboExecutionTimeHour.BackgroundImage = null;
            this.errorProvider.SetError(this.cboExecutionTimeHour, resources.GetString("cboExecutionTimeHour.Error"));
            this.cboExecutionTimeHour.Font = null;
            this.errorProvider.SetIconAlignment(this.cboExecutionTimeHour, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboExecutionTimeHour.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cboExecutionTimeHour, ((int)(resources.GetObject("cboExecutionTimeHour.IconPadding"))));
            this.cboExecutionTimeHour.Name = "cboExecutionTimeHour";
            this.cboExecutionTimeHour.SelectedIndexChanged += new System.EventHandler(this.cboExecutionTimeHour_SelectedIndexChanged);
            this.cboExecutionTimeHour.TextChanged += new System.EventHandler(this.cboExecutionTimeHour_TextChanged);
            // 
            // grpDateRange
            // 
            this.grpDateRange.AccessibleDescription = null;
            this.grpDateRange.AccessibleName = null;
            this.grpDateRange.Controls.Add(this.chkEnd);
            this.grpDateRange.Controls.Add(this.dtpPeriodEnd);
            this.grpDateRange.Controls.Add(this.lblLastDate);
            this.grpDateRange.Controls.Add(this.dtpPeriodBegin);
            this.grpDateRange.Controls.Add(this.lblBeginDate);
            this.grpDateRange.Controls.Add(this.lblDateRange);
            resources.ApplyResources(this.grpDateRange, "grpDateRange");
            this.grpDateRange.BackgroundImage = null;
            this.errorProvider.SetError(this.grpDateRange, resources.GetString("grpDateRange.Error"));
            this.grpDateRange.Font = null;
            this.errorProvider.SetIconAlignment(this.grpDateRange, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpDateRange.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.grpDateRange, ((int)(resources.GetObject("grpDateRange.IconPadding"))));
            this.grpDateRange.Name = "grpDateRange";
            this.grpDateRange.TabStop = false;
            // 
            // chkEnd
            // 
            this.chkEnd.AccessibleDescription = null;
            this.chkEnd.AccessibleName = null;
            resources.ApplyResources(this.chkEnd, "chkEnd");
            this.chkEnd.BackgroundImage = null;
            this.errorProvider.SetError(this.chkEnd, resources.GetString("chkEnd.Error"));
            this.chkEnd.Font = null;
            this.errorProvider.SetIconAlignment(this.chkEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkEnd.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkEnd, ((int)(resources.GetObject("chkEnd.IconPadding"))));
            this.chkEnd.Name = "chkEnd";
            this.chkEnd.UseVisualStyleBackColor = true;
            this.chkEnd.CheckedChanged += new System.EventHandler(this.chkEnd_CheckedChanged);
            // 
            // dtpPeriodEnd
            // 
            this.dtpPeriodEnd.AccessibleDescription = null;
            this.dtpPeriodEnd.AccessibleName = null;
            this.dtpPeriodEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.dtpPeriodEnd, "dtpPeriodEnd");
            this.dtpPeriodEnd.BackgroundImage = null;
            this.dtpPeriodEnd.CalendarFont = null;
            this.dtpPeriodEnd.CustomFormat = null;
            this.errorProvider.SetError(this.dtpPeriodEnd, resources.GetString("dtpPeriodEnd.Error"));
            this.dtpPeriodEnd.Font = null;
            this.errorProvider.SetIconAlignment(this.dtpPeriodEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dtpPeriodEnd.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.dtpPeriodEnd, ((int)(resources.GetObject("dtpPeriodEnd.IconPadding"))));
            this.dtpPeriodEnd.Name = "dtpPeriodEnd";
            // 
            // lblLastDate
            // 
            this.lblLastDate.AccessibleDescription = null;
            this.lblLastDate.AccessibleName = null;
            resources.ApplyResources(this.lblLastDate, "lblLastDate");
            this.errorProvider.SetError(this.lblLastDate, resources.GetString("lblLastDate.Error"));
            this.lblLastDate.Font = null;
            this.errorProvider.SetIconAlignment(this.lblLastDate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblLastDate.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblLastDate, ((int)(resources.GetObject("lblLastDate.IconPadding"))));
            this.lblLastDate.Name = "lblLastDate";
            // 
            // dtpPeriodBegin
            // 
            this.dtpPeriodBegin.AccessibleDescription = null;
            this.dtpPeriodBegin.AccessibleName = null;
            this.dtpPeriodBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.dtpPeriodBegin, "dtpPeriodBegin");
            this.dtpPeriodBegin.BackgroundImage = null;
            this.dtpPeriodBegin.CalendarFont = null;
            this.dtpPeriodBegin.CustomFormat = null;
            this.errorProvider.SetError(this.dtpPeriodBegin, resources.GetString("dtpPeriodBegin.Error"));
            this.dtpPeriodBegin.Font = null;
            this.errorProvider.SetIconAlignment(this.dtpPeriodBegin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dtpPeriodBegin.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.dtpPeriodBegin, ((int)(resources.GetObject("dtpPeriodBegin.IconPadding"))));
            this.dtpPeriodBegin.Name = "dtpPeriodBegin";
            // 
            // lblBeginDate
            // 
            this.lblBeginDate.AccessibleDescription = null;
            this.lblBeginDate.AccessibleName = null;
            resources.ApplyResources(this.lblBeginDate, "lblBeginDate");
            this.errorProvider.SetError(this.lblBeginDate, resources.GetString("lblBeginDate.Error"));
            this.lblBeginDate.Font = null;
            this.errorProvider.SetIconAlignment(this.lblBeginDate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblBeginDate.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblBeginDate, ((int)(resources.GetObject("lblBeginDate.IconPadding"))));
            this.lblBeginDate.Name = "lblBeginDate";
            // 
            // lblDateRange
            // 
            this.lblDateRange.AccessibleDescription = null;
            this.lblDateRange.AccessibleName = null;
            resources.ApplyResources(this.lblDateRange, "lblDateRange");
            this.errorProvider.SetError(this.lblDateRange, resources.GetString("lblDateRange.Error"));
            this.lblDateRange.Font = null;
            this.errorProvider.SetIconAlignment(this.lblDateRange, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDateRange.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblDateRange, ((int)(resources.GetObject("lblDateRange.IconPadding"))));
            this.lblDateRange.Name = "lblDateRange";
            // 
            // grpExecutionInterval
            // 
            this.grpExecutionInterval.AccessibleDescription = null;
            this.grpExecutionInterval.AccessibleName = null;
            this.grpExecutionInterval.Controls.Add(this.lblExecutionInterval);
            this.grpExecutionInterval.Controls.Add(this.pnlDate);
            this.grpExecutionInterval.Controls.Add(this.pnlMonthly);
            this.grpExecutionInterval.Controls.Add(this.pnlWeekly);
            this.grpExecutionInterval.Controls.Add(this.rdoIntervalDate);
            this.grpExecutionInterval.Controls.Add(this.rdoIntervalEndMonth);
            this.grpExecutionInterval.Controls.Add(this.rdoIntervalMonthly);
            this.grpExecutionInterval.Controls.Add(this.rdoIntervalWeekly);
            this.grpExecutionInterval.Controls.Add(this.rdoIntervalDaily);
            resources.ApplyResources(this.grpExecutionInterval, "grpExecutionInterval");
            this.grpExecutionInterval.BackgroundImage = null;
            this.errorProvider.SetError(this.grpExecutionInterval, resources.GetString("grpExecutionInterval.Error"));
            this.grpExecutionInterval.Font = null;
            this.errorProvider.SetIconAlignment(this.grpExecutionInterval, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpExecutionInterval.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.grpExecutionInterval, ((int)(resources.GetObject("grpExecutionInterval.IconPadding"))));
            this.grpExecutionInterval.Name = "grpExecutionInterval";
            this.grpExecutionInterval.SelectedCheckedValue = "Interval";
            this.grpExecutionInterval.TabStop = false;
            // 
            // lblExecutionInterval
            // 
            this.lblExecutionInterval.AccessibleDescription = null;
            this.lblExecutionInterval.AccessibleName = null;
            resources.ApplyResources(this.lblExecutionInterval, "lblExecutionInterval");
            this.errorProvider.SetError(this.lblExecutionInterval, resources.GetString("lblExecutionInterval.Error"));
            this.lblExecutionInterval.Font = null;
            this.errorProvider.SetIconAlignment(this.lblExecutionInterval, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblExecutionInterval.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblExecutionInterval, ((int)(resources.GetObject("lblExecutionInterval.IconPadding"))));
            this.lblExecutionInterval.Name = "lblExecutionInterval";
            // 
            // pnlDate
            // 
            this.pnlDate.AccessibleDescription = null;
            this.pnlDate.AccessibleName = null;
            this.pnlDate.Controls.Add(this.dtpSpecifiedDate);
            this.pnlDate.Controls.Add(this.btnSpecifiedDateDelete);
            this.pnlDate.Controls.Add(this.btnSpecifiedDateAdd);
            this.pnlDate.Controls.Add(this.lstSpecifiedDate);
            resources.ApplyResources(this.pnlDate, "pnlDate");
            this.pnlDate.BackgroundImage = null;
            this.errorProvider.SetError(this.pnlDate, resources.GetString("pnlDate.Error"));
            this.pnlDate.Font = null;
            this.errorProvider.SetIconAlignment(this.pnlDate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlDate.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.pnlDate, ((int)(resources.GetObject("pnlDate.IconPadding"))));
            this.pnlDate.Name = "pnlDate";
            // 
            // dtpSpecifiedDate
            // 
            this.dtpSpecifiedDate.AccessibleDescription = null;
            this.dtpSpecifiedDate.AccessibleName = null;
            this.dtpSpecifiedDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.dtpSpecifiedDate, "dtpSpecifiedDate");
            this.dtpSpecifiedDate.BackgroundImage = null;
            this.dtpSpecifiedDate.CalendarFont = null;
            this.dtpSpecifiedDate.CustomFormat = null;
            this.errorProvider.SetError(this.dtpSpecifiedDate, resources.GetString("dtpSpecifiedDate.Error"));
            this.dtpSpecifiedDate.Font = null;
            this.errorProvider.SetIconAlignment(this.dtpSpecifiedDate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dtpSpecifiedDate.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.dtpSpecifiedDate, ((int)(resources.GetObject("dtpSpecifiedDate.IconPadding"))));
            this.dtpSpecifiedDate.Name = "dtpSpecifiedDate";
            // 
            // btnSpecifiedDateDelete
            // 
            this.btnSpecifiedDateDelete.AccessibleDescription = null;
            this.btnSpecifiedDateDelete.AccessibleName = null;
            resources.ApplyResources(this.btnSpecifiedDateDelete, "btnSpecifiedDateDelete");
            this.btnSpecifiedDateDelete.BackgroundImage = null;
            this.errorProvider.SetError(this.btnSpecifiedDateDelete, resources.GetString("btnSpecifiedDateDelete.Error"));
            this.btnSpecifiedDateDelete.Font = null;
            this.errorProvider.SetIconAlignment(this.btnSpecifiedDateDelete, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnSpecifiedDateDelete.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnSpecifiedDateDelete, ((int)(resources.GetObject("btnSpecifiedDateDelete.IconPadding"))));
            this.btnSpecifiedDateDelete.Name = "btnSpecifiedDateDelete";
            this.btnSpecifiedDateDelete.UseVisualStyleBackColor = true;
            this.btnSpecifiedDateDelete.Click += new System.EventHandler(this.btnSpecifiedDateDelete_Click);
            // 
            // btnSpecifiedDateAdd
            // 
            this.btnSpecifiedDateAdd.AccessibleDescription = null;
            this.btnSpecifiedDateAdd.AccessibleName = null;
            resources.ApplyResources(this.btnSpecifiedDateAdd, "btnSpecifiedDateAdd");
            this.btnSpecifiedDateAdd.BackgroundImage = null;
            this.errorProvider.SetError(this.btnSpecifiedDateAdd, resources.GetString("btnSpecifiedDateAdd.Error"));
            this.btnSpecifiedDateAdd.Font = null;
            this.errorProvider.SetIconAlignment(this.btnSpecifiedDateAdd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnSpecifiedDateAdd.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnSpecifiedDateAdd, ((int)(resources.GetObject("btnSpecifiedDateAdd.IconPadding"))));
            this.btnSpecifiedDateAdd.Name = "btnSpecifiedDateAdd";
            this.btnSpecifiedDateAdd.UseVisualStyleBackColor = true;
            this.btnSpecifiedDateAdd.Click += new System.EventHandler(this.btnSpecifiedDateAdd_Click);
            // 
            // lstSpecifiedDate
            // 
            this.lstSpecifiedDate.AccessibleDescription = null;
            this.lstSpecifiedDate.AccessibleName = null;
            this.lstSpecifiedDate.BackColor = System.Drawing.SystemColors.Window;
            this.lstSpecifiedDate.FormattingEnabled = true;
            resources.ApplyResources(this.lstSpecifiedDate, "lstSpecifiedDate");
            this.lstSpecifiedDate.BackgroundImage = null;
            this.errorProvider.SetError(this.lstSpecifiedDate, resources.GetString("lstSpecifiedDate.Error"));
            this.lstSpecifiedDate.Font = null;
            this.errorProvider.SetIconAlignment(this.lstSpecifiedDate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lstSpecifiedDate.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lstSpecifiedDate, ((int)(resources.GetObject("lstSpecifiedDate.IconPadding"))));
            this.lstSpecifiedDate.Name = "lstSpecifiedDate";
            this.lstSpecifiedDate.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstSpecifiedDate.Sorted = true;
            this.lstSpecifiedDate.SelectedIndexChanged += new System.EventHandler(this.lstSpecifiedDate_SelectedIndexChanged);
            // 
            // pnlMonthly
            // 
            this.pnlMonthly.AccessibleDescription = null;
            this.pnlMonthly.AccessibleName = null;
            this.pnlMonthly.Controls.Add(this.cboExecutionDay);
            this.pnlMonthly.Controls.Add(this.btnExecutionDayDelete);
            this.pnlMonthly.Controls.Add(this.btnExecutionDayAdd);
            this.pnlMonthly.Controls.Add(this.lstExecutionDay);
            resources.ApplyResources(this.pnlMonthly, "pnlMonthly");
            this.pnlMonthly.BackgroundImage = null;
            this.errorProvider.SetError(this.pnlMonthly, resources.GetString("pnlMonthly.Error"));
            this.pnlMonthly.Font = null;
            this.errorProvider.SetIconAlignment(this.pnlMonthly, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlMonthly.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.pnlMonthly, ((int)(resources.GetObject("pnlMonthly.IconPadding"))));
            this.pnlMonthly.Name = "pnlMonthly";
            // 
            // cboExecutionDay
            // 
            this.cboExecutionDay.AccessibleDescription = null;
            this.cboExecutionDay.AccessibleName = null;
            this.cboExecutionDay.BackColor = System.Drawing.SystemColors.Window;
            this.cboExecutionDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExecutionDay.FormattingEnabled = true;
            this.cboExecutionDay.Items.AddRange(new object[] {
            resources.GetString("cboExecutionDay.Items"),
            resources.GetString("cboExecutionDay.Items1"),
            resources.GetString("cboExecutionDay.Items2"),
            resources.GetString("cboExecutionDay.Items3"),
            resources.GetString("cboExecutionDay.Items4"),
            resources.GetString("cboExecutionDay.Items5"),
            resources.GetString("cboExecutionDay.Items6"),
            resources.GetString("cboExecutionDay.Items7"),
            resources.GetString("cboExecutionDay.Items8"),
            resources.GetString("cboExecutionDay.Items9"),
            resources.GetString("cboExecutionDay.Items10"),
            resources.GetString("cboExecutionDay.Items11"),
            resources.GetString("cboExecutionDay.Items12"),
            resources.GetString("cboExecutionDay.Items13"),
            resources.GetString("cboExecutionDay.Items14"),
            resources.GetString("cboExecutionDay.Items15"),
            resources.GetString("cboExecutionDay.Items16"),
            resources.GetString("cboExecutionDay.Items17"),
            resources.GetString("cboExecutionDay.Items18"),
            resources.GetString("cboExecutionDay.Items19"),
            resources.GetString("cboExecutionDay.Items20"),
            resources.GetString("cboExecutionDay.Items21"),
            resources.GetString("cboExecutionDay.Items22"),
            resources.GetString("cboExecutionDay.Items23"),
            resources.GetString("cboExecutionDay.Items24"),
            resources.GetString("cboExecutionDay.Items25"),
            resources.GetString("cboExecutionDay.Items26"),
            resources.GetString("cboExecutionDay.Items27"),
            resources.GetString("cboExecutionDay.Items28"),
            resources.GetString("cboExecutionDay.Items29"),
            resources.GetString("cboExecutionDay.Items30")});
            resources.ApplyResources(this.cboExecutionDay, "cboExecutionDay");
            this.cboExecutionDay.BackgroundImage = null;
            this.errorProvider.SetError(this.cboExecutionDay, resources.GetString("cboExecutionDay.Error"));
            this.cboExecutionDay.Font = null;
            this.errorProvider.SetIconAlignment(this.cboExecutionDay, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboExecutionDay.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cboExecutionDay, ((int)(resources.GetObject("cboExecutionDay.IconPadding"))));
            this.cboExecutionDay.Name = "cboExecutionDay";
            this.cboExecutionDay.SelectedIndexChanged += new System.EventHandler(this.cboExecutionDay_SelectedIndexChanged);
            this.cboExecutionDay.TextChanged += new System.EventHandler(this.cboExecutionDay_TextChanged);
            // 
            // btnExecutionDayDelete
            // 
            this.btnExecutionDayDelete.AccessibleDescription = null;
            this.btnExecutionDayDelete.AccessibleName = null;
            resources.ApplyResources(this.btnExecutionDayDelete, "btnExecutionDayDelete");
            this.btnExecutionDayDelete.BackgroundImage = null;
            this.errorProvider.SetError(this.btnExecutionDayDelete, resources.GetString("btnExecutionDayDelete.Error"));
            this.btnExecutionDayDelete.Font = null;
            this.errorProvider.SetIconAlignment(this.btnExecutionDayDelete, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnExecutionDayDelete.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnExecutionDayDelete, ((int)(resources.GetObject("btnExecutionDayDelete.IconPadding"))));
            this.btnExecutionDayDelete.Name = "btnExecutionDayDelete";
            this.btnExecutionDayDelete.UseVisualStyleBackColor = true;
            this.btnExecutionDayDelete.Click += new System.EventHandler(this.btnExecutionDayDelete_Click);
            // 
            // btnExecutionDayAdd
            // 
            this.btnExecutionDayAdd.AccessibleDescription = null;
            this.btnExecutionDayAdd.AccessibleName = null;
            resources.ApplyResources(this.btnExecutionDayAdd, "btnExecutionDayAdd");
            this.btnExecutionDayAdd.BackgroundImage = null;
            this.errorProvider.SetError(this.btnExecutionDayAdd, resources.GetString("btnExecutionDayAdd.Error"));
            this.btnExecutionDayAdd.Font = null;
            this.errorProvider.SetIconAlignment(this.btnExecutionDayAdd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnExecutionDayAdd.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnExecutionDayAdd, ((int)(resources.GetObject("btnExecutionDayAdd.IconPadding"))));
            this.btnExecutionDayAdd.Name = "btnExecutionDayAdd";
            this.btnExecutionDayAdd.UseVisualStyleBackColor = true;
            this.btnExecutionDayAdd.Click += new System.EventHandler(this.btnExecutionDayAdd_Click);
            // 
            // lstExecutionDay
            // 
            this.lstExecutionDay.AccessibleDescription = null;
            this.lstExecutionDay.AccessibleName = null;
            this.lstExecutionDay.BackColor = System.Drawing.SystemColors.Window;
            this.lstExecutionDay.FormattingEnabled = true;
            resources.ApplyResources(this.lstExecutionDay, "lstExecutionDay");
            this.lstExecutionDay.BackgroundImage = null;
            this.errorProvider.SetError(this.lstExecutionDay, resources.GetString("lstExecutionDay.Error"));
            this.lstExecutionDay.Font = null;
            this.errorProvider.SetIconAlignment(this.lstExecutionDay, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lstExecutionDay.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lstExecutionDay, ((int)(resources.GetObject("lstExecutionDay.IconPadding"))));
            this.lstExecutionDay.Name = "lstExecutionDay";
            this.lstExecutionDay.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstExecutionDay.Sorted = true;
            this.lstExecutionDay.SelectedIndexChanged += new System.EventHandler(this.lstExecutionDay_SelectedIndexChanged);
            // 
            // pnlWeekly
            // 
            this.pnlWeekly.AccessibleDescription = null;
            this.pnlWeekly.AccessibleName = null;
            this.pnlWeekly.BackColor = System.Drawing.Color.Transparent;
            this.pnlWeekly.Controls.Add(this.chkSun);
            this.pnlWeekly.Controls.Add(this.chkSat);
            this.pnlWeekly.Controls.Add(this.chkFri);
            this.pnlWeekly.Controls.Add(this.chkThu);
            this.pnlWeekly.Controls.Add(this.chkWed);
            this.pnlWeekly.Controls.Add(this.chkTue);
            this.pnlWeekly.Controls.Add(this.chkMon);
            resources.ApplyResources(this.pnlWeekly, "pnlWeekly");
            this.pnlWeekly.BackgroundImage = null;
            this.errorProvider.SetError(this.pnlWeekly, resources.GetString("pnlWeekly.Error"));
            this.pnlWeekly.Font = null;
            this.errorProvider.SetIconAlignment(this.pnlWeekly, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlWeekly.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.pnlWeekly, ((int)(resources.GetObject("pnlWeekly.IconPadding"))));
            this.pnlWeekly.Name = "pnlWeekly";
            // 
            // chkSun
            // 
            this.chkSun.AccessibleDescription = null;
            this.chkSun.AccessibleName = null;
            resources.ApplyResources(this.chkSun, "chkSun");
            this.chkSun.BackgroundImage = null;
            this.errorProvider.SetError(this.chkSun, resources.GetString("chkSun.Error"));
            this.chkSun.Font = null;
            this.errorProvider.SetIconAlignment(this.chkSun, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkSun.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkSun, ((int)(resources.GetObject("chkSun.IconPadding"))));
            this.chkSun.Name = "chkSun";
            this.chkSun.UseVisualStyleBackColor = true;
            // 
            // chkSat
            // 
            this.chkSat.AccessibleDescription = null;
            this.chkSat.AccessibleName = null;
            resources.ApplyResources(this.chkSat, "chkSat");
            this.chkSat.BackgroundImage = null;
            this.errorProvider.SetError(this.chkSat, resources.GetString("chkSat.Error"));
            this.chkSat.Font = null;
            this.errorProvider.SetIconAlignment(this.chkSat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkSat.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkSat, ((int)(resources.GetObject("chkSat.IconPadding"))));
            this.chkSat.Name = "chkSat";
            this.chkSat.UseVisualStyleBackColor = true;
            // 
            // chkFri
            // 
            this.chkFri.AccessibleDescription = null;
            this.chkFri.AccessibleName = null;
            resources.ApplyResources(this.chkFri, "chkFri");
            this.chkFri.BackgroundImage = null;
            this.errorProvider.SetError(this.chkFri, resources.GetString("chkFri.Error"));
            this.chkFri.Font = null;
            this.errorProvider.SetIconAlignment(this.chkFri, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkFri.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkFri, ((int)(resources.GetObject("chkFri.IconPadding"))));
            this.chkFri.Name = "chkFri";
            this.chkFri.UseVisualStyleBackColor = true;
            // 
            // chkThu
            // 
            this.chkThu.AccessibleDescription = null;
            this.chkThu.AccessibleName = null;
            resources.ApplyResources(this.chkThu, "chkThu");
            this.chkThu.BackgroundImage = null;
            this.errorProvider.SetError(this.chkThu, resources.GetString("chkThu.Error"));
            this.chkThu.Font = null;
            this.errorProvider.SetIconAlignment(this.chkThu, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkThu.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkThu, ((int)(resources.GetObject("chkThu.IconPadding"))));
            this.chkThu.Name = "chkThu";
            this.chkThu.UseVisualStyleBackColor = true;
            // 
            // chkWed
            // 
            this.chkWed.AccessibleDescription = null;
            this.chkWed.AccessibleName = null;
            resources.ApplyResources(this.chkWed, "chkWed");
            this.chkWed.BackgroundImage = null;
            this.errorProvider.SetError(this.chkWed, resources.GetString("chkWed.Error"));
            this.chkWed.Font = null;
            this.errorProvider.SetIconAlignment(this.chkWed, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkWed.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkWed, ((int)(resources.GetObject("chkWed.IconPadding"))));
            this.chkWed.Name = "chkWed";
            this.chkWed.UseVisualStyleBackColor = true;
            // 
            // chkTue
            // 
            this.chkTue.AccessibleDescription = null;
            this.chkTue.AccessibleName = null;
            resources.ApplyResources(this.chkTue, "chkTue");
            this.chkTue.BackgroundImage = null;
            this.errorProvider.SetError(this.chkTue, resources.GetString("chkTue.Error"));
            this.chkTue.Font = null;
            this.errorProvider.SetIconAlignment(this.chkTue, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkTue.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkTue, ((int)(resources.GetObject("chkTue.IconPadding"))));
            this.chkTue.Name = "chkTue";
            this.chkTue.UseVisualStyleBackColor = true;
            // 
            // chkMon
            // 
            this.chkMon.AccessibleDescription = null;
            this.chkMon.AccessibleName = null;
            resources.ApplyResources(this.chkMon, "chkMon");
            this.chkMon.BackgroundImage = null;
            this.errorProvider.SetError(this.chkMon, resources.GetString("chkMon.Error"));
            this.chkMon.Font = null;
            this.errorProvider.SetIconAlignment(this.chkMon, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkMon.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkMon, ((int)(resources.GetObject("chkMon.IconPadding"))));
            this.chkMon.Name = "chkMon";
            this.chkMon.UseVisualStyleBackColor = true;
            // 
            // rdoIntervalDate
            // 
            this.rdoIntervalDate.AccessibleDescription = null;
            this.rdoIntervalDate.AccessibleName = null;
            this.rdoIntervalDate.CheckedValue = "Date";
            resources.ApplyResources(this.rdoIntervalDate, "rdoIntervalDate");
            this.rdoIntervalDate.BackgroundImage = null;
            this.errorProvider.SetError(this.rdoIntervalDate, resources.GetString("rdoIntervalDate.Error"));
            this.rdoIntervalDate.Font = null;
            this.errorProvider.SetIconAlignment(this.rdoIntervalDate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rdoIntervalDate.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rdoIntervalDate, ((int)(resources.GetObject("rdoIntervalDate.IconPadding"))));
            this.rdoIntervalDate.Name = "rdoIntervalDate";
            this.rdoIntervalDate.TabStop = true;
            this.rdoIntervalDate.UseVisualStyleBackColor = true;
            this.rdoIntervalDate.CheckedChanged += new System.EventHandler(this.rdoIntervalDate_CheckedChanged);
            // 
            // rdoIntervalEndMonth
            // 
            this.rdoIntervalEndMonth.AccessibleDescription = null;
            this.rdoIntervalEndMonth.AccessibleName = null;
            this.rdoIntervalEndMonth.CheckedValue = "EndMonth";
            resources.ApplyResources(this.rdoIntervalEndMonth, "rdoIntervalEndMonth");
            this.rdoIntervalEndMonth.BackgroundImage = null;
            this.errorProvider.SetError(this.rdoIntervalEndMonth, resources.GetString("rdoIntervalEndMonth.Error"));
            this.rdoIntervalEndMonth.Font = null;
            this.errorProvider.SetIconAlignment(this.rdoIntervalEndMonth, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rdoIntervalEndMonth.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rdoIntervalEndMonth, ((int)(resources.GetObject("rdoIntervalEndMonth.IconPadding"))));
            this.rdoIntervalEndMonth.Name = "rdoIntervalEndMonth";
            this.rdoIntervalEndMonth.TabStop = true;
            this.rdoIntervalEndMonth.UseVisualStyleBackColor = true;
            this.rdoIntervalEndMonth.CheckedChanged += new System.EventHandler(this.rdoIntervalEndMonth_CheckedChanged);
            // 
            // rdoIntervalMonthly
            // 
            this.rdoIntervalMonthly.AccessibleDescription = null;
            this.rdoIntervalMonthly.AccessibleName = null;
            this.rdoIntervalMonthly.CheckedValue = "Monthly";
            resources.ApplyResources(this.rdoIntervalMonthly, "rdoIntervalMonthly");
            this.rdoIntervalMonthly.BackgroundImage = null;
            this.errorProvider.SetError(this.rdoIntervalMonthly, resources.GetString("rdoIntervalMonthly.Error"));
            this.rdoIntervalMonthly.Font = null;
            this.errorProvider.SetIconAlignment(this.rdoIntervalMonthly, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rdoIntervalMonthly.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rdoIntervalMonthly, ((int)(resources.GetObject("rdoIntervalMonthly.IconPadding"))));
            this.rdoIntervalMonthly.Name = "rdoIntervalMonthly";
            this.rdoIntervalMonthly.TabStop = true;
            this.rdoIntervalMonthly.UseVisualStyleBackColor = true;
            this.rdoIntervalMonthly.CheckedChanged += new System.EventHandler(this.rdoIntervalMonthly_CheckedChanged);
            // 
            // rdoIntervalWeekly
            // 
            this.rdoIntervalWeekly.AccessibleDescription = null;
            this.rdoIntervalWeekly.AccessibleName = null;
            this.rdoIntervalWeekly.CheckedValue = "Weekly";
            resources.ApplyResources(this.rdoIntervalWeekly, "rdoIntervalWeekly");
            this.rdoIntervalWeekly.BackgroundImage = null;
            this.errorProvider.SetError(this.rdoIntervalWeekly, resources.GetString("rdoIntervalWeekly.Error"));
            this.rdoIntervalWeekly.Font = null;
            this.errorProvider.SetIconAlignment(this.rdoIntervalWeekly, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rdoIntervalWeekly.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rdoIntervalWeekly, ((int)(resources.GetObject("rdoIntervalWeekly.IconPadding"))));
            this.rdoIntervalWeekly.Name = "rdoIntervalWeekly";
            this.rdoIntervalWeekly.TabStop = true;
            this.rdoIntervalWeekly.UseVisualStyleBackColor = true;
            this.rdoIntervalWeekly.CheckedChanged += new System.EventHandler(this.rdoIntervalWeekly_CheckedChanged);
            // 
            // rdoIntervalDaily
            // 
            this.rdoIntervalDaily.AccessibleDescription = null;
            this.rdoIntervalDaily.AccessibleName = null;
            this.rdoIntervalDaily.CheckedValue = "Daily";
            resources.ApplyResources(this.rdoIntervalDaily, "rdoIntervalDaily");
            this.rdoIntervalDaily.BackgroundImage = null;
            this.errorProvider.SetError(this.rdoIntervalDaily, resources.GetString("rdoIntervalDaily.Error"));
            this.rdoIntervalDaily.Font = null;
            this.errorProvider.SetIconAlignment(this.rdoIntervalDaily, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rdoIntervalDaily.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rdoIntervalDaily, ((int)(resources.GetObject("rdoIntervalDaily.IconPadding"))));
            this.rdoIntervalDaily.Name = "rdoIntervalDaily";
            this.rdoIntervalDaily.TabStop = true;
            this.rdoIntervalDaily.UseVisualStyleBackColor = true;
            this.rdoIntervalDaily.CheckedChanged += new System.EventHandler(this.rdoIntervalDaily_CheckedChanged);
            // 
            // lblDay
            // 
            this.lblDay.AccessibleDescription = null;
            this.lblDay.AccessibleName = null;
            resources.ApplyResources(this.lblDay, "lblDay");
            this.errorProvider.SetError(this.lblDay, resources.GetString("lblDay.Error"));
            this.lblDay.Font = null;
            this.errorProvider.SetIconAlignment(this.lblDay, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDay.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblDay, ((int)(resources.GetObject("lblDay.IconPadding"))));
            this.lblDay.Name = "lblDay";
            // 
            // txtSchedule
            // 
            this.txtSchedule.AccessibleDescription = null;
            this.txtSchedule.AccessibleName = null;
            resources.ApplyResources(this.txtSchedule, "txtSchedule");
            this.txtSchedule.BackgroundImage = null;
            this.errorProvider.SetError(this.txtSchedule, resources.GetString("txtSchedule.Error"));
            this.txtSchedule.Font = null;
            this.errorProvider.SetIconAlignment(this.txtSchedule, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtSchedule.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.txtSchedule, ((int)(resources.GetObject("txtSchedule.IconPadding"))));
            this.txtSchedule.Name = "txtSchedule";
            // 
            // lblSchedule
            // 
            this.lblSchedule.AccessibleDescription = null;
            this.lblSchedule.AccessibleName = null;
            resources.ApplyResources(this.lblSchedule, "lblSchedule");
            this.errorProvider.SetError(this.lblSchedule, resources.GetString("lblSchedule.Error"));
            this.lblSchedule.Font = null;
            this.errorProvider.SetIconAlignment(this.lblSchedule, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblSchedule.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblSchedule, ((int)(resources.GetObject("lblSchedule.IconPadding"))));
            this.lblSchedule.Name = "lblSchedule";
            // 
            // tabPageOption
            // 
            this.tabPageOption.AccessibleDescription = null;
            this.tabPageOption.AccessibleName = null;
            this.tabPageOption.Controls.Add(this.grpReceiveServerType);
            this.tabPageOption.Controls.Add(this.grpErrorSettings);
            resources.ApplyResources(this.tabPageOption, "tabPageOption");
            this.tabPageOption.BackgroundImage = null;
            this.errorProvider.SetError(this.tabPageOption, resources.GetString("tabPageOption.Error"));
            this.tabPageOption.Font = null;
            this.errorProvider.SetIconAlignment(this.tabPageOption, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageOption.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabPageOption, ((int)(resources.GetObject("tabPageOption.IconPadding"))));
            this.tabPageOption.Name = "tabPageOption";
            this.tabPageOption.UseVisualStyleBackColor = true;
            // 
            // grpReceiveServerType
            // 
            this.grpReceiveServerType.AccessibleDescription = null;
            this.grpReceiveServerType.AccessibleName = null;
            this.grpReceiveServerType.Controls.Add(this.rdoReceiveTypeAll);
            this.grpReceiveServerType.Controls.Add(this.rdoReceiveTypeSpecified);
            resources.ApplyResources(this.grpReceiveServerType, "grpReceiveServerType");
            this.grpReceiveServerType.BackgroundImage = null;
            this.errorProvider.SetError(this.grpReceiveServerType, resources.GetString("grpReceiveServerType.Error"));
            this.grpReceiveServerType.Font = null;
            this.errorProvider.SetIconAlignment(this.grpReceiveServerType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpReceiveServerType.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.grpReceiveServerType, ((int)(resources.GetObject("grpReceiveServerType.IconPadding"))));
            this.grpReceiveServerType.Name = "grpReceiveServerType";
            this.grpReceiveServerType.SelectedCheckedValue = null;
            this.grpReceiveServerType.TabStop = false;
            // 
            // rdoReceiveTypeAll
            // 
            this.rdoReceiveTypeAll.AccessibleDescription = null;
            this.rdoReceiveTypeAll.AccessibleName = null;
            this.rdoReceiveTypeAll.Checked = true;
            this.rdoReceiveTypeAll.CheckedValue = "All";
            resources.ApplyResources(this.rdoReceiveTypeAll, "rdoReceiveTypeAll");
            this.rdoReceiveTypeAll.BackgroundImage = null;
            this.errorProvider.SetError(this.rdoReceiveTypeAll, resources.GetString("rdoReceiveTypeAll.Error"));
            this.rdoReceiveTypeAll.Font = null;
            this.errorProvider.SetIconAlignment(this.rdoReceiveTypeAll, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rdoReceiveTypeAll.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rdoReceiveTypeAll, ((int)(resources.GetObject("rdoReceiveTypeAll.IconPadding"))));
            this.rdoReceiveTypeAll.Name = "rdoReceiveTypeAll";
            this.rdoReceiveTypeAll.TabStop = true;
            this.rdoReceiveTypeAll.UseVisualStyleBackColor = true;
            // 
            // rdoReceiveTypeSpecified
            // 
            this.rdoReceiveTypeSpecified.AccessibleDescription = null;
            this.rdoReceiveTypeSpecified.AccessibleName = null;
            this.rdoReceiveTypeSpecified.CheckedValue = "Specified";
            resources.ApplyResources(this.rdoReceiveTypeSpecified, "rdoReceiveTypeSpecified");
            this.rdoReceiveTypeSpecified.BackgroundImage = null;
            this.errorProvider.SetError(this.rdoReceiveTypeSpecified, resources.GetString("rdoReceiveTypeSpecified.Error"));
            this.rdoReceiveTypeSpecified.Font = null;
            this.errorProvider.SetIconAlignment(this.rdoReceiveTypeSpecified, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rdoReceiveTypeSpecified.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rdoReceiveTypeSpecified, ((int)(resources.GetObject("rdoReceiveTypeSpecified.IconPadding"))));
            this.rdoReceiveTypeSpecified.Name = "rdoReceiveTypeSpecified";
            this.rdoReceiveTypeSpecified.UseVisualStyleBackColor = true;
            // 
            // grpErrorSettings
            // 
            this.grpErrorSettings.AccessibleDescription = null;
            this.grpErrorSettings.AccessibleName = null;
            this.grpErrorSettings.Controls.Add(this.rdoErrorSettingsForce);
            this.grpErrorSettings.Controls.Add(this.rdoErrorSettingsStart);
            resources.ApplyResources(this.grpErrorSettings, "grpErrorSettings");
            this.grpErrorSettings.BackgroundImage = null;
            this.errorProvider.SetError(this.grpErrorSettings, resources.GetString("grpErrorSettings.Error"));
            this.grpErrorSettings.Font = null;
            this.errorProvider.SetIconAlignment(this.grpErrorSettings, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpErrorSettings.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.grpErrorSettings, ((int)(resources.GetObject("grpErrorSettings.IconPadding"))));
            this.grpErrorSettings.Name = "grpErrorSettings";
            this.grpErrorSettings.SelectedCheckedValue = null;
            this.grpErrorSettings.TabStop = false;
            // 
            // rdoErrorSettingsForce
            // 
            this.rdoErrorSettingsForce.AccessibleDescription = null;
            this.rdoErrorSettingsForce.AccessibleName = null;
            this.rdoErrorSettingsForce.CheckedValue = "force";
            resources.ApplyResources(this.rdoErrorSettingsForce, "rdoErrorSettingsForce");
            this.rdoErrorSettingsForce.BackgroundImage = null;
            this.errorProvider.SetError(this.rdoErrorSettingsForce, resources.GetString("rdoErrorSettingsForce.Error"));
            this.rdoErrorSettingsForce.Font = null;
            this.errorProvider.SetIconAlignment(this.rdoErrorSettingsForce, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rdoErrorSettingsForce.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rdoErrorSettingsForce, ((int)(resources.GetObject("rdoErrorSettingsForce.IconPadding"))));
            this.rdoErrorSettingsForce.Name = "rdoErrorSettingsForce";
            this.rdoErrorSettingsForce.UseVisualStyleBackColor = true;
            // 
            // rdoErrorSettingsStart
            // 
            this.rdoErrorSettingsStart.AccessibleDescription = null;
            this.rdoErrorSettingsStart.AccessibleName = null;
            this.rdoErrorSettingsStart.Checked = true;
            this.rdoErrorSettingsStart.CheckedValue = "start";
            resources.ApplyResources(this.rdoErrorSettingsStart, "rdoErrorSettingsStart");
            this.rdoErrorSettingsStart.BackgroundImage = null;
            this.errorProvider.SetError(this.rdoErrorSettingsStart, resources.GetString("rdoErrorSettingsStart.Error"));
            this.rdoErrorSettingsStart.Font = null;
            this.errorProvider.SetIconAlignment(this.rdoErrorSettingsStart, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rdoErrorSettingsStart.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rdoErrorSettingsStart, ((int)(resources.GetObject("rdoErrorSettingsStart.IconPadding"))));
            this.rdoErrorSettingsStart.Name = "rdoErrorSettingsStart";
            this.rdoErrorSettingsStart.TabStop = true;
            this.rdoErrorSettingsStart.UseVisualStyleBackColor = true;
            // 
            // tabPageEx
            // 
            this.tabPageEx.AccessibleDescription = null;
            this.tabPageEx.AccessibleName = null;
            this.tabPageEx.Controls.Add(this.grpAnnotation);
            resources.ApplyResources(this.tabPageEx, "tabPageEx");
            this.tabPageEx.BackgroundImage = null;
            this.errorProvider.SetError(this.tabPageEx, resources.GetString("tabPageEx.Error"));
            this.tabPageEx.Font = null;
            this.errorProvider.SetIconAlignment(this.tabPageEx, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageEx.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabPageEx, ((int)(resources.GetObject("tabPageEx.IconPadding"))));
            this.tabPageEx.Name = "tabPageEx";
            this.tabPageEx.UseVisualStyleBackColor = true;
            // 
            // grpAnnotation
            // 
            this.grpAnnotation.AccessibleDescription = null;
            this.grpAnnotation.AccessibleName = null;
            this.grpAnnotation.Controls.Add(this.lblComment);
            this.grpAnnotation.Controls.Add(this.nxtComment);
            resources.ApplyResources(this.grpAnnotation, "grpAnnotation");
            this.grpAnnotation.BackgroundImage = null;
            this.errorProvider.SetError(this.grpAnnotation, resources.GetString("grpAnnotation.Error"));
            this.grpAnnotation.Font = null;
            this.errorProvider.SetIconAlignment(this.grpAnnotation, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpAnnotation.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.grpAnnotation, ((int)(resources.GetObject("grpAnnotation.IconPadding"))));
            this.grpAnnotation.Name = "grpAnnotation";
            this.grpAnnotation.TabStop = false;
            // 
            // lblComment
            // 
            this.lblComment.AccessibleDescription = null;
            this.lblComment.AccessibleName = null;
            resources.ApplyResources(this.lblComment, "lblComment");
            this.errorProvider.SetError(this.lblComment, resources.GetString("lblComment.Error"));
            this.lblComment.Font = null;
            this.errorProvider.SetIconAlignment(this.lblComment, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblComment.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblComment, ((int)(resources.GetObject("lblComment.IconPadding"))));
            this.lblComment.Name = "lblComment";
            // 
            // nxtComment
            // 
            this.nxtComment.AccessibleDescription = null;
            this.nxtComment.AccessibleName = null;
            resources.ApplyResources(this.nxtComment, "nxtComment");
            this.nxtComment.BackgroundImage = null;
            this.errorProvider.SetError(this.nxtComment, resources.GetString("nxtComment.Error"));
            this.nxtComment.Font = null;
            this.errorProvider.SetIconAlignment(this.nxtComment, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("nxtComment.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.nxtComment, ((int)(resources.GetObject("nxtComment.IconPadding"))));
            this.nxtComment.Name = "nxtComment";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.errorProvider.SetError(this.btnCancel, resources.GetString("btnCancel.Error"));
            this.btnCancel.Font = null;
            this.errorProvider.SetIconAlignment(this.btnCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnCancel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnCancel, ((int)(resources.GetObject("btnCancel.IconPadding"))));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleDescription = null;
            this.btnOK.AccessibleName = null;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackgroundImage = null;
            this.errorProvider.SetError(this.btnOK, resources.GetString("btnOK.Error"));
            this.btnOK.Font = null;
            this.errorProvider.SetIconAlignment(this.btnOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnOK.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnOK, ((int)(resources.GetObject("btnOK.IconPadding"))));
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmScheduleSettings
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.ConfirmClosing = true;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabControl);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmScheduleSettings";
            this.ShowInTaskbar = false;
            this.UseAlternativeDifferenceInspection = true;
            this.Load += new System.EventHandler(this.frmScheduleSettings_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmScheduleSettings_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageSetting.ResumeLayout(false);
            this.grpSchedule.ResumeLayout(false);
            this.grpSchedule.PerformLayout();
            this.grpExecutionTime.ResumeLayout(false);
            this.grpExecutionTime.PerformLayout();
            this.grpDateRange.ResumeLayout(false);
            this.grpDateRange.PerformLayout();
            this.grpExecutionInterval.ResumeLayout(false);
            this.grpExecutionInterval.PerformLayout();
            this.pnlDate.ResumeLayout(false);
            this.pnlMonthly.ResumeLayout(false);
            this.pnlWeekly.ResumeLayout(false);
            this.pnlWeekly.PerformLayout();
            this.tabPageOption.ResumeLayout(false);
            this.grpReceiveServerType.ResumeLayout(false);
            this.grpReceiveServerType.PerformLayout();
            this.grpErrorSettings.ResumeLayout(false);
            this.grpErrorSettings.PerformLayout();
            this.tabPageEx.ResumeLayout(false);
            this.grpAnnotation.ResumeLayout(false);
            this.grpAnnotation.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageSetting;
        private System.Windows.Forms.GroupBox grpSchedule;
        private System.Windows.Forms.ComboBox cboExecutionTimeMinute;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblDay;
        private System.Windows.Forms.ComboBox cboExecutionTimeHour;
        private System.Windows.Forms.Button btnExecutionTimeDelete;
        private System.Windows.Forms.Button btnExecutionTimeAdd;
        private System.Windows.Forms.ListBox lstExecutionTime;
        private System.Windows.Forms.Label lblExecutionTime;
        private System.Windows.Forms.TextBox txtSchedule;
        private System.Windows.Forms.Label lblSchedule;
        private System.Windows.Forms.TabPage tabPageOption;
        private Base.Presentation.Controls.EnumRadioButton rdoReceiveTypeAll;
        private Base.Presentation.Controls.EnumRadioButton rdoReceiveTypeSpecified;
        private Base.Presentation.Controls.EnumRadioButton rdoErrorSettingsForce;
        private Base.Presentation.Controls.EnumRadioButton rdoErrorSettingsStart;
        private System.Windows.Forms.TabPage tabPageEx;
        private System.Windows.Forms.GroupBox grpAnnotation;
        private System.Windows.Forms.Label lblComment;
        private Neo.UI.NeoMultilineTextBox nxtComment;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private Base.Presentation.Controls.EnumGroupBox grpExecutionInterval;
        private Base.Presentation.Controls.EnumRadioButton rdoIntervalWeekly;
        private Base.Presentation.Controls.EnumRadioButton rdoIntervalDaily;
        private Base.Presentation.Controls.EnumRadioButton rdoIntervalDate;
        private Base.Presentation.Controls.EnumRadioButton rdoIntervalEndMonth;
        private Base.Presentation.Controls.EnumRadioButton rdoIntervalMonthly;
        private System.Windows.Forms.Panel pnlDate;
        private System.Windows.Forms.DateTimePicker dtpSpecifiedDate;
        private System.Windows.Forms.Button btnSpecifiedDateDelete;
        private System.Windows.Forms.Button btnSpecifiedDateAdd;
        private System.Windows.Forms.ListBox lstSpecifiedDate;
        private System.Windows.Forms.Panel pnlMonthly;
        private System.Windows.Forms.ComboBox cboExecutionDay;
        private System.Windows.Forms.Button btnExecutionDayDelete;
        private System.Windows.Forms.Button btnExecutionDayAdd;
        private System.Windows.Forms.ListBox lstExecutionDay;
        private System.Windows.Forms.Panel pnlWeekly;
        private System.Windows.Forms.CheckBox chkSun;
        private System.Windows.Forms.CheckBox chkSat;
        private System.Windows.Forms.CheckBox chkFri;
        private System.Windows.Forms.CheckBox chkThu;
        private System.Windows.Forms.CheckBox chkWed;
        private System.Windows.Forms.CheckBox chkTue;
        private System.Windows.Forms.CheckBox chkMon;
        private System.Windows.Forms.GroupBox grpDateRange;
        private System.Windows.Forms.CheckBox chkEnd;
        private System.Windows.Forms.DateTimePicker dtpPeriodEnd;
        private System.Windows.Forms.Label lblLastDate;
        private System.Windows.Forms.DateTimePicker dtpPeriodBegin;
        private System.Windows.Forms.Label lblBeginDate;
        private System.Windows.Forms.Label lblDateRange;
        private System.Windows.Forms.Label lblExecutionInterval;
        private System.Windows.Forms.GroupBox grpExecutionTime;
        private Base.Presentation.Controls.EnumGroupBox grpReceiveServerType;
        private Base.Presentation.Controls.EnumGroupBox grpErrorSettings;
    }
}
