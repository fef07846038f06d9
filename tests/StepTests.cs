/*
 * Tests for the step editor form. Each test opens a form on an ArrayList that the test owns, fills
 * the form's private controls through reflection, clicks its buttons, and then checks two things:
 * the message-box texts that Ui records and what the form wrote into the list. Every body runs
 * inside Ui.Run, which uses one STA thread, deletes the saved XML files first and disposes any
 * form left open. Message boxes are answered from Ui.Answer's queue, or with OK when the queue is
 * empty.
 */
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PELTANIX.VUE.Scheduler.Types;
using PELTANIX.VUE.Scheduler.UI;
using Xunit;

namespace Scheduler.Tests
{
    /// <summary>
    /// The step editor, opened as the job editor opens it: on the job's own step list.
    /// </summary>
    [Collection("UI")]
    public class StepTests
    {
        /// <summary>
        /// The fields are assigned before Show, so any Load handling already sees them. A stepId of
        /// 0 opens a blank step. The list passed in is the one the form appends applied steps to.
        /// </summary>
        internal static frmSteps Open(ArrayList steps, long stepId)
        {
            frmSteps form = new frmSteps();
            form.mStepId = stepId;
            form.mJobId = 1;
            form.mJobStepsList = steps;
            form.Show();
            return form;
        }

        internal static void Choose(Form form, string combo, string text)
        {
            ComboBox box = Ui.Get<ComboBox>(form, combo);
            // FindStringExact returns -1 when nothing matches, and a SelectedIndex of -1 clears
            // the selection. The assert turns a missing option into a named failure instead of a
            // silently empty combo.
            box.SelectedIndex = box.FindStringExact(text);
            Assert.True(box.SelectedIndex >= 0, text + " is not offered in " + combo);
        }

        internal static string Text(Form form, string control)
        {
            return Ui.Get<Control>(form, control).Text;
        }

        internal static Control Cell(Form form, int column, int row)
        {
            // GetControlFromPosition returns null for an empty cell. The tests read column 0 as
            // the parameter label and column 2 as its value, so a null value cell at row 0 means
            // the process shows no parameters.
            return Ui.Get<TableLayoutPanel>(form, "tblRepparameters").GetControlFromPosition(column, row);
        }

