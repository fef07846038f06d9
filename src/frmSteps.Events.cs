/*
 * Event handlers for the steps form. They rebuild the parameter grid tblRepparameters when the
 * process category changes, and swap the value editor in column 2 of a grid row when a date
 * operator is picked. They also keep sort-direction suffixes on the lsvSort items in step with the
 * Asc/Desc radio buttons, and raise the mDataChanged flag when report and destination fields are
 * edited. The category handler reads the selected process and category rows from copies of the two
 * combos' bound tables, then passes their names to CreateTrackingPanelUserInterface or calls
 * BindTableLayoutControl, depending on the text in cboType. Column 2 of a grid row is the shared
 * cell that both date-operator handlers clear and refill. Handlers with a try block pass any
 * exception to objCommon.LogActivity with their own name.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PELTANIX.VUE.Scheduler.Types;
using PELTANIX.VUE.Scheduler.UI.Service.Scheduler;
using Microsoft.Win32;

#endregion

namespace PELTANIX.VUE.Scheduler.UI
{
    /// <summary>
    /// Summary description for frmSteps.
    /// </summary>
    public partial class frmSteps : Form
    {
        #region Common Events

        /// <summary>
        /// Rebuilds the parameter grid for the chosen category, and the text of cboType picks the
        /// branch. IntegrationManager splits on Export or Import in cboProcessName.
        /// CrystalReports/SSRS, Tracking/SmartView and ReportSmartVUE each build a tracking panel
        /// with the Report, Search or ReportSmartVUE category type. Procedure and Executable bind
        /// the grid by category id. Most compares upper-case both sides, so case in the combo text
        /// does not matter there.
        /// </summary>
        private void cmbProcessCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The sort panel is hidden on every category change, and nothing in this handler
                // shows it again.
                pnlForSorting.Visible = false;
                // For every type other than IntegrationManager the grid's row count is reset here
                // at once; the IntegrationManager branches clear the grid themselves when they
                // rebuild it.
                if (cboType.Text.ToUpper()!=PELTANIXCommon.MtProcessType.IntegrationManager.ToString().ToUpper())
                    tblRepparameters.RowCount = 0;
                if (cboType.Text.ToUpper() == PELTANIXCommon.MtProcessType.IntegrationManager.ToString().ToUpper())
                {
                    if ((cboProcessName.Text.ToUpper()) == PELTANIXCommon.MtProcessName.Export.ToString().ToUpper())
                    {
                        // Update flushes pending paints, then the clear runs between SuspendLayout
                        // and ResumeLayout so the grid lays out once after all its controls and
                        // rows are gone, rather than after each removal.
                        tblRepparameters.Update();
                        tblRepparameters.SuspendLayout();
                        tblRepparameters.Controls.Clear();
                        tblRepparameters.RowCount = 0;
                        tblRepparameters.ResumeLayout();
                        // Both combos must be bound; if either has no DataSource the Export grid
                        // stays empty and is only refreshed.
                        if (cboProcessName.DataSource != null && cmbProcessCategory.DataSource != null)
                        {
                            // The bound table is copied so the RowFilter set below acts on the
                            // copy's DefaultView; filtering the original table's view would also
                            // shrink the list the combo itself shows.
                            DataTable dtprocessName = (cboProcessName.DataSource as DataTable).Copy();
                            string processNameValue = Convert.ToString(cboProcessName.SelectedValue);

                            DataView _view = dtprocessName.DefaultView;
                            // The selected value goes into the filter unquoted, so it must be a
                            // numeric id. An empty selection gives "ProcessId=", which throws, and
                            // the catch below logs it.
                            _view.RowFilter = string.Format("ProcessId={0}", processNameValue);
                            // ToTable keeps only the rows passing the filter, and Rows[0] then
                            // takes the first match. With no match the index throws, the catch
                            // logs it, and the grid is left empty.
                            DataTable _results = _view.ToTable();
                            string processName = Convert.ToString(_results.Rows[0]["ProcessName"]);

                            // Same lookup on the category combo, keyed on ID, to read
                            // SubCategoryName. For example, a selected value of 7 gives the filter
                            // "ID=7" and the name from the first row whose ID is 7.
                            dtprocessName = (cmbProcessCategory.DataSource as DataTable).Copy();
                            processNameValue = Convert.ToString(cmbProcessCategory.SelectedValue);
                            _view = dtprocessName.DefaultView;
                            _view.RowFilter = string.Format("ID={0}", processNameValue);
                            _results = _view.ToTable();
                            string categoryName = Convert.ToString(_results.Rows[0]["SubCategoryName"]);
                            // A fresh empty DataSet replaces dstTrackingDataCopy before the two
                            // builds, so nothing from the previous category is kept in it.
                            // PARAMETER rows are requested first, then FILTER rows.
                            dstTrackingDataCopy = new DataSet();
                            CreateTrackingPanelUserInterface(processName, categoryName, "PARAMETER", null, null);
                            CreateTrackingPanelUserInterface(processName, categoryName, "FILTER", null, null);
                        }
                        tblRepparameters.Refresh();
                    }
                    else if ((cboProcessName.Text.ToUpper()) == PELTANIXCommon.MtProcessName.Import.ToString().ToUpper())
                    {
                        // Unlike Export, the Import path clears the grid only after both lookups
                        // have succeeded. A missing data source or a failed lookup therefore
                        // leaves the old rows in place.
                        if (cboProcessName.DataSource != null && cmbProcessCategory.DataSource != null)
                        {
                            DataTable dtprocessName = (cboProcessName.DataSource as DataTable).Copy();
                            string processNameValue = Convert.ToString(cboProcessName.SelectedValue);

                            var _view = dtprocessName.DefaultView;
                            _view.RowFilter = string.Format("ProcessId={0}", processNameValue);
                            DataTable _results = _view.ToTable();
                            string processName = Convert.ToString(_results.Rows[0]["ProcessName"]);

                            dtprocessName = (cmbProcessCategory.DataSource as DataTable).Copy();
                            processNameValue = Convert.ToString(cmbProcessCategory.SelectedValue);
                            _view = dtprocessName.DefaultView;
                            _view.RowFilter = string.Format("ID={0}", processNameValue);
                            _results = _view.ToTable();
                            string categoryName = Convert.ToString(_results.Rows[0]["SubCategoryName"]);
                            // The category row also carries EntityType, which decides below how
                            // the import grid is built.
                            string entityType = Convert.ToString(_results.Rows[0]["EntityType"]);
                            tblRepparameters.Update();
                            tblRepparameters.SuspendLayout();
                            tblRepparameters.Controls.Clear();
                            tblRepparameters.RowCount = 0;
                            tblRepparameters.ResumeLayout();
                            // Compared in lower case, so "Stored Procedure" matches too. A stored
                            // procedure gets a PARAMETER panel that is also given the entity type
                            // and the selected category id (processNameValue now holds the
                            // category value). Any other entity type resets dstTrackingData and
                            // binds the grid through BindTableLayoutControl with the
                            // integrationManager process type.
                            if (entityType.ToLower() == "stored procedure")
                            {
                                dstTrackingDataCopy = new DataSet();
                                CreateTrackingPanelUserInterface(processName, categoryName, "PARAMETER", entityType, processNameValue);
                                tblRepparameters.Refresh();
                            }
                            else
                            {
                                dstTrackingData = new DataSet();
                                BindTableLayoutControl(PELTANIXCommon.ProcessType.integrationManager.ToString(),
                                       Convert.ToInt32(cmbProcessCategory.SelectedValue));
                            }
                        }
                    }
                }
                // The sort list is emptied for every type, including IntegrationManager, after
                // that branch has run.
                if (lsvSort.Items.Count > 0)
                    lsvSort.Items.Clear();
                // Crystal Reports and SSRS share one branch that builds a Report-type panel.
                if ((cboType.Text.ToUpper() == PELTANIXCommon.MtProcessType.CrystalReports.ToString().ToUpper()) || (cboType.Text==PELTANIXCommon.MtProcessType.SSRS.ToString().ToUpper()))
                {
                    tblRepparameters.Update();
                    tblRepparameters.SuspendLayout();
                    tblRepparameters.Controls.Clear();
                    tblRepparameters.RowCount = 0;
                    tblRepparameters.ResumeLayout();
                    if (cboProcessName.DataSource != null && cmbProcessCategory.DataSource != null)
                    {
                        // For the report-style types, the process combo row is looked up by ID and
                        // its name read from CategoryName, not from ProcessId/ProcessName as in
                        // the integration branches.
                        DataTable dtprocessName = (cboProcessName.DataSource as DataTable).Copy();
                        string processNameValue = Convert.ToString(cboProcessName.SelectedValue);
                        DataView _view = dtprocessName.DefaultView;
                        _view.RowFilter = string.Format("ID={0}", processNameValue);
                        DataTable _results = _view.ToTable();
                        string processName = Convert.ToString(_results.Rows[0]["CategoryName"]);

                        dtprocessName = (cmbProcessCategory.DataSource as DataTable).Copy();
                        processNameValue = Convert.ToString(cmbProcessCategory.SelectedValue);
                        _view = dtprocessName.DefaultView;
                        _view.RowFilter = string.Format("ID={0}", processNameValue);
                        _results = _view.ToTable();
                        string categoryName = Convert.ToString(_results.Rows[0]["SubCategoryName"]);
                        CreateTrackingPanelUserInterface(processName, categoryName,
                                                         PELTANIXCommon.TRK_CategoryType.Report.ToString(), null, null);
                    }
                    tblRepparameters.Refresh();
                }
                else if ((cboType.Text.ToUpper() == PELTANIXCommon.MtProcessType.Tracking.ToString().ToUpper()) || (cboType.Text.ToUpper()==PELTANIXCommon.MtProcessType.SmartView.ToString().ToUpper()))
                {
                    tblRepparameters.Update();
                    tblRepparameters.SuspendLayout();
                    tblRepparameters.Controls.Clear();
                    tblRepparameters.RowCount = 0;
                    tblRepparameters.ResumeLayout();
                    if (cboProcessName.DataSource != null && cmbProcessCategory.DataSource != null)
                    {
                        DataTable dtprocessName = (cboProcessName.DataSource as DataTable).Copy();
                        string processNameValue = Convert.ToString(cboProcessName.SelectedValue);
                        DataView _view = dtprocessName.DefaultView;
                        _view.RowFilter = string.Format("ID={0}", processNameValue);
                        DataTable _results = _view.ToTable();
                        string processName = Convert.ToString(_results.Rows[0]["CategoryName"]);

                        dtprocessName = (cmbProcessCategory.DataSource as DataTable).Copy();
                        processNameValue = Convert.ToString(cmbProcessCategory.SelectedValue);
                        _view = dtprocessName.DefaultView;
                        _view.RowFilter = string.Format("ID={0}", processNameValue);
                        _results = _view.ToTable();
                        string categoryName = Convert.ToString(_results.Rows[0]["SubCategoryName"]);
                        CreateTrackingPanelUserInterface(processName, categoryName,
                                                         PELTANIXCommon.TRK_CategoryType.Search.ToString(), null, null);
                    }
                    tblRepparameters.Refresh();
                }
                else if ((cboType.Text.ToUpper()==PELTANIXCommon.MtProcessType.ReportSmartVUE.ToString().ToUpper()))
                {
                    tblRepparameters.Update();
                    tblRepparameters.SuspendLayout();
                    tblRepparameters.Controls.Clear();
                    tblRepparameters.RowCount = 0;
                    tblRepparameters.ResumeLayout();
                    if (cboProcessName.DataSource != null && cmbProcessCategory.DataSource != null)
                    {
                        DataTable dtprocessName = (cboProcessName.DataSource as DataTable).Copy();
                        string processNameValue = Convert.ToString(cboProcessName.SelectedValue);
                        DataView _view = dtprocessName.DefaultView;
                        _view.RowFilter = string.Format("ID={0}", processNameValue);
                        DataTable _results = _view.ToTable();
                        string processName = Convert.ToString(_results.Rows[0]["CategoryName"]);

                        dtprocessName = (cmbProcessCategory.DataSource as DataTable).Copy();
                        processNameValue = Convert.ToString(cmbProcessCategory.SelectedValue);
                        _view = dtprocessName.DefaultView;
                        _view.RowFilter = string.Format("ID={0}", processNameValue);
                        _results = _view.ToTable();
                        string categoryName = Convert.ToString(_results.Rows[0]["SubCategoryName"]);
                        CreateTrackingPanelUserInterface(processName, categoryName,
                                                         PELTANIXCommon.TRK_CategoryType.ReportSmartVUE.ToString(), null, null);
                    }
                    tblRepparameters.Refresh();
                }
                else if ((cboType.Text.ToUpper()==PELTANIXCommon.MtProcessType.Procedure.ToString().ToUpper()))
                {
                    BindTableLayoutControl(PELTANIXCommon.ProcessType.procedure.ToString(),
                                           Convert.ToInt32(cmbProcessCategory.SelectedValue));
                }
                else if (cboType.Text.ToUpper() == PELTANIXCommon.MtProcessType.Executable.ToString().ToUpper())
                {
                    BindTableLayoutControl(PELTANIXCommon.ProcessType.executable.ToString(), Convert.ToInt32(cmbProcessCategory.SelectedValue));
                }
            }
            catch (Exception er)
            {
                // The handler's name goes to the log with the exception; the grid keeps whatever
                // state it had reached when the throw happened.
                objCommon.LogActivity("frmSteps:cmbProcessCategory_SelectedIndexChanged", er);
            }
        }

        /// <summary>
        /// Swaps the editor in column 2 of the operator combo's row to match the chosen operator.
        /// CustomReference gets three offset spinners, Custom gets a combo of date ranges from the
        /// scheduler service, "Between" gets two date pickers, and any other text gets one date
        /// picker. The sender is stored in the CboLoadOperator field.
        /// </summary>
        private void CboLoadOperator_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int i = 0;
                CboLoadOperator = sender as ComboBox;

                // A sender that is not a ComboBox ends the handler without touching the grid.
                if (CboLoadOperator == null)
                    return;
                // GetCellPosition gives the row the operator combo sits in; the value editor for
                // that operator lives in column 2 of the same row.
                i = Convert.ToInt32(tblRepparameters.GetCellPosition(CboLoadOperator).Row);

                if (CboLoadOperator.Text==PELTANIXCommon.DateRange.CustomReference.ToString())
                {
                    // The spinners hold relative offsets from -12 to 12 months, -30 to 30 days and
                    // -10 to 10 years. The tags "MM", "DD" and "YY" and the panel tag "CustomRef"
                    // label the parts of this editor.
                    var pnlCustomRef = new Panel();
                    var lblMonthRef = new Label();
                    var lblDayRef = new Label();
                    var lblYearRef = new Label();
                    var lblMonth = new Label();
                    var nMuMonth = new NumericUpDown();
                    var nMuDays = new NumericUpDown();
                    var nMuYears = new NumericUpDown();
                    nMuMonth.Tag = "MM";
                    nMuDays.Tag = "DD";
                    nMuYears.Tag = "YY";
                    pnlCustomRef.Controls.Clear();
                    pnlCustomRef.Size = new Size(290, 23);
                    // Laid out left to right in the 290-pixel panel: the month label at x=1, its
                    // spinner from 25 to 66, the day label at 66, its spinner from 89 to 130, the
                    // year label at 130, its spinner from 151 to 192.
                    lblMonthRef.Location = new Point(1, 2);
                    lblMonthRef.Size = new Size(25, 13);
                    lblMonthRef.Text = "MM";
                    lblMonthRef.TextAlign = ContentAlignment.BottomCenter;
                    nMuMonth.Location = new Point(25, 1);
                    nMuMonth.Size = new Size(41, 17);
                    nMuMonth.Minimum = -12;
                    nMuMonth.Maximum = 12;
                    lblDayRef.Location = new Point(66, 2);
                    lblDayRef.Size = new Size(23, 13);
                    lblDayRef.Text = "DD";
                    lblDayRef.TextAlign = ContentAlignment.BottomCenter;
                    nMuDays.Location = new Point(89, 1);
                    nMuDays.Size = new Size(41, 17);
                    nMuDays.Minimum = -30;
                    nMuDays.Maximum = 30;
                    lblYearRef.Location = new Point(130, 2);
                    lblYearRef.Size = new Size(23, 13);
                    lblYearRef.Text = "YY";
                    lblYearRef.TextAlign = ContentAlignment.BottomCenter;
                    nMuYears.Location = new Point(151, 1);
                    nMuYears.Size = new Size(41, 20);
                    nMuYears.Minimum = -10;
                    nMuYears.Maximum = 10;
                    pnlCustomRef.Controls.Add(lblMonthRef);
                    pnlCustomRef.Controls.Add(nMuMonth);
                    pnlCustomRef.Controls.Add(lblDayRef);
                    pnlCustomRef.Controls.Add(nMuDays);
                    pnlCustomRef.Controls.Add(lblYearRef);
                    pnlCustomRef.Controls.Add(nMuYears);
                    pnlCustomRef.Tag = "CustomRef";
                    // The cell is set before the panel joins the grid, so the panel lands in
                    // column 2 of row i when added. It is added only after the loop, so the loop
                    // cannot reach it while removing.
                    var cellCustRef = new TableLayoutPanelCellPosition(2, i);
                    tblRepparameters.SetCellPosition(pnlCustomRef, cellCustRef);
                    // Looks for controls already in column 2 of this row and removes them, to
                    // clear the cell for the new editor.
                    foreach (Control control in tblRepparameters.Controls)
                    {
                        if ((tblRepparameters.GetCellPosition(control).Column == 2) &&
                              (tblRepparameters.GetCellPosition(control).Row == i))
                        {
                            tblRepparameters.Controls.Remove(control);
                        }
                    }
                    tblRepparameters.Controls.Add(pnlCustomRef);

                }
                else if (CboLoadOperator.Text == PELTANIXCommon.DateRange.Custom.ToString())
                {
                    // Here the old value control is removed first, since the new combo is
                    // positioned and added right after.
                    foreach (Control control in tblRepparameters.Controls)
                    {
                        if ((tblRepparameters.GetCellPosition(control).Column == 2) &&
                              (tblRepparameters.GetCellPosition(control).Row == i))
                        {
                            tblRepparameters.Controls.Remove(control);
                        }
                    }
                    // The new combo replaces the cboDatetrack field and is a drop-down list, so
                    // only listed ranges can be picked.
                    cboDatetrack = new ComboBox();
                    cboDatetrack.DropDownStyle = ComboBoxStyle.DropDownList;
                    var cellCustCombo = new TableLayoutPanelCellPosition(2, i);
                    tblRepparameters.SetCellPosition(cboDatetrack, cellCustCombo);
                    tblRepparameters.Controls.Add(cboDatetrack);
                    var service = new SchedulerBus();
                    string trackDate = CboLoadOperator.Text.Trim();
                    // Date ranges are fetched from a new SchedulerBus on each selection. Binding
                    // needs at least two columns and one row: column 1 becomes the shown text and
                    // column 0 the value. DataSource is set to null first, so DisplayMember and
                    // ValueMember change while nothing is bound, and the table is bound last.
                    // Otherwise the combo is left unbound and empty.
                    DataSet ds = service.GetDateRanges();

                    if (ds != null && ds.Tables[0].Columns.Count > 1 && ds.Tables[0].Rows.Count>0)
                    {
                        cboDatetrack.DataSource = null;
                        cboDatetrack.DisplayMember = (ds.Tables[0].Columns[1].ColumnName).ToString();
                        cboDatetrack.ValueMember = (ds.Tables[0].Columns[0].ColumnName).ToString();
                        cboDatetrack.DataSource = ds.Tables[0];
                    }
                    else
                    {
                        cboDatetrack.DataSource = null;
                    }
                }
                else if (CboLoadOperator.Text.Trim() == "Between")
                {
                    var pnlBetween = new Panel();
                    pnlBetween.Controls.Clear();
                    // Two pickers 80 pixels wide sit at x=0 and x=83. That leaves a 3-pixel gap
                    // and ends at 163 inside the 180-pixel panel, and both show MM/dd/yyyy. The
                    // tags "DateTime1" and "DateTime2" tell the first and second picker apart, and
                    // "DateBetween" marks the panel.
                    pnlBetween.Size = new Size(180, 20);
                    var datePicker = new DateTimePicker();
                    var datePicker2 = new DateTimePicker();
                    datePicker.Location = new Point(0, 3);
                    datePicker.Size = new Size(80, 20);
                    datePicker.Tag = "DateTime1";
                    datePicker.Format = DateTimePickerFormat.Custom;
                    datePicker.CustomFormat = "MM/dd/yyyy";
                    datePicker2.Location = new Point(83, 3);
                    datePicker2.Size = new Size(80, 20);
                    datePicker2.Tag = "DateTime2";
                    datePicker2.Format = DateTimePickerFormat.Custom;
                    datePicker2.CustomFormat = "MM/dd/yyyy";
                    pnlBetween.Controls.Add(datePicker);
                    pnlBetween.Controls.Add(datePicker2);
                    pnlBetween.Tag = "DateBetween";
                    var cellCustPickerFrm = new TableLayoutPanelCellPosition(2, i);
                    tblRepparameters.SetCellPosition(pnlBetween, cellCustPickerFrm);

                    foreach (Control control in tblRepparameters.Controls)
                    {
                        if ((tblRepparameters.GetCellPosition(control).Column == 2) &&
                              (tblRepparameters.GetCellPosition(control).Row == i))
                        {
                            tblRepparameters.Controls.Remove(control);
                        }
                    }
                    tblRepparameters.Controls.Add(pnlBetween);
                }
                else
                {
                    // Any other operator text gets a single date picker in MM/dd/yyyy.
                    foreach (Control control in tblRepparameters.Controls)
                    {
                        if ((tblRepparameters.GetCellPosition(control).Column == 2) &&
                              (tblRepparameters.GetCellPosition(control).Row == i))
                        {
                            tblRepparameters.Controls.Remove(control);
                        }
                    }
                    var cstmDatePicker = new DateTimePicker();
                    cstmDatePicker.Format = DateTimePickerFormat.Custom;
                    cstmDatePicker.CustomFormat = "MM/dd/yyyy";
                    var cellCustDatePicker = new TableLayoutPanelCellPosition(2, i);
                    tblRepparameters.SetCellPosition(cstmDatePicker, cellCustDatePicker);
                    tblRepparameters.Controls.Add(cstmDatePicker);
                    // Only this branch stores the row number in the operator combo's Tag; the
                    // other branches leave the Tag as it was.
                    CboLoadOperator.Tag = i;
                }
            }
            catch (Exception er)
            {
                objCommon.LogActivity("frmSteps:CboLoadOperator_SelectedIndexChanged", er);
            }
        }

        /// <summary>
        /// The same editor swap as CboLoadOperator_SelectedIndexChanged, driven by the CboTrackDate
        /// combo. The sender is stored in the CboTrackDate field, and column 2 of its row is
        /// replaced.
        /// </summary>
        private void CboTrackDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                CboTrackDate = sender as ComboBox;
                int i = tblRepparameters.GetCellPosition(CboTrackDate).Row;
                // cboDatetrack is pointed at whatever sits in column 2 of this row if that control
                // is a ComboBox, and becomes null otherwise. The Custom branch then replaces it
                // with a new combo.
                cboDatetrack = tblRepparameters.GetControlFromPosition(2, i) as ComboBox;
                if (CboTrackDate != null)
                {
                    if (CboTrackDate.Text==PELTANIXCommon.DateRange.CustomReference.ToString())
                    {
                        // j is the same row as i, read again here; this branch places and clears
                        // the cell with it.
                        int j = 0;
                        j = Convert.ToInt32(tblRepparameters.GetCellPosition(CboTrackDate).Row);
                        var pnlCustomRef = new Panel();
                        var lblMonthRef = new Label();
                        var lblDayRef = new Label();
                        var lblYearRef = new Label();
                        var lblMonth = new Label();
                        var nMuMonth = new NumericUpDown();
                        var nMuDays = new NumericUpDown();
                        var nMuYears = new NumericUpDown();
                        nMuMonth.Tag = "MM";
                        nMuDays.Tag = "DD";
                        nMuYears.Tag = "YY";
                        pnlCustomRef.Controls.Clear();
                        pnlCustomRef.Size = new Size(290, 23);
                        lblMonthRef.Location = new Point(1, 2);
                        lblMonthRef.Size = new Size(25, 13);
                        lblMonthRef.Text = "MM";
                        lblMonthRef.TextAlign = ContentAlignment.BottomCenter;
                        nMuMonth.Location = new Point(25, 1);
                        nMuMonth.Size = new Size(41, 17);
                        nMuMonth.Minimum = -12;
                        nMuMonth.Maximum = 12;
                        lblDayRef.Location = new Point(66, 2);
                        lblDayRef.Size = new Size(23, 13);
                        lblDayRef.Text = "DD";
                        lblDayRef.TextAlign = ContentAlignment.BottomCenter;
                        nMuDays.Location = new Point(89, 1);
                        nMuDays.Size = new Size(41, 17);
                        nMuDays.Minimum = -30;
                        nMuDays.Maximum = 30;
                        lblYearRef.Location = new Point(130, 2);
                        lblYearRef.Size = new Size(23, 13);
                        lblYearRef.Text = "YY";
                        lblYearRef.TextAlign = ContentAlignment.BottomCenter;
                        nMuYears.Location = new Point(151, 1);
                        nMuYears.Size = new Size(41, 20);
                        nMuYears.Minimum = -10;
                        nMuYears.Maximum = 10;
                        pnlCustomRef.Controls.Add(lblMonthRef);
                        pnlCustomRef.Controls.Add(nMuMonth);
                        pnlCustomRef.Controls.Add(lblDayRef);
                        pnlCustomRef.Controls.Add(nMuDays);
                        pnlCustomRef.Controls.Add(lblYearRef);
                        pnlCustomRef.Controls.Add(nMuYears);
                        pnlCustomRef.Tag = "CustomRef";
                        var cellCustRef = new TableLayoutPanelCellPosition(2, j);
                        tblRepparameters.SetCellPosition(pnlCustomRef, cellCustRef);
                        foreach (Control control in tblRepparameters.Controls)
                        {
                            if ((tblRepparameters.GetCellPosition(control).Column == 2) &&
                                  (tblRepparameters.GetCellPosition(control).Row == j))
                            {
                                tblRepparameters.Controls.Remove(control);
                            }
                        }
                        tblRepparameters.Controls.Add(pnlCustomRef);
                    }
                    else if (CboTrackDate.Text == PELTANIXCommon.DateRange.Custom.ToString())
                    {
                        foreach (Control control in tblRepparameters.Controls)
                        {
                            if ((tblRepparameters.GetCellPosition(control).Column == 2) &&
                                  (tblRepparameters.GetCellPosition(control).Row == i))
                            {
                                tblRepparameters.Controls.Remove(control);
                            }
                        }
                        cboDatetrack = new ComboBox();
                        cboDatetrack.DropDownStyle = ComboBoxStyle.DropDownList;
                        var cellCustCombo = new TableLayoutPanelCellPosition(2, i);
                        tblRepparameters.SetCellPosition(cboDatetrack, cellCustCombo);
                        tblRepparameters.Controls.Add(cboDatetrack);

                        // Same binding rule as in the load-operator handler: two or more columns
                        // and at least one row bind the table, otherwise the combo stays unbound.
                        var service = new SchedulerBus();
                        string trackDate = CboTrackDate.Text.Trim();
                        DataSet ds = service.GetDateRanges();

                        if (ds != null && ds.Tables[0].Columns.Count > 1 && ds.Tables[0].Rows.Count>0)
                        {
                            cboDatetrack.DataSource = null;
                            cboDatetrack.DisplayMember = (ds.Tables[0].Columns[1].ColumnName).ToString();
                            cboDatetrack.ValueMember = (ds.Tables[0].Columns[0].ColumnName).ToString();
                            cboDatetrack.DataSource = ds.Tables[0];
                        }
                        else
                        {
                            cboDatetrack.DataSource = null;
                        }
                    }
                    else if (CboTrackDate.Text.Trim() == "Between")
                    {
                        var pnlBetween = new Panel();

                        pnlBetween.Controls.Clear();
                        pnlBetween.Size = new Size(180, 20);
                        var datePicker = new DateTimePicker();
                        var datePicker2 = new DateTimePicker();
                        datePicker.Location = new Point(0, 3);
                        datePicker.Size = new Size(80, 20);
                        datePicker.Tag = "DateTime1";
                        datePicker.Format = DateTimePickerFormat.Custom;
                        datePicker.CustomFormat = "MM/dd/yyyy";
                        datePicker2.Location = new Point(83, 3);
                        datePicker2.Size = new Size(80, 20);
                        datePicker2.Format = DateTimePickerFormat.Custom;
                        datePicker2.Tag = "DateTime2";
                        datePicker2.CustomFormat = "MM/dd/yyyy";
                        pnlBetween.Controls.Add(datePicker);
                        pnlBetween.Controls.Add(datePicker2);
                        pnlBetween.Tag = "DateBetween";
                        var cellCustPickerFrm = new TableLayoutPanelCellPosition(2, i);
                        tblRepparameters.SetCellPosition(pnlBetween, cellCustPickerFrm);
                        foreach (Control control in tblRepparameters.Controls)
                        {
                            if ((tblRepparameters.GetCellPosition(control).Column == 2) &&
                                  (tblRepparameters.GetCellPosition(control).Row == i))
                            {
                                tblRepparameters.Controls.Remove(control);
                            }
                        }
                        tblRepparameters.Controls.Add(pnlBetween);
                    }
                    else
                    {
                        foreach (Control control in tblRepparameters.Controls)
                        {
                            if ((tblRepparameters.GetCellPosition(control).Column == 2) &&
                                  (tblRepparameters.GetCellPosition(control).Row == i))
                            {
                                tblRepparameters.Controls.Remove(control);
                            }
                        }
                        var cstmDatePicker = new DateTimePicker();
                        cstmDatePicker.Format = DateTimePickerFormat.Custom;
                        cstmDatePicker.CustomFormat = "MM/dd/yyyy";
                        var cellCustDatePicker = new TableLayoutPanelCellPosition(2, i);
                        tblRepparameters.SetCellPosition(cstmDatePicker, cellCustDatePicker);
                        tblRepparameters.Controls.Add(cstmDatePicker);
                        // As in the other handler, only the single-picker case records the row in
                        // the combo's Tag.
                        CboTrackDate.Tag = i;
                    }
                }
            }
            catch (Exception er)
            {
                objCommon.LogActivity("frmSteps:CboTrackDate_SelectedIndexChanged", er);
            }
        }

        #region GetDate Ranges

        /// <summary>
        /// Pressing Enter in a searchable combo refills it from its trimmed text through
        /// FillSearchableDynamicCombo, while other keys pass through untouched. The sender is kept
        /// in the cboSearchableCombo field.
        /// </summary>
        private void cboSearchableCombo_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // '\r' is the character WinForms reports in KeyPress for the Enter key.
                if (e.KeyChar=='\r')
                {
                    cboSearchableCombo = sender as ComboBox;

                    if (cboSearchableCombo == null)
                        return;
                    FillSearchableDynamicCombo(cboSearchableCombo.Text.Trim());
                }
            }
            catch (Exception objError)
            {
                objCommon.LogActivity("frmSteps:cboSearchableCombo_KeyPress", objError);
            }
        }

        #endregion

        #endregion

        #region Tracking


        /// <summary>
        /// Marks each item that is both checked and selected as ascending. Text from the first "("
        /// on is cut and "(Asc)" appended, so "Amount(Desc)" becomes "Amount(Asc)" and "Amount"
        /// becomes "Amount(Asc)". It acts only when the radio turns on, since CheckedChanged also
        /// fires when it turns off.
        /// </summary>
        private void rdAsc_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (lsvSort.Items.Count>0)
                {
                    if (rdAsc.Checked)
                    {
                        for (int k = 0; k < lsvSort.Items.Count; k++)
                        {
                            if(lsvSort.Items[k].Checked && lsvSort.Items[k].Selected)
                            {
                                if (lsvSort.Items[k].Text.IndexOf("(") != -1)
                                {
                                    lsvSort.Items[k].Text = lsvSort.Items[k].Text.Substring(0,
                                                                                           lsvSort.Items[k].Text.
                                                                                               IndexOf("("));
                                }
                                lsvSort.Items[k].Text += "(Asc)";
                            }
                        }
                    }
                }
            }
            catch (Exception objError)
            {
                objCommon.LogActivity("frmSteps:rdAsc_CheckedChanged", objError);
            }
        }

        /// <summary>
        /// Mirror of rdAsc_CheckedChanged that appends "(Desc)" to items both checked and selected;
        /// for example "Amount(Asc)" becomes "Amount(Desc)".
        /// </summary>
        private void rdDesc_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (lsvSort.Items.Count > 0)
                {
                    if (rdDesc.Checked)
                    {
                        for (int k = 0; k < lsvSort.Items.Count; k++)
                        {
                            if (lsvSort.Items[k].Checked && lsvSort.Items[k].Selected)
                            {
                                if (lsvSort.Items[k].Text.IndexOf("(") != -1)
                                {
                                    lsvSort.Items[k].Text = lsvSort.Items[k].Text.Substring(0, lsvSort.Items[k].Text.IndexOf("("));
                                }
                                lsvSort.Items[k].Text += "(Desc)";
                            }
                        }
                    }
                }
            }
            catch (Exception objError)
            {
                objCommon.LogActivity("frmSteps:rdDesc_CheckedChanged", objError);
            }
        }

        /// <summary>
        /// Walks every item on any check change, not just the one in e. Unchecked items lose their
        /// suffix, and checked items get "(Asc)" or "(Desc)" from whichever radio is on. If neither
        /// radio is checked, checked items keep the suffix they had.
        /// </summary>
        private void lsvSort_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            try
            {
                for (int k = 0; k < lsvSort.Items.Count; k++)
                {
                    if (lsvSort.Items[k].Checked==false)
                    {
                        if(lsvSort.Items[k].Text.IndexOf("(")!=-1)
                        { 
                            lsvSort.Items[k].Text= lsvSort.Items[k].Text.Substring(0, lsvSort.Items[k].Text.IndexOf("("));
                        }
                    }
                    // Cutting before appending keeps one suffix at a time, so repeated events give
                    // "Name(Asc)" rather than "Name(Asc)(Asc)".
                    if(lsvSort.Items[k].Checked && rdAsc.Checked)
                    {
                        if (lsvSort.Items[k].Text.IndexOf("(") != -1)
                        {
                            lsvSort.Items[k].Text = lsvSort.Items[k].Text.Substring(0, lsvSort.Items[k].Text.IndexOf("("));
                        }
                        lsvSort.Items[k].Text += "(Asc)";
                    }
                    if (lsvSort.Items[k].Checked && rdDesc.Checked)
                    {
                        if (lsvSort.Items[k].Text.IndexOf("(") != -1)
                        {
                            lsvSort.Items[k].Text = lsvSort.Items[k].Text.Substring(0, lsvSort.Items[k].Text.IndexOf("("));
                        }
                        lsvSort.Items[k].Text += "(Desc)";
                    }
                }
            }
            catch (Exception objError)
            {
                objCommon.LogActivity("frmSteps:lsvSort_ItemChecked", objError);
            }
        }

        /// <summary>
        /// On a click, reapplies the current direction to items that are both selected and checked.
        /// Desc is tested first; with rdDesc off and rdAsc on the item gets "(Asc)", and with
        /// neither on it is left alone.
        /// </summary>
        private void lsvSort_Click(object sender, EventArgs e)
        {
            try
            {
                for (int k = 0; k < lsvSort.Items.Count; k++)
                {
                    if (lsvSort.Items[k].Selected && lsvSort.Items[k].Checked && rdDesc.Checked)
                    {
                        if (lsvSort.Items[k].Text.IndexOf("(") != -1)
                        {
                            lsvSort.Items[k].Text = lsvSort.Items[k].Text.Substring(0, lsvSort.Items[k].Text.IndexOf("("));
                        }
                        lsvSort.Items[k].Text += "(Desc)";
                    }
                    else if (lsvSort.Items[k].Selected && lsvSort.Items[k].Checked && rdAsc.Checked)
                    {
                        if (lsvSort.Items[k].Text.IndexOf("(") != -1)
                        {
                            lsvSort.Items[k].Text = lsvSort.Items[k].Text.Substring(0, lsvSort.Items[k].Text.IndexOf("("));
                        }
                        lsvSort.Items[k].Text += "(Asc)";
                    }
                }
            }
            catch (Exception objError)
            {
                objCommon.LogActivity("frmSteps:lsvSort_Click", objError);
            }
        }


        #endregion

        #region  Report


        /// <summary>
        /// Sets mDataChanged to 1 to record that the form's data changed when the output format is
        /// switched.
        /// </summary>
        private void cmbOutputFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            mDataChanged = 1;
        }

        #endregion

        #region Generic Report

        /// <summary>
        /// Entering the parameter grid alone counts as a change; the flag is set on focus, before
        /// any value is edited.
        /// </summary>
        private void tblRepparameters_Enter(object sender, EventArgs e)
        {
            mDataChanged = 1;
        }

        #endregion

        #region Destination

        /// <summary>
        /// Each destination handler below sets the same mDataChanged flag to 1. The text boxes do
        /// it on Validated, that is after focus leaves and validation passes, whether or not the
        /// text differs.
        /// </summary>
        private void cmbPrinterList_SelectedIndexChanged(object sender, EventArgs e)
        {
            mDataChanged = 1;
        }

        private void txtFTPAdd_Validated(object sender, EventArgs e)
        {
            mDataChanged = 1;
        }

        private void txtFTPFolder_Validated(object sender, EventArgs e)
        {
            mDataChanged = 1;
        }

        private void txtFTPUser_Validated(object sender, EventArgs e)
        {
            mDataChanged = 1;
        }

        private void txtFTPPwd_Validated(object sender, EventArgs e)
        {
            mDataChanged = 1;
        }

        private void txtFax_Validated(object sender, EventArgs e)
        {
            mDataChanged = 1;
        }

        /// <summary>
        /// The To address is flagged as changed, then its trimmed text is checked with
        /// ValidateEmailAddress. An empty box is allowed; a non-empty invalid value shows a
        /// message, selects the text and puts focus back for correction. This runs in Validated,
        /// after validation has finished, so leaving is not cancelled and the flag is still set.
        /// </summary>
        private void txtTo_Validated(object sender, EventArgs e)
        {
            mDataChanged = 1;
            if (!(PELTANIXCommon.ValidateEmailAddress(txtTo.Text.Trim())) && txtTo.Text.Trim() !=string.Empty)
            {
                MessageBox.Show("Please enter valid To Address.", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtTo.SelectAll();
                txtTo.Focus();
            }
        }

        #endregion
    }
}
