/*
 * Checks the report and tracking parameter values entered on the steps window, and builds search
 * controls for tracking layouts from layout data sets that the service buses return.
 * ValidateGridControl reads the edited values from GetUpdatedParameters and pairs them by row
 * position with the metadata in dtDefaultdata. It runs IsInteger, Isstring or Isfloat on each
 * value and gathers the error text into one string that the caller can show. Building the layout
 * starts in CreateTrackingPanelUserInterface, which fetches a layout DataSet and stores it in
 * dstTrackingData, and also in dstTrackingDataCopy for PARAMETER requests. It then passes the data
 * to CreateUserInterFace and on to CreateSearchCriteriaLayout, which fills tblRepparameters.
 * CreateControl maps a display type name to a standard WinForms control and binds list data to it,
 * FindControl finds a control by name anywhere in the form, and FormSize sets the window height
 * from the selected process type.
 */
#region References
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using PELTANIX.VUE.Scheduler.UI;
using System.Text.RegularExpressions;
using System.ServiceProcess;
using Microsoft.Win32;
using PELTANIX.VUE.Scheduler.Types;
using PELTANIX.VUE.Scheduler.UI.Service;
#endregion References

namespace PELTANIX.VUE.Scheduler.UI
{
    /// <summary>
    /// Create the Data layer from given end point Database,intermediate Database,layout and all
    /// </summary>
    public partial class frmSteps : System.Windows.Forms.Form
    {
        #region valdiating Steps window before submitting

