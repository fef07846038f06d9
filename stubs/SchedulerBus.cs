// Stand-in for the scheduler's web service (SchedulerBus). It answers in-process from the
// SchedulerStore data set instead of the scheduler server and its database.
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;
using PELTANIX.VUE.Scheduler.Types;

namespace PELTANIX.VUE.Scheduler.UI.Service.Scheduler
{
    public class SchedulerBus
    {
        /// <summary>
        /// Milliseconds an executable step may run.
        /// </summary>
        public int Timeout { get; set; }

        #region Jobs

        public DataTable GetOptions(string optionType, string description, int x)
        {
            return SchedulerStore.Load().Query("Options", r => Text(r, "OptionType") == optionType && (description == string.Empty || Text(r, "Description") == description), "OptID", "Description");
        }

        public JobDetailsType GetJobDetails(long jobId)
        {
            SchedulerStore store = SchedulerStore.Load();
            return ReadJob(store, JobRow(store, jobId));
        }

        /// <summary>
        /// Stores a new job (JobId -1) or changes one; steps with negative ids are new, and the
        /// steps named in deletedStepIds are removed. Returns the job's id.
        /// </summary>
        public long SaveJobDetails(JobDetailsType job, string deletedStepIds)
        {
            SchedulerStore store = SchedulerStore.Load();
            long jobId = job.JobId;
            DataRow jobRow = jobId == -1 ? null : JobRow(store, jobId);
            if (jobRow == null)
            {
                jobId = store.NextId("Job", "JobId");
                jobRow = store.NewRow("Job", "IsDeleted");
                jobRow["IsDeleted"] = "0";
            }
            SchedulerStore.Write(job, jobRow);
            jobRow["JobId"] = jobId;

            foreach (string deletedId in deletedStepIds.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                foreach (DataRow stepRow in store.Rows("JobStep", r => Text(r, "JobId") == jobId.ToString() && Text(r, "StepId") == deletedId.Trim()))
                {
                    WriteParameters(store, null, Convert.ToInt64(deletedId));
                    stepRow.Delete();
                }
            }
            foreach (JobStepsType step in job.JobSteps ?? new ArrayList())
            {
                long stepId = step.StepId;
                DataRow stepRow = store.Rows("JobStep", r => Text(r, "StepId") == step.StepId.ToString()).FirstOrDefault();
                if (stepRow == null)
                {
                    stepId = store.NextId("JobStep", "StepId");
                    stepRow = store.NewRow("JobStep");
                }
                SchedulerStore.Write(step, stepRow);
                stepRow["StepId"] = stepId;
                stepRow["JobId"] = jobId;
                WriteParameters(store, step.Parameters, stepId);
            }
            store.Save();
            return jobId;
        }

        public void DeleteJob(long jobId)
        {
            SchedulerStore store = SchedulerStore.Load();
            JobRow(store, jobId)["IsDeleted"] = "1";
            store.Save();
        }

        public DateTime GetCurrentDateTime()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Runs the job's steps in sequence as far as this machine can: executable steps start
        /// their command with the step's parameter values as arguments; the other kinds need the
        /// scheduler server and are recorded as skipped. Action on failure 1 ends the run, and
        /// action on success 2 ends it. The run is recorded on the job and in its history.
        /// Returns 1 when every step that ran succeeded, else 0.
        /// </summary>
        public int Execute(long jobId)
        {
            SchedulerStore store = SchedulerStore.Load();
            DataRow jobRow = JobRow(store, jobId);
            if (jobRow == null || Text(jobRow, "IsDeleted") == "1")
                return 0;
            JobDetailsType job = ReadJob(store, jobRow);
            if (job.JobSteps.Count == 0)
                return 0;

            bool succeeded = true;
            StringBuilder details = new StringBuilder();
            foreach (JobStepsType step in job.JobSteps)
            {
                string result;
                bool stepSucceeded = RunStep(store, step, out result);
                details.AppendLine(step.StepName + ": " + result);
                if (!stepSucceeded)
                {
                    succeeded = false;
                    if (step.ActionOnFailureId == 1)
                        break;
                }
                else if (step.ActionOnSuccessId == 2)
                    break;
            }

            DateTime now = DateTime.Now;
            DataRow history = store.NewRow("JobHistory", "JobId", "RunDate", "RunTime", "Status", "Details");
            history["JobId"] = jobId;
            history["RunDate"] = jobRow["LastRunDate"] = now.ToString("MM/dd/yyyy");
            history["RunTime"] = jobRow["LastRunTime"] = now.ToLongTimeString();
            store.Table("Job", "LastRunStatus");
            history["Status"] = jobRow["LastRunStatus"] = succeeded ? "Succeeded" : "Failed";
            history["Details"] = details.ToString().Trim();
            store.Save();
            return succeeded ? 1 : 0;
        }

