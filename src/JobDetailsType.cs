using System.Collections;

namespace PELTANIX.VUE.Scheduler.Types
{
    /// <summary>
    /// One scheduled job as the scheduler service stores it. Dates are MM/dd/yyyy text and times
    /// long-time text; a JobId of -1 is a job not saved yet.
    /// </summary>
    public class JobDetailsType
    {
        public long JobId { get; set; } = -1;
        public string JobName { get; set; }
        public string JobDescription { get; set; }
        public int IsActive { get; set; }
        public string EmailId { get; set; }
        public string WhenToSendEmail { get; set; }
        public int IsScheduled { get; set; }
        public int ScheduleTypeId { get; set; }
        public string StartDate { get; set; }
        public string StartTime { get; set; }
        public string EndDate { get; set; }
        public string EndTime { get; set; }
        public string NextRunDate { get; set; }
        public string NextRunTime { get; set; }
        public string LastRunDate { get; set; }
        public string LastRunTime { get; set; }
        /// <summary>
        /// A "Y"/"N" text flag, unlike the int flags above. New jobs start as not completed.
        /// </summary>
        public string IsCompleted { get; set; } = "N";
        public int OccurenceTypeId { get; set; }
        public int OccurenceIntervel { get; set; }
        /// <summary>
        /// Text rather than a number. "0" is the default for a job that has not set a period.
        /// </summary>
        public string OccurencePeriod { get; set; } = "0";
        public int OccurenceSubDayTypeId { get; set; }
        public int DailyFreqTypeId { get; set; }
        public int DailyFreqIntervel { get; set; }
        public int DailyFreqRecurence { get; set; }
        public string RecurrenceInfo { get; set; }
        public int TypeId { get; set; }
        /// <summary>
        /// Has no initializer, so it is null on a fresh job. Callers must check for null before
        /// enumerating.
        /// </summary>
        public ArrayList JobSteps { get; set; }
    }
}