        // Method to validate crystal and SSRS report parameters
        /// <summary>
        /// This Validates dynamically created grid and returns the error message if any invalid data is found in grid
        /// </summary>
        /// <returns></returns>
        private string ValidateGridControl()
        {
            // Any exception in the checks below goes to the catch block, which may log it and
            // always rethrows it, so the caller never receives a partial error string.
            try
            {
                // dsupdated holds the current grid values. Its first table is read with the same
                // row index j as dtDefaultdata, so the two tables must list parameters in the same
                // order, and dsupdated needs at least as many rows.
                DataSet dsupdated = GetUpdatedParameters();
                // Error text builds up here. An empty string on return means no problem was found.
                string strErrorMsg = string.Empty;
                // When default parameter metadata is loaded, every row is checked by type. When it
                // isn't, only the Between date ranges are checked, and only for the tracking and
                // smartview process types.
                if (this.dtDefaultdata != null)
                {
                    // One pass per metadata row. The same index selects the matching row of the
                    // updated values.
                    for (int j = 0; j < dtDefaultdata.Rows.Count; j++)
                    {
                        // BugFix 39612 strat.
                        // Date Parameter 'Between' is selected and no values selected.
                        if (Convert.ToString(dsupdated.Tables[0].Rows[j]["Operator"]).Trim().ToUpper() == "Between".ToUpper() && dsupdated.Tables[0].Rows[j]["ParamValue"].ToString().Trim() != string.Empty)
                        {
                            // For an operator of Between (in any letter case) with a non-empty
                            // value, the value is an XML fragment. It is loaded into a DataSet so
                            // that its From and To dates can be read.
                            StringReader theReader = null;
                            XmlTextReader reader = null;
                            string toBetweenDate = string.Empty;
                            string fromBetweenDate = string.Empty;
                            theReader = new StringReader(dsupdated.Tables[0].Rows[j]["ParamValue"].ToString().Trim());
                            reader = new XmlTextReader(theReader);
                            // With a null resolver, no external entities or DTDs are fetched while
                            // the user-supplied XML fragment is parsed.
                            reader.XmlResolver = null;
                            // Whitespace nodes are skipped so that formatting inside the fragment
                            // does not add empty values to the DataSet.
                            reader.WhitespaceHandling = WhitespaceHandling.None;
                            DataSet paramVal = new DataSet();
                            paramVal.ReadXml(reader);

                            // The fragment must produce a DateBetween table. If several rows
                            // exist, the last non-empty ToDate and FromDate values are the ones
                            // kept.
                            foreach (DataRow dr in paramVal.Tables["DateBetween"].Rows)
                            {
                                if (Convert.ToString(dr["ToDate"]) != string.Empty)
                                {
                                    toBetweenDate = dr["ToDate"].ToString();
                                }

                                if (Convert.ToString(dr["FromDate"]) != string.Empty)
                                {
                                    fromBetweenDate = dr["FromDate"].ToString();
                                }                                

                            }

                            

                            // For example, FromDate set and ToDate blank adds a new line, then
                            // "Please enter both the date values of" and the parameter name. The
                            // type checks below still run for that row.
                            if (toBetweenDate.Trim() == string.Empty || fromBetweenDate.Trim() == string.Empty)
                            {
                                strErrorMsg = strErrorMsg + "\n Please enter both the date values of " + dsupdated.Tables[0].Rows[j]["ParamName"].ToString();
                            }

                        }
                        // BugFix 39612 end.

                        if (dsupdated.Tables[0].Rows[j]["ParamValue"].ToString() == "")
                        {

                        }
                        else if (Convert.ToInt32(dtDefaultdata.Rows[j]["ParamID"]) == Convert.ToInt32(dsupdated.Tables[0].Rows[j]["ParamID"]))
                        {
                            // This point is reached only when the value is non-empty and both
                            // tables have the same ParamID at index j. The combo text is compared
                            // with the enum names without regard to case.
                            if (this.cboType.Text.Trim().ToUpper() == PELTANIXCommon.MtProcessType.CrystalReports.ToString().ToUpper() || this.cboType.Text.Trim().ToUpper() == PELTANIXCommon.MtProcessType.SSRS.ToString().ToUpper())
                            {
                                // For Crystal and SSRS, the DataID and DisplayID of the metadata
                                // row choose the check. String data in a text box must be letters
                                // and digits only, and number data in a text box must be digits
                                // with an optional leading minus.
                                if (Convert.ToInt32(dtDefaultdata.Rows[j]["DataID"]) == Convert.ToInt32(PELTANIXCommon.ReportDataType.StringData) && Convert.ToInt32(dtDefaultdata.Rows[j]["DisplayID"]) == Convert.ToInt32(PELTANIXCommon.ReportDisplayType.TextBox)) //Crystal String
                                {
                                    if (!(Isstring(dsupdated.Tables[0].Rows[j]["ParamValue"].ToString().Trim())))
                                    {
                                        // Messages from the type checks end with a line break,
                                        // while the date-range messages start with one, so mixed
                                        // errors still show one per line.
                                        strErrorMsg = strErrorMsg + "Enterd text is not a valid string for the Parameter -" + dsupdated.Tables[0].Rows[j]["ParamName"].ToString().Trim() + "\n";
                                    }

                                }
                                else if (Convert.ToInt32(dtDefaultdata.Rows[j]["DataID"]) == Convert.ToInt32(PELTANIXCommon.ReportDataType.NumberData) && Convert.ToInt32(dtDefaultdata.Rows[j]["DisplayID"]) == Convert.ToInt32(PELTANIXCommon.ReportDisplayType.TextBox))  //crystal Integer
                                {
                                    if (!(IsInteger(dsupdated.Tables[0].Rows[j]["ParamValue"].ToString().Trim())))
                                    {
                                        strErrorMsg = strErrorMsg + "Enterd text is not a valid number for the Parameter - " + dsupdated.Tables[0].Rows[j]["ParamName"].ToString().Trim() + "\n";
                                    }

                                }
                            }
                            else if (this.cboType.Text.Trim().ToUpper() == PELTANIXCommon.MtProcessType.Tracking.ToString().ToUpper() || this.cboType.Text.Trim().ToUpper() == PELTANIXCommon.MtProcessType.SmartView.ToString().ToUpper() || this.cboType.Text.Trim().ToUpper() == PELTANIXCommon.MtProcessType.ReportSmartVUE.ToString().ToUpper())
                            {

                                // For Tracking, SmartView and ReportSmartVUE, the metadata codes
                                // are compared as raw numbers. DataID 2 with DisplayID 5 gets the
                                // string check, and DataID 1 with DisplayID 8 or 5 gets the
                                // integer check. Any other pair of codes passes without a check.
                                if (Convert.ToInt32(dtDefaultdata.Rows[j]["DataID"]) == 2 && Convert.ToInt32(dtDefaultdata.Rows[j]["DisplayID"]) == 5) //StoreProcedureString
                                {
                                    if (!(Isstring(dsupdated.Tables[0].Rows[j]["ParamValue"].ToString().Trim())))
                                    {
                                        strErrorMsg = strErrorMsg + "Enterd text is not a valid string for the Parameter for the Parmeter - " + dsupdated.Tables[0].Rows[j]["ParamName"].ToString().Trim() + "\n";
                                    }

                                }
                                else if (Convert.ToInt32(dtDefaultdata.Rows[j]["DataID"]) == 1 && (Convert.ToInt32(dtDefaultdata.Rows[j]["DisplayID"]) == 8 || Convert.ToInt32(dtDefaultdata.Rows[j]["DisplayID"]) == 5)) //Store Procedure Number
                                {
                                    // For example, "-42" passes and "4.2" fails, because IsInteger
                                    // accepts only an optional minus followed by digits.
                                    if (!(IsInteger(dsupdated.Tables[0].Rows[j]["ParamValue"].ToString().Trim())))
                                    {
                                        strErrorMsg = strErrorMsg + "Enterd text is not a valid number for the Parameter for the Parmeter - " + dsupdated.Tables[0].Rows[j]["ParamName"].ToString().Trim() + "\n";
                                    }

                                }
                                else if (Convert.ToInt32(dtDefaultdata.Rows[j]["DataID"]) == 1 && Convert.ToInt32(dtDefaultdata.Rows[j]["DisplayID"]) == 10) //Store Procedure Real or float
                                {
                                    // DataID 1 with DisplayID 10 gets the float check. For
                                    // example, "3.5" and ".5" pass, while "3.5.1", "5." and "-3.5"
                                    // fail.
                                    if (!(Isfloat(dsupdated.Tables[0].Rows[j]["ParamValue"].ToString().Trim())))
                                    {
                                        strErrorMsg = strErrorMsg + "Enterd text is not a valid number for the Parameter for the Parmeter - " + dsupdated.Tables[0].Rows[j]["ParamName"].ToString().Trim() + "\n";
                                    }

                                }
                            }
                        }
                    }
                }
                else if (cboType.Text.ToLower() == Convert.ToString(PELTANIXCommon.ProcessType.tracking) || cboType.Text.ToLower() == Convert.ToString(PELTANIXCommon.ProcessType.smartview))
                {
                    // Without metadata, a row filter picks only the rows whose operator is
                    // BETWEEN. The filter is set on the table's shared DefaultView and stays there
                    // after this method returns.
                    DataView dvsearch = dsupdated.Tables[0].DefaultView;
                    dvsearch.RowFilter = string.Format("OPERATOR='{0}'", "BETWEEN");
                    // ToTable copies the filtered rows, so the loop below works on a separate
                    // snapshot of the Between rows.
                    DataTable dtsearch = dvsearch.ToTable();

                    foreach (DataRow drsearch in dtsearch.Rows)
                    {                        
                        
                        StringReader theReader = null;
                        XmlTextReader reader = null;
                        string toBetweenDate = string.Empty;
                        string fromBetweenDate = string.Empty;

                        // Each Between value is parsed the same way as in the branch above, with
                        // the same rule about the DateBetween table and its ToDate and FromDate
                        // columns.
                        theReader = new StringReader(drsearch["ParamValue"].ToString().Trim());
                        reader = new XmlTextReader(theReader);
                        reader.XmlResolver = null;
                        reader.WhitespaceHandling = WhitespaceHandling.None;
                        DataSet paramVal = new DataSet();
                        paramVal.ReadXml(reader);

                        foreach (DataRow dr in paramVal.Tables["DateBetween"].Rows)
                        {
                            if (Convert.ToString(dr["ToDate"]) != string.Empty)
                            {
                                toBetweenDate = dr["ToDate"].ToString();
                            }

                            if (Convert.ToString(dr["FromDate"]) != string.Empty)
                            {
                                fromBetweenDate = dr["FromDate"].ToString();
                            }

                        }



                        // A range missing either end adds the same "Please enter both the date
                        // values" message, using the parameter name from the filtered row.
                        if (toBetweenDate.Trim() == string.Empty || fromBetweenDate.Trim() == string.Empty)
                        {
                            strErrorMsg = strErrorMsg + "\n Please enter both the date values of " + drsearch["ParamName"].ToString();
                        }
                    }
                        
                }
                // An empty result tells the caller that the grid passed every check.
                return strErrorMsg;
            }
            catch (Exception objError)
            {
                // Logging happens only when the detailed log setting is "1". The bare throw then
                // passes the original exception and its stack trace to the caller.
                if (Program.hc_DetailedLog.Equals("1"))
                    objCommon.LogActivity("HC-Log -> frmSteps - ValidateGridControl Exception :",objError);
                throw;
            }
        }