        public DataTable GetJobHistory(long jobId)
        {
            return SchedulerStore.Load().Query("JobHistory", r => Text(r, "JobId") == jobId.ToString(), "RunDate", "RunTime", "Status", "Details");
        }

        public DataSet GetScheduledJobs(string jobName, string status, string fromDate, string toDate, string scheduled, string completed, string showDeleted)
        {
            SchedulerStore store = SchedulerStore.Load();
            DataTable jobs = new DataTable("Jobs");
            foreach (string column in new string[] { "JobId", "JobName", "StartDate", "ScheduleType", "Scheduled", "LastRunDate", "LastRunTime", "NextRunDate", "NextRunTime", "JobStatus", "LastRunStatus", "CurrentStatus", "IsDeleted" })
                jobs.Columns.Add(column);

            foreach (DataRow row in store.Rows("Job", r => true))
            {
                JobDetailsType job = SchedulerStore.Read<JobDetailsType>(row);
                bool deleted = Text(row, "IsDeleted") == "1";
                if ((showDeleted == "show") != deleted
                    || (jobName != string.Empty && (job.JobName ?? string.Empty).IndexOf(jobName, StringComparison.OrdinalIgnoreCase) < 0)
                    || (status != string.Empty && job.IsActive.ToString() != status)
                    || (scheduled != string.Empty && job.IsScheduled.ToString() != scheduled)
                    || (completed != string.Empty && job.IsCompleted != completed)
                    || (fromDate != string.Empty && (string.IsNullOrEmpty(job.StartDate) || ParseDate(job.StartDate) < ParseDate(fromDate)))
                    || (toDate != string.Empty && (string.IsNullOrEmpty(job.StartDate) || ParseDate(job.StartDate) > ParseDate(toDate))))
                    continue;

                jobs.Rows.Add(job.JobId, job.JobName, job.StartDate,
                    job.ScheduleTypeId == 2 ? "Recurring" : job.ScheduleTypeId == 1 ? "One Time" : string.Empty,
                    job.IsScheduled == 1 ? "Yes" : "No", job.LastRunDate, job.LastRunTime, job.NextRunDate, job.NextRunTime,
                    job.IsActive == 1 ? PELTANIXCommon.JobStatus.Enabled.ToString() : PELTANIXCommon.JobStatus.Disabled.ToString(),
                    Text(row, "LastRunStatus"),
                    job.IsCompleted == "Y" ? "Completed" : job.IsScheduled == 1 && job.IsActive == 1 ? "Scheduled" : "Not Scheduled",
                    deleted ? 1 : 0);
            }
            DataSet result = new DataSet();
            result.Tables.Add(jobs);
            return result;
        }

        /// <summary>
        /// Moves the job's next run to the occurrence that follows it. A job with no further
        /// occurrence (one-time, or past its end date) becomes completed. "Y" also records the
        /// skipped run as the last run.
        /// </summary>
        public bool UpdateNextRunDate(long jobId, string updateLastRunDate)
        {
            SchedulerStore store = SchedulerStore.Load();
            DataRow row = JobRow(store, jobId);
            JobDetailsType job = SchedulerStore.Read<JobDetailsType>(row);
            if (job.IsScheduled != 1 || string.IsNullOrEmpty(job.NextRunDate))
                return false;
            DateTime current = ParseDate(job.NextRunDate) + DateTime.Parse(job.NextRunTime).TimeOfDay;
            DateTime? next = NextOccurrence(store, job, current);
            if (updateLastRunDate == "Y")
            {
                job.LastRunDate = job.NextRunDate;
                job.LastRunTime = job.NextRunTime;
            }
            job.NextRunDate = next.HasValue ? next.Value.ToString("MM/dd/yyyy") : string.Empty;
            job.NextRunTime = next.HasValue ? next.Value.ToLongTimeString() : string.Empty;
            job.IsCompleted = next.HasValue ? "N" : "Y";
            SchedulerStore.Write(job, row);
            store.Save();
            return true;
        }

