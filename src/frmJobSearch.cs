/*
 * Searches scheduled jobs: FillJobDetails turns each filter control into a string, with empty
 * meaning unset, asks SchedulerBus.GetScheduledJobs for matches, binds the first table to the grid
 * and updates the record count. The constructor binds the combo boxes, sets default filters and
 * runs a first search before the form is shown. Double-click, Enter or the context menu act on the
 * single selected row: opening the job dialog, showing history, running, deleting or moving the
 * next run date. Helper methods rethrow exceptions, which the calling event handlers log through
 * mObjPELTANIXCommon. mJobId carries the picked job id into UpdateNextRunDate.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PELTANIX.VUE.Scheduler.Types;
using PELTANIX.VUE.Scheduler.UI.Service.Scheduler;
using System.Threading;
using System.Configuration;

namespace PELTANIX.VUE.Scheduler.UI
{
    public partial class frmJobSearch : System.Windows.Forms.Form
    {
        #region Variable Declaration

        /// <summary>
        /// Used here only to log exceptions through LogActivity.
        /// </summary>
        public PELTANIXCommon mObjPELTANIXCommon = new PELTANIXCommon();
        public DataSet dstSearchResults;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlRight;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Panel pnlCenter;
        private System.Windows.Forms.Panel pnlSubBottom;
        private System.Windows.Forms.Panel pnlSubMiddle;
        private System.Windows.Forms.Panel pnlSubTop;
        public DataTable dtJobs;
        private System.Windows.Forms.Label lblRecords;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.GroupBox grpSearchResults;
        private System.Windows.Forms.GroupBox grpSearchjobs;
        private System.Windows.Forms.Label lblSearchJobs;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        private System.Windows.Forms.ComboBox cboStatus;
        private System.Windows.Forms.TextBox txtJobName;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.Label lblJobName;
        private System.Windows.Forms.DataGridView dgvResults;
        private System.Windows.Forms.ComboBox cboScheduled;
        private System.Windows.Forms.Label lblScheduled;
        private System.Windows.Forms.ComboBox cboCompleted;
        private System.Windows.Forms.Label lblCompleted;
        private System.Windows.Forms.ContextMenuStrip cmsJobActions;
        private System.Windows.Forms.ToolStripMenuItem mnuShowHistory;
        private System.Windows.Forms.ToolStripMenuItem mnuRunNow;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteJob;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Button btnAddJob;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mnuUpdateNextRunDate;
        private const string MANDATORY_SEARCH_CRITERIA = "Please enter atleast one search criteria.";
        private CheckBox chkShowDeleted;
        private ToolTip toolTip;                
        private DataGridViewTextBoxColumn JobID;
        private DataGridViewTextBoxColumn JobName;
        private DataGridViewTextBoxColumn StartDate;
        private DataGridViewTextBoxColumn ScheduleType;
        private DataGridViewTextBoxColumn Scheduled;
        private DataGridViewTextBoxColumn LastRunDate;
        private DataGridViewTextBoxColumn LastRunTime;
        private DataGridViewTextBoxColumn NextRunDate;
        private DataGridViewTextBoxColumn NextRunTime;
        private DataGridViewTextBoxColumn JobStatus;
        private DataGridViewTextBoxColumn LastRunStatus;
        private DataGridViewTextBoxColumn CurrentStatus;
        private DataGridViewTextBoxColumn IsDeleted;
        /// <summary>
        /// Id of the job last picked from the grid by a menu handler or DeleteJob.
        /// UpdateNextRunDate sends this field to the service, so it must be set before that call.
        /// It stays zero until a job is picked.
        /// </summary>
        private long mJobId = 0;

        #endregion Variable Declaration

        #region Constructor    
        /// <summary>
        /// Everything here runs before the form is shown and outside any try block. An exception
        /// from filling a combo or from the first search, such as a missing ImportData.XML,
        /// therefore propagates to the code that creates the form.
        /// </summary>
        public frmJobSearch()
        {
            InitializeComponent();
            
            dtpStartDate.Format = DateTimePickerFormat.Custom;
            dtpEndDate.Format = DateTimePickerFormat.Custom;
            dtpStartDate.CustomFormat = "MM/dd/yyyy";
            dtpEndDate.CustomFormat = "MM/dd/yyyy";
            // Unchecked pickers add no date filter in FillJobDetails, so the first search is not
            // limited by date.
            dtpStartDate.Checked = false;
            dtpEndDate.Checked = false;
            FillStatusCombo();
            LoadDefaultControls();
            FillJobScheduledCombo();
            // These defaults only work after the combos are bound. Status "1" is the Enabled row
            // and scheduled "1" is the Yes row, both stored as strings by their untyped DataTable
            // columns. "N" must match an IsCompleted value read from ImportData.XML.
            cboStatus.SelectedValue = "1";
            cboScheduled.SelectedValue = "1";
            cboCompleted.SelectedValue = "N";
            // Runs the initial search with the defaults above passed as filters, so the grid is
            // filled when the form opens.
            FillJobDetails();
        }
        #endregion

        #region Event Handler

        #region frmJobSearch_Load

        private void frmJobSearch_Load(object sender, System.EventArgs e)
        {
        }

        #endregion frmJobSearch_Load

        #region btnClose_Click

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                mObjPELTANIXCommon.LogActivity("frmjobSearch:btnClose_Click", ex);
            }
        }

        #endregion btnClose_Click

        #region btnFind_Click

        /// <summary>
        /// Only this path runs CheckSearchCriteria, and an invalid date range shows a message and
        /// skips the search. The catch resets the cursor because an exception from FillJobDetails
        /// skips the reset inside the try.
        /// </summary>
        private void btnFind_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (CheckSearchCriteria())
                {
                    Cursor.Current = Cursors.WaitCursor;
                    FillJobDetails();
                    Cursor.Current = Cursors.Arrow;
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Arrow;
                mObjPELTANIXCommon.LogActivity("btnFind_Click", ex);
            }
        }

        #endregion btnFind_Click

        #region dgvResults_MouseDown

        /// <summary>
        /// Pressing any mouse button over a data row selects that row and attaches the job context
        /// menu. Presses on the column header or on the empty area below the rows give a HitTest
        /// RowIndex of -1, so no menu is attached there.
        /// </summary>
        private void dgvResults_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo lHitTest = dgvResults.HitTest(e.X, e.Y);

            if (lHitTest.RowIndex >= 0 &&
                lHitTest.RowIndex < dgvResults.RowCount)
            {
                dgvResults.Rows[lHitTest.RowIndex].Selected = true;
                dgvResults.ContextMenuStrip = cmsJobActions;
            }
        }

        #endregion dgvResults_MouseDown

        #region dgvResults_CellDoubleClick

        /// <summary>
        /// A double-click on the column header gives RowIndex -1 and is ignored. Any other
        /// double-click opens the job dialog for the selected row.
        /// </summary>
        private void dgvResults_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                    OpenJobDetailsForm();
            }
            catch(Exception ex)
            {
                mObjPELTANIXCommon.LogActivity("dgvResults_CellDoubleClick", ex);
            }
        }

        #endregion dgvResults_CellDoubleClick

        #region dgvResults_CellMouseUp

        /// <summary>
        /// Clears the menu set by dgvResults_MouseDown, so a later click that does not land on a
        /// row finds no menu attached.
        /// </summary>
        private void dgvResults_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
       {
            dgvResults.ContextMenuStrip = null;
        }

        #endregion dgvResults_CellMouseUp

        #region dgvResults_KeyDown

        /// <summary>
        /// Enter opens the selected job. SuppressKeyPress also marks the key handled, so the grid
        /// does not act on Enter itself (by default it moves to the next row). The Rows.Count check
        /// avoids reading SelectedRows[0] on an empty grid.
        /// </summary>
        private void dgvResults_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (dgvResults.Rows.Count > 0)
                {
                    if (e.KeyValue == (int)Keys.Enter)
                    {
                        OpenJobDetailsForm();
                        e.SuppressKeyPress = true;
                    }
                }
            }
            catch (Exception ex)
            {
                mObjPELTANIXCommon.LogActivity("frmJobSearch:dgvResults_KeyDown", ex);
            }
        }
        #endregion dgvResults_KeyDown
        
        #region mnuShowHistory_Click
        private void mnuShowHistory_Click(object sender, EventArgs e)
        {
            try
            {
                // MultiSelect is off, so SelectedRows[0] is the one selected row. If no row is
                // selected the indexer throws and the catch logs the exception.
                long lJobId = Convert.ToInt64(dgvResults.SelectedRows[0].Cells["JobId"].Value.ToString());
                frmJobHistory objfrmJobHistory = new frmJobHistory(lJobId);
                objfrmJobHistory.mJobName = dgvResults.SelectedRows[0].Cells["JobName"].Value.ToString();
                objfrmJobHistory.ShowDialog();
            }
            catch (Exception ex)
            {
                mObjPELTANIXCommon.LogActivity("frmJobSearch:mnuShowHistory_Click", ex);
            }
        }
        #endregion mnuShowHistory_Click

        #region mnuRunNow_Click

        /// <summary>
        /// The job runs on a thread-pool thread, so the form stays responsive during the service
        /// call. ExecuteProcess shows the result message from that thread.
        /// </summary>
        private void mnuRunNow_Click(object sender, EventArgs e)
        {
            try
            {
                // The id is handed to the work item, so another action that changes mJobId
                // before the worker starts does not change the job it runs.
                mJobId = Convert.ToInt64(dgvResults.SelectedRows[0].Cells["JobId"].Value.ToString());
                ThreadPool.QueueUserWorkItem(new WaitCallback(ExecuteProcess), mJobId);
            }
            catch (Exception ex)
            {
                mObjPELTANIXCommon.LogActivity("frmJobSearch:mnuRunNow_Click", ex);
            }
        }
        #endregion mnuRunNow_Click

        #region mnuDeleteJob_Click

        private void mnuDeleteJob_Click(object sender, EventArgs e)
        {
            // res is only read in the recurring branch, after the second dialog has overwritten
            // it.
            DialogResult res = DialogResult.No;

            try
            {
                if (MessageBox.Show("Are you sure you want to delete this job?", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    mJobId = Convert.ToInt64(dgvResults.SelectedRows[0].Cells["JobId"].Value.ToString());

                    // ToUpper makes the match case-insensitive. Recurring jobs get a second
                    // choice: Yes deletes the job, No drops only the next execution through
                    // UpdateNextRunDate and reloads the grid, and Cancel does nothing. Any other
                    // schedule type is deleted after the first confirmation.
                    if (dgvResults.SelectedRows[0].Cells["ScheduleType"].Value.ToString().ToUpper() == "RECURRING")
                    {
                        res = MessageBox.Show("Do you want to delete the job permanently?\n(Click NO to delete next executon of job)", PELTANIXCommon.gMessageBoxTitle,
                                 MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                        if (res == DialogResult.Yes)
                        {
                            DeleteJob();
                        }
                        else if (res == DialogResult.No)
                        {
                            if (UpdateNextRunDate(mJobId, "N"))
                            {
                                FillJobDetails();
                                MessageBox.Show("Next execution of job is deleted successfully.", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show("Deletion of next execution date is failed.", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                    else
                    {
                        DeleteJob();
                    }
                }
            }
            catch (Exception ex)
            {
                mObjPELTANIXCommon.LogActivity("frmJobSearch:mnuDeleteJob_Click", ex);
            }
        }
        #endregion mnuDeleteJob_Click

        #region mnuUpdateNextRunDate_Click

        private void mnuUpdateNextRunDate_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid is reloaded only on success, so the new next run date appears. A false
                // return leaves the grid as it was.
                mJobId = Convert.ToInt64(dgvResults.SelectedRows[0].Cells["JobId"].Value.ToString()); 

                if(UpdateNextRunDate(mJobId, "N"))
                {  
                    FillJobDetails();
                    MessageBox.Show("Next run date is updated successfully.", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Updation of next run date is failed.", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);    
                }
            }
            catch (Exception ex)
            {
                mObjPELTANIXCommon.LogActivity("frmJobSearch:mnuUpdateNextRunDate_Click", ex);
            }
        }
        #endregion mnuUpdateNextRunDate_Click

        #region txtJobName_KeyDown

        /// <summary>
        /// Enter in this control, and in each of the five filter handlers below, calls
        /// FillJobDetails directly without CheckSearchCriteria or the wait cursor. A From date
        /// later than the To date is therefore sent to the service unchanged.
        /// </summary>
        private void txtJobName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyValue == (int)Keys.Enter)
                {
                    FillJobDetails();
                }
            }
            catch (Exception ex)
            {
                mObjPELTANIXCommon.LogActivity("frmJobSearch:txtJobName_KeyDown", ex);
            }
        }

        #endregion txtJobName_KeyDown

        #region cboStatus_KeyDown

        private void cboStatus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyValue == (int)Keys.Enter)
                {
                    FillJobDetails();
                }
            }
            catch (Exception ex)
            {
                mObjPELTANIXCommon.LogActivity("frmJobSearch:cboStatus_KeyDown", ex);
            }
        }

        #endregion cboStatus_KeyDown

        #region dtpStartDate_KeyDown

        private void dtpStartDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyValue == (int)Keys.Enter)
                {
                    FillJobDetails();
                }
            }
            catch (Exception ex)
            {
                mObjPELTANIXCommon.LogActivity("frmJobSearch:dtpStartDate_KeyDown", ex);
            }
        }

        #endregion dtpStartDate_KeyDown

        #region dtpEndDate_KeyDown

        private void dtpEndDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyValue == (int)Keys.Enter)
                {
                    FillJobDetails();
                }
            }
            catch (Exception ex)
            {
                mObjPELTANIXCommon.LogActivity("frmJobSearch:dtpEndDate_KeyDown", ex);
            }
        }

        #endregion dtpEndDate_KeyDown

        #region cboCompleted_KeyDown

        private void cboCompleted_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyValue == (int)Keys.Enter)
                {
                    FillJobDetails();
                }
            }
            catch (Exception ex)
            {
                mObjPELTANIXCommon.LogActivity("frmJobSearch:cboCompleted_KeyDown", ex);
            }
        }

        #endregion cboCompleted_KeyDown

        #region cboScheduled_KeyDown

        private void cboScheduled_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyValue == (int)Keys.Enter)
                {
                    FillJobDetails();
                }
            }
            catch (Exception ex)
            {
                mObjPELTANIXCommon.LogActivity("frmJobSearch:cboScheduled_KeyDown", ex);
            }
        }

        #endregion cboScheduled_KeyDown

        #region btnAddJob_Click

        private void btnAddJob_Click(object sender, EventArgs e)
        {
            try
            {
                // -1 goes where OpenJobDetailsForm passes an existing job id. The grid is reloaded
                // after the modal dialog closes, whatever the user did in it, so a newly added job
                // shows up.
                frmAddJob objfrmAddJob = new frmAddJob(-1,0);
                objfrmAddJob.ShowDialog();
                FillJobDetails();
            }
            catch (Exception ex)
            {
                mObjPELTANIXCommon.LogActivity("frmStartUp:btnAddJob_Click", ex);
            }
        }

        #endregion btnAddJob_Click

        #endregion Event Handler

        #region Methods
        #region OpenJobDetailsForm

        /// <summary>
        /// Reads the selected row's JobId and IsDeleted cells and converts IsDeleted to an int. A
        /// value of 1 passes 1 as the second frmAddJob argument, and any other value passes 0; for
        /// example IsDeleted "1" gives frmAddJob(id, 1) and "0" gives frmAddJob(id, 0). A null
        /// JobId skips the dialog. With no selected row, SelectedRows[0] throws and the caller logs
        /// it.
        /// </summary>
        private void OpenJobDetailsForm()
        {
            try
            {
                int lrow = dgvResults.SelectedRows[0].Index;
                if (lrow >= 0 && dgvResults.Rows[lrow].Cells["JobId"].Value != null)
                {
                    long lJobId = Convert.ToInt64(dgvResults.Rows[lrow].Cells["JobId"].Value.ToString());
                    int lDeleted = Convert.ToInt32(dgvResults.Rows[lrow].Cells["IsDeleted"].Value.ToString());

                    frmAddJob objfrmAddJob;
                    if (lDeleted == 1)
                    {
                        objfrmAddJob = new frmAddJob(lJobId, 1);
                    }
                    else
                    {
                        objfrmAddJob = new frmAddJob(lJobId, 0);
                    }
                    objfrmAddJob.ShowDialog();
                    FillJobDetails();
                }
            }
            catch(Exception ex)
            {
                // This logging happens only when Program.hc_DetailedLog is "1", and the other
                // helpers below follow the same pattern. The exception is always rethrown to the
                // calling handler, which logs it in every case.
                if (Program.hc_DetailedLog.Equals("1")) mObjPELTANIXCommon.LogActivity("HC-Log -> frmJobSearch - OpenJobDetailsForm Exception :", ex);
                throw ex;
            }
        }
        #endregion OpenJobDetailsForm


        #region ExecuteProcess
        /// <summary>
        /// Runs on a thread-pool thread and receives the boxed long queued by mnuRunNow_Click. The
        /// timeout comes from the ServiceTimeOut app setting, or is 999999 when that key is absent.
        /// A non-numeric setting makes Convert.ToInt32 throw, which ends up only in the log with no
        /// message to the user.
        /// </summary>
        private void ExecuteProcess(object startInfo)
        {
            try
            {
                int success = 0;
                SchedulerBus objScheduler = new SchedulerBus();
                if (System.Configuration.ConfigurationManager.AppSettings["ServiceTimeOut"] != null)
                    objScheduler.Timeout = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["ServiceTimeOut"]);
                else
                    objScheduler.Timeout = 999999;

                // The job id queued with the work item.
                success = objScheduler.Execute((long)startInfo);
                // A return of 1 reports success and 0 reports failure. Any other value shows no
                // message at all.
                if (success == 1)
                {
                    MessageBox.Show("Job executed successfully.", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (success == 0)
                {
                    MessageBox.Show("Job execution failed.", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // Exceptions raised on the worker thread are only logged and never reach the form.
                mObjPELTANIXCommon.LogActivity("frmJobSearch:ExecuteProcess", ex);
            }
        }
        #endregion ExecuteProcess

        #region FillJobDetails
        /// <summary>
        /// Each filter goes to the service as a string, with string.Empty meaning not set. For
        /// example, Enabled status, both pickers unchecked, scheduled Yes and the deleted box
        /// unchecked give status "1", both dates "", scheduled "1" and show-deleted "". On failure
        /// the grid keeps its previous rows and the exception goes to the caller.
        /// </summary>
        private void FillJobDetails()
        {
            string lJobName = string.Empty;
            string lStatus = string.Empty;
            string lFromDate = string.Empty;
            string lToDate = string.Empty;
            string lScheduled = string.Empty;
            string lCompleted = string.Empty;
            string lShowDeleted = string.Empty;
            DataSet dstRecords = null;

            try
            {
                dstRecords = new DataSet();
                                
                lJobName = txtJobName.Text.Trim();
                // cboStatus and cboScheduled have a blank first row, so SelectedIndex > 0 means a
                // real choice was made.
                if (cboStatus.SelectedIndex > 0)
                {
                    // SelectedValue is the string "1" or "0". The round trip through
                    // Convert.ToInt32 keeps that value, but it throws if the value is not numeric.
                    lStatus = Convert.ToInt32(cboStatus.SelectedValue).ToString();
                }
                else
                {
                    lStatus = string.Empty;
                }
                if (dtpStartDate.Checked)
                {
                    // Text follows the pickers' MM/dd/yyyy custom format, so the date reaches the
                    // service as month/day/year text with no time part.
                    lFromDate = dtpStartDate.Text;
                }
                if (dtpEndDate.Checked)
                {
                    lToDate = dtpEndDate.Text;
                }
                if (cboScheduled.SelectedIndex > 0)
                {
                    lScheduled = cboScheduled.SelectedValue.ToString();
                }

                // The first cboCompleted item, whatever ImportData.XML puts there, is treated as
                // no filter, just like the blank rows of the other combos.
                if (cboCompleted.SelectedIndex > 0)
                { 
                    lCompleted = cboCompleted.SelectedValue.ToString();
                }

                if (chkShowDeleted.Checked)
                {
                    // "show" is the only non-empty value ever sent for deleted jobs. An unchecked
                    // box sends an empty string.
                    lShowDeleted = "show";
                }

                SchedulerBus objScheduler = new SchedulerBus();
                dstRecords = objScheduler.GetScheduledJobs(lJobName, lStatus, lFromDate, lToDate, lScheduled, lCompleted, lShowDeleted);
                // The grid columns bind by DataPropertyName, so Tables[0] has to supply columns
                // such as JobId, JobName, ScheduleType and IsDeleted. The menu handlers and
                // OpenJobDetailsForm read these back from the cells.
                dgvResults.DataSource = dstRecords.Tables[0];               
                // Row count text: 0 rows gives "No Record(s) Found.", 1 gives "1 Record Found.",
                // and 12 gives "12 Records Found.".
                if (dstRecords.Tables[0].Rows.Count == 0)
                {
                    lblRecords.Text = "No Record(s) Found.";
                }
                else if (dstRecords.Tables[0].Rows.Count == 1)
                {
                    lblRecords.Text = "1 Record Found.";
                }
                else
                {
                    lblRecords.Text = dstRecords.Tables[0].Rows.Count + " Records Found.";
                }
            }
            catch (Exception ex)
            {
                if (Program.hc_DetailedLog.Equals("1")) mObjPELTANIXCommon.LogActivity("HC-Log -> frmJobSearch - FillJobDetails Exception :", ex);
                throw ex;
            }
        }

        #endregion FillJobDetails

        #region FillStatusCombo

        /// <summary>
        /// Columns added without a type hold strings, so the ints 1 and 0 are stored as "1" and
        /// "0". That is why the constructor's SelectedValue "1" finds the Enabled row, and why
        /// FillJobDetails can convert the value back. The blank first row stands for no status
        /// filter.
        /// </summary>
        private void FillStatusCombo()
        {
            try
            {
                DataTable dtStatus = new DataTable();
                dtStatus.Columns.Add("StatusId");
                dtStatus.Columns.Add("Status");
                DataRow drEmptyRow = dtStatus.NewRow();
                drEmptyRow[0] = "";
                drEmptyRow[1] = "";
                dtStatus.Rows.Add(drEmptyRow);
                DataRow drLocalEvent = dtStatus.NewRow();
                drLocalEvent[0] = 1;
                drLocalEvent[1] = PELTANIXCommon.JobStatus.Enabled.ToString();
                dtStatus.Rows.Add(drLocalEvent);
                drLocalEvent = dtStatus.NewRow();
                drLocalEvent[0] = 0;
                drLocalEvent[1] = PELTANIXCommon.JobStatus.Disabled.ToString();
                dtStatus.Rows.Add(drLocalEvent);
                cboStatus.DataSource = dtStatus;
                cboStatus.DisplayMember = "Status";
                cboStatus.ValueMember = "StatusId";
            }
            catch (Exception ex)
            {
                if (Program.hc_DetailedLog.Equals("1")) mObjPELTANIXCommon.LogActivity("HC-Log -> frmJobSearch - FillStatusCombo Exception :", ex);
                throw ex;
            }
        }
        #endregion FillStatusCombo

        #region LoadDefaultControls

        /// <summary>
        /// cboCompleted is the only combo filled from the XML file. Its items come from the
        /// JobCompleted table, showing the Completed column and carrying the IsCompleted column as
        /// their value.
        /// </summary>
        private void LoadDefaultControls()
        {
            try
            {
                LoadComboBoxItems(cboCompleted, "JobCompleted", "Completed", "IsCompleted");
            }
            catch(Exception ex)
            {
                if (Program.hc_DetailedLog.Equals("1")) mObjPELTANIXCommon.LogActivity("HC-Log -> frmJobSearch - LoadDefaultControls Exception :", ex);
                throw ex;
            }
        }
        #endregion LoadDefaultControls

        #region LoadComboBoxItems

        /// <summary>
        /// ReadXml is given a relative path, so ImportData.XML is looked up in the process's
        /// current directory and read again on every call. A missing file throws. A file without
        /// the named table makes Tables[aRootNode] null, which leaves the combo with no items.
        /// </summary>
        private void LoadComboBoxItems(ComboBox aCmbControl, string aRootNode, string aDisplayMember, string aValueMember)
        {
            DataSet lDSImportData = new DataSet();
            try
            {
                lDSImportData.ReadXml("ImportData.XML");
                aCmbControl.DataSource = lDSImportData.Tables[aRootNode];
                aCmbControl.DisplayMember = aDisplayMember;
                aCmbControl.ValueMember = aValueMember;
            }
            catch (Exception ex)
            {
                if (Program.hc_DetailedLog.Equals("1")) mObjPELTANIXCommon.LogActivity("HC-Log -> frmJobSearch - LoadComboBoxItems Exception :", ex);
                throw ex;
            }
        }
        #endregion LoadComboBoxItems

        #region FillJobScheduledCombo

        /// <summary>
        /// Built like FillStatusCombo: a blank row for no filter, then Yes with value "1" and No
        /// with value "0". FillJobDetails sends the chosen value unchanged.
        /// </summary>
        private void FillJobScheduledCombo()
        {
            try
            {
                DataTable dtScheduled = new DataTable();

                dtScheduled.Columns.Add("Scheduled");
                dtScheduled.Columns.Add("IsScheduled");

                DataRow drEmptyRow = dtScheduled.NewRow();
                drEmptyRow[0] = "";
                drEmptyRow[1] = "";
                dtScheduled.Rows.Add(drEmptyRow);

                drEmptyRow = dtScheduled.NewRow();
                drEmptyRow[0] = "Yes";
                drEmptyRow[1] = "1";
                dtScheduled.Rows.Add(drEmptyRow);

                drEmptyRow = dtScheduled.NewRow();
                drEmptyRow[0] = "No";
                drEmptyRow[1] = "0";
                dtScheduled.Rows.Add(drEmptyRow);

                cboScheduled.DataSource = dtScheduled;
                cboScheduled.DisplayMember = "Scheduled";
                cboScheduled.ValueMember = "IsScheduled";
            }
            catch (Exception ex)
            {
                if (Program.hc_DetailedLog.Equals("1")) mObjPELTANIXCommon.LogActivity("HC-Log -> frmJobSearch - FillJobScheduledCombo Exception :", ex);
                throw ex;
            }
        }
        #endregion FillJobScheduledCombo

        #region UpdateNextRunDate
        /// <summary>
        /// The service is given the field mJobId rather than aJobId. Both callers set mJobId to the
        /// selected job just before calling, so the two values are equal there. Both callers also
        /// pass "N", and the bool result decides which message they show.
        /// </summary>
        private bool UpdateNextRunDate(long aJobId,string aUpdateLastRunDate)
        {
            try
            {
                SchedulerBus objScheduler = new SchedulerBus();
                return(objScheduler.UpdateNextRunDate(mJobId, aUpdateLastRunDate));
            }
            catch (Exception ex)
            {
                if (Program.hc_DetailedLog.Equals("1")) mObjPELTANIXCommon.LogActivity("HC-Log -> frmJobSearch - UpdateNextRunDate Exception :", ex);
                throw ex;
            }
        }
        #endregion UpdateNextRunDate

        #region DeleteJob
        /// <summary>
        /// Reads the id again from the selected row instead of relying on mJobId, then asks the
        /// service to delete that job. If the service throws, the row stays in the grid and the
        /// exception goes to mnuDeleteJob_Click to be logged.
        /// </summary>
        private void DeleteJob()
        {
            SchedulerBus objScheduler = new SchedulerBus();
            try
            {
                mJobId = Convert.ToInt64(dgvResults.SelectedRows[0].Cells["JobId"].Value.ToString());
                objScheduler.DeleteJob(mJobId);
                // The row is removed, from the bound results, only after DeleteJob returns
                // without an exception. The grid is not reloaded.
                ((DataRowView)dgvResults.SelectedRows[0].DataBoundItem).Delete();
                MessageBox.Show("Job deleted successfully", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                if (Program.hc_DetailedLog.Equals("1")) mObjPELTANIXCommon.LogActivity("HC-Log -> frmJobSearch - DeleteJob Exception :", ex);
                throw ex;
            } 
        }
        #endregion DeleteJob

        #region CheckSearchCriteria

        /// <summary>
        /// The range is tested only when both pickers are checked; either date alone, or neither,
        /// passes. Value includes the time of day, so on the same calendar day a From value later
        /// in the day than the To value also fails.
        /// </summary>
        private bool CheckSearchCriteria()
        {
            if (dtpStartDate.Checked && dtpEndDate.Checked)
            {
                if (dtpStartDate.Value > dtpEndDate.Value)
                {
                    MessageBox.Show("From date should be less than To date.", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            return true;
        }
        #endregion CheckSearchCriteria

        #endregion Methods
    }
}
