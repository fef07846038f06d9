namespace PELTANIX.VUE.Scheduler.UI
{
    partial class frmStartUp
    {
        private System.Windows.Forms.NotifyIcon nfyIconMain;
        private System.Windows.Forms.ContextMenuStrip mnuScheduler;
        private System.Windows.Forms.ToolStripMenuItem mnuSchedulerManager;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenLog;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mnuSearchJobs;
        private System.Windows.Forms.ToolStripMenuItem mnuCreateJob;
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStartUp));
            this.nfyIconMain = new System.Windows.Forms.NotifyIcon(this.components);
            this.mnuScheduler = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuSchedulerManager = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOpenLog = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSearchJobs = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCreateJob = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuScheduler.SuspendLayout();
            this.SuspendLayout();
            // 
            // nfyIconMain
            // 
            this.nfyIconMain.ContextMenuStrip = this.mnuScheduler;
            this.nfyIconMain.Icon = ((System.Drawing.Icon)(resources.GetObject("nfyIconMain.Icon")));
            this.nfyIconMain.Text = "VUE Scheduler";
            this.nfyIconMain.Visible = true;
            // 
            // mnuScheduler
            // 
            this.mnuScheduler.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSchedulerManager,
            this.toolStripSeparator1,
            this.mnuOpenLog,
            this.mnuSearchJobs,
            this.mnuCreateJob,
            this.toolStripSeparator2,
            this.mnuAbout,
            this.toolStripSeparator3,
            this.mnuExit});
            this.mnuScheduler.Name = "mnuScheduler";
            this.mnuScheduler.ShowImageMargin = false;
            this.mnuScheduler.Size = new System.Drawing.Size(204, 154);
            // 
            // mnuSchedulerManager
            // 
            this.mnuSchedulerManager.Name = "mnuSchedulerManager";
            this.mnuSchedulerManager.Size = new System.Drawing.Size(203, 22);
            this.mnuSchedulerManager.Text = "Open VUE Scheduler Manager";
            this.mnuSchedulerManager.Click += new System.EventHandler(this.mnuSchedulerManager_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(200, 6);
            // 
            // mnuOpenLog
            // 
            this.mnuOpenLog.Name = "mnuOpenLog";
            this.mnuOpenLog.Size = new System.Drawing.Size(203, 22);
            this.mnuOpenLog.Text = "Open Log File";
            this.mnuOpenLog.Click += new System.EventHandler(this.mnuOpenLog_Click);
            // 
            // mnuSearchJobs
            // 
            this.mnuSearchJobs.Name = "mnuSearchJobs";
            this.mnuSearchJobs.Size = new System.Drawing.Size(203, 22);
            this.mnuSearchJobs.Text = "Scheduled Jobs";
            this.mnuSearchJobs.Click += new System.EventHandler(this.mnuSearchJobs_Click);
            // 
            // mnuCreateJob
            // 
            this.mnuCreateJob.Name = "mnuCreateJob";
            this.mnuCreateJob.Size = new System.Drawing.Size(203, 22);
            this.mnuCreateJob.Text = "Create Job";
            this.mnuCreateJob.Click += new System.EventHandler(this.mnuCreateJob_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(200, 6);
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Size = new System.Drawing.Size(203, 22);
            this.mnuAbout.Text = "About...";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(200, 6);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(203, 22);
            this.mnuExit.Text = "Exit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // frmStartUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(292, 177);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "frmStartUp";
            this.Text = "frmStartUp";
            this.GotFocus += new System.EventHandler(this.frmStartUp_GotFocus);
            this.Load += new System.EventHandler(this.frmStartUp_Load);
            this.mnuScheduler.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