        #endregion

        #region Catalogue

        public DataTable GetSchedulingProcesses(string processType)
        {
            return SchedulerStore.Load().Query("SchedulingProcess", r => Text(r, "ProcessType") == processType, "ProcessId", "ProcessName");
        }

        public DataTable GetProcessName(string type)
        {
            return SchedulerStore.Load().Query("ReportProcess", r => Text(r, "Type") == type, "ID", "Description", "CategoryName");
        }

        public DataTable GetProcessCategory(string type, string description, string value)
        {
            return SchedulerStore.Load().Query("ProcessCategory", r => Text(r, "Type") == type && (Text(r, "CategoryName") == description || Text(r, "CategoryName") == value), "Id", "Description", "SubCategoryName", "EntityType");
        }

        public DataTable GetSchedulerFileFormat(string type)
        {
            return SchedulerStore.Load().Query("FileFormat", r => Text(r, "Type") == type, "FormatId", "FormatName");
        }

        public DataTable GetSchedulerDestination()
        {
            return SchedulerStore.Load().Query("SchedulerDestination", r => true, "DestinationId", "DestinationName");
        }

        public DataSet GetProcessParameters(int processId)
        {
            return InDataSet(SchedulerStore.Load().Query("ProcessParameter", r => Text(r, "ProcessId") == processId.ToString(), "ParamId", "ParamName", "IsMandatory", "DisplayType", "Comments"));
        }

        public DataTable GetReportParam(string type, int id)
        {
            return SchedulerStore.Load().Query("ReportParam", r => Text(r, "Type") == type && Text(r, "CategoryId") == id.ToString(),
                "ParamID", "DisplayID", "SEENBYUSER", "useforsort", "Mandatory", "Use", "DataID", "Operator", "WhatToPass");
        }

        public DataSet GetDateRanges()
        {
            return InDataSet(SchedulerStore.Load().Query("DateRange", r => true, "RangeId", "RangeName"));
        }

        #endregion

        #region Lists and layouts

        public DataSet GetSearchableComboDetails(int tableFieldId, string like)
        {
            string typed = like.Replace("''", "'");
            return InDataSet(SchedulerStore.Load().Query("SearchList", r => Text(r, "TABLEFIELDID") == tableFieldId.ToString() && Text(r, "VALUE").StartsWith(typed, StringComparison.OrdinalIgnoreCase), "KEY", "VALUE"));
        }

        public DataSet AssignSearchableComboDetails(string paramValue, string paramId, string processType)
        {
            return InDataSet(SchedulerStore.Load().Query("SearchList", r => Text(r, "TABLEFIELDID") == paramId && Text(r, "KEY") == paramValue, "KEY", "VALUE"));
        }

        public DataSet GetComboDetails(int id, string processType)
        {
            return InDataSet(SchedulerStore.Load().Query("ListData", r => Text(r, "LISTID") == id.ToString(), "KEY", "VALUE"));
        }

        /// <summary>
        /// The KEY/VALUE list a layout field names: by the LISTID inside a list-source document,
        /// or by a query or procedure name under which the list is stored. Nothing named gives
        /// null.
        /// </summary>
        public DataSet GetListControlData(string controlValue, string controlType)
        {
            if (controlType == string.Empty)
                return null;
            if (controlType == "LISTID")
            {
                XmlDocument listSource = new XmlDocument();
                listSource.LoadXml(controlValue);
                controlValue = listSource.SelectSingleNode("//*[local-name()='LISTID']").InnerText;
            }
            return InDataSet(SchedulerStore.Load().Query("ListData", r => Text(r, "LISTID") == controlValue, "KEY", "VALUE"));
        }

        public DataSet GetParameterInfo(string integrationId)
        {
            return InDataSet(SchedulerStore.Load().Query("ImportParameter", r => Text(r, "CATEGORYID") == integrationId, "EXTPARAMETERNAME", "DATATYPE", "ORIGINALPARAMETER"), "PARAMSANDDATATYPES");
        }

