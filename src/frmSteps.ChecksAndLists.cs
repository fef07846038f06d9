/*
 * Validates and fills the step-editing form of the scheduler UI. Field handlers set mDataChanged
 * and check e-mail addresses and disk paths as the user leaves each box. CheckForMandatory gathers
 * every missing or malformed value into one message, shows it and returns false. That covers the
 * step's own fields, report search-criteria parameters from dstTrackingData, process parameters
 * from dstProcessParams and the chosen destination. The Fill and Load helpers get lookup tables
 * from SchedulerBus or dstDefaultData and bind them to combo boxes, unbinding first so the new
 * member names apply.
 */
namespace PELTANIX.VUE.Scheduler.UI
{
    #region Namespaces

    using System;
    using System.Data;
    using System.IO;
    using System.Xml;
    using System.Windows.Forms;

    using PELTANIX.VUE.Scheduler.UI.Service.Scheduler;

    using System.ComponentModel;
    using System.Text.RegularExpressions;
    using PELTANIX.VUE.Scheduler.Types;
    
    #endregion

    public partial class frmSteps : Form
    {
        #region Event Handlers

        /// <summary>
        /// Runs after the CC box loses focus and has passed validation, so it cannot cancel the
        /// move. It only warns, then selects the text and pulls focus back so the user can correct
        /// it.
        /// </summary>
        private void txtCC_Validated(object sender, EventArgs e)
        {
            // The form is marked changed on every exit from the box, whether or not the text was
            // edited.
            mDataChanged = 1;
            // An empty CC box is allowed; only non-blank text that fails the address check
            // triggers the warning.
            if (!PELTANIXCommon.ValidateEmailAddress(txtCC.Text.Trim()) && txtCC.Text.Trim() != string.Empty)
            {
                MessageBox.Show("Please enter valid CC Address.", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtCC.SelectAll();
                txtCC.Focus();
            }
        }

        /// <summary>
        /// Works the same way as the CC handler but for the BCC box: blank is accepted, invalid
        /// text is flagged and refocused.
        /// </summary>
        private void txtbcc_Validated(object sender, EventArgs e)
        {
            mDataChanged = 1;
            if (!PELTANIXCommon.ValidateEmailAddress(txtbcc.Text.Trim()) && txtbcc.Text.Trim() != string.Empty)
            {
                MessageBox.Show("Please enter valid BCC Address.", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtbcc.SelectAll();
                txtbcc.Focus();
            }
        }

        /// <summary>
        /// Subject and body have no format rule here; leaving them only sets the changed flag.
        /// </summary>
        private void txtSubject_Validated(object sender, EventArgs e)
        {
            mDataChanged = 1;
        }

        private void txtBody_Validated(object sender, EventArgs e)
        {
            mDataChanged = 1;
        }

        /// <summary>
        /// Unlike the address boxes, this uses Validating, so setting e.Cancel keeps focus in the
        /// disk path box until the path passes.
        /// </summary>
        private void txtDisk_Validating(object sender, CancelEventArgs e)
        {
            string strValidationMessage = string.Empty;
            try
            {
                mDataChanged = 1;
                // The length test uses the untrimmed text, so text of only spaces still reaches
                // the path check, trimmed to an empty string.
                if (txtDisk.Text.Length > 0)
                {
                    // ValidateFilenameandPath returns an empty string for an acceptable path and a
                    // user-facing message otherwise; that message is shown as is.
                    strValidationMessage = PELTANIXCommon.ValidateFilenameandPath(txtDisk.Text.Trim());
                    if (strValidationMessage != string.Empty)
                    {
                        MessageBox.Show(strValidationMessage, PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception exEx)
            {
                // Exceptions are logged and swallowed, and e.Cancel stays false, so a failure
                // inside the check lets focus leave the box.
                objCommon.LogActivity("frmSteps:txtDisk_ValidatingEx", exEx);
            }
        }
        #endregion

        #region User defined methods

        /// <summary>
        /// Returns true only when every required value is present. Each failed check appends a
        /// bulleted line to strMessage, so one dialog lists every problem at once. Exceptions are
        /// logged when detailed logging is on and then rethrown.
        /// </summary>
        private bool CheckForMandatory()
        {
            try
            {
                string strMessage = string.Empty;

                // A name of only spaces is cleared and focused. Later checks that also call Focus
                // run afterwards, so the last failing text box in this method ends up with focus.
                if (txtStepName.Text.Trim() == string.Empty)
                {
                    txtStepName.Clear();
                    txtStepName.Focus();
                    strMessage += "\n* Step Name";
                }
                if (cboOnFailure.SelectedIndex == -1)
                {
                    strMessage += "\n* Action On Failure";
                }
                if (cboOnSuccess.SelectedIndex == -1)
                {
                    strMessage += "\n* Action On Success";
                }
                if (cboType.SelectedIndex == -1)
                {
                    strMessage += "\n* Process Type";
                }
                // The message calls cboProcessName "Process Category" and, below,
                // cmbProcessCategory "Process Name"; these labels are what the user sees.
                if (cboProcessName.SelectedIndex == -1)
                {
                    strMessage += "\n* Process Category";
                }
                if (cboStepSequence.SelectedIndex == -1)
                {
                    strMessage += "\n* Step Sequence";
                }
                // The type combo's text is trimmed and upper-cased before being compared with the
                // upper-cased enum names, so case does not matter. For these five report-style
                // types a second-level choice in cmbProcessCategory is also required.
                if ((cboType.Text.Trim().ToUpper() == PELTANIX.VUE.Scheduler.Types.PELTANIXCommon.MtProcessType.CrystalReports.ToString().ToUpper())
                    || (cboType.Text.Trim().ToUpper() == PELTANIX.VUE.Scheduler.Types.PELTANIXCommon.MtProcessType.SSRS.ToString().ToUpper())
                    || (cboType.Text.Trim().ToUpper() == PELTANIX.VUE.Scheduler.Types.PELTANIXCommon.MtProcessType.Tracking.ToString().ToUpper())
                    || (cboType.Text.Trim().ToUpper() == PELTANIX.VUE.Scheduler.Types.PELTANIXCommon.MtProcessType.SmartView.ToString().ToUpper())
                    || (cboType.Text.Trim().ToUpper() == PELTANIX.VUE.Scheduler.Types.PELTANIXCommon.MtProcessType.ReportSmartVUE.ToString().ToUpper()))
                {
                    if (cmbProcessCategory.SelectedIndex == -1)
                        strMessage += "\n* Process Name";
                }
                // Gets the parameter values as currently entered. Its first table is read below
                // through the ParamID, Operator, ParamValue and ParamName columns.
                DataSet _dstParams = GetUpdatedParameters();

                #region Tracking Parameter Validation
                // Report-style steps keep their search-criteria layout in dstTrackingData; when
                // that set was never loaded, this whole block is skipped.
                if (dstTrackingData != null)
                {
                    if ((cboType.Text.Trim().ToUpper() == PELTANIX.VUE.Scheduler.Types.PELTANIXCommon.MtProcessType.CrystalReports.ToString().ToUpper())
                        || (cboType.Text.Trim().ToUpper() == PELTANIX.VUE.Scheduler.Types.PELTANIXCommon.MtProcessType.SSRS.ToString().ToUpper())
                        || (cboType.Text.Trim().ToUpper() == PELTANIX.VUE.Scheduler.Types.PELTANIXCommon.MtProcessType.Tracking.ToString().ToUpper())
                        || (cboType.Text.Trim().ToUpper() == PELTANIX.VUE.Scheduler.Types.PELTANIXCommon.MtProcessType.SmartView.ToString().ToUpper())
                        || (cboType.Text.Trim().ToUpper() == PELTANIX.VUE.Scheduler.Types.PELTANIXCommon.MtProcessType.ReportSmartVUE.ToString().ToUpper()))
                    {
                        DataTable dtbLayout = dstTrackingData.Tables["LAYOUT"];
                        DataTable dtbLayoutGroup = dstTrackingData.Tables["LAYOUTGROUP"];
                        DataTable dtbTableField = dstTrackingData.Tables["TABLEFIELD"];
                        DataTable dtbTableFieldProperty = dstTrackingData.Tables["TABLEFIELDPROPERTY"];

                        DataRow[] drLayoutCollection;
                        DataRow drLayout;
                        // Finds the layout whose description is SearchCriteriaLayout and uses the
                        // first match. Its SUBCATEGORYLAYOUTID selects that layout's fields.
                        drLayoutCollection = dtbLayout.Select(string.Format("LAYOUTDESCRIPTION='{0}'", "SearchCriteriaLayout"));
                        if (drLayoutCollection != null && drLayoutCollection.Length > 0)
                        {
                            drLayout = drLayoutCollection[0];
                            int intSubCatLayoutId = Convert.ToInt32(drLayout["SUBCATEGORYLAYOUTID"].ToString());
                            // Only top-level fields, whose PARENTCONTROLID is null, are checked.
                            // Sorting by DISPLAYORDER makes missing items appear in the message in
                            // on-screen order.
                            string strFilterCondition = string.Format("SUBCATEGORYLAYOUTID={0} AND PARENTCONTROLID IS NULL", intSubCatLayoutId);
                            string strSortField = "DISPLAYORDER ASC";
                            DataRow[] drTableFieldCollection = dtbTableField.Select(strFilterCondition, strSortField);

                            foreach (DataRow drTableField in drTableFieldCollection)
                            {
                                // A field is examined when it is flagged IsRequired = "1", or when
                                // it is a DateTime shown as a calendar text box or calendar combo.
                                // Such date fields get the range check below even when not
                                // required.
                                if (Convert.ToString(drTableField["IsRequired"]) == "1" ||
                                    (Convert.ToString(drTableField["DATATYPEDESCRIPTION"]).Trim().ToLower() == PELTANIXCommon.TRK_DataType.DateTime.ToString().ToLower() && (Convert.ToString(drTableField["DISPLAYTYPENAME"]).Trim().ToLower() == "ultracalendartextbox" || Convert.ToString(drTableField["DISPLAYTYPENAME"]).Trim().ToLower() == "ultracalendarcombo")))
                                {
                                    DataView dataView = _dstParams.Tables[0].DefaultView;
                                    // The entered value is matched to the layout field by
                                    // TableFieldID equal to ParamID. The filter is set on the
                                    // table's shared DefaultView and stays set there, and ToTable
                                    // copies the matching rows out.
                                    dataView.RowFilter = string.Format("ParamID='{0}'", drTableField["TableFieldID"]);
                                    DataTable dtParameters = dataView.ToTable();

                                    // For a "between" operator with a non-blank value, ParamValue
                                    // holds an XML fragment with DateBetween rows carrying
                                    // FromDate and ToDate.
                                    if (dtParameters != null && dtParameters.Rows.Count > 0 && dtParameters.Rows[0]["Operator"].ToString().Trim().ToLower() == "between" && dtParameters.Rows[0]["ParamValue"].ToString().Trim() != string.Empty)
                                    {
                                        StringReader stringReader = null;
                                        XmlTextReader xmlReader = null;
                                        string strFromDate = string.Empty;
                                        string strToDate = string.Empty;

                                        stringReader = new StringReader(dtParameters.Rows[0]["ParamValue"].ToString().Trim());
                                        xmlReader = new XmlTextReader(stringReader);
                                        // Clearing XmlResolver stops the reader from resolving
                                        // external references such as DTDs while the parameter XML
                                        // is parsed.
                                        xmlReader.XmlResolver = null;
                                        xmlReader.WhitespaceHandling = WhitespaceHandling.None;
                                        DataSet ds = new DataSet();
                                        // ReadXml infers a table per repeating element, so
                                        // DateBetween becomes a table and FromDate and ToDate
                                        // become its columns.
                                        ds.ReadXml(xmlReader);

                                        // If several DateBetween rows exist, the last non-null
                                        // FromDate and ToDate win.
                                        foreach (DataRow dr in ds.Tables["DateBetween"].Rows)
                                        {
                                            if (dr["ToDate"] != DBNull.Value)
                                            {
                                                strToDate = dr["ToDate"].ToString();
                                            }

                                            if (dr["FromDate"] != DBNull.Value)
                                            {
                                                strFromDate = dr["FromDate"].ToString();
                                            }
                                        }
                                        // A range with either end missing is reported under the
                                        // parameter's name. For example, a From date with no To
                                        // date still adds the line.
                                        if (strToDate.Trim() == string.Empty || strFromDate.Trim() == string.Empty)
                                        {
                                            string strPName = "";
                                            strPName = Convert.ToString(dtParameters.Rows[0]["ParamName"]);
                                            // Substring from 0 for the full length yields the
                                            // whole name, so the line is just "* " plus ParamName.
                                            strMessage = strMessage + "\n* " + strPName.Substring(0, strPName.Length);

                                        }
                                    }
                                    // For required fields an empty ParamValue is also reported. A
                                    // half-filled date range on a required field has a non-blank
                                    // ParamValue, so it is reported only once, by the check above.
                                    if (Convert.ToString(drTableField["IsRequired"]) == "1")
                                    {
                                        if (Convert.ToString(dtParameters.Rows[0]["ParamValue"]).Trim() == string.Empty)
                                        {
                                            string strPName = "";
                                            strPName = Convert.ToString(dtParameters.Rows[0]["ParamName"]);
                                            strMessage = strMessage + "\n* " + strPName.Substring(0, strPName.Length);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion

                #region Non View Parameter Validation
                // Process parameters from dstProcessParams are paired with the entered values by
                // row position i. GetUpdatedParameters must therefore return rows in the same
                // order and at least as many.
                if (dstProcessParams != null)
                {
                    for (int i = 0; i < dstProcessParams.Tables[0].Rows.Count; i++)
                    {
                        // For Procedure and Executable types, every parameter with IsMandatory
                        // equal to 1 must have a non-blank value.
                        if ((cboType.Text.Trim().ToUpper() == PELTANIX.VUE.Scheduler.Types.PELTANIXCommon.MtProcessType.Procedure.ToString().ToUpper()) ||
                            (cboType.Text.Trim().ToUpper() == PELTANIX.VUE.Scheduler.Types.PELTANIXCommon.MtProcessType.Executable.ToString().ToUpper()))
                        {
                            if (Convert.ToInt32(dstProcessParams.Tables[0].Rows[i]["IsMandatory"].ToString()) == 1)
                            {
                                if (_dstParams.Tables[0].Rows[i]["ParamValue"].ToString().Trim() == string.Empty)
                                {
                                    strMessage = strMessage + "\n* " + dstProcessParams.Tables[0].Rows[i]["ParamName"].ToString();
                                }
                            }
                        }
                        if ((cboType.Text.Trim().ToUpper() == PELTANIX.VUE.Scheduler.Types.PELTANIXCommon.MtProcessType.IntegrationManager.ToString().ToUpper()))
                        {
                            // For IntegrationManager only mandatory parameters whose DisplayType
                            // is "Stored Procedure" are checked. Other mandatory rows of that type
                            // pass unchecked.
                            if (Convert.ToInt32(dstProcessParams.Tables[0].Rows[i]["IsMandatory"].ToString()) == 1 && dstProcessParams.Tables[0].Rows[i]["DisplayType"].ToString() == "Stored Procedure")
                            {
                                string paramName = dstProcessParams.Tables[0].Rows[i]["ParamName"].ToString();
                                // The Comments column is the friendly label; when it is empty the
                                // parameter name with "@" removed is shown instead. For example,
                                // "@Retention_Days" becomes "Retention_Days".
                                string strLabel = dstProcessParams.Tables[0].Rows[i]["Comments"].ToString();
                                paramName = paramName.Replace("@", "");
                                if (_dstParams.Tables[0].Rows[i]["ParamValue"].ToString().Trim() == string.Empty)
                                {
                                    strMessage = strMessage + "\n* " + (strLabel == "" ? paramName : strLabel);
                                }
                                //validate the number only days
                                else
                                {
                                    // Names containing "_days" in any case must hold a whole
                                    // number of days. "30" passes; "-5" or "3.5" fail the
                                    // digits-only pattern; "1000" matches it but fails the
                                    // three-character limit.
                                    if (paramName.ToLower().Contains("_days"))
                                    {
                                        if (!Regex.IsMatch(_dstParams.Tables[0].Rows[i]["ParamValue"].ToString(), @"^\d+$"))
                                        {
                                            // These lines have no "* " bullet, so format errors
                                            // read as sentences among the missing-field bullets.
                                            strMessage = strMessage + "\n" + (strLabel == "" ? paramName : strLabel) + " must be an integer type";
                                        }
                                        else
                                        {
                                            if (_dstParams.Tables[0].Rows[i]["ParamValue"].ToString().Length > 3)
                                            {
                                                strMessage = strMessage + "\n" + (strLabel == "" ? paramName : strLabel) + " maximum length 3 exceeds";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion

                // Destination checks compare the combo text with the enum name exactly, without
                // changing case. E-mail needs To and Subject, while CC and BCC stay optional.
                if (cmbDestination.Text.Trim() == PELTANIX.VUE.Scheduler.Types.PELTANIXCommon.Destination.Email.ToString())
                {
                    if (txtTo.Text.Trim() == string.Empty)
                    {
                        txtTo.Clear();
                        txtTo.Focus();
                        strMessage += "\n* To address";
                    }

                    if (txtSubject.Text.Trim() == string.Empty)
                    {
                        txtSubject.Clear();
                        txtSubject.Focus();
                        strMessage += "\n* Subject.";
                    }
                }
                if (cmbDestination.Text.Trim() == PELTANIX.VUE.Scheduler.Types.PELTANIXCommon.Destination.FTP.ToString())
                {
                    if (txtFTPAdd.Text.Trim() == string.Empty)
                    {
                        txtFTPAdd.Clear();
                        txtFTPAdd.Focus();
                        strMessage += "\n* FTP address.";
                    }
                }
                // The disk destination needs a path here; the path's format is checked separately
                // in txtDisk_Validating.
                if (cmbDestination.Text.Trim() == PELTANIX.VUE.Scheduler.Types.PELTANIXCommon.Destination.Disk.ToString())
                {
                    if (txtDisk.Text.Trim() == string.Empty)
                    {
                        txtDisk.Clear();
                        txtDisk.Focus();
                        strMessage += "\n* File path to save.";
                    }
                }
                // The print destination requires a printer selected in cmbPrinterList.
                if (cmbDestination.Text.Trim() == PELTANIX.VUE.Scheduler.Types.PELTANIXCommon.Destination.Print.ToString())
                {
                    if (cmbPrinterList.SelectedIndex == -1)
                    {
                        strMessage += "\n* Printer name.";
                    }
                }

                // Any collected line means failure: the heading is prepended, the full list is
                // shown once, and the method returns false.
                if (strMessage != string.Empty)
                {
                    strMessage = "Please enter following mandatory fields:" + strMessage;
                    MessageBox.Show(strMessage, PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                if (strMessage != string.Empty)
                {
                    strMessage = "Follwing are the mandatory parameters:" + strMessage;
                    MessageBox.Show(strMessage, PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                return true;
            }
            catch (Exception exEx)
            {
                // Logging depends on Program.hc_DetailedLog being "1", but the exception is
                // rethrown either way, so the caller decides how to handle it.
                if (Program.hc_DetailedLog.Equals("1")) objCommon.LogActivity("HC-Log -> frmSteps - CheckForMandatory Exception :", exEx);
                throw;
            }
        }

        /// <summary>
        /// Builds three text columns for the parameter grid: a read-only, hidden ParamId, a
        /// read-only ParameterName at width 220, and an editable ParameterValue at width 150.
        /// </summary>
        private void AddColumnHeadersToParamGrid()
        {
            try
            {
                DataGridViewTextBoxColumn ParamId = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn ParameterName = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn ParameterValue = new DataGridViewTextBoxColumn();

                ParamId.Name = "ParamId";
                ParamId.HeaderText = "Param Id";
                ParamId.Width = 40;
                ParamId.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                ParamId.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                ParamId.ReadOnly = true;
                ParamId.Visible = false;

                ParameterName.Name = "ParameterName";
                ParameterName.HeaderText = "Parameter Name";
                ParameterName.Width = 220;
                ParameterName.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                ParameterName.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomLeft;
                ParameterName.ReadOnly = true;

                ParameterValue.Name = "ParameterValue";
                ParameterValue.HeaderText = "Parameter Value";
                ParameterValue.Width = 150;
                ParameterValue.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                ParameterValue.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomLeft;
            }
            catch (Exception exEx)
            {
                if (Program.hc_DetailedLog.Equals("1")) objCommon.LogActivity("HC-Log -> frmSteps - AddColumnHeadersToParamGrid Exception :", exEx);
                throw;
            }
        }

        /// <summary>
        /// Binds cboType to the options SchedulerBus returns for the given option group, with empty
        /// filter and zero arguments. Display and value members are set before DataSource so the
        /// binding uses Description and OptID at once.
        /// </summary>
        private void FillTypesCombo(string type)
        {
            try
            {
                SchedulerBus objScheduler = new SchedulerBus();
                DataTable ProcessTypes;
                ProcessTypes = objScheduler.GetOptions(type, string.Empty, 0);
                cboType.DisplayMember = "Description";
                cboType.ValueMember = "OptID";
                cboType.DataSource = ProcessTypes;
            }
            catch (Exception exEx)
            {
                if (Program.hc_DetailedLog.Equals("1")) objCommon.LogActivity("HC-Log -> frmSteps - FillTypesCombo Exception :", exEx);
                throw;
            }
        }
        /// <summary>
        /// Reloads cboProcessName for a process type. Setting DataSource to null first detaches the
        /// old table so the member names can be changed and the new table bound.
        /// </summary>
        private void FillProcessName(string type)
        {
            try
            {
                SchedulerBus objScheduler = new SchedulerBus();
                DataTable ProcessNames;
                ProcessNames = objScheduler.GetProcessName(type);
                
                cboProcessName.DataSource = null;
                cboProcessName.DisplayMember = "Description";
                cboProcessName.ValueMember = "ID";
                cboProcessName.DataSource = ProcessNames;
                // With no process names for this type, the dependent cmbProcessCategory is unbound
                // so it shows no choices from an earlier selection.
                if (cboProcessName.Items.Count == 0)
                    cmbProcessCategory.DataSource = null;
                
            }
            catch (Exception exEx)
            {
                if (Program.hc_DetailedLog.Equals("1")) objCommon.LogActivity("HC-Log -> frmSteps - FillProcessName Exception :", exEx);
                throw;
            }
        }
        /// <summary>
        /// Reloads cmbProcessCategory using the type plus the chosen process name's description and
        /// value. It unbinds first for the same reason as FillProcessName and binds on the
        /// Description and Id columns.
        /// </summary>
        private void FillProcessCategory(string type, string description, string value)
        {
            try
            {
                SchedulerBus objScheduler = new SchedulerBus();
                DataTable dtProcessCategories;
                dtProcessCategories = objScheduler.GetProcessCategory(type, description, value);
                cmbProcessCategory.DataSource = null;
                cmbProcessCategory.DisplayMember = "Description";
                cmbProcessCategory.ValueMember = "Id";
                cmbProcessCategory.DataSource = dtProcessCategories;
                
            }
            catch (Exception exEx)
            {
                if (Program.hc_DetailedLog.Equals("1")) objCommon.LogActivity("HC-Log -> frmSteps - FillProcessCategory Exception :", exEx);
                throw;
            }
        }

        /// <summary>
        /// Stores the centre panel and form heights in form fields. cboProcessName.Items.Clear
        /// throws while a DataSource is bound, so this must run before that combo is filled.
        /// </summary>
        private void SetFormDefaults()
        {
            try
            {
                intCenterPanelHeight = pnlCenter.Height;
                intFormHeight = this.Height;
                cboProcessName.Items.Clear();
            }
            catch (Exception exEx)
            {
                if (Program.hc_DetailedLog.Equals("1")) objCommon.LogActivity("HC-Log -> frmSteps - SetFormDefaults Exception :", exEx);
                throw;
            }
        }

        /// <summary>
        /// Fills the success and failure action combos from dstDefaultData, then the step sequence.
        /// dstDefaultData must already hold the StepActionOnSuccess and StepActionOnFailure tables.
        /// </summary>
        private void LoadDefaultControls()
        {
            try
            {
                LoadComboBoxItems(cboOnSuccess, "StepActionOnSuccess", "ActionName", "ActionId");

                LoadComboBoxItems(cboOnFailure, "StepActionOnFailure", "ActionName", "ActionId");

                LoadStepSequence();
            }
            catch (Exception exEx)
            {
                if (Program.hc_DetailedLog.Equals("1")) objCommon.LogActivity("HC-Log -> frmSteps - LoadDefaultControls Exception :", exEx);
                throw;
            }
        }

        /// <summary>
        /// Loads data in the required combo boxes
        /// </summary>
        private void LoadComboBoxItems(ComboBox aCmbControl, string aRootNode, string aDisplayMember, string aValueMember)
        {
            try
            {
                aCmbControl.DisplayMember = aDisplayMember;
                aCmbControl.ValueMember = aValueMember;
                aCmbControl.DataSource = dstDefaultData.Tables[aRootNode];
            }
            catch (Exception exEx)
            {
                if (Program.hc_DetailedLog.Equals("1")) objCommon.LogActivity("HC-Log -> frmSteps - LoadComboBoxItems Exception :", exEx);
                throw;
            }
        }

        /// <summary>
        /// Rebinds the output-format combo to the formats SchedulerBus returns for aType. Unbinding
        /// and clearing come before Items.Clear, which is not allowed while bound.
        /// </summary>
        private void FillSchedulerFormat(string aType)
        {
            try
            {
                SchedulerBus objScheduler = new SchedulerBus();
                DataTable dtFormat;
                dtFormat = objScheduler.GetSchedulerFileFormat(aType);
                cmbOutputFormat.DataSource = null;
                cmbOutputFormat.SelectedIndex = -1;
                cmbOutputFormat.Items.Clear();
                // Columns are taken by position: the first column is the value and the second is
                // the displayed text, whatever their names.
                cmbOutputFormat.ValueMember = dtFormat.Columns[0].ToString();
                cmbOutputFormat.DisplayMember = dtFormat.Columns[1].ToString();
                cmbOutputFormat.DataSource = dtFormat;
                // Preselects the first format. This requires at least one row, since selecting
                // index 0 of an empty list throws, and the exception is then logged and rethrown.
                cmbOutputFormat.SelectedIndex = 0;
            }
            catch (Exception exEx)
            {
                if (Program.hc_DetailedLog.Equals("1")) objCommon.LogActivity("HC-Log -> frmSteps - FillSchedulerFormat Exception :", exEx);
                throw;
            }
        }

        /// <summary>
        /// Does for the destination combo what FillSchedulerFormat does for formats: unbind, clear,
        /// bind by column position, then preselect the first destination. CheckForMandatory later
        /// reads that combo's text.
        /// </summary>
        private void FillSchedulerDestination()
        {
            try
            {
                SchedulerBus objScheduler = new SchedulerBus();
                DataTable dtDestination;
                dtDestination = objScheduler.GetSchedulerDestination();
                cmbDestination.DataSource = null;
                cmbDestination.SelectedIndex = -1;
                cmbDestination.Items.Clear();
                cmbDestination.ValueMember = dtDestination.Columns[0].ToString();
                cmbDestination.DisplayMember = dtDestination.Columns[1].ToString();
                cmbDestination.DataSource = dtDestination;
                cmbDestination.SelectedIndex = 0;
            }
            catch (Exception exEx)
            {
                if (Program.hc_DetailedLog.Equals("1")) objCommon.LogActivity("HC-Log -> frmSteps - FillSchedulerDestination Exception :", exEx);
                throw;
            }
        }

        /// <summary>
        /// Rebinds cboProcessName to SchedulerBus.GetSchedulingProcesses(procName), using the first
        /// column as value and the second as display text. Unlike the format and destination
        /// helpers, it sets no explicit selection after binding.
        /// </summary>
        private void FillProcessNamesCombo(string procName)
        {
            try
            {
                SchedulerBus objScheduler = new SchedulerBus();

                cboProcessName.DataSource = null;
                cboProcessName.SelectedIndex = -1;
                DataTable dtProcessNames;
                dtProcessNames = objScheduler.GetSchedulingProcesses(procName);
                cboProcessName.Items.Clear();
                cboProcessName.ValueMember = dtProcessNames.Columns[0].ToString();
                cboProcessName.DisplayMember = dtProcessNames.Columns[1].ToString();
                cboProcessName.DataSource = dtProcessNames;

            }
            catch (Exception exEx)
            {
                if (Program.hc_DetailedLog.Equals("1")) objCommon.LogActivity("HC-Log -> frmSteps - FillProcessNamesCombo Exception :", exEx);
                throw;
            }
        }

        #endregion
    }
}
