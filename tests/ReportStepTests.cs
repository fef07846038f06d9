/*
 * Drives the step form through report-type steps. Each test builds a new step with NewStep, fills
 * the parameter grid tblRepparameters and the destination fields, then saves and reopens through
 * ApplyAndReopen to check that every value comes back. Labels reads column 0 of that grid in row
 * order. Cell and Between pick controls by column and row: column 1 holds a field's operator combo
 * and column 2 its value. The steps ArrayList is shared by the saving form and the reopened one,
 * so its first element is the saved step that assertions read back. The class belongs to the UI
 * collection, so xUnit does not run it in parallel with other classes in that collection.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using PELTANIX.VUE.Scheduler.Types;
using PELTANIX.VUE.Scheduler.UI;
using PELTANIX.VUE.Scheduler.UI.Service;
using Xunit;
using static Scheduler.Tests.StepTests;

namespace Scheduler.Tests
{
    /// <summary>
    /// Step types whose parameter screen the service lays out, and their destinations.
    /// </summary>
    [Collection("UI")]
    public class ReportStepTests
    {
        /// <summary>
        /// Opens a form for a new step (id 0), names it, and then picks type, process, optional
        /// category and sequence in that order. Passing null for category leaves the category as
        /// the form sets it.
        /// </summary>
        private static frmSteps NewStep(ArrayList steps, string type, string process, string category)
        {
            frmSteps form = Open(steps, 0);
            Ui.Get<TextBox>(form, "txtStepName").Text = "Report";
            Choose(form, "cboType", type);
            Choose(form, "cboProcessName", process);
            if (category != null)
                Choose(form, "cmbProcessCategory", category);
            Choose(form, "cboStepSequence", "1");
            return form;
        }

        /// <summary>
        /// Saves with btnApply, requires the last message to be the save confirmation, and closes
        /// the form. It then opens the step again by the StepId it was given, so each round-trip
        /// assertion runs against a freshly loaded form rather than the one that was filled in.
        /// </summary>
        private static frmSteps ApplyAndReopen(frmSteps form, ArrayList steps)
        {
            Click(form, "btnApply");
            Assert.Equal("Information saved successfully.", Ui.Messages.Last());
            form.Close();
            return Open(steps, ((JobStepsType)steps[0]).StepId);
        }

        /// <summary>
        /// Returns the label texts of the parameter grid, that is the controls in column 0 sorted
        /// by row. An empty array means the category defines no fields.
        /// </summary>
        private static string[] Labels(Form form)
        {
            TableLayoutPanel grid = Ui.Get<TableLayoutPanel>(form, "tblRepparameters");
            return grid.Controls.Cast<Control>().Where(c => grid.GetCellPosition(c).Column == 0).OrderBy(c => grid.GetCellPosition(c).Row).Select(c => c.Text).ToArray();
        }

        /// <summary>
        /// With the Between operator, the value cell in column 2 is a container holding two
        /// pickers; this finds the one whose Tag matches, DateTime1 for the start and DateTime2 for
        /// the end. Single throws if the tag is absent or repeated.
        /// </summary>
        private static Control Between(Form form, int row, string tag)
        {
            return Cell(form, 2, row).Controls.Cast<Control>().Single(c => (string)c.Tag == tag);
        }

        /// <summary>
        /// Full round trip for a report step: a red first label, a window height of 460, list
        /// fields filled from data tables, a Between date range, a searchable combo, a check box,
        /// notes, an output format and an email destination.
        /// </summary>
        [Fact]
        public void ReportStepSavesItsLayoutAndOpensWithIt()
        {
            Ui.Run(() =>
            {
                ArrayList steps = new ArrayList();
                frmSteps form = NewStep(steps, "CrystalReports", "Sales Reports", "Daily Sales Summary");
                Assert.Equal(new[] { "Region", "Sale Date", "Customer", "Include Returns", "Notes" }, Labels(form));
                Assert.Equal(Color.Red, Cell(form, 0, 0).ForeColor);
                Assert.Equal(460, form.ClientSize.Height);

                ComboBox region = (ComboBox)Cell(form, 2, 0);
                // The region list's DataSource starts with an empty row before the four values, so
                // its first choice is blank.
                Assert.Equal(new[] { "", "North", "South", "East", "West" }, ((DataTable)region.DataSource).Rows.Cast<DataRow>().Select(r => r["VALUE"].ToString()));
                region.Text = "South";
                ((ComboBox)Cell(form, 1, 1)).SelectedItem = "Between";
                ((DateTimePicker)Between(form, 1, "DateTime1")).Value = new DateTime(2026, 3, 1);
                ((DateTimePicker)Between(form, 1, "DateTime2")).Value = new DateTime(2026, 3, 31);
                ComboBox customer = (ComboBox)Cell(form, 2, 2);
                customer.Text = "a";
                // Pressing Enter after typing a letter fills the customer combo with matching
                // names; the letter a yields two rows, and index 1 picks the second.
                Ui.Raise(customer, "OnKeyPress", new KeyPressEventArgs('\r'));
                Assert.Equal(new[] { "Acme Corp", "Apex Traders" }, ((DataTable)customer.DataSource).Rows.Cast<DataRow>().Select(r => r["VALUE"].ToString()));
                customer.SelectedIndex = 1;
                ((CheckBox)Cell(form, 2, 3)).Checked = true;
                Cell(form, 2, 4).Text = "big orders";
                Choose(form, "cmbOutputFormat", "Excel");
                Ui.Get<TextBox>(form, "txtTo").Text = "boss@example.com";
                Ui.Get<TextBox>(form, "txtSubject").Text = "Daily sales";

                // Dates are stored month/day/year with slashes, whatever the regional separator.
                CultureInfo culture = CultureInfo.CurrentCulture;
                // The culture is swapped only around the save, with a dash as the date separator.
                // It is restored in finally, so later tests run in the original culture even if
                // the save throws.
                CultureInfo.CurrentCulture = new CultureInfo("en-US") { DateTimeFormat = { DateSeparator = "-" } };
                frmSteps edit;
                try
                {
                    edit = ApplyAndReopen(form, steps);
                }
                finally
                {
                    CultureInfo.CurrentCulture = culture;
                }
                // Row 1 of the saved parameter table belongs to the Sale Date field, and its value
                // is an XML fragment holding FromDate and ToDate.
                Assert.Equal("<DateBetween><FromDate>03/01/2026</FromDate><ToDate>03/31/2026</ToDate></DateBetween>", ((JobStepsType)steps[0]).Parameters.Tables[0].Rows[1]["ParamValue"]);
                // Reopening restores the header combos and email fields first; each grid control
                // is then checked for the value entered before the save.
                Assert.Equal(new[] { "CrystalReports", "Sales Reports", "Daily Sales Summary", "Excel", "Email", "boss@example.com", "Daily sales" },
                    new[] { "cboType", "cboProcessName", "cmbProcessCategory", "cmbOutputFormat", "cmbDestination", "txtTo", "txtSubject" }.Select(c => Text(edit, c)));
                // pnlEmail is shown because the restored destination is Email.
                Assert.True(Ui.Get<Panel>(edit, "pnlEmail").Visible);
                Assert.Equal("South", Cell(edit, 2, 0).Text);
                Assert.Equal("Between", Cell(edit, 1, 1).Text);
                Assert.Equal(new DateTime(2026, 3, 1), ((DateTimePicker)Between(edit, 1, "DateTime1")).Value.Date);
                Assert.Equal(new DateTime(2026, 3, 31), ((DateTimePicker)Between(edit, 1, "DateTime2")).Value.Date);
                Assert.Equal("Apex Traders", Cell(edit, 2, 2).Text);
                Assert.True(((CheckBox)Cell(edit, 2, 3)).Checked);
                Assert.Equal("big orders", Cell(edit, 2, 4).Text);
            });
        }

        /// <summary>
        /// A TABLEFIELD row added to the store before the form opens becomes an extra grid field,
        /// which the test expects to appear as a list box filled from its value list.
        /// </summary>
        [Fact]
        public void ListBoxFieldIsFilledFromItsList()
        {
            Ui.Run(() =>
            {
                SchedulerStore store = SchedulerStore.Load();
                DataRow field = store.NewRow("TABLEFIELD");
                string[] values = { "TABLEFIELDID", "1008", "SUBCATEGORYLAYOUTID", "1", "ROWNO", "8", "COLUMNNO", "1", "ISSORTABLE", "0", "ISREQUIRED", "0", "DISPLAYTEXT", "Regions",
                    "DATATYPEDESCRIPTION", "String", "DATAMODEDESCRIPTION", "VALUE", "DISPLAYTYPENAME", "UltraListBox", "DISPLAYTYPENAMESPACE", "PELTANIX.Windows.Controls", "FIELDNAME", "Regions", "LISTID", "1" };
                // Steps by two, so values[i] names a column and values[i + 1] fills it; the array
                // must have an even length.
                for (int i = 0; i < values.Length; i += 2)
                    field[values[i]] = values[i + 1];
                // Saved before NewStep so that the form sees the new field when it lays out the
                // category.
                store.Save();

                frmSteps form = NewStep(new ArrayList(), "CrystalReports", "Sales Reports", "Daily Sales Summary");
                ListBox list = Ui.Get<TableLayoutPanel>(form, "tblRepparameters").Controls.OfType<ListBox>().Single();
                // Unlike the region combo, this list has no blank first row.
                Assert.Equal(new[] { "North", "South", "East", "West" }, ((DataTable)list.DataSource).Rows.Cast<DataRow>().Select(r => r["VALUE"].ToString()));
            });
        }

        /// <summary>
        /// One case per report kind. SSRS with Stock Levels has no fields, so the first-combo check
        /// is skipped when labels is empty.
        /// </summary>
        [Theory]
        [InlineData("SSRS", "Inventory Reports", "Stock Levels", new string[0])]
        [InlineData("Tracking", "Shipment Tracking", "Late Shipments", new[] { "Carrier", "Ship Date", "Tracking Number" })]
        [InlineData("SmartView", "Shipment Tracking", "Shipment Overview", new[] { "Warehouse", "Received", "Status" })]
        [InlineData("ReportSmartVUE", "Dashboards", "Executive Dashboard", new[] { "Period", "As Of" })]
        public void EachReportKindLaysOutItsCategory(string type, string process, string category, string[] labels)
        {
            Ui.Run(() =>
            {
                frmSteps form = NewStep(new ArrayList(), type, process, category);
                Assert.Equal(labels, Labels(form));
                Assert.Equal(460, form.ClientSize.Height);
                // Every kind must come up with some output format and with Email as its
                // destination.
                Assert.NotEqual(string.Empty, Text(form, "cmbOutputFormat"));
                Assert.Equal("Email", Text(form, "cmbDestination"));
                // Whenever the category has fields, cell 2,0 is a combo with more than one item.
                if (labels.Length > 0)
                    Assert.True(((ComboBox)Cell(form, 2, 0)).Items.Count > 1);
            });
        }

        /// <summary>
        /// Each date operator stores a different form: Custom keeps the typed text, CustomReference
        /// an offset fragment, and = a single date written month/day/year. For example, MM set to
        /// -1 and DD to 2, with the year box left at 0, give the fragment -1m2d0y.
        /// </summary>
        [Theory]
        [InlineData("Custom", "Last Month")]
        [InlineData("CustomReference", "<Date><FromDate>-1m2d0y</FromDate></Date>")]
        [InlineData("=", "03/15/2026")]
        public void DateOperatorsSaveTheirValueAndComeBack(string op, string saved)
        {
            Ui.Run(() =>
            {
                ArrayList steps = new ArrayList();
                // Dashboards is opened without a category. Cell 2,0 gets a value before Apply, and
                // row 1 holds the date field under test.
                frmSteps form = NewStep(steps, "ReportSmartVUE", "Dashboards", null);
                Cell(form, 2, 0).Text = "Quarter";
                ((ComboBox)Cell(form, 1, 1)).SelectedItem = op;
                Control value = Cell(form, 2, 1);
                if (op == "Custom")
                    value.Text = saved;
                else if (op == "=")
                    ((DateTimePicker)value).Value = new DateTime(2026, 3, 15);
                else
                {
                    // The CustomReference value cell contains NumericUpDown boxes, found here by
                    // Tag; the third box is left at 0.
                    value.Controls.OfType<NumericUpDown>().Single(n => (string)n.Tag == "MM").Value = -1;
                    value.Controls.OfType<NumericUpDown>().Single(n => (string)n.Tag == "DD").Value = 2;
                }
                Ui.Get<TextBox>(form, "txtTo").Text = "boss@example.com";
                Ui.Get<TextBox>(form, "txtSubject").Text = "Dashboard";

                frmSteps edit = ApplyAndReopen(form, steps);
                // Row 1 of the saved parameter table holds the stored form of the date field.
                Assert.Equal(saved, ((JobStepsType)steps[0]).Parameters.Tables[0].Rows[1]["ParamValue"]);
                Assert.Equal(op, Cell(edit, 1, 1).Text);
                Control restored = Cell(edit, 2, 1);
                // On reload the three boxes come back in order as -1, 2, 0.
                if (op == "CustomReference")
                    Assert.Equal(new decimal[] { -1, 2, 0 }, restored.Controls.OfType<NumericUpDown>().Select(n => n.Value));
                else if (op == "=")
                    Assert.Equal(new DateTime(2026, 3, 15), ((DateTimePicker)restored).Value.Date);
                else
                    Assert.Equal(saved, restored.Text);
            });
        }

        /// <summary>
        /// The Export category relabels the grid as Parameters/Filters and adds a note about
        /// filters to pnlForSorting; both the file name and the filter value must survive the save.
        /// </summary>
        [Fact]
        public void ExportShowsParametersAndFiltersAndSavesBoth()
        {
            Ui.Run(() =>
            {
                ArrayList steps = new ArrayList();
                frmSteps form = NewStep(steps, "IntegrationManager", "Export", "Orders Export");
                Assert.Equal(new[] { "File Name", "Order Status", "Order Date" }, Labels(form));
                Assert.Equal("Parameters/Filters", Text(form, "lblParameters"));
                Assert.Contains(Ui.Get<Panel>(form, "pnlForSorting").Controls.Cast<Control>(), c => c.Text.StartsWith("* If filters are not provided here"));
                Cell(form, 2, 0).Text = "orders.csv";
                Cell(form, 2, 1).Text = "Shipped";

                frmSteps edit = ApplyAndReopen(form, steps);
                Assert.Equal(new[] { "orders.csv", "Shipped" }, new[] { Cell(edit, 2, 0).Text, Cell(edit, 2, 1).Text });
            });
        }

        /// <summary>
        /// Customer Import requires both fields. The first Apply reports Import Days as missing.
        /// The second reports that 1000, with four digits, exceeds the maximum length of 3. The
        /// value 30 then passes.
        /// </summary>
        [Fact]
        public void ImportOfAStoredProcedureAsksForItsParameters()
        {
            Ui.Run(() =>
            {
                ArrayList steps = new ArrayList();
                frmSteps form = NewStep(steps, "IntegrationManager", "Import", "Customer Import");
                Assert.Equal(new[] { "Source File", "Import Days" }, Labels(form));
                Cell(form, 2, 0).Text = "customers.csv";
                Click(form, "btnApply");
                Cell(form, 2, 1).Text = "1000";
                Click(form, "btnApply");
                Assert.Equal(new[] { "Please enter following mandatory fields:\n* Import Days", "Please enter following mandatory fields:\nImport Days maximum length 3 exceeds" }, Ui.Messages);
                Cell(form, 2, 1).Text = "30";

                frmSteps edit = ApplyAndReopen(form, steps);
                // The saved step records Stored Procedure as its source file type for this
                // category.
                Assert.Equal("Stored Procedure", ((JobStepsType)steps[0]).SourceFileType);
                Assert.Equal(new[] { "customers.csv", "30" }, new[] { Cell(edit, 2, 0).Text, Cell(edit, 2, 1).Text });
            });
        }

        /// <summary>
        /// Product Import lays out a single text box for File Path, and column 3 of that row shows
        /// 801.
        /// </summary>
        [Fact]
        public void ImportOfAFileShowsThePlainParameterGrid()
        {
            Ui.Run(() =>
            {
                frmSteps form = NewStep(new ArrayList(), "IntegrationManager", "Import", "Product Import");
                Assert.Equal(new[] { "File Path" }, Labels(form));
                Assert.IsType<TextBox>(Cell(form, 2, 0));
                Assert.Equal("801", Cell(form, 3, 0).Text);
            });
        }

        /// <summary>
        /// With its fields left empty, each destination lists only what it needs; for Email both To
        /// and Subject are named. Fax is covered by its own test.
        /// </summary>
        [Theory]
        [InlineData("FTP", "\n* FTP address.")]
        [InlineData("Disk", "\n* File path to save.")]
        [InlineData("Print", "\n* Printer name.")]
        [InlineData("Email", "\n* To address\n* Subject.")]
        public void DestinationsAskForWhatTheyNeedAndComeBack(string destination, string missing)
        {
            Ui.Run(() =>
            {
                ArrayList steps = new ArrayList();
                frmSteps form = NewStep(steps, "ReportSmartVUE", "Dashboards", null);
                Cell(form, 2, 0).Text = "Year";
                Choose(form, "cmbDestination", destination);
                Click(form, "btnApply");
                Assert.Equal("Please enter following mandatory fields:" + missing, Ui.Messages.Single());

                // The text boxes for each destination. Print has none because its printer comes
                // from a combo.
                string[] fields = destination == "FTP" ? new[] { "txtFTPAdd", "txtFTPFolder", "txtFTPUser", "txtFTPPwd" }
                    : destination == "Disk" ? new[] { "txtDisk" } : destination == "Email" ? new[] { "txtTo", "txtCC", "txtbcc", "txtSubject", "txtBody" } : new string[0];
                // Which value a box gets depends on its name suffix: txtDisk gets an absolute
                // path, txtTo, txtCC and txtbcc get an address built from the name, and the rest
                // get plain text.
                foreach (string field in fields)
                    Ui.Get<TextBox>(form, field).Text = field == "txtDisk" ? "/var/reports" : field.EndsWith("To") || field.EndsWith("CC") || field.EndsWith("bcc") ? field + "@example.com" : field + " value";
                // Choosing the first printer makes the Print destination complete. The printer
                // text is read for every destination so that the reopen check below works in all
                // cases.
                if (destination == "Print")
                    Ui.Get<ComboBox>(form, "cmbPrinterList").SelectedIndex = 0;
                string printer = Text(form, "cmbPrinterList");

                frmSteps edit = ApplyAndReopen(form, steps);
                Assert.Equal(destination, Text(edit, "cmbDestination"));
                // Compares each box's text in the filled form with the same box in the reopened
                // one.
                Assert.Equal(fields.Select(f => Text(form, f)), fields.Select(f => Text(edit, f)));
                Assert.Equal(printer, Text(edit, "cmbPrinterList"));
            });
        }

        /// <summary>
        /// The lowercase fax destination shows pnlFax, and the number survives reopening with the
        /// panel still shown.
        /// </summary>
        [Fact]
        public void FaxNumberIsSavedWithTheStep()
        {
            Ui.Run(() =>
            {
                ArrayList steps = new ArrayList();
                frmSteps form = NewStep(steps, "ReportSmartVUE", "Dashboards", null);
                Cell(form, 2, 0).Text = "Year";
                Choose(form, "cmbDestination", "fax");
                Assert.True(Ui.Get<Panel>(form, "pnlFax").Visible);
                Ui.Get<TextBox>(form, "txtFax").Text = "+1 555 0100";

                frmSteps edit = ApplyAndReopen(form, steps);
                Assert.Equal("+1 555 0100", Text(edit, "txtFax"));
                Assert.True(Ui.Get<Panel>(edit, "pnlFax").Visible);
            });
        }

        /// <summary>
        /// The address boxes are checked on Validated and the disk path on Validating; only the
        /// latter can keep focus from leaving, which shows through Cancel.
        /// </summary>
        [Fact]
        public void AddressesAndDiskPathAreCheckedWhenLeft()
        {
            Ui.Run(() =>
            {
                frmSteps form = NewStep(new ArrayList(), "ReportSmartVUE", "Dashboards", null);
                foreach (string field in new[] { "txtTo", "txtCC", "txtbcc" })
                {
                    Ui.Get<TextBox>(form, field).Text = "not an address";
                    Ui.Raise(Ui.Get<TextBox>(form, field), "OnValidated", EventArgs.Empty);
                    Ui.Get<TextBox>(form, field).Text = "ops@example.com";
                }
                Ui.Get<TextBox>(form, "txtDisk").Text = "relative/folder";
                System.ComponentModel.CancelEventArgs leaving = new System.ComponentModel.CancelEventArgs();
                Ui.Raise(Ui.Get<TextBox>(form, "txtDisk"), "OnValidating", leaving);

                // One message per bad field, in the order checked; the relative path is refused as
                // not full.
                Assert.Equal(new[] { "Please enter valid To Address.", "Please enter valid CC Address.", "Please enter valid BCC Address.", "Please enter a valid full path." }, Ui.Messages);
                Assert.True(leaving.Cancel);
            });
        }
    }
}