        /// <summary>
        /// try to cast Decimal value
        /// </summary>
        /// <param name="theValue"></param>
        /// <returns></returns>
        public static bool IsDecimal(string theValue)
        {
            try
            {
                Convert.ToDouble(theValue);
                return true;
            }
            catch
            {
                return false;
            }
        }
        //Method to validate Email ID
        public static bool isEmail(string theValue)
        {
            string expression = @"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";
            Regex regex = new Regex(expression);
            // IsMatch throws when given null, so callers must pass a string.
            if (regex.IsMatch(theValue))
                return true;
            else
                return false;
           
        }

        // Method to check if entered value is integer
        /// <summary>
        /// Validate for Integer
        /// </summary>
        /// <param name="theValue"></param>
        /// <returns></returns>
        public static bool IsInteger(string theValue)
        {
            try
            {
                // The first pattern finds any character other than a digit or minus. The second
                // requires the whole string to be an optional single leading minus followed by one
                // or more digits.
                System.Text.RegularExpressions.Regex objRegex = new System.Text.RegularExpressions.Regex("[^0-9-]");
                System.Text.RegularExpressions.Regex objNeatRegex
            = new System.Text.RegularExpressions.Regex("^-[0-9]+$|^[0-9]+$");

                // For example, "-12" is true, while "1-2", "--3" and the empty string are false.
                // Integer size is not limited, so a digit string too large for Int32 still passes.
                return !objRegex.IsMatch(theValue) && objNeatRegex.IsMatch(theValue);
            }
            catch(Exception objError)
            {
                throw objError;
            }
        }

