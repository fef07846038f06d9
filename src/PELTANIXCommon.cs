using System;
using System.Configuration;
using System.IO;
using System.Text.RegularExpressions;

namespace PELTANIX.VUE.Scheduler.Types
{
    /// <summary>
    /// Values and helpers shared by every form: message box title, default recurrence text,
    /// validation rules, the activity log, and the enums whose names the forms compare with
    /// the scheduler's option texts.
    /// </summary>
    public class PELTANIXCommon
    {
        public enum MtProcessType { Procedure, Executable, PLSqlBlock, CrystalReports, SSRS, Tracking, SmartView, ReportSmartVUE, IntegrationManager }
        public enum MtProcessName { Export, Import }
        public enum ProcessType { reports = 1, tracking = 2, smartview = 3, reportsmartvue = 4, procedure = 5, executable = 6, integrationManager = 7 }
        public enum Destination { Email, FTP, Print, Disk, fax }
        public enum DateRange { Custom, CustomReference }
        public enum TRK_CategoryType { Report, Search, ReportSmartVUE }
        public enum TRK_DataType { DateTime }
        public enum TrackingDisplayType { ComboBox = 3, ComboFilledParam = 4, NormalText = 5, DatePicker = 6, SearchableCombo = 7, CheckBox = 11 }
        public enum ReportDisplayType { PreFillCombo = 1, DatePicker = 2, SearchableCombo = 7, TextBox = 9 }
        public enum ReportUsedInselection { Searching = 1, SP = 2 }
        public enum ReportDataType { StringData = 1, NumberData = 2, DateData = 3 }
        public enum JobStatus { Disabled, Enabled }

        public static string gMessageBoxTitle = "VUE Scheduler";

        /// <summary>
        /// Summary of the recurrence a job gets when it first becomes recurring: daily, once at
        /// midnight, from today, with no end date.
        /// </summary>
        public static string gScheduledDescription
        {
            get { return "Occurs every 1 day(s), at 12:00:00 AM starting from " + DateTime.Now.ToString("MM/dd/yyyy") + "."; }
        }

        /// <summary>
        /// 0 gives the start of today (the default start time), 1 the last second of today (the
        /// default ending time).
        /// </summary>
        public DateTime GetFormattedTime(int which)
        {
            return which == 1 ? DateTime.Today.AddDays(1).AddSeconds(-1) : DateTime.Today;
        }

        public static bool ValidateEmailAddress(string emailId)
        {
            return Regex.IsMatch(emailId, @"^([0-9a-zA-Z]+[-._+&])*[0-9a-zA-Z]+@([-0-9a-zA-Z]+[.])+[a-zA-Z]{2,6}$");
        }

        /// <summary>
        /// Returns an empty string for a full folder or file path, otherwise the message to show.
        /// </summary>
        public static string ValidateFilenameandPath(string path)
        {
            if (path.IndexOfAny(Path.GetInvalidPathChars()) >= 0 || path.IndexOfAny("<>\"|?*".ToCharArray()) >= 0 || !Path.IsPathRooted(path))
                return "Please enter a valid full path.";
            return string.Empty;
        }

        /// <summary>
        /// The day's log file: the logFilePath setting without its extension, the date as
        /// yyyyMMdd, and ".txt".
        /// </summary>
        private static string GetLogFileName(DateTime day)
        {
            string logFilePath = ConfigurationManager.AppSettings["logFilePath"];
            return logFilePath.Substring(0, logFilePath.Length - Path.GetExtension(logFilePath).Length) + day.ToString("yyyyMMdd") + ".txt";
        }

        /// <summary>
        /// Appends the entry to the day's log file. Logging never throws.
        /// </summary>
        public void LogActivity(string source, Exception ex)
        {
            try
            {
                File.AppendAllText(GetLogFileName(DateTime.Now), DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss") + " " + source + " " + ex + Environment.NewLine);
            }
            catch
            {
            }
        }
    }
}
