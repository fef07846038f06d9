/*
 * Lets the user pick a Windows service listed in ImportData.xml and start it, stop it or refresh
 * it through ServiceController. The constructor reads the XML into a DataSet, disables all three
 * buttons and fills the combo box only with names that are actually installed. Picking an entry
 * runs the selection handler, which enables the buttons that fit the service's current status.
 * Each button handler calls a private method that first looks the name up in
 * ServiceController.GetServices(), so a service removed since the list was built gives a message
 * instead of a service-control call.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ServiceProcess;
using PELTANIX.VUE.Scheduler.Types;

namespace PELTANIX.VUE.Scheduler.UI
{
    public partial class frmSchedulerManager : Form
    {

        #region Variables

        /// <summary>
        /// Used only to write failures to the log through LogActivity.
        /// </summary>
        private PELTANIXCommon CommonObj;
        /// <summary>
        /// Holds everything read from ImportData.xml; only its "Services" table is read, and only
        /// its first column.
        /// </summary>
        private DataSet dstDefaultData;

        #endregion

        #region Constructor

        /// <summary>
        /// Builds the controls, loads the XML and then fills the combo box, so a bad or missing
        /// file makes the constructor throw before the form is ever shown.
        /// </summary>
        public frmSchedulerManager()
        {
            InitializeComponent();

            CommonObj = new PELTANIXCommon();

            dstDefaultData = new DataSet();
            // A relative path, so the file is resolved against the process's current working
            // directory, not the executable's folder.
            dstDefaultData.ReadXml("ImportData.xml");

            // Runs before the combo box is filled; adding items does not select one, so all
            // buttons stay disabled until the user picks a service.
            SetFormDefaults();
            LoadDefaultControls();
        }

        #endregion

        #region Private Events

        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex is -1 while nothing is chosen.
                if (cboServices.SelectedIndex >= 0)
                {
                    StartService(cboServices.Text);
                    // The buttons are toggled after StartService returns. A failed start is
                    // rethrown and skips them, but they still flip when the service was missing.
                    btnStart.Enabled = false;
                    btnStop.Enabled = true;
                }
                else
                    MessageBox.Show("Please select a service to start.", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception Ex)
            {
                // StartService has already logged the failure before rethrowing, so a failed start
                // is logged twice and then shown to the user.
                CommonObj.LogActivity("btnStart_Click", Ex);
                MessageBox.Show(Ex.Message, PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                if (cboServices.SelectedIndex >= 0)
                {
                    StopService(cboServices.Text);
                    // Same as the start handler: a failed stop skips the buttons, but they flip
                    // when StopService only showed a message.
                    btnStart.Enabled = true;
                    btnStop.Enabled = false;
                }
                else
                    MessageBox.Show("Please select a service to stop.", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception Ex)
            {
                CommonObj.LogActivity("btnStop_Click", Ex);
                MessageBox.Show(Ex.Message, PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void frmSchedulerManager_Load(object sender, EventArgs e)
        {

        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Failures inside RefreshServices are logged there and not rethrown, so this catch
                // only sees errors from outside that call, and it logs them without showing
                // anything.
                if (cboServices.SelectedIndex >= 0)
                    RefreshServices(cboServices.Text);
                else
                    MessageBox.Show("Please select a service to refresh.", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception Ex)
            {
                CommonObj.LogActivity("btnRefresh_Click", Ex);
            }
        }

        /// <summary>
        /// Turns all three buttons on, then turns off the one that makes no sense for the current
        /// state: for a running service Start is disabled, otherwise Stop is disabled.
        /// </summary>
        private void cboServices_SelectedIndexChanged(object sender, EventArgs e)
        {
            string _selectedText = string.Empty;

            if (cboServices.SelectedIndex > -1)
            {
                btnStart.Enabled = true;
                btnStop.Enabled = true;
                btnRefresh.Enabled = true;

                _selectedText = cboServices.Text;
                // IsServiceRunning rethrows its errors, for example when the service has been
                // uninstalled, and this handler has no catch around it.
                if (IsServiceRunning(_selectedText))
                    btnStart.Enabled = false;
                else
                    btnStop.Enabled = false;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Checks that the name is installed, then calls Refresh on the controller; unlike start
        /// and stop, errors are only logged, so the user sees no message when a refresh fails.
        /// </summary>
        private void RefreshServices(string serviceName)
        {

            ServiceController _service = null;
            ServiceController[] _services = null;
            bool _found = false;

            try
            {
                _service = new ServiceController(serviceName);
                _services = ServiceController.GetServices();

                // Exact, case-sensitive match on the service name, stopping at the first hit.
                for (int i = 0; i < _services.Length; i++)
                {
                    if (_services[i].ServiceName == serviceName)
                    {
                        _found = true;
                        break;
                    }
                }

                if (!_found)
                {
                    MessageBox.Show("No Service Found By Name: '" + serviceName + ".'", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                _service.Refresh();
                MessageBox.Show("Selected service refreshed.", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                CommonObj.LogActivity("RefreshServices", ex);
            }
        }

        private void StartService(string serviceName)
        {

            ServiceController _service = null;
            ServiceController[] _services = null;
            bool _found = false;

            try
            {
                _service = new ServiceController(serviceName);
                _services = ServiceController.GetServices();

                for (int i = 0; i < _services.Length; i++)
                {
                    if (_services[i].ServiceName == serviceName)
                    {
                        _found = true;
                        break;
                    }
                }

                if (!_found)
                {
                    MessageBox.Show("No Service Found By Name: '" + serviceName + ".'", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Any status other than Running goes to Start(), paused and pending states
                // included.
                if (_service.Status == ServiceControllerStatus.Running)
                    MessageBox.Show("Selected service is already running.", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                else if (_service.Status != ServiceControllerStatus.Running)
                {
                    // ServiceController.Start returns once the request is sent and does not wait
                    // for the Running state, so the success message confirms only that the request
                    // was accepted.
                    _service.Start();
                    MessageBox.Show("Service started successfully.", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                CommonObj.LogActivity("StartService", ex);
                // Rethrown so that btnStart_Click can show the error and skip its button toggle.
                throw;
            }
        }

        private void StopService(string serviceName)
        {

            ServiceController _service = null;
            ServiceController[] _services = null;
            bool _found = false;

            try
            {
                _service = new ServiceController(serviceName);
                _services = ServiceController.GetServices();

                // This scan keeps going after a match; _found only ever changes from false to
                // true, so the result is the same as stopping early.
                for (int i = 0; i < _services.Length; i++)
                {
                    if (_services[i].ServiceName == serviceName)
                    {
                        _found = true;
                    }
                }

                if (!_found)
                    MessageBox.Show("No Service Found By Name: '" + serviceName + "'.", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                {

                    // Stop is sent only when the status is exactly Running; every other state,
                    // including paused, just gets the not-running message.
                    if (_service.Status == ServiceControllerStatus.Running)
                    {
                        _service.Stop();
                        MessageBox.Show("Service stopped successfully.", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                        MessageBox.Show("Service selected currently not in running state.", PELTANIXCommon.gMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                CommonObj.LogActivity("StopServiceEx", ex);
                // Rethrown so that btnStop_Click shows the error and leaves its buttons unchanged.
                throw;
            }

        }

        private void LoadDefaultControls()
        {
            try
            {
                LoadComboBoxItems(cboServices, "Services", "Name");
            }
            catch(Exception ex)
            {
                // The exception is logged only when Program.hc_DetailedLog is "1"; either way it
                // is rethrown into the constructor.
                if (Program.hc_DetailedLog.Equals("1")) CommonObj.LogActivity("HC-Log -> frmSchedulerManager - LoadDefaultControls Exception :", ex);
                throw ex;
            }
        }

        private void LoadComboBoxItems(ComboBox aCmbControl, string aRootNode, string aDisplayMember)
        {
            try
            {
                DataTable dtbl = dstDefaultData.Tables["Services"];

                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    // Takes the first column of each row, trimmed, and keeps it only if a service
                    // with exactly that name is installed.
                    if (IsServiceExist(dtbl.Rows[i][0].ToString().Trim()))
                    {
                        aCmbControl.Items.Add(dtbl.Rows[i][0].ToString().Trim());
                        // The loop ends at the first installed match, so the combo box holds at
                        // most one entry: the first listed service found on this machine, or none.
                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                if (Program.hc_DetailedLog.Equals("1")) CommonObj.LogActivity("HC-Log -> frmSchedulerManager - LoadComboBoxItems Exception :", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Disables all three buttons; the selection handler turns them back on.
        /// </summary>
        private void SetFormDefaults()
        {
            btnRefresh.Enabled = false;
            btnStart.Enabled = false;
            btnStop.Enabled = false;
        }

        private bool IsServiceRunning(string aServiceName)
        {
            try
            {
                // Reading Status on a ServiceController whose name is not installed throws
                // InvalidOperationException, which is rethrown here.
                ServiceController _service = new ServiceController(aServiceName);

                if (_service.Status == ServiceControllerStatus.Running)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                if (Program.hc_DetailedLog.Equals("1")) CommonObj.LogActivity("HC-Log -> frmSchedulerManager - IsServiceRunning Exception :", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Linear scan of the installed services for an exact, case-sensitive name match; returns
        /// false when nothing matches.
        /// </summary>
        private bool IsServiceExist(string aServiceName)
        {
            ServiceController _service = new ServiceController(aServiceName);
            ServiceController[] _services = ServiceController.GetServices();

            for (int i = 0; i < _services.Length; i++)
            {
                if (_services[i].ServiceName == aServiceName)
                    return true;
            }

            return false;
        }

        #endregion

    }
}