        // Method to check if entered value is string
        /// <summary>
        /// Validate for string
        /// </summary>
        /// <param name="theValue"></param>
        /// <returns></returns>
        public static bool Isstring(string theValue)
        {
            try
            {
                // This finds any character outside ASCII letters and digits. So "abc1" passes,
                // "abc 1" fails because of the space, and an empty string passes.
                System.Text.RegularExpressions.Regex objRegex = new System.Text.RegularExpressions.Regex("[^a-zA-Z0-9]");
                return !objRegex.IsMatch(theValue);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Validate for float
        /// </summary>
        /// <param name="theValue"></param>
        /// <returns></returns>
        public static bool Isfloat(string theValue)
        {
            try
            {
                // Any character other than digits and a dot fails the value, so a minus sign or
                // exponent can never pass.
                System.Text.RegularExpressions.Regex objRegex = new System.Text.RegularExpressions.Regex("[^0-9.]");
                // The value must either be a dot followed by digits, or end with one or more
                // digits after optional digits and dots. So "5." fails, while ".5" and "12" pass.
                System.Text.RegularExpressions.Regex IntRegexAlph
           = new System.Text.RegularExpressions.Regex(@"^[.][0-9]+$|[0-9]*[.]*[0-9]+$");

                // A second dot anywhere makes this match. That is how "1.2.3" and "1..2" are
                // rejected, even though the pattern above accepts them.
                System.Text.RegularExpressions.Regex IntRegex
           = new System.Text.RegularExpressions.Regex("[0-9]*[.][0-9]*[.][0-9]*");

                // All three conditions must hold. The empty string fails, because the second
                // pattern needs at least one digit.
                return !objRegex.IsMatch(theValue) && IntRegexAlph.IsMatch(theValue) && !IntRegex.IsMatch(theValue);
            }
            catch
            {
                throw;
            }
        }

        #endregion valdiating Steps window before submitting

        #region methods

        /// <summary>
        /// FormSize
        /// </summary>
        private void FormSize()
        {
            // The five report and tracking process types get a 460-pixel-high client area. Every
            // other type gets 260. The width stays at 688 either way.
            if (this.cboType.Text.Trim().ToUpper() == PELTANIXCommon.MtProcessType.CrystalReports.ToString().ToUpper() || this.cboType.Text.Trim().ToUpper() == PELTANIXCommon.MtProcessType.SSRS.ToString().ToUpper() || this.cboType.Text.Trim().ToUpper() == PELTANIXCommon.MtProcessType.Tracking.ToString().ToUpper() || this.cboType.Text.Trim().ToUpper() == PELTANIXCommon.MtProcessType.SmartView.ToString().ToUpper() || this.cboType.Text.Trim().ToUpper() == PELTANIXCommon.MtProcessType.ReportSmartVUE.ToString().ToUpper())
            {
                this.ClientSize = new Size(688, 460);
                // Centering is done after the resize so that the new size is centered over the
                // parent form.
                this.CenterToParent();
            }
            else
            {
                this.ClientSize = new Size(688, 260);
                this.CenterToParent();
            }
        }

        #endregion

        /// <summary>
        /// Creates the tracking layout
        /// </summary>
        /// <param name="strCategory"></param>
        /// <param name="strSubCategory"></param>
        /// <param name="strCategoryType"></param>
        public void CreateTrackingLayOut(string strCategory, string strSubCategory, string strCategoryType)
        {
            
        }

        /// <summary>
        /// CreateTrackingControls
        /// </summary>
        /// <param name="dstTracking"></param>
        private void CreateTrackingControls(DataSet dstTracking)
        {
            
        }

       

        /// <summary>
        /// Create Control
        /// </summary>
        /// <param name="drTableField"></param>
        /// <param name="lstTableFieldProperty"></param>
        /// <returns></returns>
        private Control CreateControl(DataRow drTableField, List<DataRow> lstTableFieldProperty)
        {
            // TABLEFIELDID must convert to Int32. It becomes the control name, so a field id of 42
            // gives "ctrl42", which FindControl can later look up.
            Int32 intTableFieldId = Convert.ToInt32(drTableField["TABLEFIELDID"]);
            // A blank namespace is set to the default control namespace. This writes the value
            // back into the caller's DataRow.
            if (drTableField["DISPLAYTYPENAMESPACE"].ToString().Trim() == string.Empty)
                drTableField["DISPLAYTYPENAMESPACE"] = "PELTANIX.Windows.Controls";

            // For example, a blank namespace with the display name UltraTextEditor gives
            // "PELTANIX.Windows.Controls.UltraTextEditor", which the switch turns into a plain
            // TextBox.
            string DisplayType = string.Format("{0}.{1}", drTableField["DISPLAYTYPENAMESPACE"].ToString().Trim(), drTableField["DISPLAYTYPENAME"].ToString().Trim());
            string DataType = drTableField["DATATYPEDESCRIPTION"].ToString().Trim();
            // The field name is stored in the control's Tag after creation, so other code can tell
            // which data field the control edits.
            string FieldName = drTableField["FIELDNAME"].ToString().Trim();
            Control control = null;
            // Each known display type name maps to a standard WinForms control. For names not
            // listed, and for the grid and option set names whose cases are empty, control stays
            // null and the method returns null without setting defaults.
            switch (DisplayType)
            {
                case "PELTANIX.Windows.Controls.UltraButton":
                    {
                        System.Windows.Forms.Button ctlUltraButton = new System.Windows.Forms.Button();
                        control = ctlUltraButton;
                    }
                    break;
                case "PELTANIX.Windows.Controls.UltraCalendarCombo":
                    {
                        // A custom format of one space makes the picker show blank text instead of
                        // the current date, although the control still holds a date Value.
                        DateTimePicker ctlUltraCalendarCombo = new DateTimePicker();
                        ctlUltraCalendarCombo.Format = DateTimePickerFormat.Custom;
                        ctlUltraCalendarCombo.CustomFormat = " ";
                        control = ctlUltraCalendarCombo;
                    }
                    break;
                case "PELTANIX.Windows.Controls.UltraCalendarTextBox":
                case "PELTANIX.Windows.Controls.CustomCalendar":
                case "PELTANIX.Web.IG.Controls.DatePicker":
                    {
                        DateTimePicker ctlUltraCalendarTextbox = new DateTimePicker();
                        ctlUltraCalendarTextbox.Format = DateTimePickerFormat.Custom;
                        ctlUltraCalendarTextbox.CustomFormat = " ";
                        control = ctlUltraCalendarTextbox;
                    }
                    break;
                case "PELTANIX.Windows.Controls.UltraCheckBox":
                case "PELTANIX.Windows.Controls.CheckBox":
                    {
                        System.Windows.Forms.CheckBox ctlUltraCheckBox = new System.Windows.Forms.CheckBox();
                        control = ctlUltraCheckBox;
                    }
                    break;
                case "PELTANIX.Windows.Controls.UltraCheckedListBox":
                    {
                        System.Windows.Forms.CheckedListBox ctlUltraCheckedListBox = new System.Windows.Forms.CheckedListBox();
                        control = ctlUltraCheckedListBox;
                    }
                    break;
                case "PELTANIX.Windows.Controls.UltraComboBox":
                case "PELTANIX.Windows.Controls.DropDownList":
                case "PELTANIX.Windows.Controls.DropDown":
                case "PELTANIX.Windows.Controls.CustomDropDown":
                    {
                        // All four drop-down names share a DropDownList style, so the user can
                        // only pick an item from the bound list and cannot type free text.
                        System.Windows.Forms.ComboBox ctlUltraComboBox = new System.Windows.Forms.ComboBox();
                        control = ctlUltraComboBox;
                        (control as ComboBox).DropDownStyle = ComboBoxStyle.DropDownList;
                    }
                    break;
                case "PELTANIX.Windows.Controls.UltraComboBoxTextBox":
                    {
                        System.Windows.Forms.ComboBox ctlUltraComboBoxTextBox = new System.Windows.Forms.ComboBox();
                        control = ctlUltraComboBoxTextBox;
                        (control as ComboBox).DropDownStyle = ComboBoxStyle.DropDownList;
                    }
                    break;
                case "PELTANIX.Windows.Controls.UltraComboEditor":
                    {
                        System.Windows.Forms.ComboBox ctlUltraComboEditor = new System.Windows.Forms.ComboBox();
                        control = ctlUltraComboEditor;
                        (control as ComboBox).DropDownStyle = ComboBoxStyle.DropDownList;
                    }
                    break;
                case "PELTANIX.Windows.Controls.UltraExpandableGroupBox":
                    {
                        System.Windows.Forms.GroupBox ctlUltraExpandableGroupBox = new System.Windows.Forms.GroupBox();
                        control = ctlUltraExpandableGroupBox;
                    }
                    break;
                case "PELTANIX.Windows.Controls.UltraGrid":
                    {
                    }
                    break;
                case "PELTANIX.Windows.Controls.UltraGridEditButtons":
                    {
                    }
                    break;
                case "PELTANIX.Windows.Controls.UltraGridOptions":
                    {
                    }
                    break;
                case "PELTANIX.Windows.Controls.UltraGroupBox":
                    {
                        System.Windows.Forms.GroupBox ctlUltraGroupBox = new System.Windows.Forms.GroupBox();
                        control = ctlUltraGroupBox;
                    }
                    break;
                case "PELTANIX.Windows.Controls.UltraLabel":
                    {
                        System.Windows.Forms.Label ctlUltraLabel = new System.Windows.Forms.Label();
                        control = ctlUltraLabel;
                    }
                    break;
                case "PELTANIX.Windows.Controls.UltraLabelCharacterCounter":
                    {
                        System.Windows.Forms.Label ctlUltraLabelCharacterCounter = new System.Windows.Forms.Label();
                        control = ctlUltraLabelCharacterCounter;
                    }
                    break;
                case "PELTANIX.Windows.Controls.UltraLinkLabel":
                    {
                        System.Windows.Forms.LinkLabel ctlUltraLinkLabel = new System.Windows.Forms.LinkLabel();
                        control = ctlUltraLinkLabel;
                    }
                    break;
                case "PELTANIX.Windows.Controls.UltraListBox":
                    {
                        System.Windows.Forms.ListBox ctlUltraListBox = new System.Windows.Forms.ListBox();
                        control = ctlUltraListBox;
                    }
                    break;
                case "PELTANIX.Windows.Controls.UltraMaskedEditor":
                    {
                        System.Windows.Forms.MaskedTextBox ctlUltraMaskedEditor = new System.Windows.Forms.MaskedTextBox();
                        control = ctlUltraMaskedEditor;
                    }
                    break;
                case "PELTANIX.Windows.Controls.UltraNumericEditor":
                    {
                        System.Windows.Forms.TextBox ctlUltraNumericEditor = new System.Windows.Forms.TextBox();
                        control = ctlUltraNumericEditor;
                    }
                    break;
                case "PELTANIX.Windows.Controls.UltraOptionSet":
                    {
                    }
                    break;
                case "PELTANIX.Windows.Controls.UltraPanel":
                    {
                        System.Windows.Forms.Panel ctlUltraPanel = new System.Windows.Forms.Panel();
                        control = ctlUltraPanel;
                    }
                    break;
                case "PELTANIX.Windows.Controls.UltraPictureBox":
                    {
                        System.Windows.Forms.PictureBox ctlUltraPictureBox = new System.Windows.Forms.PictureBox();
                        control = ctlUltraPictureBox;
                    }
                    break;
                case "PELTANIX.Windows.Controls.UltraProgressBar":
                    {
                        System.Windows.Forms.ProgressBar ctlUltraProgressBar = new System.Windows.Forms.ProgressBar();
                        control = ctlUltraProgressBar;
                    }
                    break;
                case "PELTANIX.Windows.Controls.UltraRadioButton":
                    {
                        System.Windows.Forms.RadioButton ctlUltraRadioButton = new System.Windows.Forms.RadioButton();
                        control = ctlUltraRadioButton;
                    }
                    break;
                case "PELTANIX.Windows.Controls.UltraRichTextBox":
                    {
                        System.Windows.Forms.RichTextBox ctlUltraRichTextBox = new System.Windows.Forms.RichTextBox();
                        control = ctlUltraRichTextBox;
                    }
                    break;
                case "PELTANIX.Windows.Controls.UltraSplitter":
                    {
                        System.Windows.Forms.Splitter ctlUltraSplitter = new System.Windows.Forms.Splitter();
                        control = ctlUltraSplitter;
                    }
                    break;
                case "PELTANIX.Windows.Controls.UltraTabControl":
                    {
                        System.Windows.Forms.TabControl ctlUltraTabControl = new System.Windows.Forms.TabControl();
                        control = ctlUltraTabControl;
                    }
                    break;
                case "PELTANIX.Windows.Controls.UltraTextEditor":
                    {
                        System.Windows.Forms.TextBox ctlUltraTextEditor = new System.Windows.Forms.TextBox();
                        control = ctlUltraTextEditor;
                    }
                    break;
                case "PELTANIX.Windows.Controls.UltraTree":
                    {
                        System.Windows.Forms.TreeView ctlUltraTree = new System.Windows.Forms.TreeView();
                        control = ctlUltraTree;
                    }
                    break;
                case "PELTANIX.Windows.Tracking.DynamicGridView":
                    {
                        // The dynamic grid view becomes an editable combo with the searchable key
                        // handler. Removing the handler before adding it keeps exactly one
                        // subscription even if this code runs more than once on the same control.
                        System.Windows.Forms.ComboBox ctlDynamicGridView = new System.Windows.Forms.ComboBox();
                        ctlDynamicGridView.DropDownStyle = ComboBoxStyle.DropDown;
                        ctlDynamicGridView.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.cboSearchableCombo_KeyPress);
                        ctlDynamicGridView.DataSource = null;
                        ctlDynamicGridView.Items.Clear();
                        ctlDynamicGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSearchableCombo_KeyPress);
                        control = ctlDynamicGridView;
                    }
                    break;
                case "PELTANIX.Windows.Controls.CustomTextBox":
                case "PELTANIX.Windows.Controls.TextBox":
                    {
                        System.Windows.Forms.TextBox ctlTextBox = new System.Windows.Forms.TextBox();
                        control = ctlTextBox;
                    }
                    break;
            }

            // A name, a tag, list binding and defaults are applied only when a control was
            // created.
            if (control != null)
            {
                control.Name = string.Format("ctrl{0}", intTableFieldId.ToString());
                control.Tag = FieldName;
                Type ctlType = control.GetType();

                // The runtime type's full name, such as "System.Windows.Forms.ComboBox", is
                // checked against the list-control names. The dynamic grid view combo is excluded,
                // so it gets no list data here.
                List<string> lstControls = GetListControls();
                if (lstControls.Contains(ctlType.ToString().Trim()) && DisplayType != "PELTANIX.Windows.Tracking.DynamicGridView")
                {
                    string controlValue = string.Empty;
                    string controlType = string.Empty;
                    // The list source is chosen in order: LISTID first, then SELECTQUERY, then
                    // STOREDPROCEDURENAME. When none is set, both strings stay empty and are still
                    // passed to GetListControlData.
                    if (drTableField["LISTID"] != null && drTableField["LISTID"].ToString().Trim().Length != 0)
                    {
                        controlValue = drTableField["LISTID"].ToString().Trim();
                        //look for LISTID in ListControlConfigXML
                        XmlDocument xmlListDoc = GetListSource();
                        // The first element named LISTID in the template from GetListSource, in
                        // any namespace, receives the id. The whole template is then serialized
                        // and sent as the request value.
                        XmlNode xmlListID = xmlListDoc.SelectSingleNode("//*[local-name()='LISTID']");
                        xmlListID.InnerText = controlValue;
                        controlValue = xmlListDoc.OuterXml;
                        controlType = "LISTID";
                    }
                    else if (drTableField["SELECTQUERY"] != null && drTableField["SELECTQUERY"].ToString().Trim().Length != 0)
                    {
                        controlValue = drTableField["SELECTQUERY"].ToString().Trim();
                        controlType = "SELECTQUERY";
                    }
                    else if (drTableField["STOREDPROCEDURENAME"] != null && drTableField["STOREDPROCEDURENAME"].ToString().Trim().Length != 0)
                    {
                        controlValue = drTableField["STOREDPROCEDURENAME"].ToString().Trim();
                        controlType = "STOREDPROCEDURENAME";
                    }

                    // A new SchedulerBus is made for each list control, so every bound control
                    // causes its own service call.
                    PELTANIX.VUE.Scheduler.UI.Service.Scheduler.SchedulerBus schedulerBus = new PELTANIX.VUE.Scheduler.UI.Service.Scheduler.SchedulerBus();
                    DataSet dstListControlData = schedulerBus.GetListControlData(controlValue, controlType);

                    // When the bus returns null, the control is left unbound but still goes
                    // through SetControlDefaultValue.
                    if (dstListControlData != null)
                    {
                        // A null ISLABELASSOCIATED gives false, a value of 1 gives true, and any
                        // other number gives false.
                        bool IsLabelAssociated = (((drTableField["ISLABELASSOCIATED"]) != DBNull.Value) ? ((Convert.ToInt16(drTableField["ISLABELASSOCIATED"]) == 1) ? true : false) : false);
                        string LabelValue = drTableField["DISPLAYTEXT"].ToString().Trim();
                        switch (ctlType.ToString().Trim())
                        {
                            case "System.Windows.Forms.CheckedListBox":
                            case "System.Windows.Forms.ListBox":
                                // List boxes and checked list boxes show the VALUE column and
                                // return the KEY column, so the result table must have columns
                                // with those names.
                                System.Windows.Forms.ListControl listControl = control as System.Windows.Forms.ListControl;
                                listControl.DisplayMember = "VALUE";
                                listControl.ValueMember = "KEY";
                                listControl.DataSource = dstListControlData.Tables[0];
                                break;
                            case "System.Windows.Forms.ComboBox":
                                // Combos get an empty row with KEY -1 inserted at the top before
                                // binding, so the first visible choice is blank.
                                AddEmptyRow(dstListControlData);
                                System.Windows.Forms.ComboBox comboBox = control as System.Windows.Forms.ComboBox;
                                comboBox.DataSource = dstListControlData.Tables[0];
                                comboBox.DisplayMember = "VALUE";
                                comboBox.ValueMember = "KEY";
                                break;
                        }
                    }
                }
                // Defaults are applied after binding, so a default value can refer to items that
                // already exist in the bound list.
                SetControlDefaultValue(control, drTableField);
            }
            return control;
        }