        /// <summary>
        /// The Integration Manager layout of the category, subcategory and parameter type that the
        /// request names.
        /// </summary>
        public DataSet GetComponentDataIM(string xml)
        {
            XmlDocument request = new XmlDocument();
            request.LoadXml(xml);
            return Layout(request.SelectSingleNode("//CATEGORYNAME").InnerText, request.SelectSingleNode("//SUBCATEGORYNAME").InnerText, request.SelectSingleNode("//PARAMTYPE").InnerText);
        }

        /// <summary>
        /// LAYOUT, LAYOUTGROUP, TABLEFIELD and TABLEFIELDPROPERTY rows of the layouts stored for a
        /// category, subcategory and category type.
        /// </summary>
        internal static DataSet Layout(string categoryName, string subCategoryName, string categoryType)
        {
            SchedulerStore store = SchedulerStore.Load();
            DataTable layouts = store.Query("LAYOUT", r => Text(r, "CATEGORYNAME") == categoryName && Text(r, "SUBCATEGORYNAME") == subCategoryName && Text(r, "CATEGORYTYPE") == categoryType);
            string[] layoutIds = layouts.Rows.Cast<DataRow>().Select(r => Text(r, "SUBCATEGORYLAYOUTID")).ToArray();
            DataTable fields = store.Query("TABLEFIELD", r => layoutIds.Contains(Text(r, "SUBCATEGORYLAYOUTID")));
            string[] fieldIds = fields.Rows.Cast<DataRow>().Select(r => Text(r, "TABLEFIELDID")).ToArray();

            DataSet result = new DataSet();
            result.Tables.Add(layouts);
            result.Tables.Add(store.Query("LAYOUTGROUP", r => layoutIds.Contains(Text(r, "SUBCATEGORYLAYOUTID"))));
            result.Tables.Add(fields);
            result.Tables.Add(store.Query("TABLEFIELDPROPERTY", r => fieldIds.Contains(Text(r, "TABLEFIELDID"))));
            return result;
        }

        #endregion

        #region Helpers

        private static string Text(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) && row[column] != DBNull.Value ? row[column].ToString() : string.Empty;
        }

        private static DataSet InDataSet(DataTable table, string name = null)
        {
            if (name != null)
                table.TableName = name;
            DataSet result = new DataSet();
            result.Tables.Add(table);
            return result;
        }

        private static DataRow JobRow(SchedulerStore store, long jobId)
        {
            return store.Rows("Job", r => Text(r, "JobId") == jobId.ToString()).FirstOrDefault();
        }

        private static JobDetailsType ReadJob(SchedulerStore store, DataRow jobRow)
        {
            JobDetailsType job = SchedulerStore.Read<JobDetailsType>(jobRow);
            job.JobSteps = new ArrayList();
            foreach (DataRow stepRow in store.Rows("JobStep", r => Text(r, "JobId") == job.JobId.ToString()).OrderBy(r => Convert.ToInt32(Text(r, "StepSequence"))))
            {
                JobStepsType step = SchedulerStore.Read<JobStepsType>(stepRow);
                step.Parameters = InDataSet(store.Query("StepParameter", r => Text(r, "StepID") == step.StepId.ToString()));
                job.JobSteps.Add(step);
            }
            return job;
        }

        /// <summary>
        /// Replaces the step's stored parameter rows; each carries the id of its step.
        /// </summary>
        private static void WriteParameters(SchedulerStore store, DataSet parameters, long stepId)
        {
            foreach (DataRow stored in store.Rows("StepParameter", r => Text(r, "StepID") == stepId.ToString()))
                stored.Delete();
            if (parameters == null || parameters.Tables.Count == 0)
                return;
            string[] columns = parameters.Tables[0].Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
            foreach (DataRow parameter in parameters.Tables[0].Rows)
            {
                DataRow stored = store.NewRow("StepParameter", columns.Concat(new string[] { "StepID" }).ToArray());
                foreach (string column in columns)
                    stored[column] = parameter[column];
                stored["StepID"] = stepId;
            }
        }

