/*
 * Edits one scheduler job in a modal Windows Forms dialog: its name, description, enabled flag,
 * e-mail notification, a one-time or recurring schedule, and a grid of steps. The job lives in the
 * JobDetailsType held in mJobDetails. SchedulerBus loads it, the step and recurrence dialogs
 * receive and return it, and SaveJobDetails fills it from the controls and stores it through
 * SchedulerBus together with the list of deleted step ids. Most control events set the dirty flag
 * mDataChanged to 1. Close, Add New and both copy actions ask whether to save when that flag is
 * set, and every save path runs CheckForMandatory first. Copying keeps the steps under new ids but
 * clears the job id, so the next save stores a new job.
 */
using System;

using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using PELTANIX.VUE.Scheduler.UI.Service.Scheduler;
using System.Text.RegularExpressions;
using PELTANIX.VUE.Scheduler.Types;

namespace PELTANIX.VUE.Scheduler.UI
    {
		public class frmAddJob : System.Windows.Forms.Form
		{
			private System.Windows.Forms.Panel pnlLeft;
			private System.Windows.Forms.Panel pnlRight;
			private System.Windows.Forms.Panel pnlBottom;
			private System.Windows.Forms.ImageList imageList1;
			private System.Windows.Forms.Panel pnlTop;
			private System.Windows.Forms.Panel pnlCenter;
		    private System.Windows.Forms.ToolTip toolTip;
			private System.Windows.Forms.ContextMenuStrip CopyMenu;
			private System.Windows.Forms.ToolStripMenuItem mnuWithSchInfo;
			private System.Windows.Forms.ToolStripMenuItem mnuWithOutSchInfo;
			private System.Windows.Forms.GroupBox gbSchedule;
			private System.Windows.Forms.GroupBox groupBox2;
			private System.Windows.Forms.GroupBox gbNotifyUser;
			private System.Windows.Forms.Label label4;
			private System.Windows.Forms.TextBox txtEmailId;
			private System.Windows.Forms.Label lblEmailWhen;
			private System.Windows.Forms.CheckBox chkJobCompleted;
			private System.Windows.Forms.Label lblEmailId;
			private System.Windows.Forms.CheckBox chkJobSucceeds;
			private System.Windows.Forms.CheckBox chkJobFails;
			private System.Windows.Forms.CheckBox chkSchedule;
			private System.Windows.Forms.GroupBox grpScheduleType;
			private System.Windows.Forms.Button btnChange;
			private System.Windows.Forms.TextBox txtRecurring;
			private System.Windows.Forms.DateTimePicker dtpAtTime;
			private System.Windows.Forms.DateTimePicker dtpOnDate;
			private System.Windows.Forms.Label label2;
			private System.Windows.Forms.Label label1;
			private System.Windows.Forms.RadioButton optRecurring;
			private System.Windows.Forms.RadioButton optOneTime;
			private System.Windows.Forms.DataGridView dgvSteps;
			private System.Windows.Forms.Button btnDeleteStep;
			private System.Windows.Forms.Button btnUpdateStep;
			private System.Windows.Forms.Button btnAddStep;
			private System.Windows.Forms.GroupBox groupBox1;
			private System.Windows.Forms.Label lblSteps;
			private System.Windows.Forms.Label label3;
			private System.Windows.Forms.TextBox txtDescription;
			private System.Windows.Forms.Label lblDescription;
			private System.Windows.Forms.CheckBox chkEnabled;
			private System.Windows.Forms.TextBox txtJobName;
			private System.Windows.Forms.Label lblJobName;
			private System.Windows.Forms.Button btnCopyJob;
			private System.Windows.Forms.Button btnDelete;
			private System.Windows.Forms.Button btnClose;
			private System.Windows.Forms.Button btnSave;
			private System.Windows.Forms.Button btnAddNew;
			private System.Windows.Forms.GroupBox grpJobDetails;
			private System.Windows.Forms.Label lblJobDetails;
			/// <summary>
			/// Id of the job being edited, or -1 while the job has not been stored. It is replaced
			/// by the id SaveJobDetails returns and reset to -1 by ClearControls and CopyJob.
			/// btnDelete does nothing while it is -1.
			/// </summary>
			public long mJobId = -1;
			/// <summary>
			/// Comma-separated ids of steps removed from the grid since the last save; deleting
			/// step 7 and then step 9 gives "7,9". It is sent with the job to
			/// SchedulerBus.SaveJobDetails, FillJobSteps hides these ids, and it is emptied after a
			/// save and in ClearControls.
			/// </summary>
			public string mDeletedSteps=string.Empty;
			public long mScheduleId = -1;
			/// <summary>
			/// Dirty flag, 0 or 1. Change handlers set it even when code rather than the user fills
			/// the controls, so Load, Save and ClearControls set it back to 0 after their own
			/// filling.
			/// </summary>
			public int mDataChanged = 0;
			public PELTANIXCommon mObjPELTANIXCommon = new PELTANIXCommon();
			/// <summary>
			/// Job being edited. frmJobScheduler receives it whole and hands it back, frmSteps
			/// receives and returns its JobSteps list, and SaveJobDetails copies the controls into
			/// it before storing. It is null until the constructor creates or loads it.
			/// </summary>
			public JobDetailsType mJobDetails=null;
			private System.ComponentModel.IContainer components = null;
			
			/// <summary>
			/// jobId -1 starts a blank job with default control states; any other id loads that job
			/// through SchedulerBus. disable equal to 1 turns the form into a view in which only
			/// Close works.
			/// </summary>
			public frmAddJob(long jobId, int disable)
			{
				InitializeComponent();
				AddColumnHeadersToStepsGrid();
				// StartDate is stored as dtpOnDate.Text and compared as a string, and
				// optRecurring_CheckedChanged writes today's date as MM/dd/yyyy. This format keeps
				// the picker text and the stored dates in one shape.
				dtpOnDate.Format=DateTimePickerFormat.Custom;
				dtpOnDate.CustomFormat="MM/dd/yyyy";

				mJobId = jobId;
				if(mJobId==-1)
				{
					mJobDetails = new JobDetailsType();
					SetFormDefaults();
				}
				else
				{
					GetJobDetails(mJobId);
				}

				if(disable==1)
				{
					// Disabling each direct child of pnlCenter covers the inputs, the grid, the
					// group boxes and all buttons. pnlCenter itself stays enabled, because a
					// disabled parent would also disable the Close button inside it.
					for (int i = 0; i < this.pnlCenter.Controls.Count; i++)
					{
						this.pnlCenter.Controls[i].Enabled = false;
					}
					this.pnlCenter.Enabled = true;
					this.btnClose.Enabled = true;
				}

			}

			private void btnAddStep_Click(object sender, System.EventArgs e)
			{
				try
				{
					// Step id 0 tells frmSteps to add a new step instead of editing one.
					AddEditStep(0);
				}
				catch(Exception ex)
				{
					mObjPELTANIXCommon.LogActivity("frmAddJob:btnAddStep_Click",ex);
				}
			}

			private void btnUpdateStep_Click(object sender, System.EventArgs e)
			{
				int rowIndex = -1;
				long stepId = 0;
				try
				{
					if(dgvSteps.RowCount>0)
					{
						// The grid allows one full-row selection, so SelectedRows[0] is the
						// current row. If rows exist but none is selected, the index throws and
						// the catch only logs it.
						rowIndex = dgvSteps.SelectedRows[0].Index;
						stepId = Convert.ToInt64(dgvSteps.Rows[rowIndex].Cells["StepId"].Value.ToString());

						AddEditStep(stepId);
					}
				}
				catch(Exception ex)
				{
					mObjPELTANIXCommon.LogActivity("frmAddJob:btnUpdateStep_Click",ex);
				}
			}

			/// <summary>
			/// Yes saves and closes only when CheckForMandatory passes, so failed validation leaves
			/// the form open. No closes without saving. Cancel, or closing the prompt, keeps the
			/// form open.
			/// </summary>
			private void btnClose_Click(object sender, System.EventArgs e)
			{
				try
				{
					if(mDataChanged == 1)
					{
						DialogResult result = MessageBox.Show("Do you wish to save changes?",PELTANIXCommon.gMessageBoxTitle,MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
						if(result == DialogResult.Yes)
						{
							if(CheckForMandatory())
							{
								SaveJobDetails();
								this.Close();
							}
						}
						else if(result == DialogResult.No)
						{
							this.Close();
						}
					}
					else
					{
						this.Close();
					}
				}
				catch(Exception ex)
				{
					mObjPELTANIXCommon.LogActivity("frmAddJob:btnClose_Click",ex);
				}
			}

			private void frmAddJob_Load(object sender, System.EventArgs e)
			{
				// Filling the controls in the constructor has already fired the change handlers
				// and set the flag to 1. Resetting it here makes an unedited form close without a
				// save prompt.
				this.mDataChanged = 0;
				txtJobName.Focus();
			}

			/// <summary>
			/// CheckedChanged fires on uncheck as well as on check, so only the checked branch
			/// changes the controls, while the flag is set in both cases. ScheduleTypeId becomes 1
			/// immediately. A later switch to Recurring therefore sees a type other than 2 and
			/// rebuilds or reuses the Daily recurrence.
			/// </summary>
			private void optOneTime_CheckedChanged(object sender, System.EventArgs e)
			{
				try
				{
					if(optOneTime.Checked == true)
					{
						dtpOnDate.Enabled = true;
						dtpAtTime.Enabled = true;
						txtRecurring.Enabled = false;
						btnChange.Enabled = false;
						mJobDetails.ScheduleTypeId = 1;
						txtRecurring.Text = string.Empty;
					}
					this.mDataChanged = 1;
				}
				catch(Exception ex)
				{
					mObjPELTANIXCommon.LogActivity("frmAddJob:optOneTime_CheckedChanged",ex);
				}
			}

			/// <summary>
			/// Runs on check and on uncheck. The reset branch runs only when Recurring becomes
			/// checked for a job whose ScheduleTypeId is not already 2. A loaded recurring job,
			/// which has type 2, takes the else branch and keeps its stored recurrence.
			/// </summary>
			private void optRecurring_CheckedChanged(object sender, System.EventArgs e)
			{
				int schTypeId;
				SchedulerBus objScheduler=null;
				try
				{
					if(optRecurring.Checked == true && mJobDetails.ScheduleTypeId!=2)
					{
						dtpOnDate.Enabled = false;
						dtpAtTime.Enabled = false;
						txtRecurring.Enabled = true;
						btnChange.Enabled = true;
						objScheduler = new SchedulerBus();
						// Reads the id of the Daily occurrence option from the first cell of the
						// first row GetOptions returns. An empty table makes Rows[0] throw, and
						// the catch logs it.
						schTypeId = Convert.ToInt32(objScheduler.GetOptions("Scheduler Occurrence Type","Daily",0).Rows[0][0].ToString());
						// A job whose occurrence type is not Daily gets a default recurrence of
						// every 1 day from midnight today with no end date. For example, a job
						// last edited on another day gets today's MM/dd/yyyy as StartDate, and
						// NextRunDate follows it.
						if(mJobDetails.OccurenceTypeId!=schTypeId)
						{
							mJobDetails.OccurenceTypeId = schTypeId;
							mJobDetails.OccurenceIntervel = 1;
							mJobDetails.OccurencePeriod = "0";
							mJobDetails.DailyFreqTypeId = 1;

							// NextRunTime and NextRunDate are rewritten only together with their
							// start value, so a job already starting at midnight today keeps its
							// current next-run values.
							if(mJobDetails.StartTime!="12:00:00 AM")
							{
								mJobDetails.StartTime = "12:00:00 AM";
								mJobDetails.NextRunTime = "12:00:00 AM";
							}

							if(mJobDetails.StartDate!=DateTime.Now.ToString("MM/dd/yyyy"))
							{
								mJobDetails.StartDate = DateTime.Now.ToString("MM/dd/yyyy");
								mJobDetails.NextRunDate = mJobDetails.StartDate;
							}
							mJobDetails.EndDate=string.Empty;
							mJobDetails.RecurrenceInfo = PELTANIXCommon.gScheduledDescription;
						}
						// A job that is already Daily, for example one switched to One Time and
						// back, keeps its recurrence and shows its text again.
						txtRecurring.Text = mJobDetails.RecurrenceInfo;
					}
					else
					{
						// Unchecked button, or a job already of type 2: the summary text is shown
						// from RecurrenceInfo and the date and time pickers stay off.
						txtRecurring.Text=mJobDetails.RecurrenceInfo; 
						dtpOnDate.Enabled = false;
						dtpAtTime.Enabled = false;
					}
					this.mDataChanged = 1;
				}
				catch(Exception ex)
				{
					mObjPELTANIXCommon.LogActivity("frmAddJob:optRecurring_CheckedChanged",ex);
				}
			}

			/// <summary>
			/// The trimmed job name is copied in first so frmJobScheduler has it. After the modal
			/// dialog closes, mJobDetails is taken back from the dialog whatever the user did. The
			/// form is marked dirty only when the dialog reports mDetailsChanged equal to 1.
			/// </summary>
			private void btnChange_Click(object sender, System.EventArgs e)
			{
				try
				{
					if(this.txtJobName.Text!=string.Empty)
					{
						mJobDetails.JobName = txtJobName.Text.Trim();
					}
					else
					{
						mJobDetails.JobName =string.Empty;
					}
					frmJobScheduler frmJob = new frmJobScheduler();
					frmJob.mJobDetails = mJobDetails;

					frmJob.ShowDialog();

					mJobDetails = frmJob.mJobDetails;
					if(frmJob.mDetailsChanged==1)
					{
						this.mDataChanged =1;
					}
					txtRecurring.Text = mJobDetails.RecurrenceInfo;
				}
				catch(Exception ex)
				{
					mObjPELTANIXCommon.LogActivity("frmAddJob:btnChange_Click",ex);
				}
			}

			/// <summary>
			/// Same Yes/No/Cancel flow as Close, except that the form is cleared for a new job
			/// instead of closed. Cancel keeps everything as it is.
			/// </summary>
			private void btnAddNew_Click(object sender, System.EventArgs e)
			{
				try
				{
					if(this.mDataChanged == 1)
					{
						DialogResult result = MessageBox.Show("Do you wish to save changes?",PELTANIXCommon.gMessageBoxTitle,MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
						if(result == DialogResult.Yes)
						{
							if(CheckForMandatory())
							{
								SaveJobDetails();
								ClearControls();
							}
						}
						else if(result == DialogResult.No)
						{
							ClearControls();
						}
					}
					else
					{
						ClearControls();
					}
				}
				catch(Exception ex)
				{
					mObjPELTANIXCommon.LogActivity("frmAddJob:btnAddNew_Click",ex);
				}
			}

			/// <summary>
			/// The step is only dropped in memory here. Its id goes into mDeletedSteps, and the
			/// stored step is removed when the job is next saved with that list.
			/// </summary>
			private void btnDeleteStep_Click(object sender, System.EventArgs e)
			{
				long stepId = 0;
				JobStepsType steps = null;
				try
				{
					if(dgvSteps.SelectedRows.Count>0)
					{
						int rowIndex = dgvSteps.SelectedRows[0].Index;
						if(rowIndex>=0)
						{
							DialogResult result = MessageBox.Show("Are you sure you want to delete this step?",PELTANIXCommon.gMessageBoxTitle,MessageBoxButtons.YesNo,MessageBoxIcon.Question);
							if(result==DialogResult.Yes)
							{
								// The id comes from the hidden StepId column, which
								// AddColumnHeadersToStepsGrid names and FillJobSteps fills.
								stepId = Convert.ToInt64(dgvSteps.Rows[rowIndex].Cells["StepId"].Value.ToString());
								if(mDeletedSteps==string.Empty)
								{
									mDeletedSteps=stepId.ToString();
								}
								else
								{
									mDeletedSteps +=","+stepId.ToString();
								}
								this.mDataChanged = 1;
								dgvSteps.Rows.RemoveAt(rowIndex);
								if(mJobDetails.JobSteps!=null)
								{
									// Removes only the first list entry with this id, matching the
									// single grid row removed above.
									for(int i=0;i<mJobDetails.JobSteps.Count;i++)
									{
										steps = (JobStepsType)mJobDetails.JobSteps[i];
										if(steps.StepId==stepId)
										{
											mJobDetails.JobSteps.RemoveAt(i);
											break;
										}
									}
								}
							}
						}
					}
				}
				catch(Exception ex)
				{
					mObjPELTANIXCommon.LogActivity("frmAddJob:btnDeleteStep_Click",ex);
				}
			}

			/// <summary>
			/// After a successful save the job is reloaded from the store so the form shows the
			/// saved state and new id. mDeletedSteps is emptied only after the reload, and the
			/// dirty flag is reset last because the reload fires the change handlers. Unlike most
			/// handlers here, a failure is shown to the user as well as logged.
			/// </summary>
			private void btnSave_Click(object sender, System.EventArgs e)
			{
				try
				{
					if(CheckForMandatory())
					{
						Cursor.Current = Cursors.WaitCursor;
						mJobId = SaveJobDetails();
						Cursor.Current = Cursors.Arrow;
						MessageBox.Show("Information saved successfully.",PELTANIXCommon.gMessageBoxTitle,MessageBoxButtons.OK,MessageBoxIcon.Information);
						GetJobDetails(mJobId);
						this.mDeletedSteps=string.Empty;
						this.mDataChanged = 0;
					}
				}
				catch(Exception ex)
				{
					Cursor.Current = Cursors.Arrow;
					mObjPELTANIXCommon.LogActivity("frmAddJob:btnSave_Click",ex);
					MessageBox.Show(ex.Message,PELTANIXCommon.gMessageBoxTitle,MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}

			/// <summary>
			/// This handler and the Checked and TextChanged handlers below only mark the form
			/// dirty. They also fire when FillJobDetails, ClearControls or CopyJob set the
			/// controls.
			/// </summary>
			private void txtJobName_TextChanged(object sender, System.EventArgs e)
			{
				try
				{
					this.mDataChanged = 1;
				}
				catch(Exception ex)
				{
					mObjPELTANIXCommon.LogActivity("frmAddJob:txtJobName_TextChanged",ex);
				}
			}

			private void chkEnabled_CheckedChanged(object sender, System.EventArgs e)
			{
				try
				{
					this.mDataChanged = 1;
				}
				catch(Exception ex)
				{
					mObjPELTANIXCommon.LogActivity("frmAddJob:chkEnabled_CheckedChanged",ex);
				}
			}

			private void chkJobFails_CheckedChanged(object sender, System.EventArgs e)
			{
				try
				{
					this.mDataChanged = 1;
				}
				catch(Exception ex)
				{
					mObjPELTANIXCommon.LogActivity("frmAddJob:chkJobFails_CheckedChanged",ex);
				}
			}

			private void chkJobSucceeds_CheckedChanged(object sender, System.EventArgs e)
			{
				try
				{
					this.mDataChanged = 1;
				}
				catch(Exception ex)
				{
					mObjPELTANIXCommon.LogActivity("frmAddJob:chkJobSucceeds_CheckedChanged",ex);
				}
			}

			private void chkJobCompleted_CheckedChanged(object sender, System.EventArgs e)
			{
				try
				{
					this.mDataChanged = 1;
				}
				catch(Exception ex)
				{
					mObjPELTANIXCommon.LogActivity("frmAddJob:chkJobCompleted_CheckedChanged",ex);
				}
			}

			private void txtEmailId_TextChanged(object sender, System.EventArgs e)
			{
				try
				{
					this.mDataChanged = 1;
				}
				catch(Exception ex)
				{
					mObjPELTANIXCommon.LogActivity("frmAddJob:txtEmailId_TextChanged",ex);
				}
			}

			/// <summary>
			/// Checking enables the schedule-type group and selects a radio button from
			/// ScheduleTypeId: 2 selects Recurring, and any other value, including 0 for a new job,
			/// selects One Time, which fires that button's handler. Unchecking clears both buttons,
			/// the summary text and the pickers. The schedule fields in mJobDetails stay set until
			/// SaveJobDetails sees the box unchecked.
			/// </summary>
			private void chkSchedule_CheckedChanged(object sender, System.EventArgs e)
			{
				try
				{
					if(chkSchedule.Checked==true)
					{
						grpScheduleType.Enabled = true;
						if(mJobDetails.ScheduleTypeId==2)
						{
							optRecurring.Checked = true;
						}
						else
						{
							optOneTime.Checked = true;
						}
					}
					else
					{
						grpScheduleType.Enabled = false;
						optRecurring.Checked = false;
						optOneTime.Checked = false;
						txtRecurring.Text="";
						dtpOnDate.Value=DateTime.Now;
						dtpAtTime.Value=DateTime.Now;
					}
				}
				catch(Exception ex)
				{
					mObjPELTANIXCommon.LogActivity("chkSchedule_CheckedChanged",ex);
				}
			}

			private void btnDelete_Click(object sender, System.EventArgs e)
			{
				SchedulerBus objScheduler=null;
				try
				{
					// Only a stored job can be deleted. After confirmation the job is removed
					// through SchedulerBus and the form is cleared for a new job.
					if(mJobId!=-1)
					{
						DialogResult res = MessageBox.Show("Are you sure you want to delete this job?",PELTANIXCommon.gMessageBoxTitle,
							MessageBoxButtons.YesNo,MessageBoxIcon.Question);
						if(res == DialogResult.Yes)
						{
							objScheduler = new SchedulerBus();
							objScheduler.DeleteJob(mJobId);
							MessageBox.Show("Job deleted successfully",PELTANIXCommon.gMessageBoxTitle,MessageBoxButtons.OK,
								MessageBoxIcon.Information);
							ClearControls();
						}
					}
				}
				catch(Exception ex)
				{
					mObjPELTANIXCommon.LogActivity("frmAddJob:btnDelete_Click",ex);
				}
			}

			private void dgvSteps_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
			{
				try
				{
				// RowIndex is -1 for a double-click on the column header, which opens nothing.
				if(e.RowIndex>=0)
					{
						AddEditStep(Convert.ToInt64(dgvSteps.Rows[e.RowIndex].Cells["StepId"].Value.ToString()));
					}
				}
                catch (Exception ex)
                {
                    // The exception is logged only when detailed logging is "1", and it is
                    // rethrown in both cases.
                    if (Program.hc_DetailedLog.Equals("1"))
                        mObjPELTANIXCommon.LogActivity("HC-Log -> frmAddJob - dgvSteps_CellDoubleClick Exception :", ex);
					throw ex;
				}
			}

			private void dgvSteps_KeyDown(object sender, KeyEventArgs e)
			{
				try
				{
					if(dgvSteps.RowCount>0)
					{
						// Enter opens the selected step for editing, the same as a double-click.
						if(e.KeyValue==(int)Keys.Enter)
						{
							AddEditStep(Convert.ToInt64(dgvSteps.Rows[dgvSteps.SelectedRows[0].Index].Cells["StepId"].Value.ToString()));
							//KeyDowned flag is stored inside dgv, which stops the propagation of Enter
							//key to the control added to dgv as a column.Hence the below mentioned statement.
							e.SuppressKeyPress = true;
						}
					}
				}
				catch(Exception ex)
				{
					mObjPELTANIXCommon.LogActivity("frmAddjob:dgvSteps_KeyDown",ex);
				}
			}

			private void txtDescription_TextChanged(object sender, System.EventArgs e)
			{
				try
				{
					this.mDataChanged = 1;
				}
				catch(Exception ex)
				{
					mObjPELTANIXCommon.LogActivity("frmAddJob:txtDescription_TextChanged",ex);
				}
			}

            private void btnCopyJob_Click(object sender, EventArgs e)
            {
                Point p = new Point();
                // The menu is positioned relative to the button, so a Y equal to its height places
                // the menu's top-left corner at the button's bottom-left edge.
                p.Y = btnCopyJob.Height;

                CopyMenu.Show(this.btnCopyJob, p);
            }

            /// <summary>
            /// Yes saves and reloads the job before copying, so the copy starts from the stored
            /// data. Cancel, or Yes with failed validation, leaves the form untouched.
            /// </summary>
            private void mnuWithSchInfo_Click(object sender, EventArgs e)
            {
                //Copy job Logic(keeping schedule info)

                if (this.mDataChanged == 1)
                {
                    DialogResult result = MessageBox.Show("Do you wish to save changes?", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        if (CheckForMandatory())
                        {
                            mJobId = SaveJobDetails();//save current job
                            // SaveJobDetails already restores the arrow cursor before returning,
                            // so this line repeats that state.
                            Cursor.Current = Cursors.Arrow;
                            GetJobDetails(mJobId);//get details of the saved job
                            CopyJob(1);
                        }
                    }
                    else if (result == DialogResult.No && mJobId != -1)
                    {
                        CopyJob(1);
                    }
                    else if(result == DialogResult.No && mJobId == -1)
                    {
                        //the job must be saved at least once before it can be copied
                        MessageBox.Show("Please save the job first to copy.", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    CopyJob(1);
                }
            }

            /// <summary>
            /// Same save flow as the copy with schedule info, but CopyJob(0) also strips every
            /// schedule field from the copy.
            /// </summary>
            private void mnuWithOutSchInfo_Click(object sender, EventArgs e)
            {
                //Copy job Logic(Removing schedule info)

                if (this.mDataChanged == 1)
                {
                    DialogResult result = MessageBox.Show("Do you wish to save changes?", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        if (CheckForMandatory())
                        {
                            mJobId = SaveJobDetails();//save current job
                            GetJobDetails(mJobId);//get details of the saved job
                            CopyJob(0);
                        }
                    }
                    else if (result == DialogResult.No && mJobId != -1)
                    {
                        CopyJob(0);
                    }
                    else if (result == DialogResult.No && mJobId == -1)
                    {
                        //the job must be saved at least once before it can be copied
                        MessageBox.Show("Please save the job first to copy.", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    CopyJob(0);
                }
            }
		    /// <summary>
		    /// The columns must be added in this order, because FillJobSteps writes cells by index
		    /// 0 to 5 while the handlers read the id by the name "StepId". The id column stays
		    /// hidden, so users see only the five descriptive columns.
		    /// </summary>
		    private void AddColumnHeadersToStepsGrid()
            {
				try
				{
					DataGridViewTextBoxColumn stepId = new DataGridViewTextBoxColumn();
					DataGridViewTextBoxColumn  stepName= new DataGridViewTextBoxColumn();
					DataGridViewTextBoxColumn  type= new DataGridViewTextBoxColumn();
					DataGridViewTextBoxColumn  processName= new DataGridViewTextBoxColumn();
					DataGridViewTextBoxColumn  msgToSupervisor= new DataGridViewTextBoxColumn();
					DataGridViewTextBoxColumn  actionWhenSuccess= new DataGridViewTextBoxColumn();

					stepId.Name = "StepId";
					stepId.HeaderText = "Step Id";
					stepId.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
					stepId.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
					stepId.Visible = false;

					stepName.Name = "StepName";
					stepName.HeaderText = "Step Name";
					stepName.Width = 300;
					stepName.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
					stepName.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomLeft;

					type.Name = "Type";
					type.HeaderText = "Type";
					type.Width = 95;
					type.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
					type.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomLeft;

					processName.Name = "ProcessName";
					processName.HeaderText = "Process Name";
					processName.Width = 100;
					processName.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
					processName.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomLeft;

					msgToSupervisor.Name = "ActionWhenFailure";
					msgToSupervisor.HeaderText = "Action When Failure";
					msgToSupervisor.Width = 150;
					msgToSupervisor.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
					msgToSupervisor.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomLeft;

					actionWhenSuccess.Name = "ActionWhenSuccess";
					actionWhenSuccess.HeaderText = "Action When Success";
					actionWhenSuccess.Width = 150;
					actionWhenSuccess.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
					actionWhenSuccess.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomLeft;

					dgvSteps.Columns.Add(stepId);
					dgvSteps.Columns.Add(stepName); 
					dgvSteps.Columns.Add(type);
					dgvSteps.Columns.Add(processName);
					dgvSteps.Columns.Add(msgToSupervisor);
					dgvSteps.Columns.Add(actionWhenSuccess);
				}
                catch (Exception ex)
                {
                    if (Program.hc_DetailedLog.Equals("1"))
                        mObjPELTANIXCommon.LogActivity("HC-Log -> frmAddJob - AddColumnHeadersToStepsGrid Exception :", ex);
                    throw ex;
				}
            }

			private bool ValidateEmailAddress(string emailId)
			{
				try
				{
					if(emailId.Trim()!=string.Empty)
					{
						string regularExpression = @"^([0-9a-zA-Z]+[-._+&amp;])*[0-9a-zA-Z]+@([-0-9a-zA-Z]+[.])+[a-zA-Z]{2,6}$";
						Match mat = Regex.Match(emailId, regularExpression, RegexOptions.IgnoreCase);
						if(mat.Success)	return true;
						else return false;
					}
					return true;
				}
                catch (Exception ex)
                {
                    if (Program.hc_DetailedLog.Equals("1"))
                        mObjPELTANIXCommon.LogActivity("HC-Log -> frmAddJob - ValidateEmailAddress Exception :", ex);
                    throw ex;
				}
			}

            /// <summary>
            /// Replaces mJobDetails with a fresh object from SchedulerBus and shows it. Callers
            /// reset mDataChanged afterwards when they need to.
            /// </summary>
            private void GetJobDetails(long jobId)
            {
                try
                {
                    SchedulerBus objScheduler = new SchedulerBus();
                    mJobDetails = objScheduler.GetJobDetails(jobId);
                    FillJobDetails(mJobDetails);
                }
                catch (Exception ex)
                {
                    if (Program.hc_DetailedLog.Equals("1"))
                        mObjPELTANIXCommon.LogActivity("HC-Log -> frmAddJob - GetJobDetails Exception :", ex);
                    throw ex;
				}
            }

            /// <summary>
            /// Sets every control from the job. Setting the controls fires their change handlers,
            /// including the schedule radio handlers that update mJobDetails.
            /// </summary>
            private void FillJobDetails(JobDetailsType job)
            {
                try
                {
                    txtJobName.Text = job.JobName;
                    txtDescription.Text = job.JobDescription;
                    // An IsActive of 0 unchecks Enabled, and any other value checks it.
                    if (job.IsActive == 0)
                    {
                        chkEnabled.Checked = false;
                    }
                    else
                    {
                        chkEnabled.Checked = true;
                    }

                    // A null or empty address leaves whatever text the box already holds.
                    if (job.EmailId != null && job.EmailId != string.Empty)
                    {
                        txtEmailId.Text = job.EmailId;
                    }
                    if (job.WhenToSendEmail != null && job.WhenToSendEmail != string.Empty)
                    {
                        // WhenToSendEmail holds one character per option, in the order Fails,
                        // Succeeds, Completed. For example "101" ticks Job Fails and Job
                        // Completed. The string must have at least three characters, or the index
                        // throws into the catch.
                        char[] notifyUser = job.WhenToSendEmail.ToCharArray();

                        if (notifyUser[0] == '1')
                        {
                            chkJobFails.Checked = true;
                        }
                        else
                        {
                            chkJobFails.Checked = false;
                        }

                        if (notifyUser[1] == '1')
                        {
                            chkJobSucceeds.Checked = true;
                        }
                        else
                        {
                            chkJobSucceeds.Checked = false;
                        }

                        if (notifyUser[2] == '1')
                        {
                            chkJobCompleted.Checked = true;
                        }
                        else
                        {
                            chkJobCompleted.Checked = false;
                        }
                    }
                    // Checking chkSchedule first runs its handler, which enables the group and
                    // already picks a radio button from ScheduleTypeId. The block below sets the
                    // button again.
                    if (job.IsScheduled == 0)
                    {
                        chkSchedule.Checked = false;
                        grpScheduleType.Enabled = false;
                    }
                    else
                    {
                        chkSchedule.Checked = true;
                        grpScheduleType.Enabled = true;
                    }

                    if (job.IsScheduled == 1)
                    {
                        if (job.ScheduleTypeId == 1)
                        {
                            this.optOneTime.Checked = true;
                            // The pickers take the stored strings through Text, so StartDate and
                            // StartTime must be in a form the pickers can parse.
                            dtpOnDate.Text = job.StartDate;
                            dtpAtTime.Text = job.StartTime;
                        }
                        else
                        {
                            optRecurring.Checked = true;
                        }
                    }
                    FillJobSteps(job.JobSteps);
                    txtJobName.Focus();
                }
				catch (Exception ex)
				{
					if (Program.hc_DetailedLog.Equals("1"))
						mObjPELTANIXCommon.LogActivity("HC-Log -> frmAddJob - FillJobDetails Exception :", ex);
					throw ex;
				}
			}

            /// <summary>
            /// Rebuilds the grid from the list and skips any step whose id is in mDeletedSteps.
            /// With "7,9" and steps 5, 7, 9 and 12, only 5 and 12 are shown. A null list leaves an
            /// empty grid, and null text fields show as empty cells.
            /// </summary>
            public void FillJobSteps(ArrayList jobStepsList)
            {
                try
                {
                    string[] steps = null;
                    int isDeleted = 0;
                    if (this.mDeletedSteps != string.Empty)
                    {
                        steps = mDeletedSteps.Split(new char[] { ',' });
                    }

                    dgvSteps.Rows.Clear();
                    if (jobStepsList != null)
                    {
                        JobStepsType jobSteps;
                        for (int i = 0; i < jobStepsList.Count; i++)
                        {
                            isDeleted = 0;
                            jobSteps = (JobStepsType)jobStepsList[i];
                            if (steps != null)
                            {
                                for (int j = 0; j < steps.Length; j++)
                                {
                                    // The loop does not stop at a match; a duplicate id in the
                                    // list just sets the flag again.
                                    if (Convert.ToInt32(steps[j]) == jobSteps.StepId)
                                    {
                                        isDeleted = 1;
                                    }
                                }
                            }
                            if (isDeleted == 0)
                            {

                                // The cell indexes follow the column order set in
                                // AddColumnHeadersToStepsGrid.
                                int rowIndex = dgvSteps.Rows.Add();
                                dgvSteps.Rows[rowIndex].Cells[0].Value = jobSteps.StepId.ToString();
                                if (jobSteps.StepName != null)
                                {
                                    dgvSteps.Rows[rowIndex].Cells[1].Value = jobSteps.StepName.ToString();
                                }
                                else
                                {
                                    dgvSteps.Rows[rowIndex].Cells[1].Value = string.Empty;
                                }
                                if (jobSteps.ProcessType != null)
                                {
                                    dgvSteps.Rows[rowIndex].Cells[2].Value = jobSteps.ProcessType.ToString();
                                }
                                else
                                {
                                    dgvSteps.Rows[rowIndex].Cells[2].Value = string.Empty;
                                }
                                if (jobSteps.ProcessName != null)
                                {
                                    dgvSteps.Rows[rowIndex].Cells[3].Value = jobSteps.ProcessName.ToString();
                                }
                                else
                                {
                                    dgvSteps.Rows[rowIndex].Cells[3].Value = string.Empty;
                                }
                                if (jobSteps.ActionOnFailure != null)
                                {
                                    dgvSteps.Rows[rowIndex].Cells[4].Value = jobSteps.ActionOnFailure.ToString();
                                }
                                else
                                {
                                    dgvSteps.Rows[rowIndex].Cells[4].Value = string.Empty;
                                }
                                if (jobSteps.ActionOnSuccess != null)
                                {
                                    dgvSteps.Rows[rowIndex].Cells[5].Value = jobSteps.ActionOnSuccess.ToString();
                                }
                                else
                                {
                                    dgvSteps.Rows[rowIndex].Cells[5].Value = string.Empty;
                                }
                            }
                        }
                    }
                }
				catch (Exception ex)
                {
                    if (Program.hc_DetailedLog.Equals("1"))
                        mObjPELTANIXCommon.LogActivity("HC-Log -> frmAddJob - FillJobSteps Exception :", ex);
                    throw ex;
				}
            }

            /// <summary>
            /// Returns the form to a blank new job: no id, a new JobDetailsType, no pending
            /// deletions, no schedule and Enabled ticked by the final assignment. The dirty flag is
            /// reset last, because each earlier change fires a handler that sets it to 1.
            /// </summary>
            private void ClearControls()
            {
                try
                {
                    txtJobName.Text = string.Empty;
                    chkEnabled.Checked = false;
                    dgvSteps.Rows.Clear();
                    optRecurring.Checked = false;
                    optOneTime.Checked = false;
                    dtpOnDate.Enabled = false;
                    dtpAtTime.Enabled = false;
                    txtRecurring.Text = string.Empty;
                    txtRecurring.Enabled = false;
                    btnChange.Enabled = false;
                    chkJobCompleted.Checked = false;
                    chkJobSucceeds.Checked = false;
                    chkJobFails.Checked = false;
                    txtEmailId.Text = string.Empty;
                    mJobId = -1;
                    mDeletedSteps = string.Empty;
                    mJobDetails = new JobDetailsType();
                    txtDescription.Text = string.Empty;
                    chkSchedule.Checked = false;
                    chkEnabled.Checked = true;
                    this.mDataChanged = 0;
                }
				catch (Exception ex)
				{
					if (Program.hc_DetailedLog.Equals("1"))
						mObjPELTANIXCommon.LogActivity("HC-Log -> frmAddJob - ClearControls Exception :", ex);
					throw ex;
				}
			}


            /// <summary>
            /// Copies the controls into mJobDetails and stores it together with mDeletedSteps,
            /// returning the id SchedulerBus.SaveJobDetails gives back. Nothing is validated here,
            /// so callers run CheckForMandatory first.
            /// </summary>
            private long SaveJobDetails()
            {
                PELTANIXCommon objPELTANIXCommon = new PELTANIXCommon();
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    this.mJobDetails.JobId = this.mJobId;
                    this.mJobDetails.JobName = this.txtJobName.Text.Trim();
                    mJobDetails.JobDescription = txtDescription.Text.Trim();
                    if (chkEnabled.Checked == true) this.mJobDetails.IsActive = 1;
                    else this.mJobDetails.IsActive = 0;

                    // Builds the three-character notify flags read back by FillJobDetails. For
                    // example, Fails and Completed ticked without Succeeds gives "101".
                    if (chkJobFails.Checked == true) this.mJobDetails.WhenToSendEmail = "1";
                    else this.mJobDetails.WhenToSendEmail = "0";

                    if (chkJobSucceeds.Checked == true) this.mJobDetails.WhenToSendEmail += "1";
                    else this.mJobDetails.WhenToSendEmail += "0";

                    if (chkJobCompleted.Checked == true) this.mJobDetails.WhenToSendEmail += "1";
                    else this.mJobDetails.WhenToSendEmail += "0";

                    if (txtEmailId.Text.Trim() != string.Empty) this.mJobDetails.EmailId = this.txtEmailId.Text.Trim();

                    if (chkSchedule.Checked == true)
                    {
                        this.mJobDetails.IsScheduled = 1;
                        if (optOneTime.Checked == true)
                        {
                            this.mJobDetails.ScheduleTypeId = 1;

                            // A changed time reschedules the run. For a stored "10:00:00 AM" and a
                            // picker set to 11:30:00 AM, NextRunTime becomes "11:30:00 AM" and
                            // IsCompleted "N", so a finished one-time job runs again. The time is
                            // compared as the picker's long-time string.
                            if (mJobDetails.StartTime != dtpAtTime.Value.ToLongTimeString())
                            {
                                this.mJobDetails.StartTime = this.dtpAtTime.Value.ToLongTimeString();
                                this.mJobDetails.NextRunTime = this.mJobDetails.StartTime;
                                // NextRunDate is taken from the old StartDate here. When the date
                                // changed too, the block below overwrites it with the new date.
                                this.mJobDetails.NextRunDate = this.mJobDetails.StartDate;
                                this.mJobDetails.IsCompleted = "N";
                            }
                            else
                            {
                                this.mJobDetails.StartTime = this.dtpAtTime.Value.ToLongTimeString();
                            }

                            if (mJobDetails.StartDate != dtpOnDate.Text)
                            {
                                this.mJobDetails.StartDate = this.dtpOnDate.Text;
                                this.mJobDetails.NextRunDate = this.mJobDetails.StartDate;
                                this.mJobDetails.IsCompleted = "N";
                            }
                            else
                            {
                                this.mJobDetails.StartDate = this.dtpOnDate.Text;
                            }

                            // A one-time schedule carries no recurrence, so all occurrence,
                            // daily-frequency and end fields are zeroed or emptied.
                            this.mJobDetails.OccurenceTypeId = 0;
                            this.mJobDetails.OccurenceIntervel = 0;
                            this.mJobDetails.OccurenceSubDayTypeId = 0;
                            this.mJobDetails.OccurencePeriod = "0";

                            this.mJobDetails.DailyFreqIntervel = 0;
                            this.mJobDetails.DailyFreqTypeId = 0;
                            this.mJobDetails.DailyFreqIntervel = 0;
                            this.mJobDetails.DailyFreqRecurence = 0;

                            this.mJobDetails.EndTime = string.Empty;
                            this.mJobDetails.EndDate = string.Empty;
                        }
                        else if (optRecurring.Checked == true)
                        {
                            // Only the type is set for a recurring job. Its recurrence fields were
                            // already filled by optRecurring_CheckedChanged or frmJobScheduler.
                            this.mJobDetails.ScheduleTypeId = 2;
                        }
                    }
                    else
                    {
                        // An unscheduled job loses its start, recurrence and end values, and its
                        // next and last run values too.
                        this.mJobDetails.IsScheduled = 0;
                        this.mJobDetails.ScheduleTypeId = 0;
                        this.mJobDetails.StartDate = string.Empty;
                        this.mJobDetails.StartTime = string.Empty;

                        this.mJobDetails.OccurenceTypeId = 0;
                        this.mJobDetails.OccurenceIntervel = 0;
                        this.mJobDetails.OccurenceSubDayTypeId = 0;
                        this.mJobDetails.OccurencePeriod = "0";

                        this.mJobDetails.DailyFreqIntervel = 0;
                        this.mJobDetails.DailyFreqTypeId = 0;
                        this.mJobDetails.DailyFreqIntervel = 0;
                        this.mJobDetails.DailyFreqRecurence = 0;

                        this.mJobDetails.EndTime = string.Empty;
                        this.mJobDetails.EndDate = string.Empty;

                        this.mJobDetails.NextRunDate = string.Empty;
                        this.mJobDetails.NextRunTime = string.Empty;
                        this.mJobDetails.LastRunDate = string.Empty;
                        this.mJobDetails.LastRunTime = string.Empty;
                    }
                    // Every job saved from this form gets TypeId 1.
                    this.mJobDetails.TypeId = 1;
                    SchedulerBus objScheduler = new SchedulerBus();

                    Cursor.Current = Cursors.Arrow;
                    return objScheduler.SaveJobDetails(this.mJobDetails, this.mDeletedSteps);
                }
                catch (Exception ex)
                {
                    if (Program.hc_DetailedLog.Equals("1"))
                        mObjPELTANIXCommon.LogActivity("HC-Log -> frmAddJob - SaveJobDetails Exception :", ex);
					Cursor.Current = Cursors.Arrow;
					throw ex;
				}
			}

            /// <summary>
            /// Defaults for a job created by the constructor: Enabled ticked, no schedule, and the
            /// schedule-type group and its inputs switched off.
            /// </summary>
            private void SetFormDefaults()
            {
                try
                {
                    this.optOneTime.Checked = false;
                    this.optRecurring.Checked = false;
                    this.dtpAtTime.Enabled = false;
                    this.dtpOnDate.Enabled = false;
                    this.txtRecurring.Enabled = false;
                    this.btnChange.Enabled = false;
                    this.chkEnabled.Checked = true;
                    this.chkSchedule.Checked = false;
                    this.txtJobName.Focus();
                    this.grpScheduleType.Enabled = false;
                }
				catch (Exception ex)
				{
					if (Program.hc_DetailedLog.Equals("1"))
						this.mObjPELTANIXCommon.LogActivity("HC-Log -> frmAddJob - SetFormDefaults Exception :", ex);
					throw ex;
				}
            }

            /// <summary>
            /// Checks run in groups, and the first failing group shows its message and returns
            /// false. The groups are: required fields, at least one step, valid addresses, and a
            /// future one-time schedule. A missing name and a missing address are reported
            /// together, and focus goes to the name first.
            /// </summary>
            private bool CheckForMandatory()
            {
                try
                {
                    string errMsg = string.Empty;
                    DateTime onDate;
                    DateTime atTime;
                    string[] emailIds = null;
                    string sInvalidEmailIds = string.Empty;
                    if (this.txtJobName.Text.Trim() == string.Empty)
                    {
                        errMsg += "* Job Name\n";
                    }
                    // An address is required only when at least one notify option is ticked.
                    if (this.chkJobFails.Checked == true || this.chkJobSucceeds.Checked == true || this.chkJobCompleted.Checked == true)
                    {
                        if (this.txtEmailId.Text == string.Empty)
                        {
                            errMsg += "* Email Id on Job Succeeds\n";
                        }
                    }

                    if (errMsg != string.Empty)
                    {
                        errMsg = "Please enter following mandatory fields:\n" + errMsg;
                        MessageBox.Show(errMsg, PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        if (this.txtJobName.Text.Trim() == string.Empty)
                        {
                            this.txtJobName.Focus();
                        }
                        else
                        {
                            this.txtEmailId.Focus();
                        }
                        return false;
                    }
                    // The grid rows, not mJobDetails.JobSteps, decide whether the job has a step.
                    if (this.dgvSteps.Rows.Count == 0)
                    {
                        MessageBox.Show("Please enter at least one step for the job.", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.btnAddStep.Focus();
                        return false;
                    }

                    if (txtEmailId.Text != string.Empty)
                    {
                        // Addresses are separated by ';', with or without spaces around it. Each
                        // part is checked, and all invalid parts are listed together.
                        emailIds = txtEmailId.Text.Trim().Split(new char[] { ';' });
                        for (int i = 0; i < emailIds.Length; i++)
                        {
                            if (!ValidateEmailAddress(emailIds[i].Trim()))
                            {
                                sInvalidEmailIds = sInvalidEmailIds + "\n*" + emailIds[i];
                            }
                        }

                        if (sInvalidEmailIds != string.Empty)
                        {
                            MessageBox.Show("Please enter valid E-Mail Id(s),following are the invalid E-Mail Id(s):" + sInvalidEmailIds, PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            txtEmailId.Focus();
                            return false;
                        }
                    }
                    if (this.optOneTime.Checked == true)
                    {
                        // The date comes from dtpOnDate and the time of day from dtpAtTime, and
                        // the two are joined into one value. It is compared with the time
                        // SchedulerBus.GetCurrentDateTime returns, not the local clock.
                        onDate = this.dtpOnDate.Value;
                        atTime = this.dtpAtTime.Value;
                        DateTime chosenTime, currentTime;

                        SchedulerBus objSchedulerBus = new SchedulerBus();
                        currentTime = Convert.ToDateTime(objSchedulerBus.GetCurrentDateTime());

                        chosenTime = new DateTime(onDate.Year, onDate.Month, onDate.Day, atTime.Hour, atTime.Minute, atTime.Second, DateTimeKind.Local);
                        // CompareTo compares ticks and ignores Kind. A chosen time equal to the
                        // current time returns 0 and is rejected. For a current time of 10:00:00,
                        // 10:00:00 the same day fails and 10:00:01 passes.
                        if (chosenTime.CompareTo(currentTime) <= 0)
                        {
                            MessageBox.Show("On date and At time should be greater than the current date and time",
                                            PELTANIXCommon.gMessageBoxTitle,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                            return false;
                        }
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    if (Program.hc_DetailedLog.Equals("1"))
                        this.mObjPELTANIXCommon.LogActivity("HC-Log -> frmAddJob - CheckForMandatory Exception :", ex);
                    throw ex;
				}
            }

            /// <summary>
            /// Step id 0 adds a step, and any other id edits that step. frmSteps gets the job id
            /// and the job's step list. After the modal dialog closes, the list is taken back even
            /// if nothing changed, the form is marked dirty only when mIsChanged is 1, and the grid
            /// is rebuilt.
            /// </summary>
            private void AddEditStep(long stepId)
            {
                try
                {
                    frmSteps frmStep = new frmSteps();
                    frmStep.mStepId = stepId;
                    frmStep.mJobId = mJobId;
                    frmStep.mJobStepsList = mJobDetails.JobSteps;
                    frmStep.ShowDialog();
                    if (frmStep.mIsChanged == 1)
                    {
                        this.mDataChanged = 1;
                    }
                    mJobDetails.JobSteps = frmStep.mJobStepsList;
                    FillJobSteps(mJobDetails.JobSteps);
                }
				catch (Exception ex)
				{
					if (Program.hc_DetailedLog.Equals("1"))
						this.mObjPELTANIXCommon.LogActivity("HC-Log -> frmAddJob - AddEditStep Exception :", ex);
					throw ex;
				}
			}

            private void CopyJob(int flag)
            {
                JobStepsType stepType = null;
                // An id of -1 makes the next save store a new job. The name and description are
                // emptied, so CheckForMandatory requires a new name before that save. Emptying
                // them fires the text handlers, which marks the form dirty.
                mJobId = -1;
                mJobDetails.JobId = -1;
                txtJobName.Text = "";
                txtDescription.Text = "";
                mJobDetails.LastRunDate = string.Empty;
                mJobDetails.LastRunTime = string.Empty;

                // Flag 0 strips the schedule; flag 1 keeps the schedule fields as they are.
                // Unchecking chkSchedule also runs its handler, which clears the radio buttons and
                // the summary text.
                if (flag == 0)//make the job unscheduled
                {
                    dtpAtTime.Value = DateTime.Now;
                    dtpOnDate.Value = DateTime.Now;
                    
                    chkSchedule.Checked = false;
                    mJobDetails.IsScheduled = 0;
                    mJobDetails.ScheduleTypeId = 0;
                    mJobDetails.StartDate = string.Empty;
                    mJobDetails.StartTime = string.Empty;

                    mJobDetails.OccurenceTypeId = 0;
                    mJobDetails.OccurenceIntervel = 0;
                    mJobDetails.OccurenceSubDayTypeId = 0;
                    mJobDetails.OccurencePeriod = "0";

                    mJobDetails.DailyFreqIntervel = 0;
                    mJobDetails.DailyFreqTypeId     = 0;
                    mJobDetails.DailyFreqIntervel   = 0;
                    mJobDetails.DailyFreqRecurence = 0;

                    mJobDetails.EndTime = string.Empty;
                    mJobDetails.EndDate = string.Empty;

                    mJobDetails.NextRunDate = string.Empty;
                    mJobDetails.NextRunTime = string.Empty;
                    mJobDetails.LastRunDate = string.Empty;
                    mJobDetails.LastRunTime = string.Empty;
                }

                if (mJobDetails.JobSteps != null)
                {
                    Random rndStep = new Random();

                    for (int i = 0; i < mJobDetails.JobSteps.Count; i++)
                    {
                        stepType = (JobStepsType)mJobDetails.JobSteps[i];
                        // Random.Next() returns a value from 0 up to int.MaxValue - 1, so each
                        // copied step gets an id of zero or below. For example, a draw of 123456
                        // gives -123456.
                        stepType.StepId = -1 * rndStep.Next();

                        //keep the step parameters pointing at the new step id
                        DataSet tempds = stepType.Parameters;                        
                        // Only the first table of Parameters is rewritten, and only when it has a
                        // StepID column. Each of its rows then takes the step's new id.
                        if (tempds != null && tempds.Tables.Count > 0 && tempds.Tables[0].Columns.Contains("StepID"))
                        {
                            foreach (DataRow dr in tempds.Tables[0].Rows)
                            {
                                dr["StepID"] = stepType.StepId;
                            }
                        }                        

                        mJobDetails.JobSteps[i] = stepType;
                    }

                    dgvSteps.Rows.Clear();
                    FillJobSteps(mJobDetails.JobSteps);
                }
            }

		
			#region Windows Form Designer generated code

			/// <summary>
			/// Disposing components also disposes the image list, tooltip and copy menu, which
			/// InitializeComponent created with that container.
			/// </summary>
			protected override void Dispose( bool disposing )
			{
				if( disposing )
				{
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}

		    /// <summary>
		    /// Designer layout. ValueChanged on both date and time pickers is wired to
		    /// txtDescription_TextChanged, so changing either marks the form dirty. The steps grid
		    /// is read-only, with no user adding or deleting of rows and one full-row selection at
		    /// a time, which the step handlers rely on.
		    /// </summary>
		    private void InitializeComponent()
		    {
		        this.components = new System.ComponentModel.Container();
		        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddJob));
		        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
		        this.pnlLeft = new System.Windows.Forms.Panel();
		        this.pnlRight = new System.Windows.Forms.Panel();
		        this.pnlBottom = new System.Windows.Forms.Panel();
		        this.imageList1 = new System.Windows.Forms.ImageList(this.components);
		        this.pnlTop = new System.Windows.Forms.Panel();
		        this.pnlCenter = new System.Windows.Forms.Panel();
		        this.gbSchedule = new System.Windows.Forms.GroupBox();
		        this.groupBox2 = new System.Windows.Forms.GroupBox();
		        this.label4 = new System.Windows.Forms.Label();
		        this.gbNotifyUser = new System.Windows.Forms.GroupBox();
		        this.txtEmailId = new System.Windows.Forms.TextBox();
		        this.lblEmailWhen = new System.Windows.Forms.Label();
		        this.chkJobCompleted = new System.Windows.Forms.CheckBox();
		        this.lblEmailId = new System.Windows.Forms.Label();
		        this.chkJobSucceeds = new System.Windows.Forms.CheckBox();
		        this.chkJobFails = new System.Windows.Forms.CheckBox();
		        this.chkSchedule = new System.Windows.Forms.CheckBox();
		        this.grpScheduleType = new System.Windows.Forms.GroupBox();
		        this.btnChange = new System.Windows.Forms.Button();
		        this.txtRecurring = new System.Windows.Forms.TextBox();
		        this.dtpAtTime = new System.Windows.Forms.DateTimePicker();
		        this.dtpOnDate = new System.Windows.Forms.DateTimePicker();
		        this.label2 = new System.Windows.Forms.Label();
		        this.label1 = new System.Windows.Forms.Label();
		        this.optRecurring = new System.Windows.Forms.RadioButton();
		        this.optOneTime = new System.Windows.Forms.RadioButton();
		        this.dgvSteps = new System.Windows.Forms.DataGridView();
		        this.btnDeleteStep = new System.Windows.Forms.Button();
		        this.btnUpdateStep = new System.Windows.Forms.Button();
		        this.btnAddStep = new System.Windows.Forms.Button();
		        this.groupBox1 = new System.Windows.Forms.GroupBox();
		        this.lblSteps = new System.Windows.Forms.Label();
		        this.label3 = new System.Windows.Forms.Label();
		        this.txtDescription = new System.Windows.Forms.TextBox();
		        this.lblDescription = new System.Windows.Forms.Label();
		        this.chkEnabled = new System.Windows.Forms.CheckBox();
		        this.txtJobName = new System.Windows.Forms.TextBox();
		        this.lblJobName = new System.Windows.Forms.Label();
		        this.btnCopyJob = new System.Windows.Forms.Button();
		        this.btnDelete = new System.Windows.Forms.Button();
		        this.btnClose = new System.Windows.Forms.Button();
		        this.btnSave = new System.Windows.Forms.Button();
		        this.btnAddNew = new System.Windows.Forms.Button();
		        this.grpJobDetails = new System.Windows.Forms.GroupBox();
		        this.lblJobDetails = new System.Windows.Forms.Label();
		        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
		        this.CopyMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
		        this.mnuWithSchInfo = new System.Windows.Forms.ToolStripMenuItem();
		        this.mnuWithOutSchInfo = new System.Windows.Forms.ToolStripMenuItem();
		        this.pnlCenter.SuspendLayout();
		        this.gbSchedule.SuspendLayout();
		        this.gbNotifyUser.SuspendLayout();
		        this.grpScheduleType.SuspendLayout();
		        ((System.ComponentModel.ISupportInitialize)(this.dgvSteps)).BeginInit();
		        this.CopyMenu.SuspendLayout();
		        this.SuspendLayout();
		        // 
		        // pnlLeft
		        // 
		        this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
		        this.pnlLeft.Location = new System.Drawing.Point(0, 11);
		        this.pnlLeft.Name = "pnlLeft";
		        this.pnlLeft.Size = new System.Drawing.Size(10, 461);
		        this.pnlLeft.TabIndex = 1;
		        // 
		        // pnlRight
		        // 
		        this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
		        this.pnlRight.Location = new System.Drawing.Point(828, 11);
		        this.pnlRight.Name = "pnlRight";
		        this.pnlRight.Size = new System.Drawing.Size(10, 461);
		        this.pnlRight.TabIndex = 2;
		        // 
		        // pnlBottom
		        // 
		        this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
		        this.pnlBottom.Location = new System.Drawing.Point(10, 462);
		        this.pnlBottom.Name = "pnlBottom";
		        this.pnlBottom.Size = new System.Drawing.Size(818, 10);
		        this.pnlBottom.TabIndex = 3;
		        // 
		        // imageList1
		        // 
		        this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
		        this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
		        this.imageList1.Images.SetKeyName(0, "");
		        this.imageList1.Images.SetKeyName(1, "");
		        this.imageList1.Images.SetKeyName(2, "CHECKMRK.ICO");
		        this.imageList1.Images.SetKeyName(3, "DownArrow.ico");
		        // 
		        // pnlTop
		        // 
		        this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
		        this.pnlTop.Location = new System.Drawing.Point(0, 0);
		        this.pnlTop.Name = "pnlTop";
		        this.pnlTop.Size = new System.Drawing.Size(838, 11);
		        this.pnlTop.TabIndex = 0;
		        // 
		        // pnlCenter
		        // 
		        this.pnlCenter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		        this.pnlCenter.Controls.Add(this.gbSchedule);
		        this.pnlCenter.Controls.Add(this.dgvSteps);
		        this.pnlCenter.Controls.Add(this.btnDeleteStep);
		        this.pnlCenter.Controls.Add(this.btnUpdateStep);
		        this.pnlCenter.Controls.Add(this.btnAddStep);
		        this.pnlCenter.Controls.Add(this.groupBox1);
		        this.pnlCenter.Controls.Add(this.lblSteps);
		        this.pnlCenter.Controls.Add(this.label3);
		        this.pnlCenter.Controls.Add(this.txtDescription);
		        this.pnlCenter.Controls.Add(this.lblDescription);
		        this.pnlCenter.Controls.Add(this.chkEnabled);
		        this.pnlCenter.Controls.Add(this.txtJobName);
		        this.pnlCenter.Controls.Add(this.lblJobName);
		        this.pnlCenter.Controls.Add(this.btnCopyJob);
		        this.pnlCenter.Controls.Add(this.btnDelete);
		        this.pnlCenter.Controls.Add(this.btnClose);
		        this.pnlCenter.Controls.Add(this.btnSave);
		        this.pnlCenter.Controls.Add(this.btnAddNew);
		        this.pnlCenter.Controls.Add(this.grpJobDetails);
		        this.pnlCenter.Controls.Add(this.lblJobDetails);
		        this.pnlCenter.Dock = System.Windows.Forms.DockStyle.Fill;
		        this.pnlCenter.Location = new System.Drawing.Point(10, 11);
		        this.pnlCenter.Name = "pnlCenter";
		        this.pnlCenter.Size = new System.Drawing.Size(818, 451);
		        this.pnlCenter.TabIndex = 4;
		        // 
		        // gbSchedule
		        // 
		        this.gbSchedule.Controls.Add(this.groupBox2);
		        this.gbSchedule.Controls.Add(this.label4);
		        this.gbSchedule.Controls.Add(this.gbNotifyUser);
		        this.gbSchedule.Controls.Add(this.chkSchedule);
		        this.gbSchedule.Controls.Add(this.grpScheduleType);
		        this.gbSchedule.Location = new System.Drawing.Point(3, 303);
		        this.gbSchedule.Name = "gbSchedule";
		        this.gbSchedule.Size = new System.Drawing.Size(810, 142);
		        this.gbSchedule.TabIndex = 7;
		        this.gbSchedule.TabStop = false;
		        // 
		        // groupBox2
		        // 
		        this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
		        this.groupBox2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		        this.groupBox2.Location = new System.Drawing.Point(423, 6);
		        this.groupBox2.Name = "groupBox2";
		        this.groupBox2.Size = new System.Drawing.Size(2, 129);
		        this.groupBox2.TabIndex = 23;
		        this.groupBox2.TabStop = false;
		        // 
		        // label4
		        // 
		        this.label4.AutoSize = true;
		        this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		        this.label4.ForeColor = System.Drawing.Color.Blue;
		        this.label4.Location = new System.Drawing.Point(563, 114);
		        this.label4.Name = "label4";
		        this.label4.Size = new System.Drawing.Size(243, 14);
		        this.label4.TabIndex = 29;
		        this.label4.Text = "(Multiple E-Mail Id(s) should be separated by \" ; \")";
		        // 
		        // gbNotifyUser
		        // 
		        this.gbNotifyUser.Controls.Add(this.txtEmailId);
		        this.gbNotifyUser.Controls.Add(this.lblEmailWhen);
		        this.gbNotifyUser.Controls.Add(this.chkJobCompleted);
		        this.gbNotifyUser.Controls.Add(this.lblEmailId);
		        this.gbNotifyUser.Controls.Add(this.chkJobSucceeds);
		        this.gbNotifyUser.Controls.Add(this.chkJobFails);
		        this.gbNotifyUser.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		        this.gbNotifyUser.Location = new System.Drawing.Point(428, 10);
		        this.gbNotifyUser.Name = "gbNotifyUser";
		        this.gbNotifyUser.Size = new System.Drawing.Size(374, 125);
		        this.gbNotifyUser.TabIndex = 24;
		        this.gbNotifyUser.TabStop = false;
		        this.gbNotifyUser.Text = "Notify User";
		        // 
		        // txtEmailId
		        // 
		        this.txtEmailId.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		        this.txtEmailId.Location = new System.Drawing.Point(154, 58);
		        this.txtEmailId.MaxLength = 1000;
		        this.txtEmailId.Multiline = true;
		        this.txtEmailId.Name = "txtEmailId";
		        this.txtEmailId.Size = new System.Drawing.Size(214, 40);
		        this.txtEmailId.TabIndex = 17;
		        this.txtEmailId.TextChanged += new System.EventHandler(this.txtEmailId_TextChanged);
		        // 
		        // lblEmailWhen
		        // 
		        this.lblEmailWhen.AutoSize = true;
		        this.lblEmailWhen.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		        this.lblEmailWhen.Location = new System.Drawing.Point(6, 23);
		        this.lblEmailWhen.Name = "lblEmailWhen";
		        this.lblEmailWhen.Size = new System.Drawing.Size(94, 14);
		        this.lblEmailWhen.TabIndex = 22;
		        this.lblEmailWhen.Text = "Send E-mail When";
		        // 
		        // chkJobCompleted
		        // 
		        this.chkJobCompleted.AutoSize = true;
		        this.chkJobCompleted.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		        this.chkJobCompleted.Location = new System.Drawing.Point(278, 19);
		        this.chkJobCompleted.Name = "chkJobCompleted";
		        this.chkJobCompleted.Size = new System.Drawing.Size(96, 18);
		        this.chkJobCompleted.TabIndex = 16;
		        this.chkJobCompleted.Text = "Job Completed";
		        this.chkJobCompleted.UseVisualStyleBackColor = true;
		        this.chkJobCompleted.CheckedChanged += new System.EventHandler(this.chkJobCompleted_CheckedChanged);
		        // 
		        // lblEmailId
		        // 
		        this.lblEmailId.AutoSize = true;
		        this.lblEmailId.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		        this.lblEmailId.Location = new System.Drawing.Point(6, 67);
		        this.lblEmailId.Name = "lblEmailId";
		        this.lblEmailId.Size = new System.Drawing.Size(147, 14);
		        this.lblEmailId.TabIndex = 24;
		        this.lblEmailId.Text = "E-mail Id(s) on Job Succeeds";
		        // 
		        // chkJobSucceeds
		        // 
		        this.chkJobSucceeds.AutoSize = true;
		        this.chkJobSucceeds.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		        this.chkJobSucceeds.Location = new System.Drawing.Point(183, 19);
		        this.chkJobSucceeds.Name = "chkJobSucceeds";
		        this.chkJobSucceeds.Size = new System.Drawing.Size(95, 18);
		        this.chkJobSucceeds.TabIndex = 15;
		        this.chkJobSucceeds.Text = "Job Succeeds";
		        this.chkJobSucceeds.UseVisualStyleBackColor = true;
		        this.chkJobSucceeds.CheckedChanged += new System.EventHandler(this.chkJobSucceeds_CheckedChanged);
		        // 
		        // chkJobFails
		        // 
		        this.chkJobFails.AutoSize = true;
		        this.chkJobFails.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		        this.chkJobFails.Location = new System.Drawing.Point(109, 19);
		        this.chkJobFails.Name = "chkJobFails";
		        this.chkJobFails.Size = new System.Drawing.Size(68, 18);
		        this.chkJobFails.TabIndex = 14;
		        this.chkJobFails.Text = "Job Fails";
		        this.chkJobFails.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		        this.chkJobFails.UseVisualStyleBackColor = true;
		        this.chkJobFails.CheckedChanged += new System.EventHandler(this.chkJobFails_CheckedChanged);
		        // 
		        // chkSchedule
		        // 
		        this.chkSchedule.AutoSize = true;
		        this.chkSchedule.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		        this.chkSchedule.Location = new System.Drawing.Point(8, 10);
		        this.chkSchedule.Name = "chkSchedule";
		        this.chkSchedule.Size = new System.Drawing.Size(77, 18);
		        this.chkSchedule.TabIndex = 7;
		        this.chkSchedule.Text = "Schedule";
		        this.chkSchedule.UseVisualStyleBackColor = true;
		        this.chkSchedule.CheckedChanged += new System.EventHandler(this.chkSchedule_CheckedChanged);
		        // 
		        // grpScheduleType
		        // 
		        this.grpScheduleType.Controls.Add(this.btnChange);
		        this.grpScheduleType.Controls.Add(this.txtRecurring);
		        this.grpScheduleType.Controls.Add(this.dtpAtTime);
		        this.grpScheduleType.Controls.Add(this.dtpOnDate);
		        this.grpScheduleType.Controls.Add(this.label2);
		        this.grpScheduleType.Controls.Add(this.label1);
		        this.grpScheduleType.Controls.Add(this.optRecurring);
		        this.grpScheduleType.Controls.Add(this.optOneTime);
		        this.grpScheduleType.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		        this.grpScheduleType.Location = new System.Drawing.Point(8, 29);
		        this.grpScheduleType.Name = "grpScheduleType";
		        this.grpScheduleType.Size = new System.Drawing.Size(412, 106);
		        this.grpScheduleType.TabIndex = 21;
		        this.grpScheduleType.TabStop = false;
		        this.grpScheduleType.Text = "Schedule Type";
		        // 
		        // btnChange
		        // 
		        this.btnChange.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		        this.btnChange.Location = new System.Drawing.Point(325, 75);
		        this.btnChange.Name = "btnChange";
		        this.btnChange.Size = new System.Drawing.Size(81, 24);
		        this.btnChange.TabIndex = 13;
		        this.btnChange.Text = "Change";
		        this.toolTip.SetToolTip(this.btnChange, "Change scheduling infomration");
		        this.btnChange.UseVisualStyleBackColor = true;
		        this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
		        // 
		        // txtRecurring
		        // 
		        this.txtRecurring.BackColor = System.Drawing.SystemColors.Window;
		        this.txtRecurring.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		        this.txtRecurring.Location = new System.Drawing.Point(89, 48);
		        this.txtRecurring.Multiline = true;
		        this.txtRecurring.Name = "txtRecurring";
		        this.txtRecurring.ReadOnly = true;
		        this.txtRecurring.Size = new System.Drawing.Size(233, 51);
		        this.txtRecurring.TabIndex = 12;
		        // 
		        // dtpAtTime
		        // 
		        this.dtpAtTime.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		        this.dtpAtTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
		        this.dtpAtTime.Location = new System.Drawing.Point(275, 19);
		        this.dtpAtTime.Name = "dtpAtTime";
		        this.dtpAtTime.ShowUpDown = true;
		        this.dtpAtTime.Size = new System.Drawing.Size(88, 20);
		        this.dtpAtTime.TabIndex = 10;
		        this.dtpAtTime.ValueChanged += new System.EventHandler(this.txtDescription_TextChanged);
		        // 
		        // dtpOnDate
		        // 
		        this.dtpOnDate.CustomFormat = "MM/dd/yyyy";
		        this.dtpOnDate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		        this.dtpOnDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
		        this.dtpOnDate.Location = new System.Drawing.Point(140, 19);
		        this.dtpOnDate.Name = "dtpOnDate";
		        this.dtpOnDate.Size = new System.Drawing.Size(80, 20);
		        this.dtpOnDate.TabIndex = 9;
		        this.dtpOnDate.ValueChanged += new System.EventHandler(this.txtDescription_TextChanged);
		        // 
		        // label2
		        // 
		        this.label2.AutoSize = true;
		        this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		        this.label2.Location = new System.Drawing.Point(226, 22);
		        this.label2.Name = "label2";
		        this.label2.Size = new System.Drawing.Size(43, 14);
		        this.label2.TabIndex = 3;
		        this.label2.Text = "At Time";
		        // 
		        // label1
		        // 
		        this.label1.AutoSize = true;
		        this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		        this.label1.Location = new System.Drawing.Point(86, 22);
		        this.label1.Name = "label1";
		        this.label1.Size = new System.Drawing.Size(46, 14);
		        this.label1.TabIndex = 2;
		        this.label1.Text = "On Date";
		        // 
		        // optRecurring
		        // 
		        this.optRecurring.AutoSize = true;
		        this.optRecurring.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		        this.optRecurring.Location = new System.Drawing.Point(10, 44);
		        this.optRecurring.Name = "optRecurring";
		        this.optRecurring.Size = new System.Drawing.Size(72, 18);
		        this.optRecurring.TabIndex = 11;
		        this.optRecurring.TabStop = true;
		        this.optRecurring.Text = "Recurring";
		        this.optRecurring.UseVisualStyleBackColor = true;
		        this.optRecurring.CheckedChanged += new System.EventHandler(this.optRecurring_CheckedChanged);
		        // 
		        // optOneTime
		        // 
		        this.optOneTime.AutoSize = true;
		        this.optOneTime.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		        this.optOneTime.Location = new System.Drawing.Point(10, 20);
		        this.optOneTime.Name = "optOneTime";
		        this.optOneTime.Size = new System.Drawing.Size(70, 18);
		        this.optOneTime.TabIndex = 8;
		        this.optOneTime.TabStop = true;
		        this.optOneTime.Text = "One Time";
		        this.optOneTime.UseVisualStyleBackColor = true;
		        this.optOneTime.CheckedChanged += new System.EventHandler(this.optOneTime_CheckedChanged);
		        // 
		        // dgvSteps
		        // 
		        this.dgvSteps.AllowUserToAddRows = false;
		        this.dgvSteps.AllowUserToDeleteRows = false;
		        this.dgvSteps.AllowUserToResizeRows = false;
		        dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
		        dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
		        dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		        dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
		        dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		        dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		        dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		        this.dgvSteps.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
		        this.dgvSteps.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		        this.dgvSteps.Location = new System.Drawing.Point(1, 112);
		        this.dgvSteps.MultiSelect = false;
		        this.dgvSteps.Name = "dgvSteps";
		        this.dgvSteps.ReadOnly = true;
		        this.dgvSteps.RowHeadersVisible = false;
		        this.dgvSteps.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		        this.dgvSteps.Size = new System.Drawing.Size(814, 190);
		        this.dgvSteps.StandardTab = true;
		        this.dgvSteps.TabIndex = 6;
				this.dgvSteps.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSteps_CellDoubleClick);
				this.dgvSteps.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSteps_KeyDown);
				// 
				// btnDeleteStep
				// 
				this.btnDeleteStep.Anchor = System.Windows.Forms.AnchorStyles.Right;
				this.btnDeleteStep.ImageIndex = 1;
				this.btnDeleteStep.ImageList = this.imageList1;
				this.btnDeleteStep.Location = new System.Drawing.Point(797, 83);
				this.btnDeleteStep.Name = "btnDeleteStep";
				this.btnDeleteStep.Size = new System.Drawing.Size(20, 22);
				this.btnDeleteStep.TabIndex = 5;
				this.toolTip.SetToolTip(this.btnDeleteStep, "Delete step");
				this.btnDeleteStep.UseVisualStyleBackColor = true;
				this.btnDeleteStep.Click += new System.EventHandler(this.btnDeleteStep_Click);
				// 
				// btnUpdateStep
				// 
				this.btnUpdateStep.Anchor = System.Windows.Forms.AnchorStyles.Right;
				this.btnUpdateStep.ImageIndex = 2;
				this.btnUpdateStep.ImageList = this.imageList1;
				this.btnUpdateStep.Location = new System.Drawing.Point(777, 83);
				this.btnUpdateStep.Name = "btnUpdateStep";
				this.btnUpdateStep.Size = new System.Drawing.Size(20, 22);
				this.btnUpdateStep.TabIndex = 4;
				this.toolTip.SetToolTip(this.btnUpdateStep, "Update step");
				this.btnUpdateStep.UseVisualStyleBackColor = true;
				this.btnUpdateStep.Click += new System.EventHandler(this.btnUpdateStep_Click);
				// 
				// btnAddStep
				// 
				this.btnAddStep.Anchor = System.Windows.Forms.AnchorStyles.Right;
				this.btnAddStep.ImageIndex = 0;
				this.btnAddStep.ImageList = this.imageList1;
				this.btnAddStep.Location = new System.Drawing.Point(757, 83);
				this.btnAddStep.Name = "btnAddStep";
				this.btnAddStep.Size = new System.Drawing.Size(20, 22);
				this.btnAddStep.TabIndex = 3;
				this.toolTip.SetToolTip(this.btnAddStep, "Add step");
				this.btnAddStep.UseVisualStyleBackColor = true;
				this.btnAddStep.Click += new System.EventHandler(this.btnAddStep_Click);
				// 
				// groupBox1
				// 
				this.groupBox1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.groupBox1.Location = new System.Drawing.Point(41, 96);
				this.groupBox1.Name = "groupBox1";
				this.groupBox1.Size = new System.Drawing.Size(720, 5);
				this.groupBox1.TabIndex = 38;
				this.groupBox1.TabStop = false;
				// 
				// lblSteps
				// 
				this.lblSteps.AutoSize = true;
				this.lblSteps.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.lblSteps.Location = new System.Drawing.Point(1, 91);
				this.lblSteps.Name = "lblSteps";
				this.lblSteps.Size = new System.Drawing.Size(39, 14);
				this.lblSteps.TabIndex = 36;
				this.lblSteps.Text = "Steps";
				// 
				// label3
				// 
				this.label3.AutoSize = true;
				this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.label3.ForeColor = System.Drawing.Color.Red;
				this.label3.Location = new System.Drawing.Point(39, 33);
				this.label3.Name = "label3";
				this.label3.Size = new System.Drawing.Size(11, 14);
				this.label3.TabIndex = 35;
				this.label3.Text = "*";
				this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				// 
				// txtDescription
				// 
				this.txtDescription.Location = new System.Drawing.Point(75, 57);
				this.txtDescription.MaxLength = 256;
				this.txtDescription.Multiline = true;
				this.txtDescription.Name = "txtDescription";
				this.txtDescription.Size = new System.Drawing.Size(354, 36);
				this.txtDescription.TabIndex = 2;
				this.txtDescription.TextChanged += new System.EventHandler(this.txtDescription_TextChanged);
				// 
				// lblDescription
				// 
				this.lblDescription.AutoSize = true;
				this.lblDescription.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.lblDescription.Location = new System.Drawing.Point(10, 68);
				this.lblDescription.Name = "lblDescription";
				this.lblDescription.Size = new System.Drawing.Size(61, 14);
				this.lblDescription.TabIndex = 34;
				this.lblDescription.Text = "Description";
				// 
				// chkEnabled
				// 
				this.chkEnabled.AutoSize = true;
				this.chkEnabled.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.chkEnabled.Location = new System.Drawing.Point(434, 32);
				this.chkEnabled.Name = "chkEnabled";
				this.chkEnabled.Size = new System.Drawing.Size(64, 18);
				this.chkEnabled.TabIndex = 1;
				this.chkEnabled.Text = "Enabled";
				this.chkEnabled.UseVisualStyleBackColor = true;
				this.chkEnabled.CheckedChanged += new System.EventHandler(this.chkEnabled_CheckedChanged);
				// 
				// txtJobName
				// 
				this.txtJobName.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.txtJobName.Location = new System.Drawing.Point(74, 34);
				this.txtJobName.MaxLength = 40;
				this.txtJobName.Name = "txtJobName";
				this.txtJobName.Size = new System.Drawing.Size(354, 20);
				this.txtJobName.TabIndex = 0;
				this.txtJobName.TextChanged += new System.EventHandler(this.txtJobName_TextChanged);
				// 
				// lblJobName
				// 
				this.lblJobName.AutoSize = true;
				this.lblJobName.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.lblJobName.Location = new System.Drawing.Point(10, 34);
				this.lblJobName.Name = "lblJobName";
				this.lblJobName.Size = new System.Drawing.Size(34, 14);
				this.lblJobName.TabIndex = 31;
				this.lblJobName.Text = "Name";
				// 
				// btnCopyJob
				// 
				this.btnCopyJob.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.btnCopyJob.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
				this.btnCopyJob.ImageIndex = 3;
				this.btnCopyJob.ImageList = this.imageList1;
				this.btnCopyJob.Location = new System.Drawing.Point(585, 3);
				this.btnCopyJob.Name = "btnCopyJob";
				this.btnCopyJob.Size = new System.Drawing.Size(77, 22);
				this.btnCopyJob.TabIndex = 20;
				this.btnCopyJob.Text = "C&opy Job";
				this.btnCopyJob.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				this.toolTip.SetToolTip(this.btnCopyJob, "Copy the job");
				this.btnCopyJob.UseVisualStyleBackColor = true;
				this.btnCopyJob.Click += new System.EventHandler(this.btnCopyJob_Click);
				// 
				// btnDelete
				// 
				this.btnDelete.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.btnDelete.Location = new System.Drawing.Point(662, 3);
				this.btnDelete.Name = "btnDelete";
				this.btnDelete.Size = new System.Drawing.Size(77, 22);
				this.btnDelete.TabIndex = 21;
				this.btnDelete.Text = "&Delete";
				this.toolTip.SetToolTip(this.btnDelete, "Delete Job");
				this.btnDelete.UseVisualStyleBackColor = true;
				this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
				// 
				// btnClose
				// 
				this.btnClose.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.btnClose.Location = new System.Drawing.Point(739, 3);
				this.btnClose.Name = "btnClose";
				this.btnClose.Size = new System.Drawing.Size(77, 22);
				this.btnClose.TabIndex = 22;
				this.btnClose.Text = "&Close";
				this.toolTip.SetToolTip(this.btnClose, "Close the form");
				this.btnClose.UseVisualStyleBackColor = true;
				this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
				// 
				// btnSave
				// 
				this.btnSave.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.btnSave.Location = new System.Drawing.Point(508, 3);
				this.btnSave.Name = "btnSave";
				this.btnSave.Size = new System.Drawing.Size(77, 22);
				this.btnSave.TabIndex = 19;
				this.btnSave.Text = "&Save";
				this.toolTip.SetToolTip(this.btnSave, "Save job details");
				this.btnSave.UseVisualStyleBackColor = true;
				this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
				// 
				// btnAddNew
				// 
				this.btnAddNew.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.btnAddNew.Location = new System.Drawing.Point(431, 3);
				this.btnAddNew.Name = "btnAddNew";
				this.btnAddNew.Size = new System.Drawing.Size(77, 22);
				this.btnAddNew.TabIndex = 18;
				this.btnAddNew.Text = "&Add New";
				this.toolTip.SetToolTip(this.btnAddNew, "Create new job");
				this.btnAddNew.UseVisualStyleBackColor = true;
				this.btnAddNew.Click += new System.EventHandler(this.btnAddNew_Click);
				// 
				// grpJobDetails
				// 
				this.grpJobDetails.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.grpJobDetails.Location = new System.Drawing.Point(69, 23);
				this.grpJobDetails.Name = "grpJobDetails";
				this.grpJobDetails.Size = new System.Drawing.Size(746, 5);
				this.grpJobDetails.TabIndex = 24;
				this.grpJobDetails.TabStop = false;
				// 
				// lblJobDetails
				// 
				this.lblJobDetails.AutoSize = true;
				this.lblJobDetails.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.lblJobDetails.Location = new System.Drawing.Point(1, 19);
				this.lblJobDetails.Name = "lblJobDetails";
				this.lblJobDetails.Size = new System.Drawing.Size(67, 14);
				this.lblJobDetails.TabIndex = 23;
				this.lblJobDetails.Text = "Job Details";
				// 
				// CopyMenu
				// 
				this.CopyMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuWithSchInfo,
            this.mnuWithOutSchInfo});
				this.CopyMenu.Name = "contextMenuStrip1";
				this.CopyMenu.ShowImageMargin = false;
				this.CopyMenu.Size = new System.Drawing.Size(171, 48);
				// 
				// mnuWithSchInfo
				// 
				this.mnuWithSchInfo.Name = "mnuWithSchInfo";
				this.mnuWithSchInfo.Size = new System.Drawing.Size(170, 22);
				this.mnuWithSchInfo.Text = "With Schedule Info";
				this.mnuWithSchInfo.ToolTipText = "Copy job with schedule info";
				this.mnuWithSchInfo.Click += new System.EventHandler(this.mnuWithSchInfo_Click);
				// 
				// mnuWithOutSchInfo
				// 
				this.mnuWithOutSchInfo.Name = "mnuWithOutSchInfo";
				this.mnuWithOutSchInfo.Size = new System.Drawing.Size(170, 22);
				this.mnuWithOutSchInfo.Text = "With out Schedule Info";
				this.mnuWithOutSchInfo.ToolTipText = "Copy job with out schedule info";
				this.mnuWithOutSchInfo.Click += new System.EventHandler(this.mnuWithOutSchInfo_Click);
				// 
				// frmAddJob
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
				this.ClientSize = new System.Drawing.Size(838, 472);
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
				this.Name = "frmAddJob";
				this.ShowInTaskbar = false;
				this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
				this.Text = "Add/Update Job Details";
				this.Load += new System.EventHandler(this.frmAddJob_Load);
				this.pnlCenter.ResumeLayout(false);
				this.pnlCenter.PerformLayout();
				this.gbSchedule.ResumeLayout(false);
				this.gbSchedule.PerformLayout();
				this.gbNotifyUser.ResumeLayout(false);
				this.gbNotifyUser.PerformLayout();
				this.grpScheduleType.ResumeLayout(false);
				this.grpScheduleType.PerformLayout();
				((System.ComponentModel.ISupportInitialize)(this.dgvSteps)).EndInit();
				this.CopyMenu.ResumeLayout(false);
				this.ResumeLayout(false);

			}
			#endregion
		}
	}