        /// <summary>
        /// SetControlBehavior
        /// </summary>
        /// <param name="ctrl">control</param>
        /// <param name="lstTableFieldProperty">Table Field Property</param>
        private void SetControlBehavior(Control ctrl, List<DataRow> lstTableFieldProperty)
        {
        }

        /// <summary>
        /// Get List Controls
        /// </summary>
        /// <returns></returns>
        private List<string> GetListControls()
        {
            List<string> lstControls = new List<string>();
            lstControls.Add("System.Windows.Forms.CheckedListBox");
            lstControls.Add("System.Windows.Forms.ComboBox");
            lstControls.Add("PELTANIX.Windows.Controls.UltraComboBoxTextBox");
            lstControls.Add("PELTANIX.Windows.Controls.UltraComboEditor");
            lstControls.Add("System.Windows.Forms.ListBox");
            lstControls.Add("OptionSet");
            return lstControls;
        }

        /// <summary>
        /// SetControlDefaultValue
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="drTableField"></param>
        protected void SetControlDefaultValue(Control ctrl, DataRow drTableField)
        {
            
        }

        /// <summary>
        /// Add Empty Row
        /// </summary>
        /// <param name="dstListControlData"></param>
        private void AddEmptyRow(DataSet dstListControlData)
        {
            // Nothing happens for a null set or a set with no tables. Otherwise the first table
            // must have KEY and VALUE columns, and KEY must accept -1.
            if (dstListControlData != null && dstListControlData.Tables.Count > 0)
            {
                DataRow drEmpty = dstListControlData.Tables[0].NewRow();
                drEmpty["KEY"] = -1;
                drEmpty["VALUE"] = string.Empty;
                // InsertAt position 0 puts the blank row first, so it appears at the top of the
                // bound combo.
                dstListControlData.Tables[0].Rows.InsertAt(drEmpty, 0);
            }
        }