        internal static void Click(Form form, string button)
        {
            Ui.Get<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Fills the step name and the four combos. With these, Apply should not report any missing
        /// field except process parameters.
        /// </summary>
        private static frmSteps NewStep(ArrayList steps, string type, string process, string sequence)
        {
            frmSteps form = Open(steps, 0);
            Ui.Get<TextBox>(form, "txtStepName").Text = "Step " + sequence;
            Choose(form, "cboType", type);
            Choose(form, "cboProcessName", process);
            Choose(form, "cboOnFailure", "Go to the next step");
            Choose(form, "cboStepSequence", sequence);
            return form;
        }

        /// <summary>
        /// The last argument is the TypeId that Apply is expected to derive from the step type: 5,
        /// 6 or 0.
        /// </summary>
        [Theory]
        [InlineData("Procedure", "Purge Old Records", "@DaysToKeep", 5)]
        [InlineData("Executable", "Copy File", "Source File", 6)]
        [InlineData("PLSqlBlock", "Recalculate Balances", null, 0)]
        public void NewStepIsAppliedToTheJobsSteps(string type, string process, string firstParameter, int typeId)
        {
            Ui.Run(() =>
            {
                ArrayList steps = new ArrayList();
                frmSteps form = NewStep(steps, type, process, "2");
                if (firstParameter != null)
                {
                    Assert.Equal(firstParameter, Cell(form, 0, 0).Text);
                    // A red label goes with a required parameter. @DaysToKeep is the same
                    // parameter that ApplyNamesEveryMissingField expects to see listed as
                    // mandatory.
                    Assert.Equal(Color.Red, Cell(form, 0, 0).ForeColor);
                    // Fills value cells row by row until the first empty one, so row 0 gets "value
                    // 0".
                    for (int row = 0; Cell(form, 2, row) != null; row++)
                        Cell(form, 2, row).Text = "value " + row;
                }
                Click(form, "btnApply");

                Assert.Equal(new[] { "Information saved successfully." }, Ui.Messages);
                JobStepsType step = (JobStepsType)Assert.Single(steps);
                // An applied new step gets a negative id, unlike ids already in the list such as 7
                // below.
                Assert.True(step.StepId < 0);
                // StepSequence is compared as the int 2, although the combo held the text "2".
                // Boxed equality fails on a type mismatch, so this also checks the conversion.
                Assert.Equal(new object[] { "Step 2", type, process, "Go to the next step", 2, typeId },
                    new object[] { step.StepName, step.ProcessType, step.ProcessName, step.ActionOnFailure, step.StepSequence, step.TypeId });
                if (firstParameter != null)
                    Assert.Equal("value 0", step.Parameters.Tables[0].Rows[0]["ParamValue"]);
                Assert.Equal(1, form.mIsChanged);
            });
        }

        [Theory]
        [InlineData("Procedure", "Purge Old Records")]
        [InlineData("PLSqlBlock", "Refresh Summary Tables")]
        public void ExistingStepOpensAsSaved(string type, string process)
        {
            Ui.Run(() =>
            {
                ArrayList steps = new ArrayList();
                frmSteps form = NewStep(steps, type, process, "3");
                if (Cell(form, 2, 0) != null)
                    Cell(form, 2, 0).Text = "45";
                Click(form, "btnApply");
                form.Close();

                // Reopens the step by the id Apply assigned, on the same list, so the form must
                // load the step back from that list.
                frmSteps edit = Open(steps, ((JobStepsType)steps[0]).StepId);
                Assert.Equal(new[] { "Step 3", type, process, "Go to the next step", "3" },
                    new[] { Text(edit, "txtStepName"), Text(edit, "cboType"), Text(edit, "cboProcessName"), Text(edit, "cboOnFailure"), Text(edit, "cboStepSequence") });
                if (Cell(edit, 2, 0) != null)
                    Assert.Equal("45", Cell(edit, 2, 0).Text);
                // Loading a saved step must not count as an edit.
                Assert.Equal(0, edit.mDataChanged);
            });
        }

        [Fact]
        public void ApplyNamesEveryMissingField()
        {
            Ui.Run(() =>
            {
                ArrayList steps = new ArrayList();
                frmSteps form = Open(steps, 0);
                Choose(form, "cboType", "Procedure");
                Choose(form, "cboProcessName", "Purge Old Records");
                Click(form, "btnApply");

                // Every missing field is named in a single message, in form order, each on its own
                // "* " line. Nothing is added to the list.
                Assert.Equal(new[] { "Please enter following mandatory fields:\n* Step Name\n* Step Sequence\n* @DaysToKeep" }, Ui.Messages);
                Assert.Empty(steps);
            });
        }

        [Fact]
        public void ApplyRefusesASequenceAnotherStepHas()
        {
            Ui.Run(() =>
            {
                // Sequence 1 is already taken by step 7, so applying a new step with sequence 1
                // must be refused.
                ArrayList steps = new ArrayList { new JobStepsType { StepId = 7, StepName = "First", StepSequence = 1 } };
                frmSteps form = NewStep(steps, "PLSqlBlock", "Recalculate Balances", "1");
                Click(form, "btnApply");

                Assert.Equal(new[] { "Selected step sequence has already assigned to another step.\nPlease select valid step sequence!" }, Ui.Messages);
                Assert.Single(steps);
            });
        }

        [Fact]
        public void CloseAndAddNewAskToSaveFirst()
        {
            Ui.Run(() =>
            {
                ArrayList steps = new ArrayList();
                frmSteps form = NewStep(steps, "PLSqlBlock", "Recalculate Balances", "1");
                // Yes answers the save prompt that Add New raises. The step is applied, and the
                // form is then cleared for the next one.
                Ui.Answer(DialogResult.Yes);
                Click(form, "btnAddNew");
                Assert.Single(steps);
                Assert.Equal(1, form.mIsChanged);
                Assert.Equal(string.Empty, Text(form, "txtStepName"));

                Ui.Get<TextBox>(form, "txtStepName").Text = "Discarded";
                Ui.Answer(DialogResult.No);
                Click(form, "btnClose");
                // Both prompts are recorded because Messages is cleared only once per Run. The two
                // texts differ by a space before the question mark.
                Assert.Equal(new[] { "Do you wish to save changes?", "Do you wish to save changes ?" }, Ui.Messages);
                Assert.Single(steps);
                // A form opened with Show is disposed on Close, which shows that No still let the
                // form close.
                Assert.True(form.IsDisposed);
            });
        }
    }
}
