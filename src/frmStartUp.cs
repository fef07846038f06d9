/*
 * Runs as a hidden host form behind a tray icon whose context menu opens the job, manager and
 * about windows and exits the program. On load it can stop a second copy of the program from
 * running for the same Windows user, depending on an app setting. Every menu handler first calls
 * CheckFormOpen, which looks through Application.OpenForms by form Name and brings an existing
 * window to the front instead of opening a duplicate. Handler errors are logged and not shown,
 * except the duplicate-instance warning.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Principal;
using System.IO;
using System.Configuration;
using PELTANIX.VUE.Scheduler.Types;

namespace PELTANIX.VUE.Scheduler.UI
{
    public partial class frmStartUp : Form
    {
        #region private variables

        /// <summary>
        /// Used only for LogActivity calls when a handler fails.
        /// </summary>
        private PELTANIXCommon CommonObj;

        #endregion

        #region Constructor
        public frmStartUp()
        {
            InitializeComponent();

            CommonObj = new PELTANIXCommon();
        }

        #endregion
        #region private events
        private void frmStartUp_Load(object sender, EventArgs e)
        {
            try
            {
                String multipleInstances = ConfigurationManager.AppSettings["CanSupportMultipleInstances"];

                // A missing setting or "0" turns on the single-instance check; any other value,
                // such as "1", lets copies run side by side.
                if (multipleInstances == null || multipleInstances == "0")
                {
                    if (CheckProcessRunning())
                    {
                        nfyIconMain.Visible = false;
                        MessageBox.Show("An Instance is already running.", "VUE SCheduler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Application.Exit asks the message loops to end rather than ending the
                        // process at once, so Load returns normally first.
                        Application.Exit();
                    }
                }

            }
            catch (Exception _Exception)
            {
                // An error in the process check lands here and is only logged, so startup goes on
                // as if no other copy were running.
                this.CommonObj.LogActivity("frmStartup:frmStartUp_Load", _Exception);

            }
        }

        private void frmStartUp_GotFocus(object sender, EventArgs e)
        {
            try
            {
                // Hides the form whenever it gains focus, so the tray icon and its menu are all
                // that stay visible.
                this.Visible = false;
            }
            catch (Exception _Exception)
            {
                this.CommonObj.LogActivity("frmstartup:frmStartUp_GotFocus", _Exception);
            }
        }
        private void mnuCreateJob_Click(object sender, EventArgs e)
        {
            try
            {
                // frmAddJob is opened only when no open form has that Name; otherwise
                // CheckFormOpen brings the existing one forward.
                if (!CheckFormOpen("frmAddJob"))
                {
                    frmAddJob frmAdd = new frmAddJob(-1, 0);
                    frmAdd.Show();
                }
            }
            catch (Exception _Exception)
            {
                this.CommonObj.LogActivity("frmStartUp:mnuCreateJob_Click", _Exception);
            }
        }
        private void mnuExit_Click(object sender, EventArgs e)
        {
            try
            {
                // FindForm returns this form itself, so this closes the hidden host form.
                this.FindForm().Close();
                // The tray icon is taken down while the display is still open; left to the
                // finalizer it is removed after the display has closed.
                nfyIconMain.Visible = false;
                Application.Exit();
            }
            catch (Exception _Exception)
            {
                this.CommonObj.LogActivity("frmStartUp:mnuExit_Click", _Exception);
            }
        }
        private void mnuAbout_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckFormOpen("frmAbout"))
                {
                    frmAbout about = new frmAbout();
                    about.Show();
                }
            }
            catch (Exception _Exception)
            {
                this.CommonObj.LogActivity("frmStartUp:mnuAbout_Click", _Exception);
            }
        }

        private void mnuSearchJobs_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckFormOpen("frmJobSearch"))
                {
                    frmJobSearch SearchJob = new frmJobSearch();
                    SearchJob.Show();
                }
            }
            catch (Exception _Exception)
            {
                this.CommonObj.LogActivity("frmStartUp:mnuSearchJobs_Click", _Exception);
            }
        }

        private void mnuSchedulerManager_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckFormOpen("frmSchedulerManager"))
                {
                    // Building the manager form reads ImportData.xml and queries services; any
                    // error there is logged here and no window opens.
                    frmSchedulerManager SchedulerManager = new frmSchedulerManager();
                    SchedulerManager.Show();
                }
            }
            catch (Exception _Exception)
            {
                this.CommonObj.LogActivity("frmStartUp:mnuSchedulerManager_Click", _Exception);
            }
        }

        private void mnuOpenLog_Click(object sender, EventArgs e)
        {
            try
            {

                String windir;
                String ext;
                // A missing logFilePath or NotepadPath setting makes ToString() throw
                // NullReferenceException, which is caught and logged, and nothing opens.
                String logfilePath = System.Configuration.ConfigurationManager.AppSettings["logFilePath"].ToString();
                ext = Path.GetExtension(logfilePath);
                // Swaps the configured extension for the date and ".txt": "Logs\Sched.log" becomes
                // "Logs\Sched" + yyyyMMdd + ".txt"; a path with no extension gives an empty ext
                // and stays whole before the date.
                String _tempPath = logfilePath.Substring(0, logfilePath.Length - ext.Length);
                String _fullLogFilePath = _tempPath + DateTime.Now.ToString("yyyyMMdd") + ".txt";
                String notepadPath = System.Configuration.ConfigurationManager.AppSettings["NotepadPath"].ToString();

                windir = Environment.GetEnvironmentVariable("windir");
                FileInfo _notepadFileInfo = new FileInfo(windir + "\\Notepad.exe");

                // Prefers Notepad in the Windows directory and falls back to the folder from the
                // NotepadPath setting only when that file is not found.
                if (_notepadFileInfo.Exists)
                    System.Diagnostics.Process.Start(windir + "\\Notepad.exe", _fullLogFilePath);
                else
                    System.Diagnostics.Process.Start(notepadPath + "\\\\Notepad.exe", _fullLogFilePath);

            }
            catch (Exception _Exception)
            {
                this.CommonObj.LogActivity("frmStartUp:mnuOpenLog_Click", _Exception);
            }
        }

        #endregion
        #region private methods

        /// <summary>
        /// Looks for another process with this process's name on the same machine whose owner SID
        /// matches the current user; returns false when there is none.
        /// </summary>
        private bool CheckProcessRunning()
        {
            bool isProcessRunning = false;

            try
            {
                Process _CurProcess = System.Diagnostics.Process.GetCurrentProcess();

                string _ownerSid = string.Empty;
                string _result = string.Empty;

                Process[] _ProcessArry = Process.GetProcessesByName(_CurProcess.ProcessName, _CurProcess.MachineName);
                
                foreach (Process _PrevProcess in _ProcessArry)
                {
                    // Skips the current process, which GetProcessesByName also returns.
                    if (_PrevProcess.Id != _CurProcess.Id)
                    {
                        _result = ProcessUtils.ExGetProcessInfoByPID(_PrevProcess.Id, out _ownerSid);

                        // Only a copy owned by the same Windows user counts, so other users on the
                        // same machine can each run one instance.
                        if (_ownerSid == WindowsIdentity.GetCurrent().User.Value)
                        {
                            isProcessRunning = true;
                            break;
                        }
                    }

                }

                return isProcessRunning;
            }
            catch (Exception ex)
            {
                if (Program.hc_DetailedLog.Equals("1")) CommonObj.LogActivity("HC-Log -> frmStartUp - CheckProcessRunning Exception :", ex);
                // Rethrown to frmStartUp_Load, which logs it and keeps starting up.
                throw ex;
            }
        }

        /// <summary>
        /// Returns true and brings the window to the front when an open form has the given Name;
        /// otherwise returns false, so the caller creates a new one.
        /// </summary>
        private bool CheckFormOpen(string frmName)
        {
            try
            {
                FormCollection forms = Application.OpenForms;

                for (int i = 0; i < forms.Count; i++)
                {
                    // Compares against Form.Name, which the designer sets to the class name, such
                    // as "frmSchedulerManager", and not against the window caption.
                    if (forms[i].Name == frmName)
                    {
                        forms[i].Activate();
                        forms[i].Focus();
                        return true;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                if (Program.hc_DetailedLog.Equals("1")) CommonObj.LogActivity("HC-Log -> frmStartUp - CheckFormOpen Exception :", ex);
                throw ex;
            }
        }

        #endregion
    }
}
