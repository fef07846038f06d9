using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
  
namespace PELTANIX.VUE.Scheduler.UI
{
    public partial  class frmJobSearch : System.Windows.Forms.Form
    {

        // Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!(components == null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle DataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle DataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle DataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle DataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle DataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle DataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle DataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle DataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle DataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle DataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle DataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle DataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle DataGridViewCellStyle13 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmJobSearch));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.pnlCenter = new System.Windows.Forms.Panel();
            this.pnlSubBottom = new System.Windows.Forms.Panel();
            this.dgvResults = new System.Windows.Forms.DataGridView();
            this.JobID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JobName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ScheduleType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Scheduled = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastRunDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastRunTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NextRunDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NextRunTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JobStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastRunStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurrentStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsDeleted = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlSubMiddle = new System.Windows.Forms.Panel();
            this.grpSearchResults = new System.Windows.Forms.GroupBox();
            this.lblRecords = new System.Windows.Forms.Label();
            this.lblSearch = new System.Windows.Forms.Label();
            this.pnlSubTop = new System.Windows.Forms.Panel();
            this.chkShowDeleted = new System.Windows.Forms.CheckBox();
            this.btnAddJob = new System.Windows.Forms.Button();
            this.cboCompleted = new System.Windows.Forms.ComboBox();
            this.lblCompleted = new System.Windows.Forms.Label();
            this.cboScheduled = new System.Windows.Forms.ComboBox();
            this.lblScheduled = new System.Windows.Forms.Label();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.cboStatus = new System.Windows.Forms.ComboBox();
            this.txtJobName = new System.Windows.Forms.TextBox();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.lblJobName = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnFind = new System.Windows.Forms.Button();
            this.grpSearchjobs = new System.Windows.Forms.GroupBox();
            this.lblSearchJobs = new System.Windows.Forms.Label();
            this.cmsJobActions = new System.Windows.Forms.ContextMenuStrip(components);
            this.mnuShowHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRunNow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDeleteJob = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuUpdateNextRunDate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlCenter.SuspendLayout();
            this.pnlSubBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResults)).BeginInit();
            this.pnlSubMiddle.SuspendLayout();
            this.pnlSubTop.SuspendLayout();
            this.cmsJobActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(988, 10);
            this.pnlTop.TabIndex = 0;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 10);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(10, 565);
            this.pnlLeft.TabIndex = 1;
            // 
            // pnlRight
            // 
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Location = new System.Drawing.Point(978, 10);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(10, 565);
            this.pnlRight.TabIndex = 2;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(10, 565);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(968, 10);
            this.pnlBottom.TabIndex = 3;
            // 
            // pnlCenter
            // 
            this.pnlCenter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCenter.Controls.Add(this.pnlSubBottom);
            this.pnlCenter.Controls.Add(this.pnlSubMiddle);
            this.pnlCenter.Controls.Add(this.pnlSubTop);
            this.pnlCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCenter.Location = new System.Drawing.Point(10, 10);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Size = new System.Drawing.Size(968, 555);
            this.pnlCenter.TabIndex = 4;
            // 
            // pnlSubBottom
            // 
            this.pnlSubBottom.Controls.Add(this.dgvResults);
            this.pnlSubBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSubBottom.Location = new System.Drawing.Point(0, 129);
            this.pnlSubBottom.Name = "pnlSubBottom";
            this.pnlSubBottom.Size = new System.Drawing.Size(966, 424);
            this.pnlSubBottom.TabIndex = 2;
            // 
            // dgvResults
            // 
            this.dgvResults.AllowUserToAddRows = false;
            this.dgvResults.AllowUserToDeleteRows = false;
            this.dgvResults.AllowUserToResizeRows = false;
            DataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            DataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            DataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            DataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            DataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            DataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvResults.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle1;
            this.dgvResults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvResults.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                    this.JobID,
                    this.JobName,
                    this.StartDate,
                    this.ScheduleType,
                    this.Scheduled,
                    this.LastRunDate,
                    this.LastRunTime,
                    this.NextRunDate,
                    this.NextRunTime,
                    this.JobStatus,
                    this.LastRunStatus,
                    this.CurrentStatus,
                    this.IsDeleted});
            this.dgvResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvResults.Location = new System.Drawing.Point(0, 0);
            this.dgvResults.MultiSelect = false;
            this.dgvResults.Name = "dgvResults";
            this.dgvResults.ReadOnly = true;
            this.dgvResults.RowHeadersVisible = false;
            this.dgvResults.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvResults.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvResults.Size = new System.Drawing.Size(966, 424);
            this.dgvResults.StandardTab = true;
            this.dgvResults.TabIndex = 7;
            this.dgvResults.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvResults_CellDoubleClick);
            this.dgvResults.CellMouseUp += new DataGridViewCellMouseEventHandler(this.dgvResults_CellMouseUp);
            this.dgvResults.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvResults_KeyDown);
            this.dgvResults.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvResults_MouseDown);
            // 
            // JobID
            // 
            this.JobID.DataPropertyName = "JobId";
            DataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomRight;
            this.JobID.DefaultCellStyle = DataGridViewCellStyle2;
            this.JobID.HeaderText = "Job Id";
            this.JobID.Name = "JobID";
            this.JobID.ReadOnly = true;
            this.JobID.Visible = false;
            this.JobID.Width = 10;
            // 
            // JobName
            // 
            this.JobName.DataPropertyName = "JobName";
            DataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomLeft;
            this.JobName.DefaultCellStyle = DataGridViewCellStyle3;
            this.JobName.HeaderText = "Job Name";
            this.JobName.Name = "JobName";
            this.JobName.ReadOnly = true;
            this.JobName.Width = 175;
            // 
            // StartDate
            // 
            this.StartDate.DataPropertyName = "StartDate";
            DataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            this.StartDate.DefaultCellStyle = DataGridViewCellStyle4;
            this.StartDate.HeaderText = "Start  Date";
            this.StartDate.Name = "StartDate";
            this.StartDate.ReadOnly = true;
            this.StartDate.Width = 85;
            // 
            // ScheduleType
            // 
            this.ScheduleType.DataPropertyName = "ScheduleType";
            DataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomLeft;
            this.ScheduleType.DefaultCellStyle = DataGridViewCellStyle5;
            this.ScheduleType.HeaderText = "Schedule  Type";
            this.ScheduleType.Name = "ScheduleType";
            this.ScheduleType.ReadOnly = true;
            this.ScheduleType.Width = 75;
            // 
            // Scheduled
            // 
            this.Scheduled.DataPropertyName = "Scheduled";
            DataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomLeft;
            this.Scheduled.DefaultCellStyle = DataGridViewCellStyle6;
            this.Scheduled.HeaderText = "Scheduled";
            this.Scheduled.Name = "Scheduled";
            this.Scheduled.ReadOnly = true;
            this.Scheduled.Width = 75;
            // 
            // LastRunDate
            // 
            this.LastRunDate.DataPropertyName = "LastRunDate";
            DataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            this.LastRunDate.DefaultCellStyle = DataGridViewCellStyle7;
            this.LastRunDate.HeaderText = "Last Run  Date";
            this.LastRunDate.Name = "LastRunDate";
            this.LastRunDate.ReadOnly = true;
            this.LastRunDate.Width = 75;
            // 
            // LastRunTime
            // 
            this.LastRunTime.DataPropertyName = "LastRunTime";
            DataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            this.LastRunTime.DefaultCellStyle = DataGridViewCellStyle8;
            this.LastRunTime.HeaderText = "Last Run  Time";
            this.LastRunTime.Name = "LastRunTime";
            this.LastRunTime.ReadOnly = true;
            this.LastRunTime.Width = 75;
            // 
            // NextRunDate
            // 
            this.NextRunDate.DataPropertyName = "NextRunDate";
            DataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            this.NextRunDate.DefaultCellStyle = DataGridViewCellStyle9;
            this.NextRunDate.HeaderText = "Next Run  Date";
            this.NextRunDate.Name = "NextRunDate";
            this.NextRunDate.ReadOnly = true;
            this.NextRunDate.Width = 80;
            // 
            // NextRunTime
            // 
            this.NextRunTime.DataPropertyName = "NextRunTime";
            DataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            this.NextRunTime.DefaultCellStyle = DataGridViewCellStyle10;
            this.NextRunTime.HeaderText = "Next Run  Time";
            this.NextRunTime.Name = "NextRunTime";
            this.NextRunTime.ReadOnly = true;
            this.NextRunTime.Width = 80;
            // 
            // JobStatus
            // 
            this.JobStatus.DataPropertyName = "JobStatus";
            DataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomLeft;
            this.JobStatus.DefaultCellStyle = DataGridViewCellStyle11;
            this.JobStatus.HeaderText = "Job  Status";
            this.JobStatus.Name = "JobStatus";
            this.JobStatus.ReadOnly = true;
            this.JobStatus.Width = 75;
            // 
            // LastRunStatus
            // 
            this.LastRunStatus.DataPropertyName = "LastRunStatus";
            DataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomLeft;
            this.LastRunStatus.DefaultCellStyle = DataGridViewCellStyle12;
            this.LastRunStatus.HeaderText = "Last Run  Status";
            this.LastRunStatus.Name = "LastRunStatus";
            this.LastRunStatus.ReadOnly = true;
            this.LastRunStatus.Width = 75;
            // 
            // CurrentStatus
            // 
            this.CurrentStatus.DataPropertyName = "CurrentStatus";
            DataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomLeft;
            this.CurrentStatus.DefaultCellStyle = DataGridViewCellStyle13;
            this.CurrentStatus.HeaderText = "Current   Status";
            this.CurrentStatus.Name = "CurrentStatus";
            this.CurrentStatus.ReadOnly = true;
            this.CurrentStatus.Width = 75;
            // 
            // IsDeleted
            // 
            this.IsDeleted.DataPropertyName = "IsDeleted";
            this.IsDeleted.HeaderText = "Is Deleted";
            this.IsDeleted.Name = "IsDeleted";
            this.IsDeleted.ReadOnly = true;
            this.IsDeleted.Visible = false;
            // 
            // pnlSubMiddle
            // 
            this.pnlSubMiddle.Controls.Add(this.grpSearchResults);
            this.pnlSubMiddle.Controls.Add(this.lblRecords);
            this.pnlSubMiddle.Controls.Add(this.lblSearch);
            this.pnlSubMiddle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSubMiddle.Location = new System.Drawing.Point(0, 89);
            this.pnlSubMiddle.Name = "pnlSubMiddle";
            this.pnlSubMiddle.Size = new System.Drawing.Size(966, 40);
            this.pnlSubMiddle.TabIndex = 1;
            // 
            // grpSearchResults
            // 
            this.grpSearchResults.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSearchResults.Location = new System.Drawing.Point(91, 4);
            this.grpSearchResults.Margin = new Padding(4);
            this.grpSearchResults.Name = "grpSearchResults";
            this.grpSearchResults.Size = new System.Drawing.Size(873, 8);
            this.grpSearchResults.TabIndex = 2;
            this.grpSearchResults.TabStop = false;
            // 
            // lblRecords
            // 
            this.lblRecords.AutoSize = true;
            this.lblRecords.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecords.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblRecords.Location = new System.Drawing.Point(5, 18);
            this.lblRecords.Name = "lblRecords";
            this.lblRecords.Size = new System.Drawing.Size(93, 14);
            this.lblRecords.TabIndex = 1;
            this.lblRecords.Text = "Records Found:";
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearch.Location = new System.Drawing.Point(1, 1);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(90, 14);
            this.lblSearch.TabIndex = 0;
            this.lblSearch.Text = "Search Results";
            // 
            // pnlSubTop
            // 
            this.pnlSubTop.Controls.Add(this.chkShowDeleted);
            this.pnlSubTop.Controls.Add(this.btnAddJob);
            this.pnlSubTop.Controls.Add(this.cboCompleted);
            this.pnlSubTop.Controls.Add(this.lblCompleted);
            this.pnlSubTop.Controls.Add(this.cboScheduled);
            this.pnlSubTop.Controls.Add(this.lblScheduled);
            this.pnlSubTop.Controls.Add(this.dtpEndDate);
            this.pnlSubTop.Controls.Add(this.dtpStartDate);
            this.pnlSubTop.Controls.Add(this.cboStatus);
            this.pnlSubTop.Controls.Add(this.txtJobName);
            this.pnlSubTop.Controls.Add(this.lblEndDate);
            this.pnlSubTop.Controls.Add(this.lblStatus);
            this.pnlSubTop.Controls.Add(this.lblStartDate);
            this.pnlSubTop.Controls.Add(this.lblJobName);
            this.pnlSubTop.Controls.Add(this.btnClose);
            this.pnlSubTop.Controls.Add(this.btnFind);
            this.pnlSubTop.Controls.Add(this.grpSearchjobs);
            this.pnlSubTop.Controls.Add(this.lblSearchJobs);
            this.pnlSubTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSubTop.Location = new System.Drawing.Point(0, 0);
            this.pnlSubTop.Name = "pnlSubTop";
            this.pnlSubTop.Size = new System.Drawing.Size(966, 89);
            this.pnlSubTop.TabIndex = 0;
            // 
            // chkShowDeleted
            // 
            this.chkShowDeleted.AutoSize = true;
            this.chkShowDeleted.Location = new System.Drawing.Point(844, 68);
            this.chkShowDeleted.Name = "chkShowDeleted";
            this.chkShowDeleted.Size = new System.Drawing.Size(119, 18);
            this.chkShowDeleted.TabIndex = 6;
            this.chkShowDeleted.Text = "Show Deleted Only";
            this.chkShowDeleted.UseVisualStyleBackColor = true;
            // 
            // btnAddJob
            // 
            this.btnAddJob.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddJob.Location = new System.Drawing.Point(816, 2);
            this.btnAddJob.Name = "btnAddJob";
            this.btnAddJob.Size = new System.Drawing.Size(74, 22);
            this.btnAddJob.TabIndex = 9;
            this.btnAddJob.Text = "&Add Job";
            this.toolTip.SetToolTip(this.btnAddJob, "Create new job");
            this.btnAddJob.UseVisualStyleBackColor = true;
            this.btnAddJob.Click += new System.EventHandler(this.btnAddJob_Click);
            // 
            // cboCompleted
            // 
            this.cboCompleted.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCompleted.FormattingEnabled = true;
            this.cboCompleted.Location = new System.Drawing.Point(610, 61);
            this.cboCompleted.Name = "cboCompleted";
            this.cboCompleted.Size = new System.Drawing.Size(97, 22);
            this.cboCompleted.TabIndex = 5;
            this.cboCompleted.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboCompleted_KeyDown);
            // 
            // lblCompleted
            // 
            this.lblCompleted.AutoSize = true;
            this.lblCompleted.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompleted.Location = new System.Drawing.Point(535, 61);
            this.lblCompleted.Name = "lblCompleted";
            this.lblCompleted.Size = new System.Drawing.Size(57, 14);
            this.lblCompleted.TabIndex = 14;
            this.lblCompleted.Text = "Completed";
            // 
            // cboScheduled
            // 
            this.cboScheduled.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboScheduled.FormattingEnabled = true;
            this.cboScheduled.Location = new System.Drawing.Point(415, 61);
            this.cboScheduled.Name = "cboScheduled";
            this.cboScheduled.Size = new System.Drawing.Size(97, 22);
            this.cboScheduled.TabIndex = 4;
            this.cboScheduled.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboScheduled_KeyDown);
            // 
            // lblScheduled
            // 
            this.lblScheduled.AutoSize = true;
            this.lblScheduled.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScheduled.Location = new System.Drawing.Point(345, 64);
            this.lblScheduled.Name = "lblScheduled";
            this.lblScheduled.Size = new System.Drawing.Size(58, 14);
            this.lblScheduled.TabIndex = 12;
            this.lblScheduled.Text = "Scheduled";
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.CustomFormat = "MM/dd/yyyy";
            this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndDate.Location = new System.Drawing.Point(610, 36);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.ShowCheckBox = true;
            this.dtpEndDate.Size = new System.Drawing.Size(97, 20);
            this.dtpEndDate.TabIndex = 2;
            this.dtpEndDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpEndDate_KeyDown);
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.CustomFormat = "MM/dd/yyyy";
            this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartDate.Location = new System.Drawing.Point(415, 36);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.ShowCheckBox = true;
            this.dtpStartDate.Size = new System.Drawing.Size(97, 20);
            this.dtpStartDate.TabIndex = 1;
            this.dtpStartDate.Value = new System.DateTime(2006, 8, 29, 0, 0, 0, 0);
            this.dtpStartDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpStartDate_KeyDown);
            // 
            // cboStatus
            // 
            this.cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStatus.FormattingEnabled = true;
            this.cboStatus.Items.AddRange(new object[] {
            "",
            "Enabled",
            "Disabled",
            "Completed"});
            this.cboStatus.Location = new System.Drawing.Point(111, 61);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(149, 22);
            this.cboStatus.TabIndex = 3;
            this.cboStatus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboStatus_KeyDown);
            // 
            // txtJobName
            // 
            this.txtJobName.Location = new System.Drawing.Point(111, 36);
            this.txtJobName.MaxLength = 100;
            this.txtJobName.Name = "txtJobName";
            this.txtJobName.Size = new System.Drawing.Size(217, 20);
            this.txtJobName.TabIndex = 0;
            this.txtJobName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtJobName_KeyDown);
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEndDate.Location = new System.Drawing.Point(535, 39);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(43, 14);
            this.lblEndDate.TabIndex = 10;
            this.lblEndDate.Text = "To Date";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(40, 64);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(38, 14);
            this.lblStatus.TabIndex = 9;
            this.lblStatus.Text = "Status";
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStartDate.Location = new System.Drawing.Point(345, 39);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(56, 14);
            this.lblStartDate.TabIndex = 8;
            this.lblStartDate.Text = "From Date";
            // 
            // lblJobName
            // 
            this.lblJobName.AutoSize = true;
            this.lblJobName.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblJobName.Location = new System.Drawing.Point(40, 39);
            this.lblJobName.Name = "lblJobName";
            this.lblJobName.Size = new System.Drawing.Size(54, 14);
            this.lblJobName.TabIndex = 20;
            this.lblJobName.Text = "Job Name";
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(890, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(74, 22);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "&Close";
            this.toolTip.SetToolTip(this.btnClose, "Close the form");
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnFind
            // 
            this.btnFind.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFind.Location = new System.Drawing.Point(742, 2);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(74, 22);
            this.btnFind.TabIndex = 8;
            this.btnFind.Text = "&Find";
            this.toolTip.SetToolTip(this.btnFind, "Search the jobs");
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // grpSearchjobs
            // 
            this.grpSearchjobs.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSearchjobs.Location = new System.Drawing.Point(77, 26);
            this.grpSearchjobs.Margin = new Padding(4);
            this.grpSearchjobs.Name = "grpSearchjobs";
            this.grpSearchjobs.Size = new System.Drawing.Size(887, 3);
            this.grpSearchjobs.TabIndex = 21;
            this.grpSearchjobs.TabStop = false;
            // 
            // lblSearchJobs
            // 
            this.lblSearchJobs.AutoSize = true;
            this.lblSearchJobs.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearchJobs.Location = new System.Drawing.Point(1, 20);
            this.lblSearchJobs.Name = "lblSearchJobs";
            this.lblSearchJobs.Size = new System.Drawing.Size(75, 14);
            this.lblSearchJobs.TabIndex = 3;
            this.lblSearchJobs.Text = "Search Jobs";
            // 
            // cmsJobActions
            // 
            this.cmsJobActions.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cmsJobActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.mnuShowHistory,
                    this.toolStripSeparator1,
                    this.mnuRunNow,
                    this.toolStripSeparator2,
                    this.mnuDeleteJob,
                    this.toolStripSeparator3,
                    this.mnuUpdateNextRunDate});
            this.cmsJobActions.Name = "cmsJobActions";
            this.cmsJobActions.ShowImageMargin = false;
            this.cmsJobActions.Size = new System.Drawing.Size(164, 110);
            // 
            // mnuShowHistory
            // 
            this.mnuShowHistory.Name = "mnuShowHistory";
            this.mnuShowHistory.Size = new System.Drawing.Size(163, 22);
            this.mnuShowHistory.Text = "Show History";
            this.mnuShowHistory.Click += new System.EventHandler(this.mnuShowHistory_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(160, 6);
            // 
            // mnuRunNow
            // 
            this.mnuRunNow.Name = "mnuRunNow";
            this.mnuRunNow.Size = new System.Drawing.Size(163, 22);
            this.mnuRunNow.Text = "Run Now";
            this.mnuRunNow.Click += new System.EventHandler(this.mnuRunNow_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(160, 6);
            // 
            // mnuDeleteJob
            // 
            this.mnuDeleteJob.Name = "mnuDeleteJob";
            this.mnuDeleteJob.Size = new System.Drawing.Size(163, 22);
            this.mnuDeleteJob.Text = "Delete Job";
            this.mnuDeleteJob.Click += new System.EventHandler(this.mnuDeleteJob_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(160, 6);
            // 
            // mnuUpdateNextRunDate
            // 
            this.mnuUpdateNextRunDate.Name = "mnuUpdateNextRunDate";
            this.mnuUpdateNextRunDate.Size = new System.Drawing.Size(163, 22);
            this.mnuUpdateNextRunDate.Text = "Update Next Run Date";
            this.mnuUpdateNextRunDate.Click += new System.EventHandler(this.mnuUpdateNextRunDate_Click);
            // 
            // frmJobSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(988, 575);
            this.Controls.Add(this.pnlCenter);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmJobSearch";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VUE Scheduled Jobs";
            this.Load += new System.EventHandler(this.frmJobSearch_Load);
            this.pnlCenter.ResumeLayout(false);
            this.pnlSubBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvResults)).EndInit();
            this.pnlSubMiddle.ResumeLayout(false);
            this.pnlSubMiddle.PerformLayout();
            this.pnlSubTop.ResumeLayout(false);
            this.pnlSubTop.PerformLayout();
            this.cmsJobActions.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
