namespace PELTANIX.VUE.Scheduler.UI
{
    partial class frmJobScheduler
    {
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox grpOccurs;
        private System.Windows.Forms.Label lblJob;
        private System.Windows.Forms.TextBox txtJobName;
        private System.Windows.Forms.GroupBox grpDaily;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grpFrequency;
        private System.Windows.Forms.Panel pnOccursDaily;
        private System.Windows.Forms.DateTimePicker tpEndingAt;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DateTimePicker tpStartingAt;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbTime;
        private System.Windows.Forms.RadioButton rbOccursDaily;
        private System.Windows.Forms.DateTimePicker tpOnce;
        private System.Windows.Forms.RadioButton rbOccursOnce;
        private System.Windows.Forms.GroupBox grpWeekly;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox grpMonthly;
        private System.Windows.Forms.ComboBox cmbDays;
        private System.Windows.Forms.RadioButton rbMonthly_Day;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rbMonthly_Period;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.GroupBox grpDuration;
        private System.Windows.Forms.RadioButton rbNoEndDate;
        private System.Windows.Forms.DateTimePicker tpEndDate;
        private System.Windows.Forms.RadioButton rbEndDate;
        private System.Windows.Forms.DateTimePicker tpStartingDate;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cmbOccurs;
        private System.Windows.Forms.ComboBox cmbDayMonth;
        private System.Windows.Forms.ComboBox cmbDayEveryMonth;
        private System.Windows.Forms.ComboBox cmbEveryMonth;
        private System.Windows.Forms.ComboBox cmbWeekInterval;
        private System.Windows.Forms.ComboBox cmbDaily;
        private System.Windows.Forms.ComboBox cmbWeekly;
        private System.Windows.Forms.ComboBox cmbEveryDay;
        private System.Windows.Forms.CheckedListBox clbWeekDays;
        private System.Windows.Forms.ToolTip toolTip;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmJobScheduler));
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpOccurs = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbOccurs = new System.Windows.Forms.ComboBox();
            this.grpMonthly = new System.Windows.Forms.GroupBox();
            this.cmbEveryMonth = new System.Windows.Forms.ComboBox();
            this.cmbWeekInterval = new System.Windows.Forms.ComboBox();
            this.cmbDayEveryMonth = new System.Windows.Forms.ComboBox();
            this.cmbDayMonth = new System.Windows.Forms.ComboBox();
            this.cmbDays = new System.Windows.Forms.ComboBox();
            this.rbMonthly_Day = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.rbMonthly_Period = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.grpDaily = new System.Windows.Forms.GroupBox();
            this.cmbDaily = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grpWeekly = new System.Windows.Forms.GroupBox();
            this.clbWeekDays = new System.Windows.Forms.CheckedListBox();
            this.cmbWeekly = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblJob = new System.Windows.Forms.Label();
            this.txtJobName = new System.Windows.Forms.TextBox();
            this.grpFrequency = new System.Windows.Forms.GroupBox();
            this.pnOccursDaily = new System.Windows.Forms.Panel();
            this.cmbEveryDay = new System.Windows.Forms.ComboBox();
            this.tpEndingAt = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.tpStartingAt = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbTime = new System.Windows.Forms.ComboBox();
            this.rbOccursDaily = new System.Windows.Forms.RadioButton();
            this.tpOnce = new System.Windows.Forms.DateTimePicker();
            this.rbOccursOnce = new System.Windows.Forms.RadioButton();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.grpDuration = new System.Windows.Forms.GroupBox();
            this.tpStartingDate = new System.Windows.Forms.DateTimePicker();
            this.label13 = new System.Windows.Forms.Label();
            this.rbNoEndDate = new System.Windows.Forms.RadioButton();
            this.tpEndDate = new System.Windows.Forms.DateTimePicker();
            this.rbEndDate = new System.Windows.Forms.RadioButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.grpOccurs.SuspendLayout();
            this.grpMonthly.SuspendLayout();
            this.grpDaily.SuspendLayout();
            this.grpWeekly.SuspendLayout();
            this.grpFrequency.SuspendLayout();
            this.pnOccursDaily.SuspendLayout();
            this.panel5.SuspendLayout();
            this.grpDuration.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 353);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(471, 11);
            this.panel2.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(461, 11);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(10, 342);
            this.panel4.TabIndex = 4;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 11);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(10, 342);
            this.panel3.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(471, 11);
            this.panel1.TabIndex = 1;
            // 
            // grpOccurs
            // 
            this.grpOccurs.Controls.Add(this.label14);
            this.grpOccurs.Controls.Add(this.cmbOccurs);
            this.grpOccurs.Controls.Add(this.grpMonthly);
            this.grpOccurs.Controls.Add(this.grpDaily);
            this.grpOccurs.Controls.Add(this.grpWeekly);
            this.grpOccurs.Location = new System.Drawing.Point(8, 37);
            this.grpOccurs.Name = "grpOccurs";
            this.grpOccurs.Size = new System.Drawing.Size(433, 118);
            this.grpOccurs.TabIndex = 0;
            this.grpOccurs.TabStop = false;
            this.grpOccurs.Text = "Frequency";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(11, 20);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(43, 14);
            this.label14.TabIndex = 1;
            this.label14.Text = "Occurs";
            // 
            // cmbOccurs
            // 
            this.cmbOccurs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOccurs.FormattingEnabled = true;
            this.cmbOccurs.Location = new System.Drawing.Point(59, 18);
            this.cmbOccurs.Name = "cmbOccurs";
            this.cmbOccurs.Size = new System.Drawing.Size(104, 22);
            this.cmbOccurs.TabIndex = 1;
            this.cmbOccurs.SelectedIndexChanged += new System.EventHandler(this.cmbOccurs_SelectedIndexChanged);
            // 
            // grpMonthly
            // 
            this.grpMonthly.Controls.Add(this.cmbEveryMonth);
            this.grpMonthly.Controls.Add(this.cmbWeekInterval);
            this.grpMonthly.Controls.Add(this.cmbDayEveryMonth);
            this.grpMonthly.Controls.Add(this.cmbDayMonth);
            this.grpMonthly.Controls.Add(this.cmbDays);
            this.grpMonthly.Controls.Add(this.rbMonthly_Day);
            this.grpMonthly.Controls.Add(this.label6);
            this.grpMonthly.Controls.Add(this.label7);
            this.grpMonthly.Controls.Add(this.label5);
            this.grpMonthly.Controls.Add(this.rbMonthly_Period);
            this.grpMonthly.Controls.Add(this.label8);
            this.grpMonthly.Location = new System.Drawing.Point(7, 41);
            this.grpMonthly.Name = "grpMonthly";
            this.grpMonthly.Size = new System.Drawing.Size(420, 70);
            this.grpMonthly.TabIndex = 5;
            this.grpMonthly.TabStop = false;
            this.grpMonthly.Text = "Monthly";
            // 
            // cmbEveryMonth
            // 
            this.cmbEveryMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEveryMonth.FormattingEnabled = true;
            this.cmbEveryMonth.Location = new System.Drawing.Point(271, 43);
            this.cmbEveryMonth.Name = "cmbEveryMonth";
            this.cmbEveryMonth.Size = new System.Drawing.Size(44, 22);
            this.cmbEveryMonth.TabIndex = 5;
            this.cmbEveryMonth.SelectedIndexChanged += new System.EventHandler(this.cmbEveryMonth_SelectedIndexChanged);
            // 
            // cmbWeekInterval
            // 
            this.cmbWeekInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWeekInterval.FormattingEnabled = true;
            this.cmbWeekInterval.Location = new System.Drawing.Point(72, 43);
            this.cmbWeekInterval.Name = "cmbWeekInterval";
            this.cmbWeekInterval.Size = new System.Drawing.Size(44, 22);
            this.cmbWeekInterval.TabIndex = 3;
            this.cmbWeekInterval.SelectedIndexChanged += new System.EventHandler(this.cmbWeekInterval_SelectedIndexChanged);
            // 
            // cmbDayEveryMonth
            // 
            this.cmbDayEveryMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDayEveryMonth.FormattingEnabled = true;
            this.cmbDayEveryMonth.Location = new System.Drawing.Point(167, 15);
            this.cmbDayEveryMonth.Name = "cmbDayEveryMonth";
            this.cmbDayEveryMonth.Size = new System.Drawing.Size(44, 22);
            this.cmbDayEveryMonth.TabIndex = 4;
            this.cmbDayEveryMonth.SelectedIndexChanged += new System.EventHandler(this.cmbDayEveryMonth_SelectedIndexChanged);
            // 
            // cmbDayMonth
            // 
            this.cmbDayMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDayMonth.FormattingEnabled = true;
            this.cmbDayMonth.Location = new System.Drawing.Point(72, 15);
            this.cmbDayMonth.Name = "cmbDayMonth";
            this.cmbDayMonth.Size = new System.Drawing.Size(44, 22);
            this.cmbDayMonth.TabIndex = 3;
            this.cmbDayMonth.SelectedIndexChanged += new System.EventHandler(this.cmbDayMonth_SelectedIndexChanged);
            // 
            // cmbDays
            // 
            this.cmbDays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDays.FormattingEnabled = true;
            this.cmbDays.Location = new System.Drawing.Point(121, 43);
            this.cmbDays.Name = "cmbDays";
            this.cmbDays.Size = new System.Drawing.Size(90, 22);
            this.cmbDays.TabIndex = 4;
            this.cmbDays.SelectedIndexChanged += new System.EventHandler(this.cmbDays_SelectedIndexChanged);
            // 
            // rbMonthly_Day
            // 
            this.rbMonthly_Day.AutoSize = true;
            this.rbMonthly_Day.Location = new System.Drawing.Point(22, 17);
            this.rbMonthly_Day.Name = "rbMonthly_Day";
            this.rbMonthly_Day.Size = new System.Drawing.Size(44, 18);
            this.rbMonthly_Day.TabIndex = 2;
            this.rbMonthly_Day.TabStop = true;
            this.rbMonthly_Day.Text = "Day";
            this.rbMonthly_Day.UseVisualStyleBackColor = true;
            this.rbMonthly_Day.CheckedChanged += new System.EventHandler(this.rbMonthly_Day_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(217, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 14);
            this.label6.TabIndex = 9;
            this.label6.Text = "Month(s)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(321, 47);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 14);
            this.label7.TabIndex = 13;
            this.label7.Text = "Month(s)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(118, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 14);
            this.label5.TabIndex = 7;
            this.label5.Text = "Of Every";
            // 
            // rbMonthly_Period
            // 
            this.rbMonthly_Period.AutoSize = true;
            this.rbMonthly_Period.Location = new System.Drawing.Point(23, 45);
            this.rbMonthly_Period.Name = "rbMonthly_Period";
            this.rbMonthly_Period.Size = new System.Drawing.Size(43, 18);
            this.rbMonthly_Period.TabIndex = 2;
            this.rbMonthly_Period.TabStop = true;
            this.rbMonthly_Period.Text = "The";
            this.rbMonthly_Period.UseVisualStyleBackColor = true;
            this.rbMonthly_Period.CheckedChanged += new System.EventHandler(this.rbMonthly_Period_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(217, 47);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 14);
            this.label8.TabIndex = 11;
            this.label8.Text = "Of Every";
            // 
            // grpDaily
            // 
            this.grpDaily.Controls.Add(this.cmbDaily);
            this.grpDaily.Controls.Add(this.label2);
            this.grpDaily.Controls.Add(this.label1);
            this.grpDaily.Location = new System.Drawing.Point(7, 41);
            this.grpDaily.Name = "grpDaily";
            this.grpDaily.Size = new System.Drawing.Size(420, 70);
            this.grpDaily.TabIndex = 3;
            this.grpDaily.TabStop = false;
            this.grpDaily.Text = "Daily";
            // 
            // cmbDaily
            // 
            this.cmbDaily.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDaily.FormattingEnabled = true;
            this.cmbDaily.Location = new System.Drawing.Point(59, 15);
            this.cmbDaily.Name = "cmbDaily";
            this.cmbDaily.Size = new System.Drawing.Size(44, 22);
            this.cmbDaily.TabIndex = 2;
            this.cmbDaily.SelectedIndexChanged += new System.EventHandler(this.cmbDaily_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(109, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "Day(s)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Every";
            // 
            // grpWeekly
            // 
            this.grpWeekly.Controls.Add(this.clbWeekDays);
            this.grpWeekly.Controls.Add(this.cmbWeekly);
            this.grpWeekly.Controls.Add(this.label3);
            this.grpWeekly.Controls.Add(this.label4);
            this.grpWeekly.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.grpWeekly.Location = new System.Drawing.Point(7, 41);
            this.grpWeekly.Name = "grpWeekly";
            this.grpWeekly.Size = new System.Drawing.Size(420, 70);
            this.grpWeekly.TabIndex = 4;
            this.grpWeekly.TabStop = false;
            this.grpWeekly.Text = "Weekly";
            // 
            // clbWeekDays
            // 
            this.clbWeekDays.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.clbWeekDays.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.clbWeekDays.CheckOnClick = true;
            this.clbWeekDays.ColumnWidth = 53;
            this.clbWeekDays.FormattingEnabled = true;
            this.clbWeekDays.Items.AddRange(new object[] {
            "Mon",
            "Tue",
            "Wed",
            "Thu",
            "Fri",
            "Sat",
            "Sun"});
            this.clbWeekDays.Location = new System.Drawing.Point(22, 43);
            this.clbWeekDays.MultiColumn = true;
            this.clbWeekDays.Name = "clbWeekDays";
            this.clbWeekDays.Size = new System.Drawing.Size(391, 15);
            this.clbWeekDays.TabIndex = 3;
            this.clbWeekDays.ThreeDCheckBoxes = true;
            this.clbWeekDays.SelectedIndexChanged += new System.EventHandler(this.clbWeekDays_SelectedIndexChanged);
            // 
            // cmbWeekly
            // 
            this.cmbWeekly.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWeekly.FormattingEnabled = true;
            this.cmbWeekly.Location = new System.Drawing.Point(59, 17);
            this.cmbWeekly.Name = "cmbWeekly";
            this.cmbWeekly.Size = new System.Drawing.Size(44, 22);
            this.cmbWeekly.TabIndex = 2;
            this.cmbWeekly.SelectedIndexChanged += new System.EventHandler(this.cmbWeekly_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(109, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 14);
            this.label3.TabIndex = 5;
            this.label3.Text = "Week(s) On";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 14);
            this.label4.TabIndex = 3;
            this.label4.Text = "Every";
            // 
            // lblJob
            // 
            this.lblJob.AutoSize = true;
            this.lblJob.Location = new System.Drawing.Point(16, 12);
            this.lblJob.Name = "lblJob";
            this.lblJob.Size = new System.Drawing.Size(54, 14);
            this.lblJob.TabIndex = 1;
            this.lblJob.Text = "Job Name";
            // 
            // txtJobName
            // 
            this.txtJobName.Enabled = false;
            this.txtJobName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtJobName.Location = new System.Drawing.Point(77, 9);
            this.txtJobName.Name = "txtJobName";
            this.txtJobName.Size = new System.Drawing.Size(216, 20);
            this.txtJobName.TabIndex = 2;
            // 
            // grpFrequency
            // 
            this.grpFrequency.Controls.Add(this.pnOccursDaily);
            this.grpFrequency.Controls.Add(this.rbOccursDaily);
            this.grpFrequency.Controls.Add(this.tpOnce);
            this.grpFrequency.Controls.Add(this.rbOccursOnce);
            this.grpFrequency.Location = new System.Drawing.Point(8, 155);
            this.grpFrequency.Name = "grpFrequency";
            this.grpFrequency.Size = new System.Drawing.Size(433, 109);
            this.grpFrequency.TabIndex = 7;
            this.grpFrequency.TabStop = false;
            this.grpFrequency.Text = "Daily Frequency";
            // 
            // pnOccursDaily
            // 
            this.pnOccursDaily.Controls.Add(this.cmbEveryDay);
            this.pnOccursDaily.Controls.Add(this.tpEndingAt);
            this.pnOccursDaily.Controls.Add(this.label10);
            this.pnOccursDaily.Controls.Add(this.tpStartingAt);
            this.pnOccursDaily.Controls.Add(this.label9);
            this.pnOccursDaily.Controls.Add(this.cmbTime);
            this.pnOccursDaily.Location = new System.Drawing.Point(107, 47);
            this.pnOccursDaily.Name = "pnOccursDaily";
            this.pnOccursDaily.Size = new System.Drawing.Size(320, 55);
            this.pnOccursDaily.TabIndex = 8;
            // 
            // cmbEveryDay
            // 
            this.cmbEveryDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEveryDay.FormattingEnabled = true;
            this.cmbEveryDay.Location = new System.Drawing.Point(12, 2);
            this.cmbEveryDay.Name = "cmbEveryDay";
            this.cmbEveryDay.Size = new System.Drawing.Size(44, 22);
            this.cmbEveryDay.TabIndex = 7;
            this.cmbEveryDay.SelectedIndexChanged += new System.EventHandler(this.cmbEveryDay_SelectedIndexChanged);
            // 
            // tpEndingAt
            // 
            this.tpEndingAt.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.tpEndingAt.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tpEndingAt.Location = new System.Drawing.Point(223, 29);
            this.tpEndingAt.Name = "tpEndingAt";
            this.tpEndingAt.ShowUpDown = true;
            this.tpEndingAt.Size = new System.Drawing.Size(90, 20);
            this.tpEndingAt.TabIndex = 10;
            this.tpEndingAt.ValueChanged += new System.EventHandler(this.tpEndingAt_ValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(148, 32);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(64, 14);
            this.label10.TabIndex = 18;
            this.label10.Text = "Ending Time";
            // 
            // tpStartingAt
            // 
            this.tpStartingAt.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.tpStartingAt.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tpStartingAt.Location = new System.Drawing.Point(223, 2);
            this.tpStartingAt.Name = "tpStartingAt";
            this.tpStartingAt.ShowUpDown = true;
            this.tpStartingAt.Size = new System.Drawing.Size(90, 20);
            this.tpStartingAt.TabIndex = 9;
            this.tpStartingAt.ValueChanged += new System.EventHandler(this.tpStartingAt_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(148, 5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(69, 14);
            this.label9.TabIndex = 16;
            this.label9.Text = "Starting Time";
            // 
            // cmbTime
            // 
            this.cmbTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTime.FormattingEnabled = true;
            this.cmbTime.Location = new System.Drawing.Point(62, 3);
            this.cmbTime.Name = "cmbTime";
            this.cmbTime.Size = new System.Drawing.Size(78, 22);
            this.cmbTime.TabIndex = 8;
            this.cmbTime.SelectedIndexChanged += new System.EventHandler(this.cmbTime_SelectedIndexChanged);
            // 
            // rbOccursDaily
            // 
            this.rbOccursDaily.AutoSize = true;
            this.rbOccursDaily.Location = new System.Drawing.Point(13, 47);
            this.rbOccursDaily.Name = "rbOccursDaily";
            this.rbOccursDaily.Size = new System.Drawing.Size(92, 18);
            this.rbOccursDaily.TabIndex = 6;
            this.rbOccursDaily.TabStop = true;
            this.rbOccursDaily.Text = "Occurs Every";
            this.rbOccursDaily.UseVisualStyleBackColor = true;
            this.rbOccursDaily.CheckedChanged += new System.EventHandler(this.rbOccursDaily_CheckedChanged);
            // 
            // tpOnce
            // 
            this.tpOnce.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.tpOnce.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tpOnce.Location = new System.Drawing.Point(119, 20);
            this.tpOnce.Name = "tpOnce";
            this.tpOnce.ShowUpDown = true;
            this.tpOnce.Size = new System.Drawing.Size(90, 20);
            this.tpOnce.TabIndex = 7;
            this.tpOnce.ValueChanged += new System.EventHandler(this.tpOnce_ValueChanged);
            // 
            // rbOccursOnce
            // 
            this.rbOccursOnce.AutoSize = true;
            this.rbOccursOnce.Location = new System.Drawing.Point(13, 23);
            this.rbOccursOnce.Name = "rbOccursOnce";
            this.rbOccursOnce.Size = new System.Drawing.Size(104, 18);
            this.rbOccursOnce.TabIndex = 6;
            this.rbOccursOnce.TabStop = true;
            this.rbOccursOnce.Text = "Occurs Once At";
            this.rbOccursOnce.UseVisualStyleBackColor = true;
            this.rbOccursOnce.CheckedChanged += new System.EventHandler(this.rbOccursOnce_CheckedChanged);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(299, 6);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(74, 24);
            this.btnApply.TabIndex = 14;
            this.btnApply.Text = "&Apply";
            this.toolTip.SetToolTip(this.btnApply, "Save scheduling details");
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(373, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(74, 24);
            this.btnClose.TabIndex = 15;
            this.btnClose.Text = "&Close";
            this.toolTip.SetToolTip(this.btnClose, "Close the form");
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.grpDuration);
            this.panel5.Controls.Add(this.btnClose);
            this.panel5.Controls.Add(this.btnApply);
            this.panel5.Controls.Add(this.txtJobName);
            this.panel5.Controls.Add(this.lblJob);
            this.panel5.Controls.Add(this.grpOccurs);
            this.panel5.Controls.Add(this.grpFrequency);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(10, 11);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(451, 342);
            this.panel5.TabIndex = 5;
            // 
            // grpDuration
            // 
            this.grpDuration.Controls.Add(this.tpStartingDate);
            this.grpDuration.Controls.Add(this.label13);
            this.grpDuration.Controls.Add(this.rbNoEndDate);
            this.grpDuration.Controls.Add(this.tpEndDate);
            this.grpDuration.Controls.Add(this.rbEndDate);
            this.grpDuration.Location = new System.Drawing.Point(8, 264);
            this.grpDuration.Name = "grpDuration";
            this.grpDuration.Size = new System.Drawing.Size(433, 68);
            this.grpDuration.TabIndex = 10;
            this.grpDuration.TabStop = false;
            this.grpDuration.Text = "Duration";
            // 
            // tpStartingDate
            // 
            this.tpStartingDate.CustomFormat = "MM/dd/yyyy";
            this.tpStartingDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tpStartingDate.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tpStartingDate.Location = new System.Drawing.Point(82, 18);
            this.tpStartingDate.Name = "tpStartingDate";
            this.tpStartingDate.Size = new System.Drawing.Size(85, 20);
            this.tpStartingDate.TabIndex = 11;
            this.tpStartingDate.ValueChanged += new System.EventHandler(this.tpStartingDate_ValueChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 20);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(55, 14);
            this.label13.TabIndex = 18;
            this.label13.Text = "Start Date";
            // 
            // rbNoEndDate
            // 
            this.rbNoEndDate.AutoSize = true;
            this.rbNoEndDate.Location = new System.Drawing.Point(179, 45);
            this.rbNoEndDate.Name = "rbNoEndDate";
            this.rbNoEndDate.Size = new System.Drawing.Size(84, 18);
            this.rbNoEndDate.TabIndex = 12;
            this.rbNoEndDate.TabStop = true;
            this.rbNoEndDate.Text = "No End Date";
            this.rbNoEndDate.UseVisualStyleBackColor = true;
            this.rbNoEndDate.CheckedChanged += new System.EventHandler(this.rbNoEndDate_CheckedChanged);
            // 
            // tpEndDate
            // 
            this.tpEndDate.CustomFormat = "MM/dd/yyyy";
            this.tpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tpEndDate.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tpEndDate.Location = new System.Drawing.Point(256, 18);
            this.tpEndDate.Name = "tpEndDate";
            this.tpEndDate.Size = new System.Drawing.Size(85, 20);
            this.tpEndDate.TabIndex = 13;
            this.tpEndDate.ValueChanged += new System.EventHandler(this.tpEndDate_ValueChanged);
            // 
            // rbEndDate
            // 
            this.rbEndDate.AutoSize = true;
            this.rbEndDate.Location = new System.Drawing.Point(179, 20);
            this.rbEndDate.Name = "rbEndDate";
            this.rbEndDate.Size = new System.Drawing.Size(68, 18);
            this.rbEndDate.TabIndex = 12;
            this.rbEndDate.TabStop = true;
            this.rbEndDate.Text = "End Date";
            this.rbEndDate.UseVisualStyleBackColor = true;
            this.rbEndDate.CheckedChanged += new System.EventHandler(this.rbEndDate_CheckedChanged);
            // 
            // frmJobScheduler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 364);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmJobScheduler";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Recurring Job Schedule";
            this.Load += new System.EventHandler(this.frmJobScheduler_Load);
            this.grpOccurs.ResumeLayout(false);
            this.grpOccurs.PerformLayout();
            this.grpMonthly.ResumeLayout(false);
            this.grpMonthly.PerformLayout();
            this.grpDaily.ResumeLayout(false);
            this.grpDaily.PerformLayout();
            this.grpWeekly.ResumeLayout(false);
            this.grpWeekly.PerformLayout();
            this.grpFrequency.ResumeLayout(false);
            this.grpFrequency.PerformLayout();
            this.pnOccursDaily.ResumeLayout(false);
            this.pnOccursDaily.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.grpDuration.ResumeLayout(false);
            this.grpDuration.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