        /// <summary>
        /// ctrl_KeyDown event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">KeyEventArgs</param>
        private void ctrl_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Find a Control
        /// </summary>
        /// <param name="controlName">Control name to be found</param>
        /// <returns>Control found after searched or else returns null</returns>
        public Control FindControl(string controlName)
        {
            // The search starts at the form's top-level controls and goes depth-first. It returns
            // the first control in collection order whose Name matches exactly, or null when there
            // is none.
            Control ctrlFound = this.GetControl(this.Controls, controlName);
            return (ctrlFound != null) ? ctrlFound : null;
        }

        /// <summary>
        /// Get a Control
        /// </summary>
        /// <param name="ctrlCollection">Control Collection</param>
        /// <param name="controlName">Control name</param>
        /// <returns>Matching Control</returns>
        private Control GetControl(Control.ControlCollection ctrlCollection, string controlName)
        {
            Control c = null;
            foreach (Control ctrl in ctrlCollection)
            {
                // A direct name match wins without its children being searched. Otherwise a
                // control with children is searched recursively before the next sibling is
                // checked.
                if (ctrl.Name == controlName)
                    c = ctrl;
                else if (ctrl.HasChildren)
                    c = GetControl(ctrl.Controls, controlName);
                // The loop stops at the first hit, whether it came from this level or from a child
                // search. A later control with the same name is never returned.
                if (c != null)
                    break;
            }
            return c;
        }
        /// <summary>
        /// Passes the value, parameter id and process type straight to SchedulerBus and returns its
        /// DataSet without change.
        /// </summary>
        private DataSet AssignSearchableComboDetails(string strParamValue, string strParamID, string strProcessType)
        {
            PELTANIX.VUE.Scheduler.UI.Service.Scheduler.SchedulerBus objSchedulerBus = new PELTANIX.VUE.Scheduler.UI.Service.Scheduler.SchedulerBus();
            DataSet dsSearchableCombo = objSchedulerBus.AssignSearchableComboDetails(strParamValue, strParamID, strProcessType);
            return dsSearchableCombo;
        }
        
