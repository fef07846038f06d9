/*
 * Builds a job step from the editor's controls and keeps it in the in-memory list mJobStepsList,
 * and clears the editor for the next step. UpdateStepDetails reads the combos and text boxes into
 * a new JobStepsType. It sets TypeId by comparing cboType.Text with MtProcessType names, and
 * stores the chosen destination's settings as XML in Source. If mStepId is 0 the step is appended
 * under a random negative id; otherwise it replaces the list entry with the same StepId.
 * ClearControls sets mStepId back to 0, so the next save appends again. Both methods log when
 * Program.hc_DetailedLog is "1" and rethrow.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using PELTANIX.VUE.Scheduler.Types;

namespace PELTANIX.VUE.Scheduler.UI
{
    /// <summary>
    /// This class contains methods providing functionality to add, edit a VUE Job Step.
    /// </summary> 
    public partial class frmSteps : System.Windows.Forms.Form
    {
        /// <Summary>
        /// This functionality will update the details of the selected job step.
        /// </Summary>
        private void UpdateStepDetails()
        {
            // A new object is built on every call, so a replaced list entry holds only the values
            // gathered below; anything not read here is left at the type's defaults.
            JobStepsType objStepDetail = new JobStepsType();

            // Used only to make the temporary id of a new step.
            Random random = new Random();
            try
            {
                //Set the cursor shape to wait
                Cursor.Current = Cursors.WaitCursor;

                objStepDetail.StepName = txtStepName.Text;

                objStepDetail.JobId = mJobId;

                // With nothing selected, both the id and the text are left unset.
                if (cboType.SelectedIndex >= 0)
                {
                    objStepDetail.ProcessTypeId = Convert.ToInt32(cboType.SelectedValue);

                    objStepDetail.ProcessType = cboType.Text;
                }

                if (cboOnFailure.SelectedIndex >= 0)
                {
                    objStepDetail.ActionOnFailureId = Convert.ToInt32(cboOnFailure.SelectedValue);
                    objStepDetail.ActionOnFailure = cboOnFailure.Text;
                }

                if (cboOnSuccess.SelectedIndex >= 0)
                {
                    objStepDetail.ActionOnSuccessId = Convert.ToInt32(cboOnSuccess.SelectedValue);
                    objStepDetail.ActionOnSuccess = cboOnSuccess.Text;
                }

                //Condition added just to avoid the error while loading a step
                if (cboProcessName.SelectedIndex >= 0)
                {
                    // When categories are loaded, the category comes from cboProcessName and the
                    // process from cmbProcessCategory. If categories exist but none is selected,
                    // no process fields are set at all.
                    if (cmbProcessCategory.Items.Count > 0)
                    {
                        if (cmbProcessCategory.SelectedIndex >= 0)
                        {
                            objStepDetail.ProcessCategoryid = Convert.ToInt32(cboProcessName.SelectedValue);
                            objStepDetail.Porcesscategory = cboProcessName.Text;
                            objStepDetail.ProcessId = Convert.ToInt32(cmbProcessCategory.SelectedValue);
                            objStepDetail.ProcessName = cmbProcessCategory.Text;
                        }
                    }
                    else
                    {
                        // No categories loaded: cboProcessName supplies the process itself.
                        objStepDetail.ProcessId = Convert.ToInt32(cboProcessName.SelectedValue);
                        objStepDetail.ProcessName = cboProcessName.Text;
                    }
                }
                // The sequence is parsed from the displayed text. Non-numeric text throws a
                // FormatException, which the catch below logs and rethrows.
                if (cboStepSequence.SelectedIndex > -1)
                    objStepDetail.StepSequence = Convert.ToInt32(cboStepSequence.Text);

                //this conditional statement added to
                //differentiate between cry report/tracking and other processes
                if ((cboType.Text == PELTANIXCommon.MtProcessType.CrystalReports.ToString())
                    || (cboType.Text == PELTANIXCommon.MtProcessType.SSRS.ToString())
                    || (cboType.Text == PELTANIXCommon.MtProcessType.Tracking.ToString()) || 
                    (cboType.Text == PELTANIXCommon.MtProcessType.SmartView.ToString())
                    || ( cboType.Text == PELTANIXCommon.MtProcessType.ReportSmartVUE.ToString()) )
                {
                    // All five report-like types get reports here. The later checks overwrite
                    // Tracking, SmartView and ReportSmartVUE with tracking, so only CrystalReports
                    // and SSRS keep this value. This comparison is case-sensitive; the later ones
                    // are not.
                    objStepDetail.TypeId = Convert.ToInt32(PELTANIXCommon.ProcessType.reports);

                    //Get the Parameter Table form the User control
                    objStepDetail.Parameters = GetUpdatedParameters();
                    
                    //Filling the fields for SSRS Parameter DataBinding
                    objStepDetail.ParamId = lngParamID;
                    // lngParamID, strValue and strOperator are form fields copied as they are.
                    objStepDetail.Value = strValue;
                    objStepDetail.Operator = strOperator;
                }

                else
                {
                    //Get the Parameter Table form the User control
                    objStepDetail.Parameters = GetUpdatedParameters();
                    // Porcesscategory is set only on the category path above, so an import is
                    // detected only when a category was selected.
                    if (objStepDetail.Porcesscategory == "Import")
                    {
                        if (objStepDetail.Parameters != null)
                        {
                            if (objStepDetail.Parameters.Tables[0].Rows.Count > 0)
                            {
                                // For example, a first parameter named "@FromDate" contains "@",
                                // so the source is marked as a stored procedure.
                                if (objStepDetail.Parameters.Tables[0].Rows[0]["ParamName"].ToString().Contains("@"))
                                {
                                    objStepDetail.SourceFileType = "Stored Procedure";
                                }
                            }
                        }
                    }

                   
                }

                //Added for the Defect 633
                if (cboType.Text.ToUpper() == PELTANIXCommon.MtProcessType.Executable.ToString().ToUpper())
                {
                    // These checks run after the report/other split and override any TypeId set
                    // there. A type matching none of them keeps TypeId at its default, or at
                    // reports.
                    objStepDetail.TypeId = Convert.ToInt32(PELTANIXCommon.ProcessType.executable);
                }
                if (cboType.Text.ToUpper() == PELTANIXCommon.MtProcessType.Procedure.ToString().ToUpper())
                {
                    objStepDetail.TypeId = Convert.ToInt32(PELTANIXCommon.ProcessType.procedure);
                }

                if (cboType.Text.ToUpper() == PELTANIXCommon.MtProcessType.Tracking.ToString().ToUpper()
                    || (cboType.Text.ToUpper() == PELTANIXCommon.MtProcessType.SmartView.ToString().ToUpper())
                    || (cboType.Text.ToUpper() == PELTANIXCommon.MtProcessType.ReportSmartVUE.ToString().ToUpper()) )
                {
                    objStepDetail.TypeId = Convert.ToInt32(PELTANIXCommon.ProcessType.tracking);
                }

                if (cboType.Text.ToUpper() == PELTANIXCommon.MtProcessType.IntegrationManager.ToString().ToUpper())
                {
                    objStepDetail.TypeId = Convert.ToInt32(PELTANIXCommon.ProcessType.integrationManager);
                }

                //if step is new, generate random number as id which will have
                //negative sign to differentiate it from the step id that
                //will be provided by the database
                if (mStepId == 0)
                {
                    // random.Next() returns 0 to int.MaxValue - 1, so the id ranges from
                    // -(int.MaxValue - 1) up to 0.
                    objStepDetail.StepId = -1 * random.Next();
                    // The list may not exist yet when the first step is added.
                    if (mJobStepsList == null)
                    {
                        mJobStepsList = new ArrayList();
                    }
                    mJobStepsList.Add(objStepDetail);
                    // Remembering the new id makes a second save from the same editor take the
                    // replace branch instead of adding a duplicate.
                    mStepId = objStepDetail.StepId;
                }
                else
                {
                    //loop through the step list to modify the step
                    //of which the properties were changed
                    objStepDetail.StepId = mStepId;
                    // Linear search by id. If no entry matches, nothing is stored. This branch
                    // expects mJobStepsList to be non-null.
                    for (int l_int = 0; l_int < mJobStepsList.Count; l_int++)
                    {
                        // The matching entry is swapped for the freshly built object, so values
                        // read below end up on the stored entry.
                        JobStepsType objJobSteps = (JobStepsType)mJobStepsList[l_int];
                        if (objStepDetail.StepId == objJobSteps.StepId)
                        {
                            mJobStepsList[l_int] = objStepDetail;
                            break;
                        }
                    }
                }

                // Marks the editor's changes as saved.
                mDataChanged = 0;

                //Start=====Destination and Outputformat
                if(cmbDestination.SelectedIndex != -1)
                {
                    // The output format is read only when a destination is selected; the check is
                    // on cmbDestination, not cmbOutputFormat.
                    objStepDetail.OutPutFormat = Convert.ToInt32(cmbOutputFormat.SelectedValue);
                }
                if(cmbDestination.SelectedIndex != -1)
                {
                    objStepDetail.Destination = Convert.ToInt32(cmbDestination.SelectedValue);
                }
                // The destination is matched by its text, ignoring case. Each branch writes its
                // settings to Source, replacing any earlier value. A destination matching none of
                // them leaves Source unset.
                if (cmbDestination.Text.ToUpper() == PELTANIXCommon.Destination.Email.ToString().ToUpper())
                {
                    //get email control changes
                    Email emailObject = new Email();
                    string emailXMLStr = string.Empty;
                    emailObject.EmailTo = txtTo.Text.Trim();
                    emailObject.EmailCC = txtCC.Text.Trim();
                    emailObject.EmailBCC = txtbcc.Text.Trim();
                    emailObject.EmailSubject = txtSubject.Text.Trim();
                    emailObject.EmailBody = txtBody.Text.Trim();
                    // The email fields are trimmed and serialized to XML by the Email object.
                    emailXMLStr = emailObject.ConvertEmailXml(emailObject);
                    objStepDetail.Source = emailXMLStr;

                }
                else if (cmbDestination.Text.ToUpper() == PELTANIXCommon.Destination.FTP.ToString().ToUpper())
                {
                    //get FTP Control changes
                    FTP ftpObject = new FTP();
                    string ftpXMLStr = string.Empty;
                    ftpObject.FtpAddress = txtFTPAdd.Text.Trim();
                    ftpObject.FtpFolder = txtFTPFolder.Text.Trim();
                    ftpObject.FtpPassWord = txtFTPPwd.Text.Trim();
                    ftpObject.FtpUserName = txtFTPUser.Text.Trim();
                    // The FTP address, folder, user name and password, all trimmed, are serialized
                    // together.
                    ftpXMLStr = ftpObject.ConvertFTPXml(ftpObject);
                    objStepDetail.Source = ftpXMLStr;

                }
                else if (cmbDestination.Text.ToUpper() == PELTANIXCommon.Destination.Print.ToString().ToUpper())
                {
                    //get Print ,Disk object
                    Printer printerObj = new Printer();
                    string printerXMLStr = string.Empty;
                    printerObj.PrinterName = cmbPrinterList.Text.Trim();
                    // Only the printer name is stored for printing.
                    printerXMLStr = printerObj.ConvertPrinterXml(printerObj);
                    objStepDetail.Source = printerXMLStr;

                }
                else if (cmbDestination.Text.ToUpper() == PELTANIXCommon.Destination.Disk.ToString().ToUpper())
                {
                    Disk diskObj = new Disk();
                    string diskXMLStr = string.Empty;
                    diskObj.PathName = txtDisk.Text.Trim();
                    // Only the trimmed path is stored for a disk destination.
                    diskXMLStr = diskObj.ConvertDiskXml(diskObj);
                    objStepDetail.Source = diskXMLStr;

                }
                else if (cmbDestination.Text.ToUpper() == PELTANIXCommon.Destination.fax.ToString().ToUpper())
                {
                    // A fax destination keeps just its number.
                    objStepDetail.Source = txtFax.Text.Trim();
                }

                //set the default cursor
                Cursor.Current = Cursors.Arrow;
            }
            catch (Exception objException)
            {
                // Logging is controlled by the flag string "1"; the exception is raised either
                // way.
                if (Program.hc_DetailedLog.Equals("1"))
                    objCommon.LogActivity("HC-Log -> frmSteps - UpdateStepDetails Exception :", objException);
                
                //set the default cursor
                Cursor.Current = Cursors.Arrow;
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }



        /// <Summary>
        /// This function will clear all fields.
        /// </Summary>
        private void ClearControls()
        {
            try
            {
                txtStepName.Text = string.Empty;
                // The type is left unselected, while the two action combos below go to their first
                // entry.
                this.cboType.SelectedIndex = -1;
                // Removing the data source empties the process list until a type is chosen again.
                this.cboProcessName.DataSource = null;
                // Setting index 0 needs the combo to hold at least one item, or the setter throws.
                this.cboOnFailure.SelectedIndex = 0;
                this.cboOnSuccess.SelectedIndex = 0;
                this.mDataChanged = 0;
                this.txtComments.Text = string.Empty;
                // A zero id makes the next UpdateStepDetails call append a new step instead of
                // replacing one.
                this.mStepId = 0;
            }
            catch (Exception objException)
            {
                // Logged only when detailed logging is on; the exception then goes to the caller.
                if (Program.hc_DetailedLog.Equals("1"))
                    objCommon.LogActivity("HC-Log -> frmSteps - ClearControls Exception :", objException);
                throw;
            }
        }

    }
}
