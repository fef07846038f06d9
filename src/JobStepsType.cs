using System.Data;

namespace PELTANIX.VUE.Scheduler.Types
{
    /// <summary>
    /// One step of a job. A negative StepId is a step not saved yet; Parameters holds the
    /// step's parameter table and Source the destination XML of report steps.
    /// </summary>
    public class JobStepsType
    {
        public long StepId { get; set; }
        public long JobId { get; set; }
        public string StepName { get; set; }
        public int ProcessTypeId { get; set; }
        public string ProcessType { get; set; }
        public int ActionOnFailureId { get; set; }
        public string ActionOnFailure { get; set; }
        public int ActionOnSuccessId { get; set; }
        public string ActionOnSuccess { get; set; }
        public int ProcessCategoryid { get; set; }
        public string Porcesscategory { get; set; }
        public int ProcessId { get; set; }
        public string ProcessName { get; set; }
        public int StepSequence { get; set; }
        public int TypeId { get; set; }
        public DataSet Parameters { get; set; }
        public long ParamId { get; set; }
        public string Value { get; set; }
        public string Operator { get; set; }
        public string SourceFileType { get; set; }
        public int OutPutFormat { get; set; }
        public int Destination { get; set; }
        public string Source { get; set; }
    }
}
