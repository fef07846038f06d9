/*
 * Tests the tray start-up program in two ways. In-process tests create frmStartUp or
 * frmSchedulerManager and click their menu items and buttons. StartsInTheTrayAndExitEndsIt instead
 * launches the built program under mono and drives the real tray with xdotool. Some tests start a
 * second process bearing this program's name and read /proc, so they need Linux. The day's log is
 * named Scheduler plus the date as yyyyMMdd plus .txt, and tests that start the program look for
 * it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PELTANIX.VUE.Scheduler.UI;
using Xunit;
using static Scheduler.Tests.StepTests;

namespace Scheduler.Tests
{
    /// <summary>
    /// The tray program: frmStartUp's menu and the forms it opens.
    /// </summary>
    [Collection("UI")]
    public class StartTests
    {
        private static frmStartUp Start()
        {
            frmStartUp start = new frmStartUp();
            start.Show();
            return start;
        }

        private static void Menu(Form start, string item)
        {
            Ui.Get<ToolStripMenuItem>(start, item).PerformClick();
        }

        /// <summary>
        /// Lists open forms of type T from Application.OpenForms; the Cast to Form only succeeds
        /// when T is a form type.
        /// </summary>
        private static Form[] Open<T>()
        {
            return Application.OpenForms.OfType<T>().Cast<Form>().ToArray();
        }

        /// <summary>
        /// After each menu item is clicked twice there is still one window of each kind; the
        /// create-job editor holds a new job, and About shows the assembly version.
        /// </summary>
        [Fact]
        public void TrayMenuOpensEachFormOnce()
        {
            Ui.Run(() =>
            {
                frmStartUp start = Start();
                Assert.Equal(new[] { "Open VUE Scheduler Manager", "", "Open Log File", "Scheduled Jobs", "Create Job", "", "About...", "", "Exit" },
                    Ui.Get<ContextMenuStrip>(start, "mnuScheduler").Items.Cast<ToolStripItem>().Select(i => i.Text));
                foreach (string item in new[] { "mnuSearchJobs", "mnuCreateJob", "mnuAbout", "mnuSchedulerManager" })
                {
                    Menu(start, item);
                    Menu(start, item);
                }
                Assert.Single(Open<frmJobSearch>());
                Assert.Equal(-1, ((frmAddJob)Assert.Single(Open<frmAddJob>())).mJobId);
                Assert.Single(Open<frmSchedulerManager>());
                Form about = Assert.Single(Open<frmAbout>());
                Assert.Equal("Version " + typeof(frmStartUp).Assembly.GetName().Version, Text(about, "lblVersion"));
                Click(about, "btnClose");
                Assert.Empty(Open<frmAbout>());
                Assert.Empty(Ui.Messages);
                start.Dispose();
            });
        }

        [Fact]
        public void OpenLogFileShowsTheDaysLogInNotepad()
        {
            Ui.Run(() =>
            {
                string log = "Scheduler" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
                frmStartUp start = Start();
                Menu(start, "mnuOpenLog");
                Process notepad = null;
                // /proc cmdline separates arguments with NUL, hence the \0 between Notepad.exe and
                // the log name.
                Ui.WaitFor(() => (notepad = Process.GetProcesses().FirstOrDefault(p => CommandLine(p).Contains("Notepad.exe" + "\0" + log))) != null);
                // The found process is killed so that it does not outlive the test.
                notepad.Kill();
                start.Dispose();
            });
        }

        /// <summary>
        /// Returns the raw NUL-separated command line. A process that ends between listing and
        /// reading raises an IOException, and its command line counts as empty.
        /// </summary>
        private static string CommandLine(Process process)
        {
            try
            {
                return File.ReadAllText("/proc/" + process.Id + "/cmdline");
            }
            catch (IOException)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// A process with this program's name runs: the owner check needs the current user's SID,
        /// which Mono lacks, so the failure is logged and the start goes on.
        /// </summary>
        [Fact]
        public void StartBesideAnotherCopyLogsTheFailedCheckAndGoesOn()
        {
            Ui.Run(() =>
            {
                string log = "Scheduler" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
                // Deleting the log first means the Contains check sees only this start's entries.
                File.Delete(log);
                // A copy of sleep under this process's name gives a second process with the same
                // name that lasts 10 seconds.
                string copy = Path.Combine(Path.GetTempPath(), Process.GetCurrentProcess().ProcessName);
                File.Copy("/bin/sleep", copy, true);
                using (Process other = Process.Start(new ProcessStartInfo(copy, "10") { UseShellExecute = false }))
                {
                    // Waits until the name lookup finds both processes before the start-up form
                    // loads.
                    Ui.WaitFor(() => Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1);
                    frmStartUp start = Start();
                    other.Kill();
                    Assert.Contains("frmStartup:frmStartUp_Load System.NotImplementedException", File.ReadAllText(log));
                    Assert.Empty(Ui.Messages);
                    Menu(start, "mnuAbout");
                    Assert.Single(Open<frmAbout>());
                    start.Dispose();
                }
            });
        }

        [Fact]
        public void AnotherCopyIsRecognisedByItsOwner()
        {
            using (Process other = Process.Start(new ProcessStartInfo("sleep", "5") { UseShellExecute = false }))
            {
                string owner;
                // Polls until /proc reports the child's command name as sleep, so the lookup reads
                // the child after it has started sleep.
                while (File.ReadAllText("/proc/" + other.Id + "/comm").Trim() != "sleep")
                    System.Threading.Thread.Sleep(10);
                // The second argument is an out parameter, read back from the arguments array
                // after Invoke.
                object[] arguments = { other.Id, null };
                string info = (string)typeof(frmStartUp).Assembly.GetType("PELTANIX.VUE.Scheduler.UI.ProcessUtils").GetMethod("ExGetProcessInfoByPID").Invoke(null, arguments);
                owner = (string)arguments[1];
                // The expected owner is S-1-22-1- followed by the first tab-separated value on the
                // Uid line of /proc/self/status.
                string uid = File.ReadAllLines("/proc/self/status").First(l => l.StartsWith("Uid:")).Split('\t')[1];
                Assert.Equal("S-1-22-1-" + uid, owner);
                Assert.Equal("sleep (" + other.Id + ")", info);
                other.Kill();
            }
        }

        /// <summary>
        /// The program as its users start it: the tray icon appears with its menu, the start-up
        /// form stays hidden, and the menu's Exit ends the program. Needs trayer and xdotool.
        /// </summary>
        [Fact]
        public void StartsInTheTrayAndExitEndsIt()
        {
            // Starts a tray panel only when none is running, and later kills only the one it
            // started.
            Process tray = Process.GetProcessesByName("trayer").Length == 0 ? Process.Start("trayer", "--edge top --align right --widthtype request --height 32") : null;
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            using (Process program = Process.Start(new ProcessStartInfo("mono", "Scheduler.exe") { WorkingDirectory = folder, UseShellExecute = false }))
            {
                string panel = null;
                // Waits for a window named panel that is at least 24 pixels wide.
                Ui.WaitFor(() => (panel = Xdotool("search --name ^panel$").Split('\n')[0]) != string.Empty && Geometry(panel)[2] >= 24);
                System.Threading.Thread.Sleep(2000);
                Assert.Equal(string.Empty, Xdotool("search --onlyvisible --name ^frmStartUp$"));
                int[] icon = Geometry(panel);
                string[] before = Xdotool("search --onlyvisible --name .*").Split('\n');
                // Right-clicks 12 pixels in from the panel's right edge at half its height. For
                // example, a panel at X 1000 and Y 0 with width 40 and height 32 gives the point
                // 1028, 16.
                Xdotool("mousemove " + (icon[0] + icon[2] - 12) + " " + (icon[1] + icon[3] / 2) + " click 3");
                string menu = null;
                // The menu is the first newly visible window taller than 100 pixels.
                Ui.WaitFor(() => (menu = Xdotool("search --onlyvisible --name .*").Split('\n').Except(before).FirstOrDefault(w => Geometry(w)[3] > 100)) != null);
                System.Threading.Thread.Sleep(500);
                int[] items = Geometry(menu);
                // Moves 30 pixels in and 12 above the menu's bottom, where Exit, the last item,
                // sits.
                Xdotool("mousemove " + (items[0] + 30) + " " + (items[1] + items[3] - 12));
                System.Threading.Thread.Sleep(500);
                Xdotool("click 1");
                Assert.True(program.WaitForExit(10000));
            }
            if (tray != null)
                tray.Kill();
        }

        /// <summary>
        /// Runs xdotool and returns its trimmed output; callers treat empty output as no window
        /// found.
        /// </summary>
        private static string Xdotool(string arguments)
        {
            using (Process xdotool = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                string output = xdotool.StandardOutput.ReadToEnd().Trim();
                xdotool.WaitForExit();
                return output;
            }
        }

        /// <summary>
        /// Parses the X=, Y=, WIDTH= and HEIGHT= lines of the --shell output into x, y, width,
        /// height; a missing key throws.
        /// </summary>
        private static int[] Geometry(string window)
        {
            string[] shell = Xdotool("getwindowgeometry --shell " + window).Split('\n');
            return new[] { "X=", "Y=", "WIDTH=", "HEIGHT=" }.Select(key => int.Parse(shell.First(l => l.StartsWith(key)).Substring(key.Length))).ToArray();
        }

        /// <summary>
        /// The service state outlives the window. The first manager finds the service running, with
        /// Start disabled, and stops it; the second finds it stopped, with Stop disabled, and
        /// starts it.
        /// </summary>
        [Fact]
        public void SchedulerManagerStopsAndStartsTheServiceAndRemembersIt()
        {
            Ui.Run(() =>
            {
                frmSchedulerManager manager = new frmSchedulerManager();
                manager.Show();
                Choose(manager, "cboServices", "SchedulerService");
                Assert.False(Ui.Get<Button>(manager, "btnStart").Enabled);
                Click(manager, "btnStop");
                Click(manager, "btnRefresh");
                manager.Close();

                manager = new frmSchedulerManager();
                manager.Show();
                Choose(manager, "cboServices", "SchedulerService");
                Assert.False(Ui.Get<Button>(manager, "btnStop").Enabled);
                Click(manager, "btnStart");
                Assert.Equal(new[] { "Service stopped successfully.", "Selected service refreshed.", "Service started successfully." }, Ui.Messages);
                Assert.True(Ui.Get<Button>(manager, "btnStop").Enabled);
            });
        }

        [Fact]
        public void AServiceThatIsNotInstalledIsNotOfferedOrStarted()
        {
            Ui.Run(() =>
            {
                frmSchedulerManager manager = new frmSchedulerManager();
                manager.Show();
                Choose(manager, "cboServices", "SchedulerService");
                // Rewriting ServiceState.xml with only another service makes the selected one
                // unknown. Stop then reports it, and a new manager offers no services.
                File.WriteAllText("ServiceState.xml", "<ServiceState><Service><ServiceName>OtherService</ServiceName><Status>Stopped</Status></Service></ServiceState>");
                Click(manager, "btnStop");
                Assert.Equal(new[] { "No Service Found By Name: 'SchedulerService'." }, Ui.Messages);

                frmSchedulerManager reopened = new frmSchedulerManager();
                reopened.Show();
                Assert.Empty(Ui.Get<ComboBox>(reopened, "cboServices").Items);
            });
        }
    }
}