        /// <summary>
        /// Creates Trackingpanel 
        /// </summary>
        /// <param name="categoryName"></param>
        /// <param name="subCategoryName"></param>
        /// <param name="categoryType"></param>
        /// <param name="entityType"></param>
        /// <param name="IntegrationID"></param>
        private void CreateTrackingPanelUserInterface(string categoryName, string subCategoryName, string categoryType, string entityType = null, string IntegrationID = null)
        {
            // There are three routes. A non-Export category with no entity type uses
            // CommonBus.GetUserInterfaceData. A non-Export category with an entity type builds a
            // request from the IntegrationID's parameter info. An Export category sends the same
            // request without parameter details.
            DataSet dsUserInterfaceData = new DataSet();
            if (categoryName.ToUpper() != PELTANIXCommon.MtProcessName.Export.ToString().ToUpper())
            {
                if (entityType == null)
                {
                    PELTANIX.VUE.Scheduler.UI.Service.Common.CommonBus objCommonBus = new PELTANIX.VUE.Scheduler.UI.Service.Common.CommonBus();
                    dsUserInterfaceData = objCommonBus.GetUserInterfaceData(categoryName, subCategoryName, categoryType);
                }
                else
                {
                    PELTANIX.VUE.Scheduler.UI.Service.Scheduler.SchedulerBus objSchedulerBus = new PELTANIX.VUE.Scheduler.UI.Service.Scheduler.SchedulerBus();

                    DataSet paramDetails = objSchedulerBus.GetParameterInfo(IntegrationID);
                    string strUpdatedParamDetails = string.Empty;

                    // The parameter section is built only when the PARAMSANDDATATYPES table exists
                    // and has rows. Otherwise it stays empty and the request carries no parameter
                    // elements.
                    if (paramDetails.Tables["PARAMSANDDATATYPES"] != null && paramDetails.Tables["PARAMSANDDATATYPES"].Rows.Count > 0)
                    {
                        foreach (DataRow dr in paramDetails.Tables["PARAMSANDDATATYPES"].Rows)
                        {
                            // For example, a row with EXTPARAMETERNAME "A", DATATYPE "int" and
                            // ORIGINALPARAMETER "B" adds one PARAMSANDDATATYPES element. That
                            // element holds EXTPARAMNAME A, DATATYPE int and ORGPARAMNAME B.
                            strUpdatedParamDetails += "<PARAMSANDDATATYPES>";
                            strUpdatedParamDetails += "<EXTPARAMNAME>" + dr["EXTPARAMETERNAME"] + "</EXTPARAMNAME><DATATYPE>" + dr["DATATYPE"] + "</DATATYPE><ORGPARAMNAME>" + dr["ORIGINALPARAMETER"] + "</ORGPARAMNAME>";
                            strUpdatedParamDetails += "</PARAMSANDDATATYPES>";
                        }
                    }
                    // The request sets CATEGORYTYPE to Search, the application to Web and
                    // IntegrationManager, USERID to 1 and FACILITYCODE to empty. The categoryType
                    // argument goes into PARAMTYPE, and the parameter elements are added at the
                    // end of TRACKING.
                    string strXml = string.Format("<ROOT><TRACKING><CATEGORY><CATEGORYNAME>{0}</CATEGORYNAME><SUBCATEGORY><SUBCATEGORYNAME>{1}</SUBCATEGORYNAME><CATEGORYTYPE>Search</CATEGORYTYPE></SUBCATEGORY><APPLICATIONTYPE>Web</APPLICATIONTYPE><APPLICATIONNAME>IntegrationManager</APPLICATIONNAME></CATEGORY><PARAMTYPE>{2}</PARAMTYPE><USERID>1</USERID><FACILITYCODE></FACILITYCODE>{3}</TRACKING></ROOT>", categoryName, subCategoryName, categoryType, strUpdatedParamDetails);

                    dsUserInterfaceData = objSchedulerBus.GetComponentDataIM(strXml);

                    #region assuming default configuration
                    // Only a PARAMETER request that returns at least one table replaces
                    // dstTrackingDataCopy. Other requests leave the earlier copy in place.
                    if (categoryType == "PARAMETER")
                    {
                        if (dsUserInterfaceData != null && dsUserInterfaceData.Tables.Count > 0)
                            dstTrackingDataCopy = dsUserInterfaceData;
                    }
                    #endregion assuming default configuration
                }
            }
            else
            {
                // The Export route sends the same fixed request without the parameter section and
                // skips the call to GetParameterInfo.
                string strXml = string.Format("<ROOT><TRACKING><CATEGORY><CATEGORYNAME>{0}</CATEGORYNAME><SUBCATEGORY><SUBCATEGORYNAME>{1}</SUBCATEGORYNAME><CATEGORYTYPE>Search</CATEGORYTYPE></SUBCATEGORY><APPLICATIONTYPE>Web</APPLICATIONTYPE><APPLICATIONNAME>IntegrationManager</APPLICATIONNAME></CATEGORY><PARAMTYPE>{2}</PARAMTYPE><USERID>1</USERID><FACILITYCODE></FACILITYCODE></TRACKING></ROOT>", categoryName, subCategoryName, categoryType);
                PELTANIX.VUE.Scheduler.UI.Service.Scheduler.SchedulerBus objSchedulerBus = new PELTANIX.VUE.Scheduler.UI.Service.Scheduler.SchedulerBus();
                dsUserInterfaceData = objSchedulerBus.GetComponentDataIM(strXml);
                #region assuming default configuration
                // The same rule as the other route decides whether dstTrackingDataCopy is
                // replaced.
                if (categoryType == "PARAMETER")
                {
                    if (dsUserInterfaceData != null && dsUserInterfaceData.Tables.Count > 0)
                        dstTrackingDataCopy = dsUserInterfaceData;
                }
                #endregion assuming default configuration
            }
            // dstTrackingData is always replaced by the latest result, even when the bus returned
            // null.
            dstTrackingData = dsUserInterfaceData;
            // CreateUserInterFace returns at once when the data set is null, so in that case no
            // controls are added.
            CreateUserInterFace(dsUserInterfaceData, categoryType);
        }

