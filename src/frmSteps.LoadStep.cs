/*
 * Restores a saved job step into this step editor form. GetStepDetails looks up the step by id in
 * mJobStepsList and hands it to FillStepDetails, which sets the general combos, then calls
 * FillParametersGrid with the step's parameter dataset, and last fills the destination fields from
 * the step's Source text. FillParametersGrid reads cboType.Text and cboProcessName.Text to pick
 * one of two paths. One path walks the field definitions in dstTrackingData and finds each control
 * by field id. The other walks the rows of tblRepparameters and matches each row to a parameter by
 * the id shown in column 3. All three methods log only when Program.hc_DetailedLog is "1" and then
 * rethrow, so the caller sees every failure.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.Reflection;
using System.Collections.Generic;
using PELTANIX.VUE.Scheduler.Types;
using PELTANIX.VUE.Scheduler.UI.Service.Scheduler;
using System.IO;
using System.Linq;
using System.Web;

using System.Net.NetworkInformation;												 



namespace PELTANIX.VUE.Scheduler.UI
{
    public partial class frmSteps : System.Windows.Forms.Form
	{
        #region GUI Methods
        /// <summary>
        /// To fill the tablelayoutpanel to show all the parameters
        /// </summary>
        /// <param name="adstProcessParams">Parameters dataset</param>
        /// <param name="strFileType">Source type</param>
        private void FillParametersGrid(DataSet adstProcessParams, string strFileType = null)
        {
            // Used only by the layout-driven path. It holds the parameter row that matches the
            // current grid row, or null when none matches.
            DataRow drCurrRow = null;
            // Starts empty. The IntegrationManager branch points it at dstTrackingData's own
            // TABLEFIELD table.
            DataTable dtFileds = new DataTable();

            try
            {
                // The field-driven path runs for Tracking, CrystalReports, SmartView,
                // ReportSmartVUE and SSRS types. It also runs for IntegrationManager with the
                // Export process, and for the Import process when strFileType is exactly "Stored
                // Procedure". The dataset must hold at least one table. Names are compared
                // case-insensitively by upper-casing both sides. Any other case, including a null
                // dataset, goes to the layout-driven path, and that path reads Tables[0] straight
                // away.
                if ((cboType.Text.ToUpper().Equals(PELTANIXCommon.MtProcessType.Tracking.ToString().ToUpper()) || cboType.Text.ToUpper().Equals(PELTANIXCommon.MtProcessType.CrystalReports.ToString().ToUpper()) || cboType.Text.ToUpper().Equals(PELTANIXCommon.MtProcessType.SmartView.ToString().ToUpper()) || cboType.Text.ToUpper().Equals(PELTANIXCommon.MtProcessType.ReportSmartVUE.ToString().ToUpper()) || cboType.Text.ToUpper().Equals(PELTANIXCommon.MtProcessType.SSRS.ToString().ToUpper())
                    || (cboType.Text.ToUpper() == PELTANIXCommon.MtProcessType.IntegrationManager.ToString().ToUpper() && cboProcessName.Text.ToUpper() == PELTANIXCommon.MtProcessName.Export.ToString().ToUpper()) || (cboProcessName.Text.ToUpper() == PELTANIXCommon.MtProcessName.Import.ToString().ToUpper() && strFileType == "Stored Procedure")) && adstProcessParams != null && adstProcessParams.Tables.Count > 0)
                {
                    // Table 0 holds the saved parameters. Each row's PARAMID is matched against a
                    // field's TABLEFIELDID, and its ParamValue and Operator columns give the value
                    // to restore.
                    DataTable dtParameter = adstProcessParams.Tables[0];
                    {
                        // With no tracking data loaded, this path restores nothing and the method
                        // returns normally.
                        if (dstTrackingData != null && dstTrackingData.Tables.Count > 0)
                        {
                            List<DataRow> lstDataRows = null;
                            DataRow[] dtFileredRows = null;
                            // For IntegrationManager, the field rows from dstTrackingDataCopy are
                            // added too, so fields defined in either set are restored.
                            if (cboType.Text.ToUpper().Equals(PELTANIXCommon.MtProcessType.IntegrationManager.ToString().ToUpper()))
                            {
                                // dtFileds refers to the same table object, so the Merge below
                                // changes dstTrackingData's TABLEFIELD table in place.
                                dtFileds = dstTrackingData.Tables["TABLEFIELD"];
                                if (dstTrackingDataCopy != null && dstTrackingDataCopy.Tables.Count > 0)
                                    dtFileds.Merge(dstTrackingDataCopy.Tables["TABLEFIELD"]);
                                // Select with no filter returns every row as an array.
                                dtFileredRows = dtFileds.Select();

                            }
                            else
                                dtFileredRows = dstTrackingData.Tables["TABLEFIELD"].Select();
                            if (dtFileredRows != null)
                            {
                                // The loop runs over a list copy of the rows. It writes to
                                // DISPLAYTYPENAMESPACE of the rows themselves, which live in the
                                // shared table.
                                lstDataRows = new List<DataRow>(dtFileredRows);
                                foreach (DataRow drTrackData in lstDataRows)
                                {
                                    // DATATYPEDESCRIPTION selects the date branch.
                                    // DATAMODEDESCRIPTION decides which control property the
                                    // generic branch writes.
                                    string strDataType = drTrackData["DATATYPEDESCRIPTION"].ToString().Trim();
                                    string strDataMode = drTrackData["DATAMODEDESCRIPTION"].ToString().Trim();
                                    string strDataMode1 = drTrackData["OPERATORDESCRIPTION"] == DBNull.Value ? string.Empty : drTrackData["OPERATORDESCRIPTION"].ToString().Trim();
                                    // A blank namespace is replaced, and the default is written
                                    // back into the row. Later reads of that row then see the
                                    // filled namespace.
                                    if (drTrackData["DISPLAYTYPENAMESPACE"].ToString().Trim() == string.Empty)
                                        drTrackData["DISPLAYTYPENAMESPACE"] = "PELTANIX.Windows.Controls";

                                    // The full type name, for example
                                    // "PELTANIX.Windows.Controls.DatePicker", is compared below
                                    // against known control types. That comparison is
                                    // case-insensitive for the date controls but exact for
                                    // DynamicGridView.
                                    string strControlTyp = string.Format("{0}.{1}", drTrackData["DISPLAYTYPENAMESPACE"].ToString().Trim(), drTrackData["DISPLAYTYPENAME"].ToString().Trim());

                                    // The field id ties everything together: it is the PARAMID to
                                    // look up, the "ctrl{id}" control name and the "lbl{id}" label
                                    // name. For example, id 42 gives the filter "PARAMID = 42",
                                    // the control "ctrl42" and the label "lbl42".
                                    int intTableFieldID = Convert.ToInt32(drTrackData["TABLEFIELDID"]);

                                    // Used by the DynamicGridView and generic branches to find the
                                    // field's input control.
                                    String strCtrlName = string.Format("ctrl{0}", intTableFieldID.ToString());

                                    // DateTime fields shown in one of the four calendar controls
                                    // are restored through their row in tblRepparameters, not by
                                    // control name. The type name is compared in lower case.
                                    if (strDataType.ToLower() == PELTANIXCommon.TRK_DataType.DateTime.ToString().ToLower() &&
                                         (strControlTyp.ToLower() == "peltanix.windows.controls.ultracalendartextbox" ||
                                          strControlTyp.ToLower() == "peltanix.windows.controls.ultracalendarcombo" ||
                                          strControlTyp.ToLower() == "peltanix.windows.controls.datepicker" ||
                                         strControlTyp.ToLower() == "peltanix.windows.controls.customcalendar"))
                                    {
                                        // The id is an int, so the filter text is a plain numeric
                                        // comparison.
                                        DataRow[] drRow = dtParameter.Select("PARAMID = " + intTableFieldID);
                                        {
                                            object objValue = null;
                                            // Without a saved row for this field, nothing in its
                                            // grid row changes.
                                            if (drRow.Length > 0)
                                            {
                                                objValue = drRow[0]["ParamValue"];
                                                // The label is searched recursively through all
                                                // child controls. Its row locates the operator combo
                                                // in column 1 and the value control in column 2. If
                                                // no such label exists, indexing [0] throws and the
                                                // exception is logged and rethrown.
                                                Control[] lblControl = tblRepparameters.Controls.Find(string.Format("lbl{0}", intTableFieldID.ToString()), true);
                                                TableLayoutPanelCellPosition oTablay1 = tblRepparameters.GetCellPosition(lblControl[0]);

                                                var cboTemp = ((tblRepparameters.GetControlFromPosition(1, oTablay1.Row)) as ComboBox);
                                                // Setting Text selects the matching list item. The
                                                // branches below compare SelectedItem, not the saved
                                                // text.
                                                cboTemp.Text = drRow[0]["Operator"].ToString();
                                                string strCustomValue = drRow[0]["ParamValue"].ToString();
                                                // For "between", ParamValue is XML that is read into
                                                // a DataSet. It must contain a DateBetween element
                                                // with FromDate and ToDate children.
                                                if (cboTemp.SelectedItem.ToString().ToLower() == "between")
                                                {
                                                    // A date missing or empty in the XML leaves the
                                                    // matching picker set to the current time.
                                                    DateTime objDate = DateTime.Now;
                                                    DateTime objDate1 = DateTime.Now;
                                                    var panelTemp = ((tblRepparameters.GetControlFromPosition(2, oTablay1.Row)) as Panel);
                                                    XmlTextReader objXmlReader = null;
                                                    Email objEmail = new Email();
                                                    StringReader objStrReader = null;
                                                    objStrReader = new StringReader(strCustomValue);
                                                    objXmlReader = new XmlTextReader(objStrReader);
                                                    // With DTD processing prohibited, a DOCTYPE in the
                                                    // saved value makes ReadXml throw instead of being
                                                    // processed.
                                                    objXmlReader.DtdProcessing = DtdProcessing.Prohibit;
                                                    objXmlReader.WhitespaceHandling = WhitespaceHandling.None;
                                                    DataSet ds = new DataSet();
                                                    // ReadXml infers the table layout from the elements.
                                                    // A value with no DateBetween element leaves
                                                    // Tables["DateBetween"] null, and the loop below
                                                    // then throws.
                                                    ds.ReadXml(objXmlReader);
                                                    // If the XML holds several DateBetween rows, the
                                                    // last non-empty FromDate and ToDate win.
                                                    foreach (DataRow DtRow in ds.Tables["DateBetween"].Rows)
                                                    {
                                                        if (Convert.ToString(DtRow["FromDate"]) != string.Empty)
                                                        {
                                                            objDate1 = Convert.ToDateTime(DtRow["FromDate"].ToString());
                                                        }
                                                        if (Convert.ToString(DtRow["ToDate"]) != string.Empty)
                                                        {
                                                            objDate = Convert.ToDateTime(DtRow["ToDate"].ToString());
                                                        }
                                                    }
                                                    // The two pickers in the column 2 panel are told
                                                    // apart by Tag. "DateTime1" gets the from date and
                                                    // "DateTime2" gets the to date. Here Value is set
                                                    // directly, while the layout-driven path sets Text
                                                    // to a short date string.
                                                    foreach (Control customctrl in panelTemp.Controls)
                                                    {
                                                        if (customctrl is DateTimePicker)
                                                        {
                                                            if (customctrl.Tag.ToString() == "DateTime1")
                                                            {
                                                                (customctrl as DateTimePicker).Value = objDate1;
                                                            }
                                                            if (customctrl.Tag.ToString() == "DateTime2")
                                                            {
                                                                (customctrl as DateTimePicker).Value = objDate;
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (cboTemp.SelectedItem.ToString().ToLower() == PELTANIXCommon.DateRange.CustomReference.ToString().ToLower())
                                                {
                                                    // CustomReference values hold month, day and year
                                                    // counts inside a fromdate element. For example,
                                                    // "<fromdate>3m10d1y</fromdate>" gives 3 months, 10
                                                    // days and 1 year.
                                                    int intMonths = 0;
                                                    int intDays = 0;
                                                    int intYears = 0;
                                                    var panelTemp = ((tblRepparameters.GetControlFromPosition(2, oTablay1.Row)) as Panel);
                                                    // The tags are found case-insensitively by
                                                    // upper-casing both the value and the tag. Both
                                                    // spellings have the same length, so the offset is
                                                    // the same.
                                                    strCustomValue = strCustomValue.Substring(strCustomValue.ToUpper().IndexOf("<fromdate>".ToUpper()) + "<fromdate>".Length);
                                                    strCustomValue = strCustomValue.Substring(0, strCustomValue.ToUpper().IndexOf("</fromdate>".ToUpper()));
                                                    // The letters m, d and y are matched
                                                    // case-sensitively and in that order. Each number is
                                                    // the text before its letter, and Convert.ToInt32
                                                    // throws on anything that is not an integer.
                                                    intMonths = Convert.ToInt32(strCustomValue.Substring(0, strCustomValue.IndexOf("m")));
                                                    strCustomValue = strCustomValue.Substring(strCustomValue.IndexOf("m") + 1);
                                                    intDays = Convert.ToInt32(strCustomValue.Substring(0, strCustomValue.IndexOf("d")));
                                                    strCustomValue = strCustomValue.Substring(strCustomValue.IndexOf("d") + 1);
                                                    intYears = Convert.ToInt32(strCustomValue.Substring(0, strCustomValue.IndexOf("y")));
                                                    // The counts go into the NumericUpDown controls
                                                    // tagged "MM", "DD" and "YY". A count outside a
                                                    // control's Minimum and Maximum makes the Value
                                                    // setter throw.
                                                    foreach (Control CtrlNumeric in panelTemp.Controls)
                                                    {
                                                        if (CtrlNumeric is NumericUpDown)
                                                        {
                                                            if (CtrlNumeric.Tag.ToString() == "MM")
                                                            {
                                                                (CtrlNumeric as NumericUpDown).Value = intMonths;
                                                            }
                                                            else if (CtrlNumeric.Tag.ToString() == "DD")
                                                            {
                                                                (CtrlNumeric as NumericUpDown).Value = intDays;
                                                            }
                                                            else if (CtrlNumeric.Tag.ToString() == "YY")
                                                            {
                                                                (CtrlNumeric as NumericUpDown).Value = intYears;
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (cboTemp.SelectedItem.ToString().ToLower() == PELTANIXCommon.DateRange.Custom.ToString().ToLower())
                                                {
                                                    // For Custom, column 2 holds a combo. The raw saved
                                                    // text is written to it unchanged.
                                                    ComboBox cboTemp1 = ((tblRepparameters.GetControlFromPosition(2, oTablay1.Row)) as ComboBox);
                                                    cboTemp1.Text = Convert.ToString(drRow[0]["ParamValue"]);
                                                    
                                                }
                                                else
                                                {
                                                    // Any other operator uses a single picker in column
                                                    // 2. Its Text setter parses the saved text, and an
                                                    // empty value leaves the picker as it is.
                                                    DateTimePicker dateNTemp = ((tblRepparameters.GetControlFromPosition(2, oTablay1.Row)) as DateTimePicker);
                                                    if (Convert.ToString(drRow[0]["ParamValue"]) != string.Empty)
                                                    {
                                                        dateNTemp.Text = Convert.ToString(drRow[0]["ParamValue"]);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else if (strControlTyp == "PELTANIX.Windows.Tracking.DynamicGridView")
                                    {
                                        // The control is looked up by its "ctrl{id}" name and
                                        // treated as a ComboBox below.
                                        Control objControl = FindControl(strCtrlName);

                                        string strValue = String.Empty;
                                        DataRow[] drRow = dtParameter.Select("PARAMID = " + intTableFieldID);
                                        {
                                            if (drRow.Length > 0)
                                            {
                                                strValue = Convert.ToString(drRow[0]["ParamValue"]);
                                            }
                                            // Only a non-empty saved value is looked up.
                                            // AssignSearchableComboDetails gets the value, the
                                            // field id and the reports process type. Column 0 of
                                            // the returned table becomes the value member and
                                            // column 1 the display member, and both are set before
                                            // DataSource is bound.
                                            if (strValue != String.Empty)
                                            {
                                                SchedulerBus objSchedulerBus = new SchedulerBus();
                                                DataSet dsTable = AssignSearchableComboDetails(strValue, intTableFieldID.ToString(), PELTANIXCommon.ProcessType.reports.ToString());
                                                if (dsTable != null && dsTable.Tables.Count > 0)
                                                {
                                                    (objControl as ComboBox).ValueMember = dsTable.Tables[0].Columns[0].ColumnName.ToString();
                                                    (objControl as ComboBox).DisplayMember = dsTable.Tables[0].Columns[1].ColumnName.ToString();
                                                    (objControl as ComboBox).DataSource = dsTable.Tables[0];
                                                }
                                            }

                                        }
                                    }
                                    else
                                    {
                                        // Any other field has its value written by reflection into
                                        // a property picked from the data mode and the control
                                        // type.
                                        Control objControl = FindControl(strCtrlName);
                                        if (objControl != null)
                                        {
                                            // strTemp and strCtrlMode are not read afterwards.
                                            // Only objType decides the property.
                                            string strTemp = objControl.GetType().ToString();
                                            string strCtrlMode = string.Empty;
                                            PropertyInfo property = null;
                                            System.Type objType = objControl.GetType();
                                            // TEXT always writes Text. VALUE and any other mode
                                            // choose by the simple type name in lower case:
                                            // TextBox gets Text, CheckBox gets Checked, and every
                                            // other type gets SelectedValue. For example, a
                                            // ComboBox in VALUE mode gets SelectedValue.
                                            switch (strDataMode.ToUpper())
                                            {
                                                case "TEXT":
                                                    property = objType.GetProperty("Text", BindingFlags.Instance | BindingFlags.Public);
                                                    break;
                                                case "VALUE":
                                                default:
                                                    if (objType.Name.ToLower() == "textbox")
                                                    {
                                                        property = objType.GetProperty("Text", BindingFlags.Instance | BindingFlags.Public);
                                                    }
                                                    else if (objType.Name.ToLower() == "checkbox")
                                                    {
                                                        property = objType.GetProperty("Checked", BindingFlags.Instance | BindingFlags.Public);
                                                    }
                                                    else
                                                    {
                                                        property = objType.GetProperty("SelectedValue", BindingFlags.Instance | BindingFlags.Public);
                                                    }
                                                    break;

                                            }
                                            // Stays null when there is no saved row, which counts
                                            // as empty in the check below.
                                            object objValue = null;

                                            DataRow[] drRow = dtParameter.Select("PARAMID = " + intTableFieldID);
                                            {
                                                if (drRow.Length > 0)
                                                {
                                                    objValue = drRow[0]["ParamValue"];
                                                }
                                                // An empty or missing saved value leaves the control
                                                // as it is. The saved text is converted to the
                                                // property's type, so "True" restores Checked.
                                                if (property != null && property.CanRead && Convert.ToString(objValue) != string.Empty)
                                                {
                                                    // ChangeType converts the stored value to the
                                                    // property's type. A type with no such public
                                                    // property leaves property null, and nothing is
                                                    // written.
                                                    property.SetValue(objControl, Convert.ChangeType(objValue, property.PropertyType), null);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The fallback path sorts the saved parameters by ParamId and puts the sorted
                    // rows back into table 0. Any other tables keep their order after it.
                    DataView dvSort = adstProcessParams.Tables[0].DefaultView;
                    // Setting Sort on the table's DefaultView stays in force on that view after
                    // this method.
                    dvSort.AllowEdit = true;
                    dvSort.Sort = "ParamId asc"; // sets the sort column and sort order
                    // ToTable gives a sorted copy. The original is cleared before the merge, so
                    // the rows come back once, in ParamId order, and are not doubled.
                    DataTable dtSorted = dvSort.ToTable();
                    adstProcessParams.Tables[0].Clear();
                    adstProcessParams.Tables[0].Merge(dtSorted);


                    // For each layout row, every control in the panel is checked. The one in
                    // column 3 carries the ParamId as its Text, and that id links the row to its
                    // saved parameter.
                    for (int iRowCount = 0; iRowCount < tblRepparameters.RowCount; iRowCount++)
                    {
                        foreach (Control ctrlInTable in tblRepparameters.Controls)
                        {
                            if (tblRepparameters.GetCellPosition(ctrlInTable).Row == iRowCount)
                            {
                                if (tblRepparameters.GetCellPosition(ctrlInTable).Column == 3)
                                {
                                    if (adstProcessParams.Tables[0].Select("ParamId = " + ctrlInTable.Text) != null)
                                    {
                                        // The id from column 3 is quoted in the filter. Only the
                                        // first matching row is used, and no match leaves the row
                                        // untouched.
                                        DataRow[] drRow = adstProcessParams.Tables[0].Select("ParamId = '" + ctrlInTable.Text + "'");
                                        if (drRow.Length > 0) drCurrRow = drRow[0]; else drCurrRow = null;
                                        if (drCurrRow != null)
                                        {
                                            // Column 1 holds the operator control. It receives the
                                            // saved Operator text before the value control is
                                            // handled.
                                            Control explicitControl = tblRepparameters.GetControlFromPosition(1, iRowCount);
                                            explicitControl.Text = drCurrRow["Operator"].ToString();
                                            Control control;
                                            // This comparison is case-sensitive. For
                                            // CustomReference, the selection-change handler is
                                            // called directly with the operator control as sender,
                                            // and only then is the column 2 control fetched, so
                                            // any change the handler makes to that cell is in
                                            // place.
                                            if (explicitControl.Text == PELTANIXCommon.DateRange.CustomReference.ToString())
                                            {
                                                explicitControl.Text = PELTANIXCommon.DateRange.CustomReference.ToString();
                                                EventArgs e = new EventArgs();
                                                CboTrackDate_SelectedIndexChanged(explicitControl, e);
                                            }
                                            else
                                            {
                                                explicitControl.Text = drCurrRow["Operator"].ToString();
                                            }
                                            // Column 2 holds the value control. How the value is
                                            // applied depends on its runtime type.
                                            control = tblRepparameters.GetControlFromPosition(2, iRowCount);
                                            if (control is DateTimePicker)
                                            {
                                                if (drCurrRow["ParamValue"].ToString().Trim() != string.Empty)
                                                {
                                                    // The DateTime instance only obtains the DateTime
                                                    // type converter. The saved text is parsed by that
                                                    // converter and shown as a short date.
                                                    DateTime value = (DateTime)TypeDescriptor.GetConverter(new DateTime(1990, 5, 6)).ConvertFrom(drCurrRow["ParamValue"].ToString());
                                                    control.Text = value.ToShortDateString();
                                                }
                                                else
                                                {
                                                    // An empty saved date clears the picker's text and
                                                    // switches it to the fixed custom format
                                                    // "MM/dd/yyyy".
                                                    control.Text = "";
                                                    ((DateTimePicker)control).Format = DateTimePickerFormat.Custom;
                                                    ((DateTimePicker)control).CustomFormat = "MM/dd/yyyy";
                                                }
                                            }
                                            else if (control is CheckBox)
                                            {
                                                // An empty value leaves the box unchanged.
                                                // Convert.ToBoolean accepts "True" or "False" in any
                                                // case and throws on other text.
                                                if (drCurrRow["ParamValue"].ToString() != "")
                                                {
                                                    ((CheckBox)control).Checked = Convert.ToBoolean(drCurrRow["ParamValue"].ToString());
                                                }
                                            }
                                            else if (control is ComboBox)
                                            {
                                                // Combo values are restored by scanning
                                                // dtDefaultdata, the parameter definitions, and
                                                // acting on rows by their DisplayID.
                                                for (int i = 0; i < dtDefaultdata.Rows.Count; i++)
                                                {
                                                    // A searchable combo is filled only when the control
                                                    // is named "cmbSearchable", the value is non-empty,
                                                    // and the definition's ParamID matches the saved
                                                    // row. Its items come from
                                                    // AssignSearchableComboDetails, bound the same way
                                                    // as the DynamicGridView branch.
                                                    if (Convert.ToInt32(dtDefaultdata.Rows[i]["DisplayID"]) == Convert.ToInt32(PELTANIXCommon.ReportDisplayType.SearchableCombo))
                                                    {
                                                        if (control.Name == "cmbSearchable" && Convert.ToString(drCurrRow["ParamValue"]) != string.Empty)
                                                        {
                                                            if (Convert.ToString(dtDefaultdata.Rows[i]["ParamID"]) == Convert.ToString(drCurrRow["ParamID"]))
                                                            {
                                                                SchedulerBus objSchedulerBus = new SchedulerBus();
                                                                DataSet dsTable = AssignSearchableComboDetails(Convert.ToString(drCurrRow["ParamValue"]), Convert.ToString(dtDefaultdata.Rows[i]["ParamID"]), PELTANIXCommon.ProcessType.reports.ToString());
                                                                if (dsTable != null && dsTable.Tables.Count > 0)
                                                                {
                                                                    (control as ComboBox).ValueMember = dsTable.Tables[0].Columns[0].ColumnName.ToString();
                                                                    (control as ComboBox).DisplayMember = dsTable.Tables[0].Columns[1].ColumnName.ToString();
                                                                    (control as ComboBox).DataSource = dsTable.Tables[0];
                                                                }

                                                            }
                                                        }
                                                    }
                                                    else if (Convert.ToInt32(dtDefaultdata.Rows[i]["DisplayID"]) == 1 || Convert.ToInt32(dtDefaultdata.Rows[i]["DisplayID"]) == 3 || Convert.ToInt32(dtDefaultdata.Rows[i]["DisplayID"]) == 9)
                                                    {

                                                        // For display ids 1, 3 and 9, only a control named
                                                        // "FilledCombo" is set. Its definition is found by
                                                        // filtering dtDefaultdata on the saved ParamID.
                                                        if (control.Name == "FilledCombo")
                                                        {
                                                            if (dtDefaultdata != null)
                                                            {
                                                                string strParamId = drCurrRow["ParamID"].ToString();
                                                                DataView dtView = dtDefaultdata.DefaultView;
                                                                // RowFilter is set on dtDefaultdata's shared
                                                                // DefaultView and stays applied after this method.
                                                                // The id is not quoted, so it is compared as a
                                                                // number.
                                                                dtView.RowFilter = string.Format("ParamID = {0}", strParamId);
                                                                DataTable dtDataView = dtView.ToTable();
                                                                if (dtDataView.Rows.Count > 0)
                                                                {

                                                                    // A WhatToPass of 0 with a non-empty value selects
                                                                    // by SelectedValue. Any other WhatToPass, or an
                                                                    // empty value, writes Text. For example, WhatToPass
                                                                    // 0 and value "7" selects the item whose value is
                                                                    // "7".
                                                                    if (Convert.ToInt32(dtDataView.Rows[0]["WhatToPass"]) == 0 && Convert.ToString(drCurrRow["ParamValue"]) != string.Empty)
                                                                        ((ComboBox)control).SelectedValue = Convert.ToString(drCurrRow["ParamValue"]);
                                                                    else
                                                                        ((ComboBox)control).Text = Convert.ToString(drCurrRow["ParamValue"]);
                                                                }
                                                            }
                                                        }
                                                    }

                                                }
                                            }
                                            else
                                            {
                                                // All other controls, Panels included, get the raw
                                                // saved text. The Panel branches below then parse
                                                // that same Text.
                                                control.Text = drCurrRow["ParamValue"].ToString();
                                            }

                                            // A panel tagged "DateBetween" holds the XML just
                                            // written to its Text. It is parsed the same way as
                                            // the "between" case in the field-driven path.
                                            if (control is Panel && control.Tag.ToString() == "DateBetween")
                                            {
                                                string strTemp = control.Text;
                                                DateTime objDate = DateTime.Now;
                                                DateTime objDate1 = DateTime.Now;
                                                XmlTextReader objXmlReader = null;
                                                Email objEmail = new Email();
                                                StringReader objStrReader = null;
                                                objStrReader = new StringReader(strTemp);

                                                objXmlReader = new XmlTextReader(objStrReader);
                                                objXmlReader.DtdProcessing = DtdProcessing.Prohibit;
                                                objXmlReader.WhitespaceHandling = WhitespaceHandling.None;

                                                DataSet ds = new DataSet();
                                                ds.ReadXml(objXmlReader);
                                                foreach (DataRow DtRow in ds.Tables["DateBetween"].Rows)
                                                {
                                                    if (Convert.ToString(DtRow["FromDate"]) != string.Empty)
                                                    {
                                                        objDate1 = Convert.ToDateTime(DtRow["FromDate"].ToString());
                                                    }
                                                    if (Convert.ToString(DtRow["ToDate"]) != string.Empty)
                                                    {
                                                        objDate = Convert.ToDateTime(DtRow["ToDate"].ToString());
                                                    }

                                                }

                                                // Here the pickers tagged "DateTime1" and
                                                // "DateTime2" receive short date strings through
                                                // Text rather than Value. An empty FromDate or
                                                // ToDate leaves today's date.
                                                foreach (Control customctrl in control.Controls)
                                                {
                                                    if (customctrl is DateTimePicker)
                                                    {
                                                        if (customctrl.Tag.ToString() == "DateTime1")
                                                        {
                                                            (customctrl as DateTimePicker).Text = objDate1.ToShortDateString();
                                                        }
                                                        if (customctrl.Tag.ToString() == "DateTime2")
                                                        {
                                                            (customctrl as DateTimePicker).Text = objDate.ToShortDateString();
                                                        }
                                                    }
                                                }
                                            }
                                            else if (control is Panel && control.Tag.ToString() == "CustomRef")
                                            {
                                                // A panel tagged "CustomRef" parses its Text in the
                                                // same "{months}m{days}d{years}y" form inside
                                                // fromdate tags. The counts go into the
                                                // NumericUpDown controls tagged "MM", "DD" and "YY".
                                                string strTemp = control.Text;
                                                int intMonths = 0;
                                                int intDays = 0;
                                                int intYears = 0;
                                                strTemp = strTemp.Substring(strTemp.ToUpper().IndexOf("<fromdate>".ToUpper()) + "<fromdate>".Length);
                                                strTemp = strTemp.Substring(0, strTemp.ToUpper().IndexOf("</fromdate>".ToUpper()));
                                                intMonths = Convert.ToInt32(strTemp.Substring(0, strTemp.IndexOf("m")));
                                                strTemp = strTemp.Substring(strTemp.IndexOf("m") + 1);
                                                intDays = Convert.ToInt32(strTemp.Substring(0, strTemp.IndexOf("d")));
                                                strTemp = strTemp.Substring(strTemp.IndexOf("d") + 1);
                                                intYears = Convert.ToInt32(strTemp.Substring(0, strTemp.IndexOf("y")));
                                                foreach (Control CtrlNumeric in control.Controls)
                                                {
                                                    if (CtrlNumeric is NumericUpDown)
                                                    {
                                                        if (CtrlNumeric.Tag.ToString() == "MM")
                                                        {
                                                            (CtrlNumeric as NumericUpDown).Value = intMonths;
                                                        }
                                                        else if (CtrlNumeric.Tag.ToString() == "DD")
                                                        {
                                                            (CtrlNumeric as NumericUpDown).Value = intDays;
                                                        }
                                                        else if (CtrlNumeric.Tag.ToString() == "YY")
                                                        {
                                                            (CtrlNumeric as NumericUpDown).Value = intYears;
                                                        }
                                                    }


                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Logging depends on the hc_DetailedLog setting being exactly "1". The bare throw
                // keeps the original stack trace.
                if (Program.hc_DetailedLog.Equals("1")) objCommon.LogActivity("HC-Log -> frmSteps - FillParametersGrid Exception :", exp);
                throw;
            }
        }

        /// <summary>
        /// To get the jobdetails and pass to populate the GUI
        /// </summary>
        /// <param name="stepId">Stepid</param>
        private void GetStepDetails(long stepId)
        {
            try
            {
                JobStepsType arStep;

                // A linear search that stops at the first step with a matching id. If no step
                // matches, the form is left unchanged.
                for (int iStartCounter = 0; iStartCounter < mJobStepsList.Count; iStartCounter++)
                {
                    // Each list entry is cast to JobStepsType. An entry of any other type throws,
                    // and the exception is logged and rethrown.
                    arStep = (JobStepsType)mJobStepsList[iStartCounter];
                    if (arStep.StepId == stepId)
                    {
                        FillStepDetails(arStep);
                        break;
                    }
                }
            }
            catch (Exception exp)
            {
                if (Program.hc_DetailedLog.Equals("1")) objCommon.LogActivity("HC-Log -> frmSteps - GetStepDetails Exception :", exp);
                throw;
            }
        }

        /// <summary>
        /// To set the values to controls in GUI
        /// </summary>
        /// <param name="jobStep">Jobstep object</param>
        private void FillStepDetails(JobStepsType jobStep)
        {
            try
            {
                txtStepName.Text = jobStep.StepName;

                // Each zero id is skipped, so that combo keeps whatever it already showed.
                if (jobStep.ProcessTypeId != 0)
                {
                    cboType.SelectedValue = jobStep.ProcessTypeId;
                }


                if (jobStep.ActionOnFailureId != 0)
                {
                    // The failure and success action ids are passed as strings, while the type and
                    // process ids are passed as numbers.
                    cboOnFailure.SelectedValue = jobStep.ActionOnFailureId.ToString();
                }

                if (jobStep.ActionOnSuccessId != 0)
                {
                    cboOnSuccess.SelectedValue = jobStep.ActionOnSuccessId.ToString();
                }
                // A ProcessId of zero leaves both process combos untouched, whatever the type.
                if (jobStep.ProcessId != 0)
                {
                    // Procedure, Executable and PLSQL block steps store the process id directly in
                    // the process combo. Other types store their category there, and the process
                    // itself goes into the category combo.
                    if (jobStep.ProcessType.ToUpper() == PELTANIXCommon.MtProcessType.Procedure.ToString().ToUpper() || jobStep.ProcessType.ToUpper() == PELTANIXCommon.MtProcessType.Executable.ToString().ToUpper()
                        || jobStep.ProcessType.ToUpper() == PELTANIXCommon.MtProcessType.PLSqlBlock.ToString().ToUpper())
                    {
                        cboProcessName.SelectedValue = jobStep.ProcessId;
                    }
                    else
                    {
                        cboProcessName.SelectedValue = jobStep.ProcessCategoryid;
                        cmbProcessCategory.SelectedValue = jobStep.ProcessId;
                    }
                }

                // A sequence of 0 leaves the sequence combo as it was.
                if (jobStep.StepSequence != 0)
                {
                    cboStepSequence.Text = jobStep.StepSequence.ToString();
                }

                // This must run after the type and process combos are set, because
                // FillParametersGrid chooses its path from their Text. A step with no parameters
                // leaves the parameter grid as it is.
                if (jobStep.Parameters != null)
                {
                    DataSet dsParameterInfo = jobStep.Parameters;
                    FillParametersGrid(dsParameterInfo, jobStep.SourceFileType);
                }

                // Output format and destination are set even when they are empty. The destination
                // combo's resulting Text then decides which branch below runs.
                cmbOutputFormat.SelectedValue = jobStep.OutPutFormat;

                cmbDestination.SelectedValue = jobStep.Destination;


                // Each destination is matched case-insensitively. Its settings are parsed from the
                // XML in jobStep.Source by the matching reader, and the named panel is passed to
                // EnableDisableControls. No match leaves all destination fields unchanged.
                if (cmbDestination.Text.ToUpper() == PELTANIXCommon.Destination.Email.ToString().ToUpper())
                {
                    Email objEmail = new Email();
                    objEmail = objEmail.ReadEmailtypeXMl(jobStep.Source);

                    txtTo.Text = objEmail.EmailTo;
                    txtCC.Text = objEmail.EmailCC;
                    txtbcc.Text = objEmail.EmailBCC;
                    txtSubject.Text = objEmail.EmailSubject;
                    txtBody.Text = objEmail.EmailBody;
                    EnableDisableControls("pnlEmail");
                }
                else if (cmbDestination.Text.ToUpper() == PELTANIXCommon.Destination.FTP.ToString().ToUpper())
                {
                    FTP objFTP = new FTP();
                    objFTP = objFTP.ReadFTPtypeXMl(jobStep.Source);
                    txtFTPAdd.Text = objFTP.FtpAddress;
                    txtFTPFolder.Text = objFTP.FtpFolder;
                    txtFTPPwd.Text = objFTP.FtpPassWord;
                    txtFTPUser.Text = objFTP.FtpUserName;
                    EnableDisableControls("pnlFTP");
                }
                else if (cmbDestination.Text.ToUpper() == PELTANIXCommon.Destination.Disk.ToString().ToUpper())
                {
                    Disk objDisk = new Disk();
                    objDisk = objDisk.ReadDisktypeXMl(jobStep.Source);
                    txtDisk.Text = objDisk.PathName;
                    EnableDisableControls("pnlDisk");
                }
                else if (cmbDestination.Text.ToUpper() == PELTANIXCommon.Destination.Print.ToString().ToUpper())
                {
                    Printer objPrintInfo = new Printer();
                    // EnableDisableControls runs before the printer name is written, unlike the
                    // other branches, which fill their fields first.
                    objPrintInfo = objPrintInfo.ReadPrintertypeXMl(jobStep.Source);
                    EnableDisableControls("pnlPrinter");
                    cmbPrinterList.Text = objPrintInfo.PrinterName;
                }
                else if (cmbDestination.Text.ToUpper() == PELTANIXCommon.Destination.fax.ToString().ToUpper())
                {
                    // For fax, Source is used as plain text and not parsed as XML.
                    txtFax.Text = jobStep.Source;
                    EnableDisableControls("pnlFax");
                }

            }
            catch (Exception exp)
            {
                // This is the same conditional log and rethrow as the other methods, so errors
                // from FillParametersGrid are logged there and again here.
                if (Program.hc_DetailedLog.Equals("1")) objCommon.LogActivity("HC-Log -> frmSteps - FillStepDetails Exception :", exp);
                throw;
            }
        }
        #endregion
    }
}
