/*
 * Exercises the job search window. Each test opens frmJobSearch, sets criteria through its combos,
 * date pickers and check box, searches with btnFind or Enter, and reads job names from the
 * dgvResults grid. Select makes a row both current and selected so that menu commands and Enter
 * act on it, and Menu clicks a context menu item by name. Several tests change stored jobs through
 * SchedulerBus directly, for example deleting job 2, and then search again to see the effect.
 * Expected names rest on the store's jobs: Nightly Cleanup is job 1, Year End Copy is job 2, and
 * Weekly Index Rebuild is disabled.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PELTANIX.VUE.Scheduler.Types;
using PELTANIX.VUE.Scheduler.UI;
using PELTANIX.VUE.Scheduler.UI.Service.Scheduler;
using Xunit;
using static Scheduler.Tests.StepTests;

namespace Scheduler.Tests
{
    /// <summary>
    /// The job search ("Scheduled Jobs") and the history window it opens.
    /// </summary>
    [Collection("UI")]
    public class SearchTests
    {
        /// <summary>
        /// Showing the form loads it, which runs the opening search that the first test checks.
        /// </summary>
        private static frmJobSearch OpenSearch()
        {
            frmJobSearch form = new frmJobSearch();
            form.Show();
            return form;
        }

        /// <summary>
        /// Reads the JobName cell of every grid row in display order; a null cell value would
        /// throw.
        /// </summary>
        private static string[] Names(Form form)
        {
            return Ui.Get<DataGridView>(form, "dgvResults").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["JobName"].Value.ToString()).ToArray();
        }

        /// <summary>
        /// Single throws if the name is missing or repeated. Setting CurrentCell as well as
        /// Selected means code reading either the current row or the selected rows gets this one.
        /// </summary>
        private static DataGridViewRow Select(Form form, string jobName)
        {
            DataGridView grid = Ui.Get<DataGridView>(form, "dgvResults");
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["JobName"].Value.ToString() == jobName);
            grid.CurrentCell = row.Cells["JobName"];
            row.Selected = true;
            return row;
        }

        private static void Menu(Form form, string item)
        {
            Ui.Get<ToolStripMenuItem>(form, item).PerformClick();
        }

        /// <summary>
        /// The default criteria are Enabled, scheduled Yes and completed No; they leave two jobs
        /// and the plural count text.
        /// </summary>
        [Fact]
        public void OpensWithEnabledScheduledOpenJobs()
        {
            Ui.Run(() =>
            {
                frmJobSearch form = OpenSearch();
                Assert.Equal(new[] { "Enabled", "Yes", "No" }, new[] { Text(form, "cboStatus"), Text(form, "cboScheduled"), Text(form, "cboCompleted") });
                Assert.Equal(new[] { "Nightly Cleanup", "Year End Copy" }, Names(form));
                Assert.Equal("2 Records Found.", Text(form, "lblRecords"));
            });
        }

        /// <summary>
        /// Each criterion is tried alone and then reset before the next: name text with Enter,
        /// status, date range, completed, scheduled and show-deleted.
        /// </summary>
        [Fact]
        public void EachCriterionNarrowsTheSearch()
        {
            Ui.Run(() =>
            {
                frmJobSearch form = OpenSearch();
                Choose(form, "cboStatus", "");
                Ui.Get<TextBox>(form, "txtJobName").Text = "week";
                // Enter in the name box starts the search without btnFind, and week matches
                // Weekly, so the match ignores case.
                Ui.Raise(Ui.Get<TextBox>(form, "txtJobName"), "OnKeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Equal(new[] { "Weekly Index Rebuild" }, Names(form));
                Assert.Equal("1 Record Found.", Text(form, "lblRecords"));

                Ui.Get<TextBox>(form, "txtJobName").Text = "";
                Choose(form, "cboStatus", "Disabled");
                Click(form, "btnFind");
                Assert.Equal(new[] { "Weekly Index Rebuild" }, Names(form));

                Choose(form, "cboStatus", "");
                // Only checked pickers take part in the search, so both are unchecked again once
                // this part is done. The from date alone keeps two jobs; adding the to date drops
                // Year End Copy.
                DateTimePicker from = Ui.Get<DateTimePicker>(form, "dtpStartDate");
                from.Value = new DateTime(2026, 1, 2);
                from.Checked = true;
                Click(form, "btnFind");
                Assert.Equal(new[] { "Year End Copy", "Weekly Index Rebuild" }, Names(form));
                DateTimePicker to = Ui.Get<DateTimePicker>(form, "dtpEndDate");
                to.Value = new DateTime(2026, 6, 30);
                to.Checked = true;
                Click(form, "btnFind");
                Assert.Equal(new[] { "Weekly Index Rebuild" }, Names(form));
                from.Checked = to.Checked = false;

                Choose(form, "cboCompleted", "Yes");
                Click(form, "btnFind");
                // With no rows the label reads No Record(s) Found., a text distinct from the
                // singular and plural forms.
                Assert.Equal("No Record(s) Found.", Text(form, "lblRecords"));
                Choose(form, "cboCompleted", "");
                Choose(form, "cboScheduled", "No");
                Click(form, "btnFind");
                Assert.Empty(Names(form));

                Choose(form, "cboScheduled", "");
                // Job 2 is deleted outside the form. With chkShowDeleted set, the next search
                // returns that job alone.
                new SchedulerBus().DeleteJob(2);
                Ui.Get<CheckBox>(form, "chkShowDeleted").Checked = true;
                Click(form, "btnFind");
                Assert.Equal(new[] { "Year End Copy" }, Names(form));
            });
        }

        /// <summary>
        /// A from date after the to date stops the search with a message, and the two rows from the
        /// opening search stay.
        /// </summary>
        [Fact]
        public void FromDateAfterToDateIsRefused()
        {
            Ui.Run(() =>
            {
                frmJobSearch form = OpenSearch();
                DateTimePicker from = Ui.Get<DateTimePicker>(form, "dtpStartDate");
                DateTimePicker to = Ui.Get<DateTimePicker>(form, "dtpEndDate");
                from.Value = new DateTime(2026, 5, 1);
                to.Value = new DateTime(2026, 4, 1);
                from.Checked = to.Checked = true;
                Click(form, "btnFind");
                Assert.Equal(new[] { "From date should be less than To date." }, Ui.Messages);
                Assert.Equal(2, Names(form).Length);
            });
        }

        [Fact]
        public void AddJobAndOpenJobUseTheJobEditorAndRefresh()
        {
            Ui.Run(() =>
            {
                frmJobSearch form = OpenSearch();
                // The handler is registered before the click that opens the editor. A new job
                // opens with mJobId -1, an existing one with its id and an editable name.
                Ui.OnModal<frmAddJob>(job =>
                {
                    Assert.Equal(-1, job.mJobId);
                    Ui.Get<TextBox>(job, "txtJobName").Text = "From search";
                    JobTests.AddStep(job, "Recalculate", "1");
                    Ui.Get<CheckBox>(job, "chkSchedule").Checked = true;
                    Ui.Get<DateTimePicker>(job, "dtpOnDate").Value = DateTime.Today.AddDays(1);
                    Click(job, "btnSave");
                });
                Click(form, "btnAddJob");
                Assert.Contains("From search", Names(form));

                Select(form, "Nightly Cleanup");
                Ui.OnModal<frmAddJob>(job =>
                {
                    Assert.Equal(new object[] { 1L, "Nightly Cleanup", true }, new object[] { job.mJobId, Text(job, "txtJobName"), Ui.Get<TextBox>(job, "txtJobName").Enabled });
                    Ui.Get<TextBox>(job, "txtJobName").Text = "Nightly Cleanup renamed";
                    Click(job, "btnSave");
                });
                // Enter in the grid opens the current row, which Select made current.
                Ui.Raise(Ui.Get<DataGridView>(form, "dgvResults"), "OnKeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Contains("Nightly Cleanup renamed", Names(form));

                new SchedulerBus().DeleteJob(2);
                Ui.Get<CheckBox>(form, "chkShowDeleted").Checked = true;
                Click(form, "btnFind");
                DataGridViewRow deleted = Select(form, "Year End Copy");
                bool readOnly = false;
                // A deleted job opens with both its name box and Save disabled. readOnly is set
                // inside the handler and checked after the double-click.
                Ui.OnModal<frmAddJob>(job => readOnly = !Ui.Get<TextBox>(job, "txtJobName").Enabled && !Ui.Get<Button>(job, "btnSave").Enabled);
                Ui.Raise(Ui.Get<DataGridView>(form, "dgvResults"), "OnCellDoubleClick", new DataGridViewCellEventArgs(1, deleted.Index));
                Assert.True(readOnly);
            });
        }

        [Fact]
        public void RunNowRunsTheJobAndHistoryListsIt()
        {
            Ui.Run(() =>
            {
                // The marker file is deleted first, so its existence afterwards proves that this
                // run wrote it.
                File.Delete("/tmp/nightly-cleanup.done");
                frmJobSearch form = OpenSearch();
                Select(form, "Nightly Cleanup");
                Menu(form, "mnuRunNow");
                // The run's result arrives as a message that the test waits for before checking.
                Ui.WaitFor(() => Ui.Messages.Count > 0);
                Assert.Equal(new[] { "Job executed successfully." }, Ui.Messages);
                Assert.True(File.Exists("/tmp/nightly-cleanup.done"));

                Click(form, "btnFind");
                Assert.Equal("Succeeded", Select(form, "Nightly Cleanup").Cells["LastRunStatus"].Value);
                Ui.OnModal<frmJobHistory>(history =>
                {
                    Assert.Equal("Job History - Nightly Cleanup", history.Text);
                    DataTable runs = (DataTable)Ui.Get<DataGridView>(history, "dgvHistory").DataSource;
                    Assert.Equal(2, runs.Rows.Count);
                    // Row 1 holds per-step details; carriage returns are removed so the comparison
                    // does not depend on line endings.
                    Assert.Equal("Purge records: skipped, Procedure steps run on the scheduler server\nMark the run: exit code 0", runs.Rows[1]["Details"].ToString().Replace("\r", ""));
                });
                Menu(form, "mnuShowHistory");
            });
        }

        [Fact]
        public void RunNowReportsAFailedStep()
        {
            Ui.Run(() =>
            {
                File.Delete("/tmp/ledger.csv");
                frmJobSearch form = OpenSearch();
                Select(form, "Year End Copy");
                Menu(form, "mnuRunNow");
                Ui.WaitFor(() => Ui.Messages.Count > 0);
                Assert.Equal(new[] { "Job execution failed." }, Ui.Messages);
                // Row 0 of job 2's history records the failed run.
                Assert.Equal("Failed", new SchedulerBus().GetJobHistory(2).Rows[0]["Status"]);
            });
        }

        /// <summary>
        /// A recurring job gets two questions. Yes then No deletes only the next run and moves
        /// NextRunDate on, Yes then Cancel changes nothing, and Yes then Yes deletes the job. Year
        /// End Copy gets only the first question, which gives ten messages in all.
        /// </summary>
        [Fact]
        public void DeleteAsksHowForARecurringJob()
        {
            Ui.Run(() =>
            {
                frmJobSearch form = OpenSearch();
                Select(form, "Nightly Cleanup");
                Ui.Answer(DialogResult.Yes, DialogResult.No);
                Menu(form, "mnuDeleteJob");
                Assert.Equal("12/16/2026", Select(form, "Nightly Cleanup").Cells["NextRunDate"].Value);
                Ui.Answer(DialogResult.Yes, DialogResult.Cancel);
                Menu(form, "mnuDeleteJob");
                Select(form, "Nightly Cleanup");
                Ui.Answer(DialogResult.Yes, DialogResult.Yes);
                Menu(form, "mnuDeleteJob");
                Select(form, "Year End Copy");
                Ui.Answer(DialogResult.Yes);
                Menu(form, "mnuDeleteJob");

                Assert.Equal(new[] {
                    "Are you sure you want to delete this job?", "Do you want to delete the job permanently?\n(Click NO to delete next executon of job)", "Next execution of job is deleted successfully.",
                    "Are you sure you want to delete this job?", "Do you want to delete the job permanently?\n(Click NO to delete next executon of job)",
                    "Are you sure you want to delete this job?", "Do you want to delete the job permanently?\n(Click NO to delete next executon of job)", "Job deleted successfully",
                    "Are you sure you want to delete this job?", "Job deleted successfully" }, Ui.Messages);
                // Deleted jobs leave the default search, yet GetScheduledJobs with show as its
                // last argument still returns both.
                Assert.Empty(Names(form));
                Assert.Equal(new[] { "Nightly Cleanup", "Year End Copy" }, new SchedulerBus().GetScheduledJobs("", "", "", "", "", "", "show").Tables[0].Rows.Cast<DataRow>().Select(r => r["JobName"]));
            });
        }

        [Fact]
        public void UpdateNextRunDateMovesToTheFollowingOccurrence()
        {
            Ui.Run(() =>
            {
                frmJobSearch form = OpenSearch();
                Select(form, "Nightly Cleanup");
                Menu(form, "mnuUpdateNextRunDate");
                Assert.Equal(new[] { "Next run date is updated successfully." }, Ui.Messages);
                // Nightly Cleanup gets its following occurrence. Year End Copy has none here, so
                // it is marked completed with IsCompleted Y and drops out of a search that asks
                // for completed No.
                Assert.Equal(new[] { "12/16/2026", "1:00:00 AM" }, new[] { "NextRunDate", "NextRunTime" }.Select(c => Select(form, "Nightly Cleanup").Cells[c].Value.ToString()));
                Select(form, "Year End Copy");
                Menu(form, "mnuUpdateNextRunDate");
                Assert.DoesNotContain("Year End Copy", Names(form));
                Assert.Equal("Y", new SchedulerBus().GetJobDetails(2).IsCompleted);
            });
        }
    }
}
