/*
 * Edits a job's recurrence schedule held in the public mJobDetails object and writes the edited
 * values back into that same object. The constructor builds the controls, fills the interval
 * combos from fixed ranges and from tables in ImportData.XML, binds the occurrence list from
 * SchedulerBus and applies defaults. The Load event then overwrites those defaults from
 * mJobDetails. Choosing Daily, Weekly or Monthly in cmbOccurs shows one of three overlapping group
 * boxes and resets its fields, and the radio buttons enable one set of dependent controls at a
 * time. The change handlers set the mIsDataChanged flag, which the Close prompt and the
 * IsCompleted reset read. Apply, or Yes on Close, validates with CheckDetails, stores a text
 * summary in RecurrenceInfo and copies the control values into mJobDetails.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using PELTANIX.VUE.Scheduler.Types;
using PELTANIX.VUE.Scheduler.UI.Service.Scheduler;

namespace PELTANIX.VUE.Scheduler.UI
{
    public partial class frmJobScheduler : Form
    {
        /// <summary>
        /// Public and read only by the Load handler, not by the constructor, so a job assigned
        /// after construction and before the form is shown is the one displayed.
        /// SaveScheduledDetails writes the edits back into this same object, and nothing in this
        /// form stores it anywhere else.
        /// </summary>
        public JobDetailsType mJobDetails = new JobDetailsType();
        /// <summary>
        /// Shared helper used for exception logging and for the default picker times from
        /// GetFormattedTime.
        /// </summary>
        public PELTANIXCommon mObjPELTANIXCommon = new PELTANIXCommon();
        /// <summary>
        /// Filled from ImportData.XML in the constructor. Its WeekInterval, WeekDays and
        /// DailyRecurranceFactors tables are bound to combos, so it must be read before
        /// LoadDefaultControls runs.
        /// </summary>
        public DataSet mDstDefaultData = new DataSet();
        /// <summary>
        /// Dirty flag holding 0 or 1. Change handlers set it to 1, and it is cleared after loading
        /// and after each save. Close reads it to decide whether to prompt, and
        /// SaveScheduledDetails reads it to decide whether to reset IsCompleted.
        /// </summary>
        public int mIsDataChanged = 0;
        /// <summary>
        /// Set to 1 after each successful save and never read or cleared within this form.
        /// </summary>
        public int mDetailsChanged = 0;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public frmJobScheduler()
        {
            // The order matters. InitializeControls needs the designer controls. ReadXml must come
            // before LoadDefaultControls because three combos bind to its tables. LoadDefaultData
            // must come last because it sets SelectedIndex 0, which throws on a combo that has no
            // items. The relative XML path resolves against the process's current directory, and a
            // read failure escapes the constructor.
            InitializeComponent();

            //Initialize controls Visiblity and enability
            InitializeControls();

            //Read default data from xml file
            mDstDefaultData.ReadXml("ImportData.XML");

            //Load default Combo values
            LoadDefaultControls();

            //Set IsDataChanged=0 initially
            mIsDataChanged = 0;

            //Load the Default Scheduled Details
            LoadDefaultData();
        }

        /// <summary>
        /// Form's load event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmJobScheduler_Load(object sender, EventArgs e)
        {
            // Runs when the form is first shown, after the constructor's defaults, and replaces
            // them with the values in mJobDetails. Any exception is logged and swallowed, so the
            // form still opens with whatever fields were set before the failure.
            try
            {
                //Load the Scheduled Details
                LoadScheduledDetails(mJobDetails);

                // Writing values into the controls raises their change handlers, which set the
                // flag. Clearing it afterwards means only user edits count as changes.
                mIsDataChanged = 0;
            }
            catch (Exception Ex)
            {
                //log exception
                mObjPELTANIXCommon.LogActivity("frmJobScheduler:frmJobScheduler_Load", Ex);
            }
        }

        /// <summary>
        /// Event to make the dependent controls enable when Occurs Once option is selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbOccursOnce_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged is raised both on the button being checked and on the one being
            // unchecked, and this body does not test Checked, so it runs these same steps in both
            // cases.
            try
            {
                tpOnce.Enabled = true;
                pnOccursDaily.Enabled = false;
                cmbEveryDay.Enabled = false;

                // Resets the once-at time each time this handler runs. A saved time is restored by
                // LoadScheduledDetails, which sets tpOnce after checking this button.
                tpOnce.Value = mObjPELTANIXCommon.GetFormattedTime(0);

                mIsDataChanged = 1;
            }
            catch (Exception Ex)
            {
                //log exception
                mObjPELTANIXCommon.LogActivity("frmJobScheduler:rbOccursOnce_CheckedChanged", Ex);
            }
        }

        /// <summary>
        /// Event to make the dependent controls enable when Occurs Daily option is selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbOccursDaily_CheckedChanged(object sender, EventArgs e)
        {
            // Same event shape as the once handler. This one turns on the repeat controls and
            // turns off the single-time picker.
            try
            {
                tpOnce.Enabled = false;
                pnOccursDaily.Enabled = true;
                cmbEveryDay.Enabled = true;

                // Arguments 0 and 1 give the default start and end times. CheckDetails later
                // rejects a start later than the end.
                tpStartingAt.Value = mObjPELTANIXCommon.GetFormattedTime(0);
                tpEndingAt.Value = mObjPELTANIXCommon.GetFormattedTime(1);

                // Resets the repeat count to the first item, which is 1 because
                // LoadDefaultControls fills this combo with 1 to 60.
                cmbEveryDay.SelectedIndex = 0;

                mIsDataChanged = 1;

            }
            catch (Exception Ex)
            {
                //log exception
                mObjPELTANIXCommon.LogActivity("frmJobScheduler:rbOccursDaily_CheckedChanged", Ex);
            }
        }

        /// <summary>
        /// Event to make the Ending Date when End Date option is selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbEndDate_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The end-date picker keeps its value while disabled. SaveScheduledDetails reads
                // it only when this button is checked.
                tpEndDate.Enabled = true;
                mIsDataChanged = 1;
            }
            catch (Exception Ex)
            {
                //log exception
                mObjPELTANIXCommon.LogActivity("frmJobScheduler:rbEndDate_CheckedChanged", Ex);
            }
        }

        /// <summary>
        /// Event to make the Ending Date non-enable when No Ending Date option is selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbNoEndDate_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Disabling the picker does not clear it, so switching back to End Date shows the
                // earlier date again.
                tpEndDate.Enabled = false;
                mIsDataChanged = 1;
            }
            catch (Exception Ex)
            {
                //log exception
                mObjPELTANIXCommon.LogActivity("frmJobScheduler:rbNoEndDate_CheckedChanged", Ex);
            }
        }
       
        /// <summary>
        /// Day-of-month mode. It enables the day and month-count combos and resets each to its
        /// first item (day 1, every 1 month). It disables the weekday-pattern combos without
        /// clearing them. Saving and the summary read only the set that matches the checked button.
        /// </summary>
        private void rbMonthly_Day_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                cmbDayMonth.Enabled = true;
                cmbDayMonth.SelectedIndex = 0;
                cmbDayEveryMonth.Enabled = true;
                cmbDayEveryMonth.SelectedIndex = 0;
                

                cmbWeekInterval.Enabled = false;
                cmbDays.Enabled = false;
                cmbEveryMonth.Enabled = false;
                mIsDataChanged = 1;
            }
            catch (Exception Ex)
            {
                //log exception
                mObjPELTANIXCommon.LogActivity("frmJobScheduler:rbMonthly_Day_CheckedChanged", Ex);
            }
        }

        /// <summary>
        /// Weekday-pattern mode, the mirror of rbMonthly_Day_CheckedChanged. The day-of-month
        /// combos are disabled and left as they are.
        /// </summary>
        private void rbMonthly_Period_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                cmbDayMonth.Enabled = false;
                cmbDayEveryMonth.Enabled = false;
                cmbWeekInterval.Enabled = true;
                // cmbWeekInterval and cmbDays are bound to XML tables, so index 0 selects each
                // table's first row. cmbEveryMonth holds 1 to 12, so index 0 is 1.
                cmbWeekInterval.SelectedIndex = 0;
                cmbDays.Enabled = true;
                cmbDays.SelectedIndex = 0; 
                cmbEveryMonth.Enabled = true;
                cmbEveryMonth.SelectedIndex = 0;
                mIsDataChanged = 1;
            }
            catch (Exception Ex)
            {
                //log exception
                mObjPELTANIXCommon.LogActivity("frmJobScheduler:rbMonthly_Period_CheckedChanged", Ex);
            }

        }

        /// <summary>
        /// Builds the summary only when CheckDetails accepts the entries, so RecurrenceInfo always
        /// describes what is saved.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // Any exception from validation, the summary or the save is logged and not shown, and
            // the success message is then skipped.
            try
            {
                //Check the entered details
                if (CheckDetails())
                {
                    // The summary reads the controls as they are now, the same values that are
                    // saved below.
                    mJobDetails.RecurrenceInfo = GetFormattedScheduledDescription();

                    //Save the scheduling details
                    SaveScheduledDetails();
                    // Marks that mJobDetails now holds saved edits.
                    mDetailsChanged = 1;

                    MessageBox.Show("Information saved successfully", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);


                }
            }
            catch (Exception Ex)
            {
                //log exception
                mObjPELTANIXCommon.LogActivity("frmJobScheduler:btnApply_Click", Ex);
            }
        }

        /// <summary>
        /// Yes saves and closes when CheckDetails accepts the entries, and otherwise keeps the form
        /// open. No closes without saving. Cancel keeps the form open.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                //Checks if there are any changes, if so prompts user to save them
                if (mIsDataChanged == 1)
                {
                    // Cancel matches neither branch below, so the form stays open.
                    DialogResult Response = MessageBox.Show("Do you wish to save changes?", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                    // The && runs CheckDetails, and any message box it shows, only after Yes. When
                    // validation fails, the form stays open with the flag still set.
                    if (Response == DialogResult.Yes && CheckDetails())
                    {
                        //Save the scheduling details, with their summary, as Apply does
                        mJobDetails.RecurrenceInfo = GetFormattedScheduledDescription();
                        SaveScheduledDetails();
                        mDetailsChanged = 1;

                        //Reset it to unchanged 
                        mIsDataChanged = 0;

                        //Close form
                        Close();
                    }
                    else if (Response == DialogResult.No)
                    {
                        //Close form
                        Close();
                    }
                }
                else
                {
                    //Close form
                    Close();
                }
            }
            catch (Exception Ex)
            {
                //log exception
                mObjPELTANIXCommon.LogActivity("frmJobScheduler:btnClose_Click", Ex);
            }
        }


        /// <summary>
        /// This and the handlers below only mark the form dirty. They also fire when code sets
        /// SelectedIndex, Value or Text during loading, which is why the flag is cleared after
        /// LoadScheduledDetails.
        /// </summary>
        private void cmbWeekly_SelectedIndexChanged(object sender, EventArgs e)
        {
            mIsDataChanged = 1;
        }
        private void clbWeekDays_SelectedIndexChanged(object sender, EventArgs e)
        {
            mIsDataChanged = 1;
        }
        private void cmbDayMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            mIsDataChanged = 1;
        }
        private void cmbDayEveryMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            mIsDataChanged = 1;
        }
        private void cmbWeekInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            mIsDataChanged = 1;
        }
        private void cmbDays_SelectedIndexChanged(object sender, EventArgs e)
        {
            mIsDataChanged = 1;
        }
        private void cmbEveryMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            mIsDataChanged = 1;
        }
        private void tpOnce_ValueChanged(object sender, EventArgs e)
        {
            mIsDataChanged = 1;
        }
        private void cmbDaily_SelectedIndexChanged(object sender, EventArgs e)
        {
            mIsDataChanged = 1;
        }
        private void cmbEveryDay_SelectedIndexChanged(object sender, EventArgs e)
        {
            mIsDataChanged = 1;
        }
        private void cmbTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            mIsDataChanged = 1;
        }
        private void tpStartingAt_ValueChanged(object sender, EventArgs e)
        {
            mIsDataChanged = 1;
        }
        private void tpEndingAt_ValueChanged(object sender, EventArgs e)
        {
            mIsDataChanged = 1;
        }
        private void tpStartingDate_ValueChanged(object sender, EventArgs e)
        {
            mIsDataChanged = 1;
        }
        private void tpEndDate_ValueChanged(object sender, EventArgs e)
        {
            mIsDataChanged = 1;
        }


        /// <summary>
        /// Occurs Change event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbOccurs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching occurrence type also resets the newly shown group's fields to their first
            // items, so earlier entries for that type are lost.
            try
            {
                //Set Visibility for Occurs panel
                this.setVisibilityForOccurance();

                mIsDataChanged = 1;
            }
            catch (Exception Ex)
            {
                //log exception
                mObjPELTANIXCommon.LogActivity("frmJobScheduler:cmbOccurs_SelectedIndexChanged", Ex);
            }
        }

        /// <summary>
        /// Loads default values to controls
        /// </summary>
        private void LoadDefaultData()
        {
            try
            {
                // A separate helper instance from the mObjPELTANIXCommon field, used here only for
                // the default time.
                PELTANIXCommon objPELTANIXCommon = new PELTANIXCommon();

                // Selects the first row of the occurrence list. If this changes the index,
                // cmbOccurs_SelectedIndexChanged runs and shows the matching group.
                cmbOccurs.SelectedIndex = 0;

                // InitializeControls has already checked this button, so no CheckedChanged fires
                // here. That is why tpOnce is set explicitly on the next line.
                rbOccursOnce.Checked = true;

                tpOnce.Value = objPELTANIXCommon.GetFormattedTime(0);

                //Set Starting & Ending values
                tpStartingDate.Value = DateTime.Now;

                // Also already checked by InitializeControls, so tpEndDate stays disabled from
                // that earlier handler run.
                rbNoEndDate.Checked = true;
                cmbTime.SelectedIndex = 0;
                cmbEveryDay.SelectedIndex = 0;
                cmbDaily.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // Logs only when the detailed-log setting is "1", then rethrows, so a failure here
                // aborts the constructor.
                if (Program.hc_DetailedLog.Equals("1"))
                    mObjPELTANIXCommon.LogActivity("HC-Log -> frmJobScheduler - LoadDefaultData Exception :", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Sets visiblity of the control group panel, when Occurs value changed
        /// </summary>
        private void setVisibilityForOccurance()
        {
            try
            {
                // The three groups share one position and size in the designer, so hiding all of
                // them first leaves exactly one showing after the switch.
                grpDaily.Visible = false;
                grpWeekly.Visible = false;
                grpMonthly.Visible = false;

                // Matches on the display text in lower case. Any text other than weekly or
                // monthly, including an empty one when nothing is selected, shows the Daily group.
                switch (cmbOccurs.Text.ToLower())
                {
                    case "weekly" :
                        //Shows Weekly Panel visible
                        grpWeekly.Visible = true;

                        //Clears Weekly data
                        this.ClearWeeklyData();
                        cmbWeekly.SelectedIndex = 0;

                        break;

                    case "monthly":
                        //Shows Monthly Panel visible
                        grpMonthly.Visible = true;

                        //Clears Monthly data
                        ClearMonthlyData();

                        // ClearMonthlyData has already checked this button. Checking it there
                        // raises rbMonthly_Day_CheckedChanged only if it was unchecked before, so
                        // day-of-month mode ends up selected either way.
                        rbMonthly_Day.Checked = true ;
                        break;

                    default :
                        //Shows Daily Panel visible
                        grpDaily.Visible = true;
                        // Resets the day interval to 1.
                        cmbDaily.SelectedIndex = 0;
                        break;
                }
            }
            catch (Exception Ex)
            {
                if (Program.hc_DetailedLog.Equals("1"))
                    mObjPELTANIXCommon.LogActivity("HC-Log -> frmJobScheduler - setVisibilityForOccurance Exception :", Ex);
                throw Ex;
            }

        }

        /// <summary>
        /// Clears Weekly panel data
        /// </summary>
        private void ClearWeeklyData()
        {
            try
            {
                // Resets the interval to 1 week and unchecks all seven days, so CheckDetails
                // rejects a weekly schedule until a day is ticked.
                cmbWeekly.SelectedIndex = 0;

                for (int i = 0; i < clbWeekDays.Items.Count; i++)
                {
                    clbWeekDays.SetItemChecked(i, false);
                }
            }
            catch (Exception Ex)
            {
                if (Program.hc_DetailedLog.Equals("1"))
                    mObjPELTANIXCommon.LogActivity("HC-Log -> frmJobScheduler - ClearWeeklyData Exception :", Ex);
                throw Ex;
            }

        }

        /// <summary>
        /// Clears Monthly panel data
        /// </summary>
        private void ClearMonthlyData()
        {
            try
            {
                // Resets four of the five monthly combos to their first item. cmbDays is reset
                // only when rbMonthly_Period_CheckedChanged runs.
                cmbDayMonth.SelectedIndex = 0;
                cmbDayEveryMonth.SelectedIndex = 0;
                cmbWeekInterval.SelectedIndex = 0;
                cmbEveryMonth.SelectedIndex = 0;

                rbMonthly_Day.Checked = true;
                
            }
            catch (Exception Ex)
            {
                if (Program.hc_DetailedLog.Equals("1"))
                    mObjPELTANIXCommon.LogActivity("HC-Log -> frmJobScheduler - ClearMonthlyData Exception :", Ex);
                throw Ex;
            }

        }

        /// <summary>
        /// Loads scheduled details
        /// </summary>
        /// <param name="aJobDetails"></param>
        private void LoadScheduledDetails(JobDetailsType aJobDetails)
        {
            // Copies mJobDetails into the controls in dependency order. The occurrence type comes
            // first, then the fields of its group, then the daily frequency, then the duration.
            // Each step relies on the radio and combo handlers having already enabled and reset
            // the controls it writes.
            PELTANIXCommon objPELTANIXCommon = new PELTANIXCommon();
            try
            {
                //Sets Job Name 
                if (mJobDetails.JobName != String.Empty && mJobDetails.JobName != null)
                {
                    // An empty or null name leaves the designer's empty, disabled text box as it
                    // is.
                    txtJobName.Text = mJobDetails.JobName;
                }

                //Sets Occurence values
                cmbOccurs.SelectedValue = aJobDetails.OccurenceTypeId;

                // The SelectedValue assignment above raises cmbOccurs_SelectedIndexChanged when
                // the selection changes, which shows and resets the matching group. The saved
                // fields below are written after that reset, so the assignment must stay first.
                if (cmbOccurs.Text.ToUpper() == "DAILY")
                {
                    cmbDaily.Text = aJobDetails.OccurenceIntervel.ToString();
                }
                else if (cmbOccurs.Text.ToUpper() == "WEEKLY")
                {
                    cmbWeekly.Text = aJobDetails.OccurenceIntervel.ToString();
                    // OccurencePeriod holds one character per weekday from Monday to Sunday; for
                    // example "0100100" ticks Tue and Fri.
                    this.SetWeekDays(aJobDetails.OccurencePeriod);
                }
                else if (cmbOccurs.Text.ToUpper() == "MONTHLY")
                {
                    // OccurenceSubDayTypeId 0 marks day-of-month mode, and any other value marks
                    // weekday-pattern mode, mirroring SaveScheduledDetails.
                    if (aJobDetails.OccurenceSubDayTypeId == 0)
                    {
                        rbMonthly_Day.Checked = true;
                        // Interval -1 is how SaveScheduledDetails stores the Last entry.
                        if (aJobDetails.OccurenceIntervel.ToString() == "-1")
                        {
                            cmbDayMonth.Text = "Last";
                        }
                        else
                        {
                            cmbDayMonth.Text = aJobDetails.OccurenceIntervel.ToString();
                        }
                        cmbDayEveryMonth.Text = aJobDetails.OccurencePeriod.ToString();
                    }
                    else if (aJobDetails.OccurenceSubDayTypeId != 0)
                    {
                        rbMonthly_Period.Checked = true;
                        // These two combos are bound to the XML tables, so their values are
                        // matched as strings against the bound value columns.
                        cmbWeekInterval.SelectedValue = aJobDetails.OccurenceIntervel.ToString();
                        cmbDays.SelectedValue = aJobDetails.OccurenceSubDayTypeId.ToString();
                        cmbEveryMonth.Text = aJobDetails.OccurencePeriod.ToString();
                    }
                }
                
                //Daily Frequency Section
                if (aJobDetails.DailyFreqTypeId == 1)
                {
                    // DailyFreqTypeId 1 means once at StartTime, and 2 means repeating between
                    // StartTime and EndTime. Any other value leaves the defaults in place.
                    rbOccursOnce.Checked = true;
                    // The picker's Text setter parses the stored time string back into its Value.
                    tpOnce.Text = aJobDetails.StartTime;
                }
                else if (aJobDetails.DailyFreqTypeId == 2)
                {
                    rbOccursDaily.Checked = true;
                    cmbEveryDay.Text = aJobDetails.DailyFreqIntervel.ToString();
                    // DailyFreqRecurence selects the unit row from the DailyRecurranceFactors
                    // table.
                    cmbTime.SelectedValue = aJobDetails.DailyFreqRecurence.ToString();
                    tpStartingAt.Text = aJobDetails.StartTime;
                    tpEndingAt.Text = aJobDetails.EndTime;
                }

                //Duration values
                tpStartingDate.Text = aJobDetails.StartDate;

                // A saved end date selects End Date mode. Null or empty keeps the schedule
                // open-ended.
                if ((aJobDetails.EndDate != null) && mJobDetails.EndDate != String.Empty)
                {
                    rbEndDate.Checked = true;
                    tpEndDate.Text = aJobDetails.EndDate;
                }
                else
                {
                    rbNoEndDate.Checked = true;
                }
            }
            catch (Exception Ex)
            {
                if (Program.hc_DetailedLog.Equals("1"))
                    mObjPELTANIXCommon.LogActivity("HC-Log -> frmJobScheduler - LoadScheduledDetails Exception :", Ex);

                // Rethrows to the Load handler, which logs it and lets the form open.
                throw Ex;
            }

        }

        /// <summary>
        /// Saves scheduled details
        /// </summary>
        private void SaveScheduledDetails()
        {
            try
            {
                // Copies the control values into mJobDetails in the same sections
                // LoadScheduledDetails reads, so a save followed by a load gives back the same
                // screen.
                Cursor.Current = Cursors.WaitCursor;

                mJobDetails.ScheduleTypeId = 2; //Manually 

                //Occurs Values
                mJobDetails.OccurenceTypeId = Convert.ToInt32(cmbOccurs.SelectedValue);

                // Branches on the display text in upper case. Daily and weekly leave
                // OccurenceSubDayTypeId as it was.
                switch (cmbOccurs.Text.ToUpper())
                {
                    case "DAILY":
                        mJobDetails.OccurenceIntervel = Convert.ToInt32(cmbDaily.Text);
                        // Daily has no period, so "0" is stored.
                        mJobDetails.OccurencePeriod = "0";
                        break;

                    case "WEEKLY":
                        mJobDetails.OccurenceIntervel = Convert.ToInt32(cmbWeekly.Text);
                        // A seven-character mask from GetSelectedWeekDays; Monday and Wednesday
                        // give "1010000".
                        mJobDetails.OccurencePeriod = this.GetSelectedWeekDays();
                        break;

                    case "MONTHLY":
                        if (rbMonthly_Day.Checked)
                        {
                            if (cmbDayMonth.Text.ToUpper() == "LAST")
                            {
                                // Last is stored as -1, which LoadScheduledDetails turns back into
                                // Last.
                                mJobDetails.OccurenceIntervel = -1;
                            }
                            else
                            {
                                mJobDetails.OccurenceIntervel = Convert.ToInt32(cmbDayMonth.Text);
                            }
                            // Day 15 every 2 months stores interval 15, period "2" and sub-day
                            // type 0.
                            mJobDetails.OccurencePeriod = cmbDayEveryMonth.Text;
                            mJobDetails.OccurenceSubDayTypeId = 0;
                        }
                        else if (rbMonthly_Period.Checked)
                        {
                            // The interval and the day come from the bound table value columns,
                            // not the display text. The period is the month count.
                            mJobDetails.OccurenceIntervel = Convert.ToInt32(cmbWeekInterval.SelectedValue);
                            mJobDetails.OccurencePeriod = cmbEveryMonth.Text;
                            mJobDetails.OccurenceSubDayTypeId = Convert.ToInt32(cmbDays.SelectedValue);
                        }                        
                        break;
                }

                //Daily Frequency Section
                if (rbOccursOnce.Checked)
                {
                    mJobDetails.DailyFreqTypeId = 1;

                    // NextRunTime is set here only when the time changed, so a next run that has
                    // already moved on is kept.
                    if (mJobDetails.StartTime != tpOnce.Value.ToLongTimeString())
                    {
                        // ToLongTimeString follows the current culture. The stored string is
                        // compared as text, and a change resets the next run time as well.
                        mJobDetails.StartTime = tpOnce.Value.ToLongTimeString();
                        mJobDetails.NextRunTime = tpOnce.Value.ToLongTimeString();
                    }
                    // A single daily run has no end time, so any previous one is cleared.
                    mJobDetails.EndTime = String.Empty;
                }
                else if (rbOccursDaily.Checked)
                {
                    mJobDetails.DailyFreqTypeId = 2;

                    // cmbEveryDay holds the repeat count from 1 to 60, and cmbTime's value picks
                    // its unit.
                    mJobDetails.DailyFreqIntervel = Convert.ToInt32(cmbEveryDay.Text);
                    mJobDetails.DailyFreqRecurence = Convert.ToInt32(cmbTime.SelectedValue);

                    if (mJobDetails.StartTime != tpStartingAt.Value.ToLongTimeString())
                    {
                        mJobDetails.StartTime = tpStartingAt.Value.ToLongTimeString();
                        mJobDetails.NextRunTime = tpStartingAt.Value.ToLongTimeString();
                    }
                    // Unlike StartTime, EndTime is always overwritten and does not touch
                    // NextRunTime.
                    mJobDetails.EndTime = tpEndingAt.Value.ToLongTimeString();
                }

                //Duration values
                if (mJobDetails.StartDate != tpStartingDate.Text)
                {
                    // The date text uses the picker's MM/dd/yyyy custom format. NextRunDate
                    // follows StartDate only when the start date changed, the same rule as the
                    // times above.
                    mJobDetails.StartDate = tpStartingDate.Text;
                    mJobDetails.NextRunDate = tpStartingDate.Text;
                }

                if (rbEndDate.Checked)
                {
                    // Stored as the picker's formatted text, the same format as StartDate.
                    mJobDetails.EndDate = tpEndDate.Text;
                }
                else if (rbNoEndDate.Checked)
                {
                    // An empty EndDate is what LoadScheduledDetails reads as No End Date.
                    mJobDetails.EndDate = String.Empty;
                }

                //Job will run when IsCompleted = N
                if (mIsDataChanged != 0)
                {
                    // When nothing was edited since loading, IsCompleted keeps its stored value.
                    // Applying right after opening the form leaves a completed job completed.
                    mJobDetails.IsCompleted = "N";
                }
                    
                
                // Cleared so that a later Close does not prompt for the values just saved.
                mIsDataChanged = 0;

                Cursor.Current = Cursors.Arrow;
            }
            catch (Exception Ex)
            {
                if (Program.hc_DetailedLog.Equals("1"))
                    mObjPELTANIXCommon.LogActivity("HC-Log -> frmJobScheduler - SaveScheduledDetails Exception :", Ex);

                // Restores the cursor before rethrowing, so a failed save does not leave the wait
                // cursor showing.
                Cursor.Current = Cursors.Arrow;
                throw Ex;
            }

        }

        /// <summary>
        /// Checks entered scheduling details
        /// </summary>
        /// <returns></returns>
        private bool CheckDetails()
        {
            // Returns false after showing the first failing rule's message, so only one problem is
            // reported at a time. Returns true when every rule that applies passes.
            try
            {
                //Checks if starting time value is less than ending time.
                if (rbOccursDaily.Checked == true)
                {
                    // Compares the pickers' whole DateTime values, so their date parts count as
                    // well as the times shown. Equal values pass.
                    if (tpStartingAt.Value > tpEndingAt.Value)
                    {
                        MessageBox.Show("Starting time should be less than ending time.", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    // With unit value "1", a count above 24 is rejected. For example, 30 with unit
                    // "1" fails, while 30 with another unit passes.
                    if (Convert.ToInt32(cmbEveryDay.SelectedItem) > 24 && cmbTime.SelectedValue.ToString()=="1")
                    {
                        MessageBox.Show("Hour(s) value should be <= 24.", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }

                //Checks if end date is less than start date
                if (rbEndDate.Checked == true)
                {
                    // An end date equal to the start date is accepted.
                    if (tpStartingDate.Value > tpEndDate.Value)
                    {
                        MessageBox.Show("Start date should be less than end date.", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }

                //Should have atleast one week
                if (cmbOccurs.Text.ToLower() == "weekly")
                {
                    // All zeros means no day is ticked. GetSelectedWeekDays also returns this when
                    // it fails, so such a failure is reported as no day selected.
                    string strWeekDays=GetSelectedWeekDays();
                    if(strWeekDays=="0000000")
                    {
                        MessageBox.Show("Please select atleast one day.", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }

                return true;
            }
            catch (Exception Ex)
            {
                if (Program.hc_DetailedLog.Equals("1"))
                    mObjPELTANIXCommon.LogActivity("HC-Log -> frmJobScheduler - CheckDetails Exception :", Ex);
                throw Ex;
            }
        }

        /// <summary>
        /// Loads default controls
        /// </summary>
        private void LoadDefaultControls()
        {
            // Fixed ranges: day interval 1 to 31, week interval 1 to 52, day of month 1 to 31 plus
            // Last, month counts 1 to 12, repeat count 1 to 60. The other combos bind to XML
            // tables or to the occurrence options.
            try
            {
                //Date related controls
                this.LoadComboBoxItems(cmbDaily, 1, 31, 0);

                this.LoadComboBoxItems(cmbWeekly, 1, 52, 0);



                this.LoadComboBoxItems(cmbDayMonth, 1, 31, 1);

                this.LoadComboBoxItems(cmbDayEveryMonth, 1, 12, 0);

                // The table and column names must match ImportData.XML.
                this.LoadComboBoxItems(cmbWeekInterval, "WeekInterval", "IntervalDisplayName", "IntervalId");

                this.LoadComboBoxItems(cmbDays, "WeekDays", "DayName", "DayId");

                this.LoadComboBoxItems(cmbEveryMonth, 1, 12, 0);



                //Time related controls
                this.LoadComboBoxItems(cmbEveryDay, 1, 60, 0);

                this.LoadComboBoxItems(cmbTime, "DailyRecurranceFactors", "FactorName", "FactorId");

                //Load occurs list
                SchedulerBus aScheduler = new SchedulerBus();

                //Clears the items
                this.cmbOccurs.Items.Clear();

                //Loads Scheduler Occurrence type from DB
                cmbOccurs.DataSource = aScheduler.GetOptions("Scheduler Occurrence Type", "", 0);
                // Occurrence handling elsewhere matches the Description text against daily, weekly
                // and monthly in any letter case, and the saved OccurenceTypeId comes from OptID.
                cmbOccurs.DisplayMember = "Description";
                cmbOccurs.ValueMember = "OptID";
            }
            catch (Exception Ex)
            {
                if (Program.hc_DetailedLog.Equals("1"))
                    mObjPELTANIXCommon.LogActivity("HC-Log -> frmJobScheduler - LoadDefaultControls Exception :", Ex);
                throw Ex;
            }
        }
        
        /// <summary>
        /// Adds the integers as items, so Text shows plain numbers that Convert.ToInt32 reads back.
        /// The flag value 1 appends the string item Last after the numbers.
        /// </summary>
        private void LoadComboBoxItems(ComboBox aCmbControl, int aRangeFrom, int aRangeTo, int aIncludeLast)
        {
            try
            {
                for (int i = aRangeFrom; i <= aRangeTo; i++)
                {
                    aCmbControl.Items.Add(i);
                }

                if (aIncludeLast == 1)
                {
                    aCmbControl.Items.Add("Last");
                }
            }
            catch (Exception Ex)
            {
                if (Program.hc_DetailedLog.Equals("1"))
                    mObjPELTANIXCommon.LogActivity("HC-Log -> frmJobScheduler - LoadComboBoxItems1 Exception :", Ex);
                throw Ex;
            }
        }

        private void LoadComboBoxItems(ComboBox aCmbControl, string aRootNode, string aDisplayMember, string aValueMember)
        {
            try
            {
                // A table name missing from the DataSet gives null, which leaves the combo unbound
                // and empty.
                aCmbControl.DataSource = mDstDefaultData.Tables[aRootNode];
                aCmbControl.DisplayMember = aDisplayMember;
                aCmbControl.ValueMember = aValueMember;
            }
            catch (Exception Ex)
            {
                if (Program.hc_DetailedLog.Equals("1"))
                    mObjPELTANIXCommon.LogActivity("HC-Log -> frmJobScheduler - LoadComboBoxItems2 Exception :", Ex);
                throw Ex;
            }

        }

        /// <summary>
        /// Initializes default controls
        /// </summary>
        private void InitializeControls()
        {
            // Runs right after InitializeComponent, before any combo has items.
            try
            {
                //All Control groups are by when designing should be set 
                //Visible=true so that form will loaded with out any errors
                grpDaily.Visible = true;
                grpWeekly.Visible = true;
                grpMonthly.Visible = true;

                //Set Daily Freqency by default
                cmbEveryDay.Enabled = true;

                // Enabled here and then turned off again by the rbNoEndDate handler that the next
                // line raises.
                tpEndDate.Enabled = true;
                rbNoEndDate.Checked = true;
                // Raises rbOccursOnce_CheckedChanged, which disables the repeat panel and sets the
                // default time. The flag this sets is cleared later in the constructor.
                rbOccursOnce.Checked = true;
            }
            catch (Exception Ex)
            {
                if (Program.hc_DetailedLog.Equals("1"))
                    mObjPELTANIXCommon.LogActivity("HC-Log -> frmJobScheduler - InitializeControls Exception :", Ex);
                throw Ex;
            }
        }

        /// <summary>
        /// Gets selected Week days
        /// </summary>
        /// <returns></returns>
        private string GetSelectedWeekDays()
        {
            // Builds one character per list item in Mon to Sun order, "1" for ticked and "0"
            // otherwise, so seven items give a seven-character mask.
            string strWeekDays = "";

            try
            {
                for (int i = 0; i < clbWeekDays.Items.Count; i++)
                {
                    if (clbWeekDays.GetItemChecked(i))
                    {
                        strWeekDays += "1";
                    }
                    else
                    {
                        strWeekDays += "0";
                    }
                }

                return strWeekDays;
            }
            catch
            {
                // Any failure reads as no day selected.
                return "0000000";
            }

        }

        /// <summary>
        /// Returns formatted textual description of scheduling details
        /// </summary>
        /// <returns></returns>
        private string GetFormattedScheduledDescription()
        {
            // Builds a sentence from the texts the controls display. For example, Daily every 2
            // days, once at time T, from date D with no end gives "Occurs every 2 day(s), at T
            // starting from D.".
            string strDescription = "";
            try
            {
                strDescription = "Occurs ";

                switch (cmbOccurs.Text.ToUpper())
                {
                    case "DAILY":
                        strDescription = strDescription + "every " + cmbDaily.Text + " day(s)";

                        if (rbOccursOnce.Checked)
                        {
                            strDescription = strDescription + ", at " + tpOnce.Text;
                        }
                        else if (rbOccursDaily.Checked)
                        {
                            string desc = " hour(s) ";
                            // Unit value "2" is worded as minutes, and any other value as hours.
                            if (cmbTime.SelectedValue.ToString() == "2") desc = " minute(s) ";
                            strDescription = strDescription + ", every " + cmbEveryDay.Text + desc + "between ";
                            strDescription = strDescription + tpStartingAt.Text + " and " + tpEndingAt.Text;
                        }

                        break;

                    case "WEEKLY":
                        strDescription = strDescription + "every " + cmbWeekly.Text + " week(s)";

                        if (rbOccursOnce.Checked)
                        {
                            // The day names come from GetSelectedWeekNames, and each name is
                            // followed by a comma and a space.
                            strDescription = strDescription + ", on " + GetSelectedWeekNames() + " at " + tpOnce.Text;
                        }
                        else if (rbOccursDaily.Checked)
                        {
                            strDescription = strDescription + ", on " + GetSelectedWeekNames();
                            string desc = " hour(s) ";
                            if (cmbTime.SelectedValue.ToString() == "2") desc = " minute(s) ";
                            strDescription = strDescription + " every " + cmbEveryDay.Text + desc + "between ";
                            strDescription = strDescription + tpStartingAt.Text + " and " + tpEndingAt.Text;
                        }
                        break;

                    case "MONTHLY":
                        if (rbMonthly_Day.Checked)
                        {
                            // Day-of-month mode, for example day 15 every 2 months, reads as every
                            // 2 month(s) on day 15 of that month.
                            strDescription = strDescription + "every " + cmbDayEveryMonth.Text + " month(s) on day ";
                            strDescription = strDescription + " " + cmbDayMonth.Text + " of that month";
                        }
                        else if (rbMonthly_Period.Checked)
                        {
                            // Weekday-pattern mode joins the selected interval text and day text
                            // from the bound tables.
                            strDescription = strDescription + "every " + cmbEveryMonth.Text + " month(s) on the " + cmbWeekInterval.Text;
                            strDescription = strDescription + " " + cmbDays.Text + " of that month";
                        }
                        if (rbOccursOnce.Checked)
                        {
                            strDescription = strDescription + ",at " + tpOnce.Text;
                        }
                        else if (rbOccursDaily.Checked)
                        {
                            string desc = " hour(s) ";
                            if (cmbTime.SelectedValue.ToString() == "2") desc = " minute(s) ";
                            strDescription = strDescription + ", every " + cmbEveryDay.Text + desc + "between ";
                            strDescription = strDescription + tpStartingAt.Text + " and " + tpEndingAt.Text;
                        }
                        break;
                }

                // The start date is always added, and the end date only in End Date mode.
                strDescription = strDescription + " starting from " + tpStartingDate.Text;

                if (rbEndDate.Checked)
                {
                    strDescription = strDescription + " to " + tpEndDate.Text;
                }

                return strDescription + ".";
            }
            catch (Exception Ex)
            {
                if (Program.hc_DetailedLog.Equals("1"))
                    mObjPELTANIXCommon.LogActivity("HC-Log -> frmJobScheduler - GetFormattedScheduledDescription Exception :", Ex);
                throw Ex;
            }

        }

        /// <summary>
        /// Gets selected checkbox text names
        /// </summary>
        /// <returns></returns>
        private string GetSelectedWeekNames()
        {
            // Maps item positions to names by fixed index, so it relies on the designer's Mon to
            // Sun item order. Monday and Friday give "Monday, Friday, ".
            string aWeekdays = "";
            
            try
            {
                if (clbWeekDays.GetItemChecked(0))
                {
                    aWeekdays += "Monday, ";
                }
                if (clbWeekDays.GetItemChecked(1))
                {
                    aWeekdays += "Tuesday, ";
                }
                if (clbWeekDays.GetItemChecked(2))
                {
                    aWeekdays += "Wednesday, ";
                }
                if (clbWeekDays.GetItemChecked(3))
                {
                    aWeekdays += "Thursday, ";
                }
                if (clbWeekDays.GetItemChecked(4))
                {
                    aWeekdays += "Friday, ";
                }
                if (clbWeekDays.GetItemChecked(5))
                {
                    aWeekdays += "Saturday, ";
                }
                if (clbWeekDays.GetItemChecked(6))
                {
                    aWeekdays += "Sunday, ";
                }

                return aWeekdays;
            }
            catch (Exception Ex)
            {
                if (Program.hc_DetailedLog.Equals("1"))
                    mObjPELTANIXCommon.LogActivity("HC-Log -> frmJobScheduler - GetSelectedWeekNames Exception :", Ex);
                throw Ex;
            }

        }

        /// <summary>
        /// Sets week days
        /// </summary>
        /// <param name="aStrWeekDays"></param>
        private void SetWeekDays(string aStrWeekDays)
        {
            // Reads one character per list item from the mask. A string shorter than the item
            // count throws in Substring, and extra characters are ignored.
            try
            {
                for (int i = 0; i < clbWeekDays.Items.Count; i++)
                {
                    if (aStrWeekDays.Substring(i, 1) == "1")
                    {
                        clbWeekDays.SetItemChecked(i, true);
                    }
                    else
                    {
                        clbWeekDays.SetItemChecked(i, false);
                    }
                }
            }
            catch (Exception Ex)
            {
                if (Program.hc_DetailedLog.Equals("1"))
                    mObjPELTANIXCommon.LogActivity("HC-Log -> frmJobScheduler - SetWeekDays Exception :", Ex);
                throw Ex;
            }
        }
    }
}
