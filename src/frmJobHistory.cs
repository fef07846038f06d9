using System;
using System.Windows.Forms;
using PELTANIX.VUE.Scheduler.UI.Service.Scheduler;

namespace PELTANIX.VUE.Scheduler.UI
{
    /// <summary>
    /// Lists the runs the scheduler recorded for one job: date, time, status and what each step
    /// did.
    /// </summary>
    public class frmJobHistory : Form
    {
        /// <summary>
        /// Shown in the caption; the caller sets it before ShowDialog.
        /// </summary>
        public string mJobName = string.Empty;
        private long mJobId;
        private DataGridView dgvHistory;
        private Button btnClose;

        public frmJobHistory(long jobId)
        {
            InitializeComponent();
            // Only the id is kept here. The history is fetched when the form loads.
            mJobId = jobId;
        }

        /// <summary>
        /// Runs on first show, after the caller has set mJobName. That is why the caption is built
        /// here rather than in the constructor.
        /// </summary>
        private void frmJobHistory_Load(object sender, EventArgs e)
        {
            this.Text = "Job History - " + mJobName;
            dgvHistory.DataSource = new SchedulerBus().GetJobHistory(mJobId);
            // The columns come from the bound table, so sizing happens after the DataSource is
            // set.
            dgvHistory.AutoResizeColumns();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.dgvHistory = new DataGridView();
            this.btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistory)).BeginInit();
            this.SuspendLayout();
            this.dgvHistory.AllowUserToAddRows = false;
            this.dgvHistory.AllowUserToDeleteRows = false;
            this.dgvHistory.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvHistory.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgvHistory.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvHistory.Location = new System.Drawing.Point(12, 12);
            this.dgvHistory.Name = "dgvHistory";
            this.dgvHistory.ReadOnly = true;
            this.dgvHistory.Size = new System.Drawing.Size(600, 300);
            this.btnClose.Location = new System.Drawing.Point(537, 322);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.ClientSize = new System.Drawing.Size(624, 357);
            this.Controls.Add(this.dgvHistory);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmJobHistory";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.frmJobHistory_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistory)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
