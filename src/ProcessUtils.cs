using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace PELTANIX.VUE.Scheduler.UI
{
    static class ProcessUtils
    {
        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool OpenProcessToken(IntPtr processHandle, uint desiredAccess, out IntPtr tokenHandle);

        [DllImport("kernel32.dll")]
        private static extern bool CloseHandle(IntPtr handle);

        /// <summary>
        /// Returns the process's name and id, and gives the SID of the user who owns it. Where
        /// /proc describes the process, its owner is the Unix user whose SID is S-1-22-1-uid;
        /// otherwise the owner comes from the process's Windows token.
        /// </summary>
        public static string ExGetProcessInfoByPID(int pid, out string ownerSid)
        {
            Process process = Process.GetProcessById(pid);
            string status = "/proc/" + pid + "/status";
            if (File.Exists(status))
            {
                ownerSid = "S-1-22-1-" + File.ReadAllLines(status).First(l => l.StartsWith("Uid:")).Split('\t')[1];
            }
            else
            {
                IntPtr token;
                OpenProcessToken(process.Handle, 0x0008, out token);
                using (WindowsIdentity owner = new WindowsIdentity(token))
                    ownerSid = owner.User.Value;
                CloseHandle(token);
            }
            return process.ProcessName + " (" + pid + ")";
        }
    }
}
