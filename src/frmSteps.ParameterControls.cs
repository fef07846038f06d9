/*
 * Builds and manages the parameter entry grid of the steps form, plus the delivery panels and
 * printer list. BindTableLayoutControl empties tblRepparameters and adds one row per parameter
 * fetched through SchedulerBus: a name label in column 0, an operator combo or "=" label in column
 * 1, an input control in column 2 and a hidden param id label in column 3. The tracking, reports,
 * smartview and reportsmartvue types read rows from GetReportParam. The procedure, executable and
 * integrationManager types read rows from GetProcessParameters for the process chosen in
 * cboProcessName. Prefilled combos are filled by FillDynamicCombo through the shared Combo field,
 * which must be set before the call, and searchable combos are bound by FillSearchableDynamicCombo
 * through the cboSearchableCombo field. EnableDisableControls shows one delivery panel at a time
 * and loads the printer list when the printer panel is chosen.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PELTANIX.VUE.Scheduler.UI.Service.Scheduler;
using PELTANIX.VUE.Scheduler.Types;
using System.Drawing.Printing;

namespace PELTANIX.VUE.Scheduler.UI
{
    /// <summary>
    /// frmSteps interface, contains methods for binding, setting, validating parameters of an event and its steps.
    /// </summary>
    public partial class frmSteps : Form
    {
        /// <summary>
        /// Binds the parameters, in the design-view, to their corresponding controls (textboxes,combos etc..)
        /// </summary>
        /// <param name="type">
        /// A <see cref="System.String">System.String</see>
        /// </param>
        /// <param name="Id">
        /// A <see cref="System.Int32">System.Int32</see>
        /// </param>
        private void BindTableLayoutControl(string type, int Id)
        {
            // These hold the current row's name, display type and param id. Each is set only when
            // its column is not null, so a row with a null DisplayID, SEENBYUSER or ParamID keeps
            // the value left by the previous row.
            string strParam = string.Empty;
            int intDisplay = 0;
            int intParamId = 0;
            // dtDefaultdata is a form field. Only the report-style branch assigns it, so for
            // procedure, executable and integrationManager it stays null after the bind.
            dtDefaultdata = null;
            try
            {
                // The panel is emptied and its row count set back to 0 before any rows are added.
                // The loops below then grow RowCount one row at a time.
                tblRepparameters.Update();
                tblRepparameters.SuspendLayout();
                // Clear removes every control from earlier binds, including operator combos and
                // hidden id labels, so no old cells remain among the new rows.
                tblRepparameters.Controls.Clear();
                tblRepparameters.RowCount = 0; //reset rowcount, else it will continue the count from previous actions
                tblRepparameters.ResumeLayout();

                SchedulerBus oSchedulerBus = new SchedulerBus();
                // Report-style branch: each row gets up to four cells, with the name in column 0,
                // the operator in column 1, the input in column 2 and the hidden param id in
                // column 3.
                if ((type == PELTANIXCommon.ProcessType.tracking.ToString())
                    || (type == PELTANIXCommon.ProcessType.reports.ToString())
                    || (type == PELTANIXCommon.ProcessType.smartview.ToString())
                    || (type == PELTANIXCommon.ProcessType.reportsmartvue.ToString()))
                {
                    dtDefaultdata = new DataTable();
                    // Each returned row describes one parameter, and its index j is also its row
                    // in the panel.
                    dtDefaultdata = oSchedulerBus.GetReportParam(type, Id);

                    for (int j = 0; j < dtDefaultdata.Rows.Count; j++)
                    {
                        // RowCount is raised to j + 1 before the row's controls are placed, so N
                        // parameters end as N rows.
                        tblRepparameters.RowCount = j + 1;
                        if (!(dtDefaultdata.Rows[j]["DisplayID"] is DBNull))
                        {
                            intDisplay = Convert.ToInt32(dtDefaultdata.Rows[j]["DisplayID"]);
                        }
                        if (!(dtDefaultdata.Rows[j]["SEENBYUSER"] is DBNull))
                        {
                            strParam = Convert.ToString(dtDefaultdata.Rows[j]["SEENBYUSER"]);
                        }
                        //If colum param id is not null
                        if (!(dtDefaultdata.Rows[j]["ParamID"] is DBNull))
                        {
                            intParamId = Convert.ToInt32(dtDefaultdata.Rows[j]["ParamID"]);
                        }

                        //Label is the name of the parameter
                        if (Convert.ToInt32(dtDefaultdata.Rows[j]["useforsort"].ToString()) > 0)
                        {
                            // Parameters with useforsort above 0 are also listed in lsvSort. With
                            // this Add overload the second argument is the image index, so the
                            // param id is passed there. A null useforsort becomes an empty string,
                            // which Convert.ToInt32 rejects with an exception.
                            lsvSort.CheckBoxes = true;
                            lsvSort.View = System.Windows.Forms.View.List;
                            lsvSort.Items.Add(strParam, intParamId);
                        }
                        Label oLabel = new Label();
                        oLabel.Text = strParam;
                        oLabel.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                        // Column 0 of row j holds the parameter name.
                        TableLayoutPanelCellPosition lblCellpostion = new TableLayoutPanelCellPosition(0, j);
                        // Mandatory parameters, and parameters with DisplayID 9, get a red label.
                        // Mandatory must convert to Int32, or Convert throws and the whole bind
                        // fails. A null DisplayID is not 9.
                        if (Convert.ToInt32(dtDefaultdata.Rows[j]["Mandatory"].ToString()) == 1 || (!(dtDefaultdata.Rows[j]["DisplayID"] is DBNull) && Convert.ToInt32(dtDefaultdata.Rows[j]["DisplayID"]) == 9))
                        {
                            oLabel.ForeColor = Color.Red;
                        }
                        tblRepparameters.Controls.Add(oLabel);
                        tblRepparameters.SetCellPosition(oLabel, lblCellpostion);

                        // For reports, column 1 depends on Use and DataID, tested in order. String
                        // search fields get "=" and "<>", and number search fields add "<=" and
                        // ">=". Date fields used in search or SP add Between, Custom and
                        // CustomReference, and all other rows get a plain "=" label.
                        if (type == PELTANIXCommon.ProcessType.reports.ToString())
                        {
                            if (Convert.ToInt32(dtDefaultdata.Rows[j]["Use"]) == Convert.ToInt32(PELTANIXCommon.ReportUsedInselection.Searching)
                                && Convert.ToInt32(dtDefaultdata.Rows[j]["DataID"]) == Convert.ToInt32(PELTANIXCommon.ReportDataType.StringData))
                            {
                                // Each branch stores a new combo in the CboLoadOperator field, so
                                // the field refers only to the most recently created operator
                                // combo.
                                CboLoadOperator = new ComboBox();
                                CboLoadOperator.Items.Add("=");
                                CboLoadOperator.Items.Add("<>");
                                TableLayoutPanelCellPosition cmbPosition = new TableLayoutPanelCellPosition(1, j);
                                this.tblRepparameters.SetCellPosition(CboLoadOperator, cmbPosition);
                                this.tblRepparameters.Controls.Add(CboLoadOperator);
                                CboLoadOperator.DropDownStyle = ComboBoxStyle.DropDownList;
                            }
                            else if (Convert.ToInt32(dtDefaultdata.Rows[j]["Use"]) == Convert.ToInt32(PELTANIXCommon.ReportUsedInselection.Searching)
                                && Convert.ToInt32(dtDefaultdata.Rows[j]["DataID"]) == Convert.ToInt32(PELTANIXCommon.ReportDataType.NumberData))
                            {
                                CboLoadOperator = new ComboBox();
                                CboLoadOperator.Items.Add("=");
                                CboLoadOperator.Items.Add("<>");
                                CboLoadOperator.Items.Add("<=");
                                CboLoadOperator.Items.Add(">=");
                                TableLayoutPanelCellPosition cmbPosition = new TableLayoutPanelCellPosition(1, j);
                                this.tblRepparameters.SetCellPosition(CboLoadOperator, cmbPosition);
                                this.tblRepparameters.Controls.Add(CboLoadOperator);
                                CboLoadOperator.DropDownStyle = ComboBoxStyle.DropDownList;
                            }
                            else if ((Convert.ToInt32(dtDefaultdata.Rows[j]["Use"]) == Convert.ToInt32(PELTANIXCommon.ReportUsedInselection.SP)
                                || Convert.ToInt32(dtDefaultdata.Rows[j]["Use"]) == Convert.ToInt32(PELTANIXCommon.ReportUsedInselection.Searching))
                                && Convert.ToInt32(dtDefaultdata.Rows[j]["DataID"]) == Convert.ToInt32(PELTANIXCommon.ReportDataType.DateData))
                            {
                                CboLoadOperator = new ComboBox();
                                CboLoadOperator.Items.Add("=");
                                CboLoadOperator.Items.Add("<>");
                                CboLoadOperator.Items.Add("<=");
                                CboLoadOperator.Items.Add(">=");
                                CboLoadOperator.Items.Add("Between");                                
                                CboLoadOperator.DropDownStyle = ComboBoxStyle.DropDownList;

                                CboLoadOperator.Items.Add(PELTANIXCommon.DateRange.Custom.ToString());
                                CboLoadOperator.Items.Add(PELTANIXCommon.DateRange.CustomReference.ToString());
                                // Only the date operator combo gets this handler. It is attached
                                // before the loop at the end of the row sets SelectedIndex to 0,
                                // so that selection change reaches the handler.
                                CboLoadOperator.SelectedIndexChanged += new EventHandler(CboLoadOperator_SelectedIndexChanged);
                                TableLayoutPanelCellPosition cmbPosition = new TableLayoutPanelCellPosition(1, j);
                                this.tblRepparameters.SetCellPosition(CboLoadOperator, cmbPosition);
                                this.tblRepparameters.Controls.Add(CboLoadOperator);
                            }
                            else
                            {
                                Label equal = new Label();
                                equal.Text = "=";
                                equal.TextAlign = ContentAlignment.MiddleCenter;
                                TableLayoutPanelCellPosition equalCellPosition = new TableLayoutPanelCellPosition(1, j);
                                this.tblRepparameters.SetCellPosition(equal, equalCellPosition);
                                this.tblRepparameters.Controls.Add(equal);
                            }
                        }

                        // For tracking, smartview and reportsmartvue, column 1 is an operator
                        // combo only when the display type is the tracking DatePicker. Otherwise
                        // it is a label with the row's Operator value, or "=" when that value is
                        // "0".
                        if ((type == PELTANIXCommon.ProcessType.tracking.ToString()) || (type == PELTANIXCommon.ProcessType.smartview.ToString()) ||
                            (type == PELTANIXCommon.ProcessType.reportsmartvue.ToString()))
                        {
                            CboTrackDate = new ComboBox();
                            CboTrackDate.SelectedIndexChanged -= new EventHandler(CboTrackDate_SelectedIndexChanged);
                            if (intDisplay == Convert.ToInt32(PELTANIXCommon.TrackingDisplayType.DatePicker))
                            {
                                CboTrackDate.DropDownStyle = ComboBoxStyle.DropDownList;
                                CboTrackDate.Items.Add("=");
                                CboTrackDate.Items.Add("<>");
                                CboTrackDate.Items.Add("<=");
                                CboTrackDate.Items.Add(">=");
                                CboTrackDate.Items.Add("Between");
                                CboTrackDate.Items.Add(PELTANIXCommon.DateRange.Custom.ToString());
                                CboTrackDate.Items.Add(PELTANIXCommon.DateRange.CustomReference.ToString());
                                // Index 1 ("<>") is set before the handler is attached, so this
                                // selection raises nothing. The loop at the end of the row then
                                // moves it to index 0 ("=") with the handler in place.
                                CboTrackDate.SelectedIndex = 1;
                                TableLayoutPanelCellPosition cmbPosition = new TableLayoutPanelCellPosition(1, j);
                                CboTrackDate.DropDownStyle = ComboBoxStyle.DropDownList;
                                this.tblRepparameters.SetCellPosition(CboTrackDate, cmbPosition);
                                this.tblRepparameters.Controls.Add(CboTrackDate);
                                CboTrackDate.SelectedIndexChanged += new EventHandler(CboTrackDate_SelectedIndexChanged);
                            }
                            else
                            {
                                Label equal = new Label();

                                // Operator is compared as text. A null Operator gives an empty
                                // string, which is not "0", so the label is left blank.
                                if (dtDefaultdata.Rows[j]["Operator"].ToString() != "0")
                                {
                                    equal.Text = dtDefaultdata.Rows[j]["Operator"].ToString();
                                }
                                else
                                {
                                    equal.Text = "=";
                                }
                                equal.TextAlign = ContentAlignment.MiddleCenter;
                                TableLayoutPanelCellPosition equalCellPosition = new TableLayoutPanelCellPosition(1, j);
                                this.tblRepparameters.SetCellPosition(equal, equalCellPosition);
                                this.tblRepparameters.Controls.Add(equal);
                            }
                        }

                        // Column 2 holds the input control, and the first matching branch wins.
                        // The NormalText, ComboBox, ComboFilledParam and tracking SearchableCombo
                        // tests do not check the type, so a reports row whose DisplayID equals one
                        // of those values also takes that branch.
                        if (((type == PELTANIXCommon.ProcessType.reports.ToString()) && (intDisplay == Convert.ToInt32(PELTANIXCommon.ReportDisplayType.TextBox))) ||
                            (intDisplay == Convert.ToInt32(PELTANIXCommon.TrackingDisplayType.NormalText)))
                        {
                            TextBox textbox = new TextBox();
                            TableLayoutPanelCellPosition txCellPosition = new TableLayoutPanelCellPosition(2, j);
                            this.tblRepparameters.SetCellPosition(textbox, txCellPosition);
                            this.tblRepparameters.Controls.Add(textbox);
                        }
                        else if (((type == PELTANIXCommon.ProcessType.reports.ToString()) && (intDisplay == Convert.ToInt32(PELTANIXCommon.ReportDisplayType.PreFillCombo)))
                            || (intDisplay == Convert.ToInt32(PELTANIXCommon.TrackingDisplayType.ComboBox))
                            || (intDisplay == Convert.ToInt32(PELTANIXCommon.TrackingDisplayType.ComboFilledParam)))
                        {
                            // The combo is kept in the Combo field because FillDynamicCombo reads
                            // that field instead of taking the combo as an argument. It is placed
                            // in the panel before the fill.
                            Combo = new ComboBox();
                            Combo.DropDownStyle = ComboBoxStyle.DropDownList;
                            TableLayoutPanelCellPosition cmbPosition = new TableLayoutPanelCellPosition(2, j);
                            this.tblRepparameters.SetCellPosition(Combo, cmbPosition);
                            this.tblRepparameters.Controls.Add(Combo);
                            Combo.Name = "FilledCombo";
                            if (type == PELTANIXCommon.ProcessType.tracking.ToString())
                            {
                                Combo.Tag = "T" + dtDefaultdata.Rows[j]["paramid"];
                                // The tag is a prefix ("T" for tracking, smartview or
                                // reportsmartvue, "R" for reports) plus the param id. Substring(1)
                                // removes the prefix, so "T42" passes "42".
                                FillDynamicCombo(Combo.Tag.ToString().Substring(1), PELTANIXCommon.ProcessType.tracking.ToString());
                            }
                            else if (type == PELTANIXCommon.ProcessType.smartview.ToString())
                            {
                                Combo.Tag = "T" + dtDefaultdata.Rows[j]["paramid"];
                                FillDynamicCombo(Combo.Tag.ToString().Substring(1), PELTANIXCommon.ProcessType.smartview.ToString());
                            }
                            else if (type == PELTANIXCommon.ProcessType.reportsmartvue.ToString())
                            {
                                Combo.Tag = "T" + dtDefaultdata.Rows[j]["paramid"];
                                FillDynamicCombo(Combo.Tag.ToString().Substring(1), PELTANIXCommon.ProcessType.reportsmartvue.ToString());
                            }
                            else if (type == PELTANIXCommon.ProcessType.reports.ToString())
                            {
                                Combo.Tag = "R" + dtDefaultdata.Rows[j]["paramid"];
                                FillDynamicCombo(Combo.Tag.ToString().Substring(1), PELTANIXCommon.ProcessType.reports.ToString());
                            }
                            // After filling, the field is cleared. The combo stays reachable
                            // through the panel's Controls and its "T"/"R" tag.
                            Combo = null;
                        }
                        else if (((type == PELTANIXCommon.ProcessType.reports.ToString()) && (intDisplay == Convert.ToInt32(PELTANIXCommon.ReportDisplayType.SearchableCombo)))
                            || (intDisplay == Convert.ToInt32(PELTANIXCommon.TrackingDisplayType.SearchableCombo)))
                        {
                            // DropDown style lets the user type into the combo, and the KeyPress
                            // handler is wired below.
                            cboSearchableCombo = new ComboBox();
                            cboSearchableCombo.DropDownStyle = ComboBoxStyle.DropDown;
                            TableLayoutPanelCellPosition cmbPosition = new TableLayoutPanelCellPosition(2, j);
                            this.tblRepparameters.SetCellPosition(cboSearchableCombo, cmbPosition);
                            this.tblRepparameters.Controls.Add(cboSearchableCombo);
                            // strLike is read from a combo that was just created, so at this point
                            // it holds the trimmed empty text.
                            strLike = cboSearchableCombo.Text.Trim();
                            cboSearchableCombo.KeyPress -= new KeyPressEventHandler(cboSearchableCombo_KeyPress);
                            cboSearchableCombo.Name = "cmbSearchable";
                            // Only tracking, smartview and reports rows get a tag and the KeyPress
                            // handler. A reportsmartvue row's searchable combo gets neither.
                            if (type == PELTANIXCommon.ProcessType.tracking.ToString() || type == PELTANIXCommon.ProcessType.smartview.ToString())
                            {
                                // DataSource is set to null before Items.Clear because WinForms
                                // does not allow the Items collection to change while a data
                                // source is bound.
                                cboSearchableCombo.DataSource = null;
                                cboSearchableCombo.Items.Clear();
                                cboSearchableCombo.Tag = "T" + dtDefaultdata.Rows[j]["paramid"];
                                cboSearchableCombo.KeyPress += new KeyPressEventHandler(cboSearchableCombo_KeyPress);
                            }
                            else if (type == PELTANIXCommon.ProcessType.reports.ToString())
                            {
                                cboSearchableCombo.DataSource = null;
                                cboSearchableCombo.Items.Clear();
                                cboSearchableCombo.Tag = "R" + dtDefaultdata.Rows[j]["paramid"];
                                cboSearchableCombo.KeyPress += new KeyPressEventHandler(cboSearchableCombo_KeyPress);
                            }
                            // With the field null, FillSearchableDynamicCombo returns at once
                            // until the field is set again.
                            cboSearchableCombo = null;
                        }
                        else if ((type == PELTANIXCommon.ProcessType.reports.ToString() && intDisplay == Convert.ToInt32(PELTANIXCommon.ReportDisplayType.DatePicker))
                            || (type == PELTANIXCommon.ProcessType.tracking.ToString() && intDisplay == Convert.ToInt32(PELTANIXCommon.TrackingDisplayType.DatePicker)))
                        {
                            // The date value itself is a DateTimePicker in column 2, shown as
                            // month/day/four-digit year.
                            DateTimePicker dtp = new DateTimePicker();
                            dtp.Format = DateTimePickerFormat.Custom;
                            dtp.CustomFormat = "MM/dd/yyyy";

                            // The new operator combo here only gets the handler and a Tag. This
                            // branch adds just the date picker to the panel.
                            CboLoadOperator = new ComboBox();
                            CboLoadOperator.SelectedIndexChanged -= new EventHandler(CboLoadOperator_SelectedIndexChanged);
                            TableLayoutPanelCellPosition cmbPosition = new TableLayoutPanelCellPosition(2, j);
                            this.tblRepparameters.SetCellPosition(dtp, cmbPosition);
                            this.tblRepparameters.Controls.Add(dtp);
                            CboLoadOperator.SelectedIndexChanged += new EventHandler(CboLoadOperator_SelectedIndexChanged);
                            // The Tag holds the row index j as an int, unlike the "T"/"R" string
                            // tags on value combos.
                            CboLoadOperator.Tag = j;
                        }
                        else if (type == PELTANIXCommon.ProcessType.tracking.ToString() || type == PELTANIXCommon.ProcessType.smartview.ToString() || type == PELTANIXCommon.ProcessType.reportsmartvue.ToString())
                        {
                            if (intDisplay == Convert.ToInt32(PELTANIXCommon.TrackingDisplayType.CheckBox))
                            {
                                CheckBox chkbox = new CheckBox();
                                TableLayoutPanelCellPosition chkCellPosition = new TableLayoutPanelCellPosition(2, j);
                                this.tblRepparameters.SetCellPosition(chkbox, chkCellPosition);
                                this.tblRepparameters.Controls.Add(chkbox);
                            }
                        }

                        // Column 3 of every row holds the param id as text in a hidden label.
                        // Because intParamId is not reset, a null ParamID repeats the previous
                        // row's id, or 0 on the first row.
                        Label paramId = new Label();
                        paramId.Visible = false;
                        paramId.Text = intParamId.ToString();
                        TableLayoutPanelCellPosition paramCellPosition = new TableLayoutPanelCellPosition(3, j);
                        this.tblRepparameters.SetCellPosition(paramId, paramCellPosition);
                        this.tblRepparameters.Controls.Add(paramId);

                        // After a row is built, every control in the panel is scanned, and any
                        // ComboBox in column 1 of this row is set to its first item. Each operator
                        // list above starts with "=".
                        foreach (Control oCtl in this.tblRepparameters.Controls)
                        {
                            if (this.tblRepparameters.GetCellPosition(oCtl).Column == 1 && this.tblRepparameters.GetCellPosition(oCtl).Row == j)
                            {
                                if (oCtl is ComboBox)
                                {
                                    ComboBox oCbx = new ComboBox();
                                    oCbx = (ComboBox)oCtl;
                                    oCbx.SelectedIndex = 0;
                                }
                            }
                        }
                    }
                }

                // Process-style types get one row per parameter of the process chosen in
                // cboProcessName. With nothing selected (SelectedIndex -1) the panel stays empty.
                if ((type == PELTANIXCommon.ProcessType.procedure.ToString()) ||
                    (type == PELTANIXCommon.ProcessType.executable.ToString()) ||
                    (type == PELTANIXCommon.ProcessType.integrationManager.ToString()) )
                {
                    if (!(cboProcessName.SelectedIndex < 0))
                    {
                        int processNameId = Convert.ToInt32(cboProcessName.SelectedValue);

                        dstProcessParams = oSchedulerBus.GetProcessParameters(processNameId);
                        // A null DataSet leaves the panel empty; otherwise only the first table is
                        // read.
                        if (dstProcessParams != null)
                        {
                            DataTable tbl = dstProcessParams.Tables[0];
                            for (int i = 0; i < tbl.Rows.Count; i++)
                            {
                                this.tblRepparameters.RowCount = i + 1;
                                //If colum param id is not null
                                if (!(tbl.Rows[i]["ParamId"] is DBNull))
                                {
                                    // In this branch intDisplay carries the ParamId rather than a
                                    // display type. It is what the hidden label in column 3 shows.
                                    intDisplay = Convert.ToInt32(tbl.Rows[i]["ParamId"]);
                                }
                                if (!(tbl.Rows[i]["ParamName"] is DBNull))
                                {
                                    strParam = Convert.ToString(tbl.Rows[i]["ParamName"]);
                                }

                                //Label is the name of the parameter
                                Label oLabel = new Label();
                                oLabel.Text = strParam;
                                oLabel.TextAlign = ContentAlignment.MiddleCenter;
                                oLabel.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                                oLabel.AutoSize = true;
                                // IsMandatory goes through ToString and then Convert.ToInt32, so a
                                // null value becomes "" and throws. The catch below logs and
                                // rethrows it.
                                if (Convert.ToInt32(tbl.Rows[i]["IsMandatory"].ToString()) == 1)
                                {
                                    oLabel.ForeColor = Color.Red;
                                }
                                TableLayoutPanelCellPosition lblCellpostion = new TableLayoutPanelCellPosition(0, i);
                                this.tblRepparameters.Controls.Add(oLabel);
                                this.tblRepparameters.SetCellPosition(oLabel, lblCellpostion);

                                //Equal for every parameters.
                                Label oEqualLabel = new Label();
                                // Every process parameter gets "=" in column 1 and a plain TextBox
                                // in column 2, with no operator choice.
                                oEqualLabel.Text = "=";
                                oEqualLabel.TextAlign = ContentAlignment.MiddleCenter;
                                TableLayoutPanelCellPosition equalCellPosition = new TableLayoutPanelCellPosition(1, i);
                                this.tblRepparameters.SetCellPosition(oEqualLabel, equalCellPosition);
                                this.tblRepparameters.Controls.Add(oEqualLabel);

                                //Textbox for every parameters.
                                TextBox otbTextbox = new TextBox();
                                TableLayoutPanelCellPosition txCellPosition = new TableLayoutPanelCellPosition(2, i);
                                this.tblRepparameters.SetCellPosition(otbTextbox, txCellPosition);
                                this.tblRepparameters.Controls.Add(otbTextbox);
                                // Any non-empty DisplayType masks the textbox with '*'. A null
                                // DisplayType converts to an empty string and leaves it unmasked.
                                if (Convert.ToString(tbl.Rows[i]["DisplayType"]) != string.Empty)
                                {
                                    otbTextbox.PasswordChar = '*';
                                }

                                //Store paramId in a hidden label
                                Label paramId = new Label();
                                paramId.Visible = false;
                                paramId.Text = intDisplay.ToString();                                
                                TableLayoutPanelCellPosition paramCellPosition = new TableLayoutPanelCellPosition(3, i);
                                this.tblRepparameters.SetCellPosition(paramId, paramCellPosition);
                                this.tblRepparameters.Controls.Add(paramId);
                            }
                        }

                    }
                    // Refresh runs only for process-style types, after any rows are added.
                    this.tblRepparameters.Refresh();
                }
            }
            catch (Exception ex)
            {
                // Logging happens only when Program.hc_DetailedLog is exactly "1". The bare throw
                // rethrows the same exception with its original stack trace, so callers still see
                // the failure.
                if (Program.hc_DetailedLog.Equals("1")) objCommon.LogActivity("HC-Log -> frmSteps - BindTableLayoutControl Exception :", ex);
                throw;
            }
        }

        /// <summary>
        /// Fills the searchable DynamicCombo.
        /// </summary>        
        /// <param name="strLike"> </param>        
        private void FillSearchableDynamicCombo(string strLike)
        {
            try
            {
                SchedulerBus Bus = new SchedulerBus();

                // Returns without change while no searchable combo is held in the field.
                // BindTableLayoutControl sets the field back to null after each searchable row.
                if (this.cboSearchableCombo == null) return;
                cboSearchableCombo.DataSource = null;
                // Each single quote is doubled before the text is passed on, so "a'b" becomes
                // "a''b".
                strLike = strLike.Replace("'", "''");
                cboSearchableCombo.Items.Clear();
                // The id comes from the control's Name with every "ctrl" removed, so a Name of
                // "ctrl15" gives 15. Any other leftover text makes Convert.ToInt32 throw.
                int iID = Convert.ToInt32(cboSearchableCombo.Name.Replace("ctrl", ""));

                DataSet dsData = Bus.GetSearchableComboDetails(iID, strLike);
                // Table 0 is bound with column 0 as the value and column 1 as the display text.
                cboSearchableCombo.DataSource = dsData.Tables[0];
                cboSearchableCombo.ValueMember = dsData.Tables[0].Columns[0].ColumnName.ToString();
                cboSearchableCombo.DisplayMember = dsData.Tables[0].Columns[1].ColumnName.ToString();
                
            }
            catch (Exception e)
            {
                if (Program.hc_DetailedLog.Equals("1")) objCommon.LogActivity("HC-Log -> frmSteps - FillSearchableDynamicCombo Exception :", e);
                throw;
            }
        }

        /// <summary>
        /// Fills the DynamicCombo.
        /// </summary>
        /// <param name="aId">
        /// A <see cref="System.String">System.String</see>
        /// </param>
        /// <param name="aType">
        /// A <see cref="System.String">System.String</see>
        /// </param>
        private void FillDynamicCombo(string aId, string aType)
        {
            try
            {
                SchedulerBus Bus = new SchedulerBus();
                // aId must be an integer string. BindTableLayoutControl passes the param id after
                // stripping the one-letter prefix from the tag.
                int iFNctrlId = Convert.ToInt32(aId);
                DataSet dsData = Bus.GetComboDetails(iFNctrlId, aType);
                // The data is bound into the Combo field, so callers must set Combo before
                // calling.
                Combo.DataSource = dsData.Tables[0];
                // Which column is shown depends on the form's cboType text, compared
                // case-insensitively, not on aType. CrystalReports and SSRS show column 1 and use
                // column 0 as the value, while Tracking, SmartView and ReportSmartVUE swap them.
                // Any other type leaves both members unset.
                if ((cboType.Text.ToUpper() == PELTANIXCommon.MtProcessType.CrystalReports.ToString().ToUpper()) || (cboType.Text.ToUpper() == PELTANIXCommon.MtProcessType.SSRS.ToString().ToUpper() ))
                {
                    Combo.DisplayMember = dsData.Tables[0].Columns[1].ColumnName.ToString();
                    Combo.ValueMember = dsData.Tables[0].Columns[0].ColumnName.ToString();
                }
                else if ((cboType.Text.ToUpper() == PELTANIXCommon.MtProcessType.Tracking.ToString().ToUpper()) ||
                    (cboType.Text.ToUpper() == PELTANIXCommon.MtProcessType.SmartView.ToString().ToUpper()) ||
                    (cboType.Text.ToUpper() == PELTANIXCommon.MtProcessType.ReportSmartVUE.ToString().ToUpper()))
                {
                    Combo.DisplayMember = dsData.Tables[0].Columns[0].ColumnName.ToString();
                    Combo.ValueMember = dsData.Tables[0].Columns[1].ColumnName.ToString();
                }
                // Binding a data source selects the first item, so -1 clears the selection and the
                // combo starts empty.
                Combo.SelectedIndex = -1;
            }
            catch (Exception e)
            {
                if (Program.hc_DetailedLog.Equals("1")) objCommon.LogActivity("HC-Log -> frmSteps - FillDynamicCombo Exception :", e);
                throw;
            }
        }
        
        /// <summary>
        /// List of Printers.
        /// </summary>
        private void LoadPrinterList()
        {
            try
            {
                // Clearing first keeps names from repeating when the printer panel is shown again.
                cmbPrinterList.Items.Clear();
                // InstalledPrinters yields the names of the printers installed on the machine,
                // added in the order it returns them.
                foreach (String strPrinter in PrinterSettings.InstalledPrinters)
                {
                    cmbPrinterList.Items.Add(strPrinter);
                }
            }
            catch (Exception e)
            {
                if (Program.hc_DetailedLog.Equals("1")) objCommon.LogActivity("HC-Log -> frmSteps - LoadPrinterList Exception :", e);
                throw;
            }
        }
        /// <summary>
        /// Shows at most one of the five delivery panels. "Hide" hides them all, each panel name
        /// shows that panel and hides the other four, and any other string changes nothing.
        /// Matching is exact and case-sensitive, so the FTP panel needs "pnlFTP" even though the
        /// field is pnlFtp.
        /// </summary>
        private void EnableDisableControls(string cntrlName)
        {
            switch (cntrlName)
            {
                case "Hide":
                    pnlEmail.Visible = false;
                    pnlDisk.Visible = false;
                    pnlFax.Visible = false;
                    pnlFtp.Visible = false;
                    pnlPrinter.Visible = false;
                    break;
                case "pnlEmail":
                    pnlEmail.Visible = true;
                    pnlDisk.Visible = false;
                    pnlFax.Visible = false;
                    pnlFtp.Visible = false;
                    pnlPrinter.Visible = false;
                    break;
                case "pnlDisk":
                    pnlDisk.Visible = true;
                    pnlEmail.Visible = false;
                    pnlFax.Visible = false;
                    pnlFtp.Visible = false;  
                    pnlPrinter.Visible = false;
                    break;
                case "pnlFax":
                    pnlFax.Visible = true;
                    pnlEmail.Visible = false;
                    pnlDisk.Visible = false;
                    pnlFtp.Visible = false;
                    pnlPrinter.Visible = false;
                    break;
                case "pnlFTP":
                    pnlFtp.Visible = true;
                    pnlEmail.Visible = false;
                    pnlDisk.Visible = false;
                    pnlFax.Visible = false;
                    pnlPrinter.Visible = false;
                    break;
                case "pnlPrinter":
                    pnlPrinter.Visible = true;
                    pnlEmail.Visible = false;
                    pnlDisk.Visible = false;
                    pnlFax.Visible = false;
                    pnlFtp.Visible = false;
                    // The printer list is rebuilt every time the printer panel is shown, so it
                    // reflects the printers installed at that moment.
                    LoadPrinterList();
                    break;           
            }
        }
    }
}
