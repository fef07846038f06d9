/*
 * Reads the step form's parameter grid, tblRepparameters, back into data. GetUpdatedParameters
 * packs one row per parameter into a single-table DataSet, and GetReportsParam writes the same
 * grid as a PARAMINFO XML string. Two helpers fill and check the step-sequence combo. The packing
 * path depends on the process type and process name combos: tracking, report, view and
 * integration-export steps follow the field rows in dstTrackingData and find each field's controls
 * by field id, while the other types read the grid cell by cell. Both readers rely on the grid
 * layout of label in column 0, operator in column 1, value control in column 2 and, where present,
 * an id in column 3; for integration imports the packed rows also replace the rows of
 * dstProcessParams' first table.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Security;
using PELTANIX.VUE.Scheduler.Types;

namespace PELTANIX.VUE.Scheduler.UI
{
    public partial class frmSteps : Form
    {
        #region "Private Methods"

        /// <summary>
        ///    Purpose        : Packs all the parameters into
        ///                     Dataset and returns to the caller
        /// 
        ///    Params(IN)     : Nil
        /// 
        ///    Params(OUT)    : Nil
        /// 
        ///    Return Value   : DataSet holding the parameters
        /// </summary>
        private DataSet GetUpdatedParameters()
        {
            // The DataSet returned to the caller holds only the one table built below, and it is
            // attached only after every branch has finished; an exception therefore gives the
            // caller no partial result, because the catch rethrows instead of returning.
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            try
            {
                // Create columns for data table.
                dt.Columns.Add("ParamName");
                dt.Columns.Add("Operator");
                dt.Columns.Add("ParamValue");
                // ParamId is the only typed column. The positional branches further down write
                // grid column 3 into table column 3 by index, so whatever text a column-3 control
                // holds must convert to an int, or the assignment throws and the whole call fails
                // through the catch.
                dt.Columns.Add("ParamId", typeof(int));
                dt.Columns.Add("IsSortBY");
                dt.Columns.Add("ParamType");
                // ExtParamName is filled only for non-date fields of an integration import, where
                // it carries the field's display text while ParamName carries its description; on
                // every other row it stays DBNull.
                dt.Columns.Add("ExtParamName");

                // Process type and process name are matched case-insensitively against enum names.
                // This branch takes the tracking, report and view types plus the Export process of
                // the integration type; their fields are described by rows of the TABLEFIELD
                // table, and each field's controls are located in the grid by its TABLEFIELDID.
                if (cboType.Text.ToUpper() == PELTANIXCommon.MtProcessType.Tracking.ToString().ToUpper()
                     || cboType.Text.ToUpper() == PELTANIXCommon.MtProcessType.CrystalReports.ToString().ToUpper()
                     || cboType.Text.ToUpper() == PELTANIXCommon.MtProcessType.SSRS.ToString().ToUpper()
                    || cboType.Text.ToUpper() == PELTANIXCommon.MtProcessType.SmartView.ToString().ToUpper()
                    || cboType.Text.ToUpper() == PELTANIXCommon.MtProcessType.ReportSmartVUE.ToString().ToUpper()
                    || (cboType.Text.ToUpper() == PELTANIXCommon.MtProcessType.IntegrationManager.ToString().ToUpper()
                        && cboProcessName.Text.ToUpper() == PELTANIXCommon.MtProcessName.Export.ToString().ToUpper()))
                {
                    // When no tracking tables are loaded, nothing is added, and the caller
                    // receives a table that has the seven columns but no rows.
                    if (dstTrackingData != null && dstTrackingData.Tables.Count > 0)
                    {
                        List<DataRow> dr_list = null;
                        DataRow[] dr = null;
                        // The two report types get a filtered field list, while every other type
                        // in this branch takes all field rows.
                        if (cboType.Text.ToUpper() == PELTANIXCommon.MtProcessType.CrystalReports.ToString().ToUpper()
                            || cboType.Text.ToUpper() == PELTANIXCommon.MtProcessType.SSRS.ToString().ToUpper())
                        {
                            // Fields flagged as sortable are left out of the packed parameters for
                            // these two types; a null ISSORTABLE counts as not sortable, so such a
                            // field is kept.
                            dr = dstTrackingData.Tables["TABLEFIELD"].Select("ISSORTABLE IS NULL OR ISSORTABLE = 0");
                        }
                        else
                        {
                            dr = dstTrackingData.Tables["TABLEFIELD"].Select();
                            // An Export's PARAMETER fields are kept in dstTrackingDataCopy; they are
                            // saved with the FILTER fields, each field once.
                            if (cboType.Text.ToUpper() == PELTANIXCommon.MtProcessType.IntegrationManager.ToString().ToUpper() && dstTrackingDataCopy != null && dstTrackingDataCopy.Tables["TABLEFIELD"] != null)
                                dr = dstTrackingDataCopy.Tables["TABLEFIELD"].Select().Concat(dr).GroupBy(r => Convert.ToString(r["TABLEFIELDID"])).Select(g => g.First()).ToArray();
                        }

                        if (dr != null)
                        {
                            dr_list = new List<DataRow>(dr);

                            // Each field row yields at most one output row, in field-row order; a
                            // field whose label or control cannot be found in the grid is skipped
                            // without error.
                            foreach (DataRow r in dr_list)
                            {
                                // A DBNull in the descriptive columns becomes an empty string
                                // through ToString, but a DBNull TABLEFIELDID makes
                                // Convert.ToInt32 throw.
                                string Type = r["DATATYPEDESCRIPTION"].ToString().Trim();
                                string mode = r["DATAMODEDESCRIPTION"].ToString().Trim();
                                string operators = (r["OPERATORDESCRIPTION"] == DBNull.Value ? string.Empty : r["OPERATORDESCRIPTION"].ToString().Trim());
                                int fieldid = Convert.ToInt32(r["TABLEFIELDID"]);
                                // Non-date value controls are named ctrl followed by the field id,
                                // so field 42 is looked for as ctrl42.
                                string ctrlname = string.Format("ctrl{0}", fieldid.ToString());
                                string displaytype = r["DISPLAYTYPENAME"].ToString().Trim().ToLower();
                                // Only DateTime fields shown with one of these four calendar
                                // display types go through the operator combo path; a DateTime
                                // field with any other display type is read by name in the else
                                // branch like any other field.
                                if (Type.ToLower() == PELTANIXCommon.TRK_DataType.DateTime.ToString().ToLower()
                                  && (displaytype == "ultracalendartextbox"
                                    || displaytype == "ultracalendarcombo" || displaytype == "datepicker"
                                    || displaytype.ToLower() == "customcalendar"))
                                {
                                    // Date rows are found through their label, named lbl plus the
                                    // field id and searched through nested children. The label's
                                    // grid row then gives the operator ComboBox in column 1 and
                                    // the value control or panel in column 2.
                                    Control[] ctrls = tblRepparameters.Controls.Find(string.Format("lbl{0}", fieldid.ToString()), true);
                                    if (ctrls != null && ctrls.Length > 0)
                                    {
                                        DataRow drck = dt.NewRow();
                                        drck["ParamId"] = fieldid;
                                        drck["ParamName"] = Convert.ToString(r["DISPLAYTEXT"]);
                                        drck["IsSortBy"] = 0;
                                        drck["ParamType"] = r["DESCRIPTION"] == DBNull.Value ? string.Empty : r["DESCRIPTION"].ToString().Trim();
                                        string ctrlval = string.Empty;
                                        TableLayoutPanelCellPosition tcp = tblRepparameters.GetCellPosition(ctrls[0]);
                                        // In a date row, column 1 must hold a ComboBox with a
                                        // selected item, because its text both chooses the case
                                        // below and is stored as the operator.
                                        ComboBox cboOperator = tblRepparameters.GetControlFromPosition(1, tcp.Row) as ComboBox;
                                        // Between reads a panel holding two pickers tagged
                                        // DateTime1 and DateTime2. A picker whose text is blank
                                        // leaves its end empty, so an open start gives
                                        // <FromDate></FromDate> followed by a filled ToDate.
                                        if (cboOperator.SelectedItem.ToString().ToLower() == "between")
                                        {
                                            Panel panDateBetween = tblRepparameters.GetControlFromPosition(2, tcp.Row) as Panel;
                                            string FromDate = string.Empty;
                                            string ToDate = string.Empty;
                                            foreach (Control ctrl in panDateBetween.Controls)
                                            {
                                                if (ctrl is DateTimePicker)
                                                {
                                                    if (ctrl.Tag.ToString() == "DateTime1")
                                                    {
                                                        // Dates are written month first with a four-digit
                                                        // year, using the invariant culture so the separator
                                                        // stays a slash whatever the user's regional
                                                        // settings are.
                                                        if ((ctrl as DateTimePicker).Text.Trim() != string.Empty) FromDate = (ctrl as DateTimePicker).Value.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                                                    }
                                                    else if (ctrl.Tag.ToString() == "DateTime2")
                                                    {
                                                        if ((ctrl as DateTimePicker).Text.Trim() != string.Empty) ToDate = (ctrl as DateTimePicker).Value.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                                                    }
                                                }
                                            }
                                            ctrlval = string.Format("<DateBetween><FromDate>{0}</FromDate><ToDate>{1}</ToDate></DateBetween>", FromDate, ToDate);
                                        }
                                        else if (cboOperator.SelectedItem.ToString().ToLower() == PELTANIXCommon.DateRange.CustomReference.ToString().ToLower())
                                        {
                                            // CustomReference reads three offsets from
                                            // NumericUpDown controls tagged MM, DD and YY; a
                                            // spinner that is absent leaves its part at 0.
                                            Panel panCustomRef = tblRepparameters.GetControlFromPosition(2, tcp.Row) as Panel;
                                            int monthvalue = 0;
                                            int datevalue = 0;
                                            int yearvalue = 0;
                                            foreach (Control ctrl in panCustomRef.Controls)
                                            {
                                                if (ctrl is NumericUpDown)
                                                {
                                                    if (ctrl.Tag.ToString() == "MM")
                                                    {
                                                        monthvalue = Convert.ToInt32((ctrl as NumericUpDown).Value);
                                                    }
                                                    else if (ctrl.Tag.ToString() == "DD")
                                                    {
                                                        datevalue = Convert.ToInt32((ctrl as NumericUpDown).Value);
                                                    }
                                                    else if (ctrl.Tag.ToString() == "YY")
                                                    {
                                                        yearvalue = Convert.ToInt32((ctrl as NumericUpDown).Value);
                                                    }
                                                }
                                            }

                                            // Convert.ToInt32 rounds any decimal spinner value.
                                            // With MM 2, DD 0 and YY 1 the stored value is
                                            // <Date><FromDate>2m0d1y</FromDate></Date>.
                                            ctrlval = string.Format("<Date><FromDate>{0}m{1}d{2}y</FromDate></Date>", monthvalue, datevalue, yearvalue);
                                        }
                                        else if (cboOperator.SelectedItem.ToString().ToLower() == PELTANIXCommon.DateRange.Custom.ToString().ToLower())
                                        {
                                            // Custom stores the free text of the range combo in
                                            // column 2 as the value, without any date formatting.
                                            ComboBox cmbRange = tblRepparameters.GetControlFromPosition(2, tcp.Row) as ComboBox;
                                            ctrlval = cmbRange.Text;
                                        }
                                        else
                                        {
                                            // Any other operator expects a single DateTimePicker
                                            // in column 2. If that cell holds another kind of
                                            // control the value is empty, and a picker with blank
                                            // text also gives an empty value.
                                            DateTimePicker dtpck = tblRepparameters.GetControlFromPosition(2, tcp.Row) as DateTimePicker;
                                            if (dtpck != null)
                                            {
                                                if (dtpck.Text.Trim() != string.Empty) ctrlval = dtpck.Value.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                                            }
                                            else
                                            {
                                                ctrlval = string.Empty;
                                            }
                                        }
                                        drck["ParamValue"] = ctrlval;
                                        // Date rows keep the selected operator item's own text,
                                        // with its original casing.
                                        drck["Operator"] = cboOperator.SelectedItem.ToString();
                                        dt.Rows.Add(drck);
                                    }
                                }
                                else
                                {
                                    // The ctrl-plus-id name is resolved by FindControl; a null
                                    // result means the field has no control in the grid and
                                    // produces no row.
                                    Control ctrl = FindControl(ctrlname);
                                    if (ctrl != null)
                                    {
                                        DataRow drctrl = dt.NewRow();
                                        drctrl["ParamId"] = fieldid;
                                        drctrl["ParamName"] = Convert.ToString(r["DISPLAYTEXT"]);
                                        drctrl["IsSortBy"] = 0;
                                        drctrl["ParamType"] = r["DESCRIPTION"] == DBNull.Value ? string.Empty : r["DESCRIPTION"].ToString().Trim();
                                        TableLayoutPanelCellPosition tcp = tblRepparameters.GetCellPosition(ctrl);
                                        // For non-date rows column 1 holds a Label, and its text
                                        // becomes the operator.
                                        Label lblop = tblRepparameters.GetControlFromPosition(1, tcp.Row) as Label;
                                        drctrl["Operator"] = lblop.Text;
                                        string ctrlType1 = ctrl.GetType().ToString();
                                        string ctrlval = string.Empty;
                                        PropertyInfo prop = null;
                                        Type type = ctrl.GetType();//Returns the Type of the Current Control
                                        // Mode TEXT always reads the Text property. VALUE and any
                                        // other mode choose the property from the control's exact
                                        // type name.
                                        switch (mode.ToUpper())
                                        {
                                            //This is used for ComboBox display type.
                                            case "TEXT":
                                                prop = type.GetProperty("Text", BindingFlags.Public | BindingFlags.Instance);
                                                break;

                                            case "VALUE":
                                            default:
                                                // Type names are compared exactly, so a control
                                                // derived from TextBox or CheckBox falls to the
                                                // SelectedValue case instead.
                                                if (type.Name == "TextBox" || type.Name == "MaskedTextBox") //This is used for Textbox display type
                                                {
                                                    prop = type.GetProperty("Text", BindingFlags.Public | BindingFlags.Instance);
                                                }
                                                else if (type.Name == "CheckBox") //This is used for CheckBox display type
                                                {
                                                    // Checked is a bool, so a check box's value is
                                                    // stored as True or False.
                                                    prop = type.GetProperty("Checked", BindingFlags.Public | BindingFlags.Instance);
                                                }
                                                else //This is used for ListBox,ComboBox,ListView display type
                                                {
                                                    // A control type without a public SelectedValue
                                                    // property gives a null PropertyInfo here and
                                                    // therefore an empty value.
                                                    prop = type.GetProperty("SelectedValue", BindingFlags.Public | BindingFlags.Instance);
                                                }
                                                break;
                                        }

                                        // Reading through reflection keeps one path for all
                                        // control types; a missing or unreadable property, or a
                                        // null from the getter, leaves ctrlval as an empty string.
                                        if (prop != null)
                                            if (prop.CanRead)
                                            {
                                                object outobj = prop.GetValue(ctrl, null);
                                                if (outobj != null) ctrlval = outobj.ToString();
                                            }

                                        // In VALUE mode a SelectedValue of -1 on a control whose
                                        // exact type is ComboBox is stored as an empty string, so
                                        // it packs the same as no value. TEXT mode and other
                                        // control types keep -1 as it is.
                                        if (ctrlval == "-1" && mode.ToUpper() == "VALUE")
                                        {
                                            if (type.ToString() == "System.Windows.Forms.ComboBox")
                                                ctrlval = string.Empty;
                                        }

                                        drctrl["ParamValue"] = ctrlval;

                                        dt.Rows.Add(drctrl);
                                    }
                                }
                            }
                        }
                    }
                }
                else if (cboType.Text.ToUpper() == PELTANIXCommon.MtProcessType.IntegrationManager.ToString().ToUpper()
                        && cboProcessName.Text.ToUpper() == PELTANIXCommon.MtProcessName.Import.ToString().ToUpper())
                {
                    // Integration imports use the same field rows but lay out the non-date output
                    // differently: ParamName takes the field's DESCRIPTION, ParamType is fixed to
                    // PARAMETER and the display text moves to ExtParamName.
                    if (dstTrackingData != null && dstTrackingData.Tables.Count > 0)
                    {
                        string paramType = string.Empty;

                        if (dstTrackingData != null && dstTrackingData.Tables.Count > 0)
                        {
                            List<DataRow> dr_list = null;
                            DataRow[] dr = null;

                            // All field rows are used here, with neither the sortable filter nor
                            // the merge with dstTrackingDataCopy.
                            dr = dstTrackingData.Tables["TABLEFIELD"].Select();

                            if (dr != null)
                            {
                                dr_list = new List<DataRow>(dr);

                                foreach (DataRow r in dr_list)
                                {
                                    string Type = r["DATATYPEDESCRIPTION"].ToString().Trim();
                                    string mode = r["DATAMODEDESCRIPTION"].ToString().Trim();
                                    string operators = (r["OPERATORDESCRIPTION"] == DBNull.Value ? string.Empty : r["OPERATORDESCRIPTION"].ToString().Trim());
                                    int fieldid = Convert.ToInt32(r["TABLEFIELDID"]);
                                    string ctrlname = string.Format("ctrl{0}", fieldid.ToString());
                                    string displaytype = r["DISPLAYTYPENAME"].ToString().Trim().ToLower();
                                    // DESCRIPTION is read without a DBNull check; a DBNull turns
                                    // into an empty string through ToString.
                                    paramType = r["DESCRIPTION"].ToString().Trim();

                                    if (Type.ToLower() == PELTANIXCommon.TRK_DataType.DateTime.ToString().ToLower()
                                      && (displaytype == "ultracalendartextbox"
                                        || displaytype == "ultracalendarcombo"
                                        || displaytype == "datepicker"
                                        || displaytype == "customcalendar"))
                                    {
                                        // Date fields are packed the same way as in the branch
                                        // above: the display text is stored as ParamName and
                                        // ExtParamName is left unset.
                                        Control[] ctrls = tblRepparameters.Controls.Find(string.Format("lbl{0}", fieldid.ToString()), true);
                                        if (ctrls != null && ctrls.Length > 0)
                                        {
                                            DataRow drck = dt.NewRow();
                                            drck["ParamId"] = fieldid;
                                            drck["ParamName"] = Convert.ToString(r["DISPLAYTEXT"]);
                                            drck["IsSortBy"] = 0;
                                            drck["ParamType"] = r["DESCRIPTION"] == DBNull.Value ? string.Empty : r["DESCRIPTION"].ToString().Trim();
                                            string ctrlval = string.Empty;
                                            TableLayoutPanelCellPosition tcp = tblRepparameters.GetCellPosition(ctrls[0]);
                                            ComboBox cboOperator = tblRepparameters.GetControlFromPosition(1, tcp.Row) as ComboBox;
                                            // The same four operator cases apply, and each reads
                                            // column 2 of the label's row.
                                            if (cboOperator.SelectedItem.ToString().ToLower() == "between")
                                            {
                                                Panel panDateBetween = tblRepparameters.GetControlFromPosition(2, tcp.Row) as Panel;
                                                string FromDate = string.Empty;
                                                string ToDate = string.Empty;
                                                foreach (Control ctrl in panDateBetween.Controls)
                                                {
                                                    if (ctrl is DateTimePicker)
                                                    {
                                                        if (ctrl.Tag.ToString() == "DateTime1")
                                                        {
                                                            if ((ctrl as DateTimePicker).Text.Trim() != string.Empty) FromDate = (ctrl as DateTimePicker).Value.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                                                        }
                                                        else if (ctrl.Tag.ToString() == "DateTime2")
                                                        {
                                                            if ((ctrl as DateTimePicker).Text.Trim() != string.Empty) ToDate = (ctrl as DateTimePicker).Value.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                                                        }
                                                    }
                                                }
                                                ctrlval = string.Format("<DateBetween><FromDate>{0}</FromDate><ToDate>{1}</ToDate></DateBetween>", FromDate, ToDate);
                                            }
                                            else if (cboOperator.SelectedItem.ToString().ToLower() == PELTANIXCommon.DateRange.CustomReference.ToString().ToLower())
                                            {
                                                Panel panCustomRef = tblRepparameters.GetControlFromPosition(2, tcp.Row) as Panel;
                                                int monthvalue = 0;
                                                int datevalue = 0;
                                                int yearvalue = 0;
                                                foreach (Control ctrl in panCustomRef.Controls)
                                                {
                                                    if (ctrl is NumericUpDown)
                                                    {
                                                        if (ctrl.Tag.ToString() == "MM")
                                                        {
                                                            monthvalue = Convert.ToInt32((ctrl as NumericUpDown).Value);
                                                        }
                                                        else if (ctrl.Tag.ToString() == "DD")
                                                        {
                                                            datevalue = Convert.ToInt32((ctrl as NumericUpDown).Value);
                                                        }
                                                        else if (ctrl.Tag.ToString() == "YY")
                                                        {
                                                            yearvalue = Convert.ToInt32((ctrl as NumericUpDown).Value);
                                                        }
                                                    }
                                                }

                                                ctrlval = string.Format("<Date><FromDate>{0}m{1}d{2}y</FromDate></Date>", monthvalue, datevalue, yearvalue);
                                            }
                                            else if (cboOperator.SelectedItem.ToString().ToLower() == PELTANIXCommon.DateRange.Custom.ToString().ToLower())
                                            {
                                                ComboBox cmbRange = tblRepparameters.GetControlFromPosition(2, tcp.Row) as ComboBox;
                                                ctrlval = cmbRange.Text;
                                            }
                                            else
                                            {
                                                DateTimePicker dtpck = tblRepparameters.GetControlFromPosition(2, tcp.Row) as DateTimePicker;
                                                if (dtpck != null)
                                                {
                                                    if (dtpck.Text.Trim() != string.Empty) ctrlval = dtpck.Value.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                                                }
                                                else
                                                {
                                                    ctrlval = string.Empty;
                                                }
                                            }
                                            drck["ParamValue"] = ctrlval;
                                            drck["Operator"] = cboOperator.SelectedItem.ToString();
                                            dt.Rows.Add(drck);
                                        }
                                    }
                                    else
                                    {
                                        Control ctrl = FindControl(ctrlname);
                                        if (ctrl != null)
                                        {
                                            DataRow drctrl = dt.NewRow();
                                            drctrl["ParamId"] = fieldid;
                                            // For non-date import rows, the field description is
                                            // stored in ParamName.
                                            drctrl["ParamName"] = paramType;
                                            drctrl["IsSortBy"] = 0;
                                            drctrl["ParamType"] = "PARAMETER";
                                            // The display text is kept in ExtParamName and is
                                            // copied into the Comments column of dstProcessParams
                                            // further down.
                                            drctrl["ExtParamName"] = Convert.ToString(r["DISPLAYTEXT"]);
                                            TableLayoutPanelCellPosition tcp = tblRepparameters.GetCellPosition(ctrl);
                                            Label lblop = tblRepparameters.GetControlFromPosition(1, tcp.Row) as Label;
                                            drctrl["Operator"] = lblop.Text;
                                            string ctrlType1 = ctrl.GetType().ToString();
                                            string ctrlval = string.Empty;
                                            PropertyInfo prop = null;
                                            Type type = ctrl.GetType();//Returns the Type of the Current Control
                                            // Property choice follows the same mode and exact
                                            // type-name rules as the export branch, including the
                                            // -1 check on ComboBox values.
                                            switch (mode.ToUpper())
                                            {
                                                //This is used for ComboBox display type.
                                                case "TEXT":
                                                    prop = type.GetProperty("Text", BindingFlags.Public | BindingFlags.Instance);
                                                    break;

                                                case "VALUE":
                                                default:
                                                    if (type.Name == "TextBox" || type.Name == "MaskedTextBox") //This is used for Textbox display type
                                                    {
                                                        prop = type.GetProperty("Text", BindingFlags.Public | BindingFlags.Instance);
                                                    }
                                                    else if (type.Name == "CheckBox") //This is used for CheckBox display type
                                                    {
                                                        prop = type.GetProperty("Checked", BindingFlags.Public | BindingFlags.Instance);
                                                    }
                                                    else //This is used for ListBox,ComboBox,ListView display type
                                                    {
                                                        prop = type.GetProperty("SelectedValue", BindingFlags.Public | BindingFlags.Instance);
                                                    }
                                                    break;
                                            }

                                            if (prop != null)
                                                if (prop.CanRead)
                                                {
                                                    object outobj = prop.GetValue(ctrl, null);
                                                    if (outobj != null) ctrlval = outobj.ToString();
                                                }

                                            if (ctrlval == "-1" && mode.ToUpper() == "VALUE")
                                            {
                                                if (type.ToString() == "System.Windows.Forms.ComboBox")
                                                    ctrlval = string.Empty;
                                            }

                                            drctrl["ParamValue"] = ctrlval;

                                            dt.Rows.Add(drctrl);
                                        }
                                    }
                                }
                            }
                        }

                        // After packing, dstProcessParams' first table is rebuilt from the packed
                        // rows. This step runs only when tracking data exists.
                        if (dstProcessParams.Tables[0] != null)
                        {
                            // Existing rows are removed first, so the table ends with exactly one
                            // row per packed parameter, in the order they were packed.
                            dstProcessParams.Tables[0].Rows.Clear();

                            foreach (DataRow r in dt.Rows)
                            {
                                DataRow drpp = dstProcessParams.Tables[0].NewRow();
                                // Date rows contribute their display text as PARAMNAME, while
                                // non-date rows contribute the field description.
                                drpp["PARAMNAME"] = r["ParamName"].ToString();
                                // Every rebuilt row is marked mandatory with a fixed display type,
                                // whatever the field's own settings are.
                                drpp["ISMANDATORY"] = 1;
                                drpp["DisplayType"] = "Stored Procedure";
                                // On date rows ExtParamName is DBNull, whose ToString is empty, so
                                // Comments is blank.
                                drpp["Comments"] = r["ExtParamName"].ToString();

                                dstProcessParams.Tables[0].Rows.Add(drpp);
                            }

                            // AcceptChanges marks the rebuilt rows as Unchanged, so a later
                            // GetChanges on this table does not report them as added.
                            dstProcessParams.Tables[0].AcceptChanges();
                        }
                    }
                    else
                    {
                        // Without tracking data the import falls back to the positional read used
                        // for other types, adding one output row per grid row, including rows that
                        // hold no controls.
                        for (int rowcount = 0; rowcount < tblRepparameters.RowCount; rowcount++)
                        {
                            // Adding a blank row before reading keeps the output row index equal
                            // to rowcount, which the indexed writes below rely on.
                            dt.Rows.Add();
                            for (int columncount = 0; columncount < tblRepparameters.ColumnCount; columncount++)
                            {
                                foreach (System.Windows.Forms.Control ctrl in tblRepparameters.Controls)
                                {
                                    if (tblRepparameters.GetCellPosition(ctrl).Row == rowcount)
                                    {
                                        if (tblRepparameters.GetCellPosition(ctrl).Column == 3)
                                        {
                                            // The whole sort list is scanned for each column-3
                                            // control of the row. Every checked item with a
                                            // parenthesised suffix sets the flag, so the last such
                                            // checked item decides; for example Name (Desc) gives
                                            // 1 and Name (Asc) gives 0, ignoring case.
                                            for (int i = 0; i < lsvSort.Items.Count; i++)
                                            {
                                                if (lsvSort.Items[i].Checked)
                                                {
                                                    string sortby = string.Empty;
                                                    if (!(lsvSort.Items[i].Text.IndexOf("(") == -1))
                                                    {
                                                        // The suffix starts at the first opening
                                                        // parenthesis, so text with an earlier parenthesis
                                                        // matches neither Asc nor Desc and leaves the flag
                                                        // untouched.
                                                        sortby = lsvSort.Items[i].Text.Substring(lsvSort.Items[i].Text.IndexOf("("));
                                                        if (sortby.ToUpper() == "(Asc)".ToUpper())
                                                        {
                                                            dt.Rows[rowcount]["IsSortBY"] = 0;
                                                        }
                                                        else if (sortby.ToUpper() == "(Desc)".ToUpper())
                                                        {
                                                            dt.Rows[rowcount]["IsSortBY"] = 1;
                                                        }

                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // A control is written to the table column whose index equals
                                    // its grid column: 0 ParamName, 1 Operator, 2 ParamValue, 3
                                    // ParamId, 4 IsSortBY. Columns past 4 reach ParamType and
                                    // ExtParamName, and the grid must not have more than seven
                                    // columns.
                                    if (tblRepparameters.GetCellPosition(ctrl).Column == columncount && tblRepparameters.GetCellPosition(ctrl).Row == rowcount)
                                    {
                                        // Composite date cells are panels recognised by their Tag,
                                        // CustomRef or DateBetween, and are read from the same
                                        // tagged child controls as the field-driven date cases.
                                        if (ctrl is System.Windows.Forms.Panel && ctrl.Tag.ToString() == "CustomRef")
                                        {
                                            int monthvalue = 0;
                                            int datevalue = 0;
                                            int yearvalue = 0;
                                            foreach (Control ctrls in ctrl.Controls)
                                            {
                                                if (ctrls is System.Windows.Forms.NumericUpDown)
                                                {
                                                    if (ctrls.Tag.ToString() == "MM")
                                                    {
                                                        monthvalue = Convert.ToInt32((ctrls as NumericUpDown).Value);
                                                    }
                                                    else if (ctrls.Tag.ToString() == "DD")
                                                    {
                                                        datevalue = Convert.ToInt32((ctrls as NumericUpDown).Value);
                                                    }
                                                    else if (ctrls.Tag.ToString() == "YY")
                                                    {
                                                        yearvalue = Convert.ToInt32((ctrls as NumericUpDown).Value);
                                                    }
                                                }
                                            }
                                            dt.Rows[rowcount][columncount] = string.Format("<Date><FromDate>{0}m{1}d{2}y</FromDate></Date>", monthvalue, datevalue, yearvalue);
                                        }
                                        else if (ctrl is Panel && ctrl.Tag.ToString() == "DateBetween")
                                        {
                                            string FromDate = string.Empty;
                                            string ToDate = string.Empty;
                                            foreach (Control ctrls in ctrl.Controls)
                                            {
                                                if (ctrls is DateTimePicker)
                                                {
                                                    if (ctrls.Tag.ToString() == "DateTime1")
                                                    {
                                                        // Unlike the field-driven branches, both picker
                                                        // values are written here without checking for blank
                                                        // text.
                                                        FromDate = (ctrls as DateTimePicker).Value.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                                                    }
                                                    else if (ctrls.Tag.ToString() == "DateTime2")
                                                    {
                                                        ToDate = (ctrls as DateTimePicker).Value.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                                                    }
                                                }
                                            }
                                            dt.Rows[rowcount][columncount] = string.Format("<DateBetween><FromDate>{0}</FromDate><ToDate>{1}</ToDate></DateBetween>", FromDate, ToDate);
                                        }
                                        else if (tblRepparameters.GetCellPosition(ctrl).Column == 2 && tblRepparameters.GetCellPosition(ctrl).Row == rowcount && ctrl is System.Windows.Forms.ComboBox)
                                        {
                                            ComboBox cbo = new ComboBox();
                                            cbo = (ComboBox)ctrl;
                                            dt.Rows[rowcount][columncount] = cbo.Text;

                                        }
                                        else if (ctrl is CheckBox)
                                        {
                                            // A check box stores its Checked flag rather than its
                                            // caption text.
                                            dt.Rows[rowcount][columncount] = (((CheckBox)ctrl).Checked);

                                        }
                                        else
                                            dt.Rows[rowcount][columncount] = ctrl.Text;
                                    }
                                }
                            }

                        }
                    }
                }
                else
                {
                    // Every process type not matched above uses the positional read, building one
                    // output row per grid row.
                    for (int rowcount = 0; rowcount < tblRepparameters.RowCount; rowcount++)
                    {
                        dt.Rows.Add();
                        for (int columncount = 0; columncount < tblRepparameters.ColumnCount; columncount++)
                        {
                            // For each column every control in the grid is visited, and only the
                            // one sitting at this row and column is written; a cell without a
                            // control leaves DBNull in that column.
                            foreach (System.Windows.Forms.Control ctrl in tblRepparameters.Controls)
                            {
                                if (tblRepparameters.GetCellPosition(ctrl).Row == rowcount)
                                {
                                    if (tblRepparameters.GetCellPosition(ctrl).Column == 3)
                                    {
                                        // Sort direction is set the same way as in the import
                                        // fallback: the last checked item with an Asc or Desc
                                        // suffix decides the row's IsSortBY.
                                        for (int i = 0; i < lsvSort.Items.Count; i++)
                                        {
                                            if (lsvSort.Items[i].Checked)
                                            {
                                                string sortby = string.Empty;
                                                if (!(lsvSort.Items[i].Text.IndexOf("(") == -1))
                                                {
                                                    sortby = lsvSort.Items[i].Text.Substring(lsvSort.Items[i].Text.IndexOf("("));
                                                    if (sortby.ToUpper() == "(Asc)".ToUpper())
                                                    {
                                                        dt.Rows[rowcount]["IsSortBY"] = 0;
                                                    }
                                                    else if (sortby.ToUpper() == "(Desc)".ToUpper())
                                                    {
                                                        dt.Rows[rowcount]["IsSortBY"] = 1;
                                                    }

                                                }
                                            }
                                        }
                                    }
                                }
                                if (tblRepparameters.GetCellPosition(ctrl).Column == columncount && tblRepparameters.GetCellPosition(ctrl).Row == rowcount)
                                {
                                    if (ctrl is System.Windows.Forms.Panel && ctrl.Tag.ToString() == "CustomRef")
                                    {
                                        int monthvalue = 0;
                                        int datevalue = 0;
                                        int yearvalue = 0;
                                        foreach (Control ctrls in ctrl.Controls)
                                        {
                                            if (ctrls is System.Windows.Forms.NumericUpDown)
                                            {
                                                if (ctrls.Tag.ToString() == "MM")
                                                {
                                                    monthvalue = Convert.ToInt32((ctrls as NumericUpDown).Value);
                                                }
                                                else if (ctrls.Tag.ToString() == "DD")
                                                {
                                                    datevalue = Convert.ToInt32((ctrls as NumericUpDown).Value);
                                                }
                                                else if (ctrls.Tag.ToString() == "YY")
                                                {
                                                    yearvalue = Convert.ToInt32((ctrls as NumericUpDown).Value);
                                                }
                                            }
                                        }
                                        // CustomReference panels produce the same month, day and
                                        // year offset string as the field-driven branches.
                                        dt.Rows[rowcount][columncount] = string.Format("<Date><FromDate>{0}m{1}d{2}y</FromDate></Date>", monthvalue, datevalue, yearvalue);
                                    }
                                    else if (ctrl is Panel && ctrl.Tag.ToString() == "DateBetween")
                                    {
                                        string FromDate = string.Empty;
                                        string ToDate = string.Empty;
                                        foreach (Control ctrls in ctrl.Controls)
                                        {
                                            if (ctrls is DateTimePicker)
                                            {
                                                if (ctrls.Tag.ToString() == "DateTime1")
                                                {
                                                    FromDate = (ctrls as DateTimePicker).Value.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                                                }
                                                else if (ctrls.Tag.ToString() == "DateTime2")
                                                {
                                                    ToDate = (ctrls as DateTimePicker).Value.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                                                }
                                            }
                                        }
                                        // Both ends are always written here, each as the picker's
                                        // current value, even when the picker shows no text.
                                        dt.Rows[rowcount][columncount] = string.Format("<DateBetween><FromDate>{0}</FromDate><ToDate>{1}</ToDate></DateBetween>", FromDate, ToDate);
                                    }
                                    else if (tblRepparameters.GetCellPosition(ctrl).Column == 2 && tblRepparameters.GetCellPosition(ctrl).Row == rowcount && ctrl is System.Windows.Forms.ComboBox)
                                    {
                                        ComboBox cbo = new ComboBox();
                                        cbo = (ComboBox)ctrl;
                                        // The combo's displayed text is stored, not its
                                        // SelectedValue, unlike the field-driven VALUE mode.
                                        dt.Rows[rowcount][columncount] = cbo.Text;

                                    }
                                    else if (ctrl is CheckBox)
                                    {
                                        dt.Rows[rowcount][columncount] = (((CheckBox)ctrl).Checked);

                                    }
                                    else
                                        dt.Rows[rowcount][columncount] = ctrl.Text;
                                }
                            }
                        }

                    }
                }

                // The filled table is attached to the DataSet only once packing has succeeded.
                ds.Tables.Add(dt);
                return ds;
            }

            catch (Exception ex)
            {
                // The exception is logged only when the detailed-log setting equals "1"; a bare
                // throw then passes it on with its original stack trace.
                if (Program.hc_DetailedLog.Equals("1")) objCommon.LogActivity("HC-Log -> frmSteps - GetUpdateParameters Exception :", ex);                
                throw;
            }
        }

        /// <summary>
        ///    Purpose        : Captures Parameters for Reports 
        ///                     and returns the parameter as XML.
        /// 
        ///    Params(IN)     : Nil
        /// 
        ///    Params(OUT)    : Nil
        /// 
        ///    Return Value   : Returns Parameters as an Xml String.
        /// </summary>
        private string GetReportsParam()
        {
            // Builds one PARAMINFO element per grid row inside a DATA root; a grid with no rows
            // gives <DATA></DATA>.
            string strPcrXml = string.Empty;
            try
            {
                strPcrXml = "<DATA>";
                for (int rowcount = 0; rowcount < tblRepparameters.RowCount; rowcount++)
                {
                    // lngParamID, strValue and strOperator are form-level fields that are reset
                    // for each row, so after the loop they hold the last row's values, or their
                    // reset values if that row lacks those cells.
                    lngParamID = 0;
                    strValue = string.Empty;
                    strOperator = string.Empty;
                    strPcrXml = strPcrXml + "<PARAMINFO>";
                    string arg = string.Empty;
                    // Elements are appended in the order of the Controls collection, not in column
                    // order, so LABEL, OPERATOR, VALUE and ID can appear in any order within a
                    // PARAMINFO.
                    foreach (System.Windows.Forms.Control ctrl in tblRepparameters.Controls)
                    {
                        if (tblRepparameters.GetCellPosition(ctrl).Row == rowcount)
                        {
                            if (tblRepparameters.GetCellPosition(ctrl).Column == 0)
                            {
                                // Label, value and operator text are upper-cased and escaped for
                                // XML before they are written.
                                strPcrXml = strPcrXml + "<LABEL>" + SecurityElement.Escape(ctrl.Text.ToUpper()) + "</LABEL>";
                            }
                            // For example, label Region, operator = and value east with id 12 give
                            // LABEL REGION, OPERATOR =, VALUE EAST and ID 12.
                            // SecurityElement.Escape turns characters such as < and & into
                            // entities so the text cannot break the XML.
                            if (tblRepparameters.GetCellPosition(ctrl).Column == 2)
                            {
                                strPcrXml = strPcrXml + "<VALUE>" + SecurityElement.Escape(ctrl.Text.ToUpper()) + "</VALUE>";
                                strValue = ctrl.Text.ToUpper();
                            }
                            if (tblRepparameters.GetCellPosition(ctrl).Column == 1)
                            {
                                strPcrXml = strPcrXml + "<OPERATOR>" + SecurityElement.Escape(ctrl.Text.ToUpper()) + "</OPERATOR>";
                                strOperator = ctrl.Text.ToUpper();
                            }
                            if (tblRepparameters.GetCellPosition(ctrl).Column == 3)
                            {
                                // The ID text is written without escaping. Convert.ToInt64 throws
                                // on text that is not a whole number, which ends the whole call
                                // through the catch.
                                strPcrXml = strPcrXml + "<ID>" + ctrl.Text.ToUpper() + "</ID>";
                                lngParamID = Convert.ToInt64(ctrl.Text);
                            }

                        }

                    }
                    strPcrXml = strPcrXml + "</PARAMINFO>";
                }
                // The finished string is returned as is; nothing here parses or validates it as
                // XML.
                strPcrXml = strPcrXml + "</DATA>";
                return strPcrXml;
            }
            catch (Exception  ex)
            {
                if (Program.hc_DetailedLog.Equals("1")) objCommon.LogActivity("HC-Log -> frmSteps - GetReportsParam Exception :", ex);                
                throw;
            }
        }
           
        /// <summary>
        ///    Purpose        : Loads sequence numbers to the
        ///                     sequence combo box control.
        /// 
        ///    Params(IN)     : Nil
        /// 
        ///    Params(OUT)    : Nil
        /// 
        ///    Return Value   : Nil
        /// </summary>
        private void LoadStepSequence()
        {
            // The setting is read outside the try, so a non-numeric MaxStepSequence throws without
            // being logged. A missing key converts from null to 0, and the combo is left empty.
            int maxSequence = Convert.ToInt32(ConfigurationManager.AppSettings["MaxStepSequence"]);
            
            try
            {
                // Clear the previously loaded items.
                cboStepSequence.Items.Clear();
                // Items are added as ints from 1 to maxSequence inclusive; with a setting of 5 the
                // combo offers 1, 2, 3, 4 and 5.
                for (int i = 1; i <= maxSequence; i++)
                {
                    cboStepSequence.Items.Add(i);
                }
            }
            catch (Exception ex)
            {
                if (Program.hc_DetailedLog.Equals("1")) objCommon.LogActivity("HC-Log -> frmSteps - LoadStepSequence Exception :", ex);                
                throw;
            }
        }

        /// <summary>
        ///    Purpose        : Function to check for duplicate step sequence.
        /// 
        ///    Params(IN)     : Nil
        /// 
        ///    Params(OUT)    : Nil
        /// 
        ///    Return Value   : Boolean (True/False)
        /// </summary>
        private bool CheckForStepSequence()
        {
            // Stays true when mJobStepsList is null or empty, or when no other step already uses
            // the chosen sequence.
            bool retValue = true;
            try
            {
                if (this.mJobStepsList != null)
                {
                    // The loop does not stop at a match, so a message is shown for each other step
                    // that holds the same sequence. The combo text is converted on every pass and
                    // must be a whole number; otherwise the conversion throws and the catch logs
                    // and rethrows.
                    for (int j = 0; j < this.mJobStepsList.Count; j++)
                    { 
                        //Pick the incoming Step from Jobstep List.
                        JobStepsType jstStep = (JobStepsType)this.mJobStepsList[j];
                        //Check for step sequence has already assigned for another step.
                        if (Convert.ToInt32(this.cboStepSequence.Text) == jstStep.StepSequence  && jstStep.StepId != this.mStepId)
                        {
                            // A step with the same StepId as mStepId is the step being edited, so
                            // its own sequence never counts as a conflict.
                            MessageBox.Show("Selected step sequence has already assigned to another step.\nPlease select valid step sequence!", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            retValue = false;
                        }
                    }
                }
                // Callers receive false if any other step shares the sequence, after the user has
                // already been told through the message box.
                return retValue;
            }
            catch (Exception ex)
            {
                if (Program.hc_DetailedLog.Equals("1")) objCommon.LogActivity("HC-Log -> frmSteps - CheckForStepSequence Exception :", ex);                
                throw;
            }
        }

        #endregion 

    }
}
