/*
 * Drives the job editor (frmAddJob), the step editor and the recurrence dialog (frmJobScheduler)
 * as a user would, by setting fields and clicking buttons. Message box texts are collected in
 * order in Ui.Messages, and answers to confirmations are queued with Ui.Answer before the click
 * that asks. Modal dialogs are scripted with Ui.OnModal before the click that opens them. Results
 * are checked on the form's public state (mJobId, mDataChanged, mJobDetails) and by reading the
 * store back through SchedulerBus. The asserted numbers, such as new job id 4 and three listed
 * jobs, rest on the store holding jobs 1 to 3 when each test starts.
 */
using System;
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
    /// The job editor and its recurrence dialog, opened as the program opens them.
    /// </summary>
    [Collection("UI")]
    public class JobTests
    {
        /// <summary>
        /// disable is passed straight to the form; 1 opens a deleted job read-only. Show raises the
        /// form's Load event before any field is set or read.
        /// </summary>
        internal static frmAddJob OpenJob(long jobId, int disable = 0)
        {
            frmAddJob form = new frmAddJob(jobId, disable);
            form.Show();
            return form;
        }

        /// <summary>
        /// Adds a PLSQL block step through the step editor, as Add Step does.
        /// </summary>
        internal static void AddStep(frmAddJob job, string name, string sequence)
        {
            // The handler is registered before btnAddStep is clicked, because that click is what
            // opens the step editor. Apply stores the step and raises the editor's own
            // "Information saved successfully." message; Close returns control to the job.
            Ui.OnModal<frmSteps>(step =>
            {
                Ui.Get<TextBox>(step, "txtStepName").Text = name;
                Choose(step, "cboType", "PLSqlBlock");
                Choose(step, "cboProcessName", "Recalculate Balances");
                Choose(step, "cboStepSequence", sequence);
                Click(step, "btnApply");
                Click(step, "btnClose");
            });
            Click(job, "btnAddStep");
        }

        private static DataGridView Steps(Form job)
        {
            return Ui.Get<DataGridView>(job, "dgvSteps");
        }

        /// <summary>
        /// A one-time schedule takes its date from dtpOnDate and its time of day from dtpAtTime, so
        /// the same DateTime fills both pickers.
        /// </summary>
        private static void OneTime(Form job, DateTime when)
        {
            Ui.Get<CheckBox>(job, "chkSchedule").Checked = true;
            Ui.Get<RadioButton>(job, "optOneTime").Checked = true;
            Ui.Get<DateTimePicker>(job, "dtpOnDate").Value = when;
            Ui.Get<DateTimePicker>(job, "dtpAtTime").Value = when;
        }

        [Fact]
        public void NewJobIsStoredAndShownAsSaved()
        {
            Ui.Run(() =>
            {
                // A job id of -1 opens the editor for a new, unsaved job.
                frmAddJob job = OpenJob(-1);
                Ui.Get<TextBox>(job, "txtJobName").Text = "Month End";
                Ui.Get<TextBox>(job, "txtDescription").Text = "Closes the month.";
                Ui.Get<CheckBox>(job, "chkJobFails").Checked = true;
                Ui.Get<CheckBox>(job, "chkJobCompleted").Checked = true;
                Ui.Get<TextBox>(job, "txtEmailId").Text = "ops@example.com ; lead@example.com";
                AddStep(job, "Recalculate", "1");
                // Adding a step alone marks the job as changed, before any save.
                Assert.Equal(1, job.mDataChanged);
                DateTime when = DateTime.Today.AddDays(3).AddHours(6);
                OneTime(job, when);
                Click(job, "btnSave");

                Assert.Equal("Information saved successfully.", Ui.Messages.Last());
                // The new job takes id 4, the next id after the three stored jobs. A successful
                // save clears the change flag back to 0.
                Assert.Equal(4, job.mJobId);
                Assert.Equal(0, job.mDataChanged);
                JobDetailsType stored = new SchedulerBus().GetJobDetails(4);
                // The fails and completed boxes give WhenToSendEmail "101". ScheduleTypeId 1 is
                // the one-time schedule, with date and time stored as formatted strings. The
                // address list is stored exactly as typed, spaces included.
                Assert.Equal(new object[] { "Month End", "Closes the month.", 1, "ops@example.com ; lead@example.com", "101", 1, 1, when.ToString("MM/dd/yyyy"), when.ToLongTimeString(), "N" },
                    new object[] { stored.JobName, stored.JobDescription, stored.IsActive, stored.EmailId, stored.WhenToSendEmail, stored.IsScheduled, stored.ScheduleTypeId, stored.StartDate, stored.StartTime, stored.IsCompleted });
                JobStepsType step = (JobStepsType)Assert.Single(stored.JobSteps);
                // The grid's StepId cell holds, as text, the positive id the save assigned to the
                // step.
                Assert.Equal(step.StepId.ToString(), Steps(job).Rows[0].Cells["StepId"].Value);
                Assert.True(step.StepId > 0);
            });
        }

        [Fact]
        public void SaveNamesWhatIsMissingOrWrong()
        {
            Ui.Run(() =>
            {
                frmAddJob job = OpenJob(-1);
                // Ticking Job Succeeds makes an e-mail address mandatory, so the first save names
                // both missing fields in one message.
                Ui.Get<CheckBox>(job, "chkJobSucceeds").Checked = true;
                Click(job, "btnSave");
                Ui.Get<TextBox>(job, "txtJobName").Text = "Checked";
                Ui.Get<TextBox>(job, "txtEmailId").Text = "ops@example;lead@example.com";
                // Step presence is checked before the addresses: this save reports the missing
                // step even though the address is also invalid.
                Click(job, "btnSave");
                // The step editor's Apply supplies the third message in the list, between the
                // second and third saves.
                AddStep(job, "Recalculate", "1");
                Click(job, "btnSave");
                Ui.Get<TextBox>(job, "txtEmailId").Text = "ops@example.com";
                // With the address fixed, a time five minutes in the past fails the one-time
                // check.
                OneTime(job, DateTime.Now.AddMinutes(-5));
                Click(job, "btnSave");

                Assert.Equal(new[] {
                    "Please enter following mandatory fields:\n* Job Name\n* Email Id on Job Succeeds\n",
                    "Please enter at least one step for the job.",
                    "Information saved successfully.",
                    "Please enter valid E-Mail Id(s),following are the invalid E-Mail Id(s):\n*ops@example",
                    "On date and At time should be greater than the current date and time" }, Ui.Messages);
                // No save succeeded, so the job keeps id -1 and the store still lists three jobs.
                Assert.Equal(-1, job.mJobId);
                Assert.Equal(3, new SchedulerBus().GetScheduledJobs("", "", "", "", "", "", "").Tables[0].Rows.Count);
            });
        }

        [Fact]
        public void StoredJobOpensAsStoredAndADeletedOneReadOnly()
        {
            Ui.Run(() =>
            {
                frmAddJob job = OpenJob(1);
                Assert.Equal(new[] { "Nightly Cleanup", "ops@example.com", "Occurs every 1 day(s), at 1:00:00 AM starting from 01/01/2026." },
                    new[] { Text(job, "txtJobName"), Text(job, "txtEmailId"), Text(job, "txtRecurring") });
                Assert.True(Ui.Get<CheckBox>(job, "chkJobFails").Checked);
                Assert.True(Ui.Get<RadioButton>(job, "optRecurring").Checked);
                Assert.Equal(new[] { "Purge records", "Mark the run" }, Steps(job).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["StepName"].Value));
                // Loading a stored job leaves the change flag at 0.
                Assert.Equal(0, job.mDataChanged);

                // The job is deleted in the store first, then opened with disable 1, which is how
                // a deleted job is shown.
                new SchedulerBus().DeleteJob(2);
                frmAddJob deleted = OpenJob(2, 1);
                Assert.Equal(new[] { "Year End Copy", "12/31/2026", "11:00:00 PM" }, new[] { Text(deleted, "txtJobName"), Text(deleted, "dtpOnDate"), Ui.Get<DateTimePicker>(deleted, "dtpAtTime").Value.ToLongTimeString() });
                Assert.Equal(0, deleted.mDataChanged);
                // Editing a read-only form still sets the change flag; only the controls are
                // disabled.
                Ui.Get<DateTimePicker>(deleted, "dtpOnDate").Value = new DateTime(2027, 1, 2);
                Assert.Equal(1, deleted.mDataChanged);
                // Every control in pnlCenter except btnClose is disabled, so Close stays usable.
                Assert.All(Ui.Get<Panel>(deleted, "pnlCenter").Controls.Cast<Control>().Where(c => c.Name != "btnClose"), c => Assert.False(c.Enabled));
                Assert.True(Ui.Get<Button>(deleted, "btnClose").Enabled);
            });
        }

        [Fact]
        public void StepsAreUpdatedAndDeletedThroughTheJob()
        {
            Ui.Run(() =>
            {
                frmAddJob job = OpenJob(1);
                // Update Step edits the selected grid row, here the second step.
                Steps(job).Rows[1].Selected = true;
                Ui.OnModal<frmSteps>(step =>
                {
                    Assert.Equal("Mark the run", Text(step, "txtStepName"));
                    Ui.Get<TextBox>(step, "txtStepName").Text = "Mark the night's run";
                    Click(step, "btnApply");
                });
                Click(job, "btnUpdateStep");
                Assert.Equal("Mark the night's run", Steps(job).Rows[1].Cells["StepName"].Value);
                Assert.Equal(1, job.mDataChanged);

                Steps(job).Rows[0].Selected = true;
                // Yes is queued for the confirmation that btnDeleteStep raises.
                Ui.Answer(DialogResult.Yes);
                Click(job, "btnDeleteStep");
                Assert.Equal(new[] { "Mark the night's run" }, Steps(job).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["StepName"].Value));
                // The store is read only after Save, so the save has to carry both the rename and
                // the deletion.
                Click(job, "btnSave");

                JobStepsType stored = (JobStepsType)Assert.Single(new SchedulerBus().GetJobDetails(1).JobSteps);
                // The remaining step keeps id 2 and its parameter value, so renaming a step leaves
                // its parameters intact.
                Assert.Equal(new object[] { 2L, "Mark the night's run", "/tmp/nightly-cleanup.done" }, new object[] { stored.StepId, stored.StepName, stored.Parameters.Tables[0].Rows[0]["ParamValue"] });
            });
        }

        [Fact]
        public void RecurringScheduleStartsDailyAndChangeWritesItBack()
        {
            Ui.Run(() =>
            {
                // Job 2 has a one-time schedule, so switching to Recurring starts from default
                // recurrence values.
                frmAddJob job = OpenJob(2);
                Ui.Get<RadioButton>(job, "optRecurring").Checked = true;
                Assert.Equal(PELTANIXCommon.gScheduledDescription, Text(job, "txtRecurring"));
                // The defaults are daily, once a day, at midnight, and the summary box shows the
                // shared gScheduledDescription text.
                Assert.Equal(new object[] { 1, 1, "12:00:00 AM" }, new object[] { job.mJobDetails.OccurenceTypeId, job.mJobDetails.DailyFreqTypeId, job.mJobDetails.StartTime });

                Ui.OnModal<frmJobScheduler>(dialog =>
                {
                    Assert.Equal("Daily", Text(dialog, "cmbOccurs"));
                    Choose(dialog, "cmbDaily", "3");
                    // Yes answers the save prompt raised on Close, so closing the dialog applies
                    // the new interval of 3.
                    Ui.Answer(DialogResult.Yes);
                    Click(dialog, "btnClose");
                });
                Click(job, "btnChange");
                Assert.StartsWith("Occurs every 3 day(s), at 12:00:00 AM starting from", Text(job, "txtRecurring"));
                Assert.Equal(3, job.mJobDetails.OccurenceIntervel);
                // A change made in the dialog marks the job as changed.
                Assert.Equal(1, job.mDataChanged);
            });
        }

        [Fact]
        public void RecurringJobKeepsItsRecurrenceAndNextRunWhenChanged()
        {
            Ui.Run(() =>
            {
                frmAddJob job = OpenJob(1);
                // Switching to One Time and back restores job 1's stored recurrence summary
                // instead of the defaults.
                Ui.Get<RadioButton>(job, "optOneTime").Checked = true;
                Ui.Get<RadioButton>(job, "optRecurring").Checked = true;
                Assert.Equal("Occurs every 1 day(s), at 1:00:00 AM starting from 01/01/2026.", Text(job, "txtRecurring"));

                Ui.OnModal<frmJobScheduler>(dialog =>
                {
                    Choose(dialog, "cmbDaily", "2");
                    Ui.Answer(DialogResult.Yes);
                    Click(dialog, "btnClose");
                });
                Click(job, "btnChange");
                // Only the interval changes; job 1's stored next run date and time stay as they
                // were.
                Assert.Equal(new object[] { 2, "12/15/2026", "1:00:00 AM" }, new object[] { job.mJobDetails.OccurenceIntervel, job.mJobDetails.NextRunDate, job.mJobDetails.NextRunTime });
            });
        }

        /// <summary>
        /// Each row drives one branch of the dialog and gives the fields it should record.
        /// Occurrence type is 1 for daily, 2 for weekly and 3 for monthly, followed by the
        /// interval, the period string, the weekday index and the daily frequency.
        /// </summary>
        [Theory]
        [InlineData("Daily", "Occurs every 2 day(s), every 15 minute(s) between 8:00:00 AM and 5:00:00 PM starting from 12/01/2026 to 12/31/2026.", 1, 2, "0", 0, 2)]
        [InlineData("Weekly", "Occurs every 1 week(s), on Monday, Friday,  at 12:00:00 AM starting from 12/01/2026.", 2, 1, "1000100", 0, 1)]
        [InlineData("Monthly", "Occurs every 2 month(s) on day  Last of that month,at 12:00:00 AM starting from 12/01/2026.", 3, -1, "2", 0, 1)]
        [InlineData("MonthlyWeekday", "Occurs every 1 month(s) on the Second Tuesday of that month,at 12:00:00 AM starting from 12/01/2026.", 3, 2, "1", 2, 1)]
        public void EachRecurrenceOptionIsWrittenToTheJob(string option, string summary, int occurrence, int interval, string period, int weekday, int dailyFrequency)
        {
            Ui.Run(() =>
            {
                frmJobScheduler dialog = new frmJobScheduler();
                dialog.Show();
                // Both monthly rows pick Monthly; the weekday form is selected afterwards through
                // rbMonthly_Period.
                Choose(dialog, "cmbOccurs", option.StartsWith("Monthly") ? "Monthly" : option);
                Ui.Get<DateTimePicker>(dialog, "tpStartingDate").Value = new DateTime(2026, 12, 1);
                if (option == "Daily")
                {
                    Choose(dialog, "cmbDaily", "2");
                    Ui.Get<RadioButton>(dialog, "rbOccursDaily").Checked = true;
                    Choose(dialog, "cmbEveryDay", "15");
                    Choose(dialog, "cmbTime", "Minute(s)");
                    Ui.Get<DateTimePicker>(dialog, "tpStartingAt").Value = DateTime.Today.AddHours(8);
                    Ui.Get<DateTimePicker>(dialog, "tpEndingAt").Value = DateTime.Today.AddHours(17);
                    Ui.Get<RadioButton>(dialog, "rbEndDate").Checked = true;
                    Ui.Get<DateTimePicker>(dialog, "tpEndDate").Value = new DateTime(2026, 12, 31);
                }
                else if (option == "Weekly")
                {
                    // Items 0 and 4 are the Monday and Friday that the summary names, matching the
                    // 1s at positions 0 and 4 of the period string "1000100".
                    Ui.Get<CheckedListBox>(dialog, "clbWeekDays").SetItemChecked(0, true);
                    Ui.Get<CheckedListBox>(dialog, "clbWeekDays").SetItemChecked(4, true);
                }
                else if (option == "Monthly")
                {
                    // Choosing Last gives interval -1, and "every 2 months" becomes period "2".
                    Choose(dialog, "cmbDayMonth", "Last");
                    Choose(dialog, "cmbDayEveryMonth", "2");
                }
                else
                {
                    Ui.Get<RadioButton>(dialog, "rbMonthly_Period").Checked = true;
                    Choose(dialog, "cmbWeekInterval", "Second");
                    Choose(dialog, "cmbDays", "Tuesday");
                }
                Click(dialog, "btnApply");

                JobDetailsType job = dialog.mJobDetails;
                Assert.Equal(new[] { "Information saved successfully" }, Ui.Messages);
                Assert.Equal(summary, job.RecurrenceInfo);
                // ScheduleTypeId 2 marks a recurring schedule, and NextRunDate takes the chosen
                // starting date.
                Assert.Equal(new object[] { 2, occurrence, interval, period, weekday, dailyFrequency, "12/01/2026", "N" },
                    new object[] { job.ScheduleTypeId, job.OccurenceTypeId, job.OccurenceIntervel, job.OccurencePeriod, job.OccurenceSubDayTypeId, job.DailyFreqTypeId, job.NextRunDate, job.IsCompleted });
                Assert.Equal(1, dialog.mDetailsChanged);
            });
        }

        [Fact]
        public void RecurrenceChecksTimesDatesAndDays()
        {
            Ui.Run(() =>
            {
                frmJobScheduler dialog = new frmJobScheduler();
                dialog.Show();
                Ui.Get<RadioButton>(dialog, "rbOccursDaily").Checked = true;
                // 30 fails because it is more than the 24 allowed for the default Hour(s) unit.
                Choose(dialog, "cmbEveryDay", "30");
                Click(dialog, "btnApply");
                Choose(dialog, "cmbEveryDay", "1");
                // A start time later than the end time on the same day fails the time check.
                Ui.Get<DateTimePicker>(dialog, "tpStartingAt").Value = DateTime.Today.AddHours(18);
                Ui.Get<DateTimePicker>(dialog, "tpEndingAt").Value = DateTime.Today.AddHours(9);
                Click(dialog, "btnApply");
                // Occurs Once with an end date of yesterday fails, because the end date falls
                // before the start date.
                Ui.Get<RadioButton>(dialog, "rbOccursOnce").Checked = true;
                Ui.Get<RadioButton>(dialog, "rbEndDate").Checked = true;
                Ui.Get<DateTimePicker>(dialog, "tpEndDate").Value = DateTime.Today.AddDays(-1);
                Click(dialog, "btnApply");
                Ui.Get<RadioButton>(dialog, "rbNoEndDate").Checked = true;
                // Weekly with no day ticked fails. The same check runs again when Close's save
                // prompt is answered Yes.
                Choose(dialog, "cmbOccurs", "Weekly");
                Click(dialog, "btnApply");
                Ui.Answer(DialogResult.Yes);
                Click(dialog, "btnClose");

                // Six messages come from five failed checks plus the save prompt. Because the save
                // on Close fails, mDetailsChanged stays 0 and the dialog stays open.
                Assert.Equal(new[] { "Hour(s) value should be <= 24.", "Starting time should be less than ending time.", "Start date should be less than end date.", "Please select atleast one day.", "Do you wish to save changes?", "Please select atleast one day." }, Ui.Messages);
                Assert.Equal(0, dialog.mDetailsChanged);
                Assert.True(dialog.Visible);
            });
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void CopyIsANewUnsavedJobWithTheSameSteps(bool withSchedule)
        {
            Ui.Run(() =>
            {
                frmAddJob job = OpenJob(1);
                // An Update Step with no edits comes before the copy, and the No queued next
                // answers the prompt the copy raises.
                Ui.OnModal<frmSteps>(step => Click(step, "btnApply"));
                Click(job, "btnUpdateStep");
                Ui.Answer(DialogResult.No);
                ((ToolStripMenuItem)Ui.Get<ContextMenuStrip>(job, "CopyMenu").Items[withSchedule ? 0 : 1]).PerformClick();

                // The copy becomes a new job: id -1, a blank name, and the same steps under
                // negative ids. Saving it stores two steps for the new job while job 1 keeps its
                // own two.
                Assert.Equal(-1, job.mJobId);
                Assert.Equal(string.Empty, Text(job, "txtJobName"));
                Assert.Equal(new[] { "Purge records", "Mark the run" }, Steps(job).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["StepName"].Value));
                Assert.All(job.mJobDetails.JobSteps.Cast<JobStepsType>(), s => Assert.True(s.StepId < 0));
                // Menu item 0 copies the schedule and item 1 does not, which shows in both the
                // checkbox and IsScheduled.
                Assert.Equal(withSchedule, Ui.Get<CheckBox>(job, "chkSchedule").Checked);
                Assert.Equal(withSchedule ? 1 : 0, job.mJobDetails.IsScheduled);

                Ui.Get<TextBox>(job, "txtJobName").Text = "Nightly Cleanup copy";
                Click(job, "btnSave");
                Assert.Equal(2, new SchedulerBus().GetJobDetails(job.mJobId).JobSteps.Count);
                Assert.Equal(2, new SchedulerBus().GetJobDetails(1).JobSteps.Count);
            });
        }

        [Fact]
        public void DeleteAddNewAndCloseAskFirst()
        {
            Ui.Run(() =>
            {
                frmAddJob job = OpenJob(3);
                Ui.Get<DataGridView>(job, "dgvSteps").Rows[0].Selected = true;
                // Two Yes answers are queued, one for each delete confirmation, in the order the
                // clicks raise them.
                Ui.Answer(DialogResult.Yes, DialogResult.Yes);
                Click(job, "btnDeleteStep");
                Click(job, "btnDelete");
                // The deleted job stays in the store: the "show" filter lists it with IsDeleted
                // "1".
                Assert.Equal("1", new SchedulerBus().GetScheduledJobs("", "", "", "", "", "", "show").Tables[0].Rows[0]["IsDeleted"].ToString());
                // After the deletion the form resets to a new job and clears the list of steps
                // deleted earlier.
                Assert.Equal(-1, job.mJobId);
                Assert.Equal(string.Empty, Text(job, "txtJobName"));
                Assert.Equal(string.Empty, job.mDeletedSteps);

                Ui.Get<TextBox>(job, "txtJobName").Text = "Draft";
                // No discards the draft when Add New asks to save changes.
                Ui.Answer(DialogResult.No);
                Click(job, "btnAddNew");
                Assert.Equal(string.Empty, Text(job, "txtJobName"));

                Ui.Get<TextBox>(job, "txtJobName").Text = "Kept";
                AddStep(job, "Recalculate", "1");
                // Yes saves on Close, and that save adds no message of its own. The kept job gets
                // id 4 because the deleted job 3 still holds its id.
                Ui.Answer(DialogResult.Yes);
                Click(job, "btnClose");
                Assert.True(job.IsDisposed);
                Assert.Equal(new[] { "Are you sure you want to delete this step?", "Are you sure you want to delete this job?", "Job deleted successfully", "Do you wish to save changes?", "Information saved successfully.", "Do you wish to save changes?" }, Ui.Messages);
                Assert.Equal("Kept", new SchedulerBus().GetJobDetails(4).JobName);
            });
        }
    }
}
