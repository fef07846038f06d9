// Stand-in for Windows service control (System.ServiceProcess), which this machine lacks. The
// installed services and their states live in the ServiceStatePath file (table Service with
// ServiceName and Status), so a start or stop is still seen by a later controller.
using System;
using System.Data;
using System.Linq;
using PELTANIX.VUE.Scheduler.UI.Service;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus { Stopped = 1, StartPending = 2, StopPending = 3, Running = 4, ContinuePending = 5, PausePending = 6, Paused = 7 }

    public class ServiceController
    {
        public ServiceController(string name)
        {
            ServiceName = name;
        }

        public string ServiceName { get; private set; }

        public ServiceControllerStatus Status
        {
            get { return (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), Installed(State())["Status"].ToString()); }
        }

        public static ServiceController[] GetServices()
        {
            return State().Rows("Service", r => true).Select(r => new ServiceController(r["ServiceName"].ToString())).ToArray();
        }

        public void Start()
        {
            SetStatus(ServiceControllerStatus.Running);
        }

        public void Stop()
        {
            SetStatus(ServiceControllerStatus.Stopped);
        }

        /// <summary>
        /// Status is read from the state file each time, so there is nothing cached to reload.
        /// </summary>
        public void Refresh()
        {
        }

        private void SetStatus(ServiceControllerStatus status)
        {
            SchedulerStore state = State();
            Installed(state)["Status"] = status.ToString();
            state.Save();
        }

        private static SchedulerStore State()
        {
            return SchedulerStore.Load("ServiceStatePath", "ServiceStateSeed.xml");
        }

        private DataRow Installed(SchedulerStore state)
        {
            DataRow row = state.Rows("Service", r => r["ServiceName"].ToString() == ServiceName).FirstOrDefault();
            if (row == null)
                throw new InvalidOperationException("Service " + ServiceName + " was not found on computer '.'.");
            return row;
        }
    }
}