        private bool RunStep(SchedulerStore store, JobStepsType step, out string result)
        {
            if (step.ProcessType != PELTANIXCommon.MtProcessType.Executable.ToString())
            {
                result = "skipped, " + step.ProcessType + " steps run on the scheduler server";
                return true;
            }
            DataRow process = store.Rows("SchedulingProcess", r => Text(r, "ProcessId") == step.ProcessId.ToString()).FirstOrDefault();
            string arguments = step.Parameters == null || step.Parameters.Tables.Count == 0 ? string.Empty
                : string.Join(" ", step.Parameters.Tables[0].Rows.Cast<DataRow>().Select(r => "\"" + r["ParamValue"] + "\""));
            try
            {
                using (Process run = Process.Start(new ProcessStartInfo(Text(process, "Command"), arguments) { UseShellExecute = false }))
                {
                    if (!run.WaitForExit(Timeout > 0 ? Timeout : -1))
                    {
                        run.Kill();
                        result = "timed out";
                        return false;
                    }
                    result = "exit code " + run.ExitCode;
                    return run.ExitCode == 0;
                }
            }
            catch (Exception ex)
            {
                result = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// The run that follows current by the job's recurrence, or null when the job has none
        /// left. Daily, weekly and monthly are the descriptions of the occurrence type options.
        /// </summary>
        private static DateTime? NextOccurrence(SchedulerStore store, JobDetailsType job, DateTime current)
        {
            if (job.ScheduleTypeId != 2)
                return null;
            DateTime next;
            // Every N hours (factor 1) or minutes (factor 2) between the start and end times.
            if (job.DailyFreqTypeId == 2 && (next = current.AddMinutes(job.DailyFreqIntervel * (job.DailyFreqRecurence == 1 ? 60 : 1))).Date == current.Date
                && next.TimeOfDay <= DateTime.Parse(job.EndTime).TimeOfDay)
                return next;

            string occurrence = store.Rows("Options", r => Text(r, "OptionType") == "Scheduler Occurrence Type" && Text(r, "OptID") == job.OccurenceTypeId.ToString())
                .Select(r => Text(r, "Description").ToUpper()).FirstOrDefault();
            DateTime day = current.Date;
            if (occurrence == "WEEKLY")
            {
                // OccurencePeriod holds one flag per day, Monday first.
                int dayIndex = ((int)day.DayOfWeek + 6) % 7;
                int following = job.OccurencePeriod.IndexOf('1', dayIndex + 1);
                day = following > 0 ? day.AddDays(following - dayIndex)
                    : day.AddDays(7 * job.OccurenceIntervel - dayIndex + Math.Max(job.OccurencePeriod.IndexOf('1'), 0));
            }
            else if (occurrence == "MONTHLY")
            {
                DateTime month = new DateTime(day.Year, day.Month, 1);
                DateTime candidate = DayOfMonth(job, month);
                day = candidate > day ? candidate : DayOfMonth(job, month.AddMonths(Convert.ToInt32(job.OccurencePeriod)));
            }
            else
            {
                day = day.AddDays(job.OccurenceIntervel);
            }
            if (!string.IsNullOrEmpty(job.EndDate) && day > ParseDate(job.EndDate))
                return null;
            return day + DateTime.Parse(job.StartTime).TimeOfDay;
        }

        /// <summary>
        /// Day N of the month (-1 is the last day), or, when OccurenceSubDayTypeId names a weekday
        /// (1 Monday .. 7 Sunday), its first to fourth (interval 1-4) or last (5) in the month.
        /// </summary>
        private static DateTime DayOfMonth(JobDetailsType job, DateTime month)
        {
            int days = DateTime.DaysInMonth(month.Year, month.Month);
            if (job.OccurenceSubDayTypeId == 0)
                return month.AddDays((job.OccurenceIntervel == -1 ? days : Math.Min(job.OccurenceIntervel, days)) - 1);
            DayOfWeek weekday = (DayOfWeek)(job.OccurenceSubDayTypeId % 7);
            if (job.OccurenceIntervel == 5)
            {
                DateTime last = month.AddDays(days - 1);
                return last.AddDays(-(((int)last.DayOfWeek - (int)weekday + 7) % 7));
            }
            return month.AddDays(((int)weekday - (int)month.DayOfWeek + 7) % 7 + 7 * (job.OccurenceIntervel - 1));
        }

        private static DateTime ParseDate(string date)
        {
            return DateTime.ParseExact(date, "MM/dd/yyyy", CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