        /// <summary>
        /// Creates the user interface from the layout data
        /// </summary>
        /// <param name="dstUserInterfaceData"></param>
        /// <param name="categoryType"></param>
        private void CreateUserInterFace(DataSet dstUserInterfaceData, string categoryType)
        {
            // A null data set builds nothing. Otherwise the LAYOUT and TABLEFIELD tables must be
            // present.
            if (dstUserInterfaceData != null)
            {
                DataTable dtLayouts = dstUserInterfaceData.Tables["LAYOUT"];

                DataTable dtLayoutGroup = dstUserInterfaceData.Tables["LAYOUTGROUP"];
                // TABLEFIELD is copied so that the Report filter below does not change the table
                // held in dstTrackingData.
                DataTable dtTableField = dstUserInterfaceData.Tables["TABLEFIELD"].Copy();

                // For the Report category type, only fields whose ISSORTABLE is null or 0 are kept
                // for the search criteria.
                if (categoryType == PELTANIXCommon.TRK_CategoryType.Report.ToString())
                {
                    DataView dvTableField = dtTableField.DefaultView;
                    dvTableField.RowFilter = "ISSORTABLE IS NULL OR ISSORTABLE = 0";
                    dtTableField = dvTableField.ToTable();
                }

                DataTable dtTableFieldProperty = dstUserInterfaceData.Tables["TABLEFIELDPROPERTY"];

                // Only the first layout described as SearchCriteriaLayout is used. If there is
                // none, no controls are added.
                DataRow[] arySearchCriteriaLayout = dtLayouts.Select(string.Format("LAYOUTDESCRIPTION='{0}'", "SearchCriteriaLayout"));
                if (arySearchCriteriaLayout != null && arySearchCriteriaLayout.Length != 0)
                {
                    DataRow drLayout = arySearchCriteriaLayout[0];
                    // The layout id goes through its string form, so it must be text that converts
                    // to an integer.
                    int intSubCategoryLayoutID = Convert.ToInt32(drLayout["SUBCATEGORYLAYOUTID"].ToString());
                    // The controls are always placed in tblRepparameters, whatever category the
                    // data came from.
                    CreateSearchCriteriaLayout(tblRepparameters, dtLayoutGroup, dtTableField, dtTableFieldProperty, drLayout, intSubCategoryLayoutID);
                }
            }
        }

        /// <summary>
        /// Creates the search criteria layout
        /// </summary>
        /// <param name="tpnlEntity"></param>
        /// <param name="dtLayoutGroup"></param>
        /// <param name="dtTableField"></param>
        /// <param name="dtTableFieldProperty"></param>
        /// <param name="drLayout"></param>
        /// <param name="intSubCategoryLayoutID"></param>
        private void CreateSearchCriteriaLayout(TableLayoutPanel tpnlEntity, DataTable dtLayoutGroup, DataTable dtTableField, DataTable dtTableFieldProperty, DataRow drLayout, int intSubCategoryLayoutID)
        {
            // The panel is filled first, so the clearing loop below sees the controls that were
            // just added.
            CreateSingleColumnLayOutWithoutGroups(tpnlEntity, dtTableField, dtTableFieldProperty, intSubCategoryLayoutID);

            if (tpnlEntity.Controls.Count > 0)
            {
                foreach (Control c in tpnlEntity.Controls)
                {

                    // The full runtime type name is compared. Only controls whose class is one of
                    // these two named calendar types have their text cleared, and every other
                    // control keeps its text.
                    switch (c.GetType().ToString().Trim())
                    {
                        case "PELTANIX.Windows.Controls.UltraCalendarCombo":
                        case "PELTANIX.Windows.Controls.UltraCalendarTextBox":
                            c.Text = string.Empty;
                            break;
                        default:
                            break;
                    }

                }

            }

        }



    }
}
