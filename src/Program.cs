using System;
using System.Configuration;
using System.Windows.Forms;

namespace PELTANIX.VUE.Scheduler.UI
{
    static class Program
    {
        /// <summary>
        /// "1" turns on the detailed "HC-Log" entries the forms write before rethrowing.
        /// </summary>
        public static string hc_DetailedLog = ConfigurationManager.AppSettings["hc_DetailedLog"] ?? "0";

        /// <summary>
        /// Starts the tray program: frmStartUp hosts the tray icon and its menu.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmStartUp());
        }
    }
}
