using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Scheduler.Tests
{
    /// <summary>
    /// Runs each test's form work on one UI thread, from a fresh copy of the stand-ins' data.
    /// Message boxes are answered from a queue (OK when empty) and their texts recorded; a modal
    /// form of a given type is handed to the test when it opens.
    /// </summary>
    public static class Ui
    {
        private static readonly BlockingCollection<Tuple<Action, TaskCompletionSource<bool>>> work = new BlockingCollection<Tuple<Action, TaskCompletionSource<bool>>>();
        public static readonly List<string> Messages = new List<string>();
        private static readonly Queue<DialogResult> answers = new Queue<DialogResult>();
        private static readonly List<KeyValuePair<Type, Action<Form>>> modals = new List<KeyValuePair<Type, Action<Form>>>();
        private static readonly HashSet<Form> seen = new HashSet<Form>();

        static Ui()
        {
            Thread thread = new Thread(() =>
            {
                System.Windows.Forms.Timer watcher = new System.Windows.Forms.Timer { Interval = 50 };
                watcher.Tick += (s, e) => Watch();
                watcher.Start();
                foreach (Tuple<Action, TaskCompletionSource<bool>> item in work.GetConsumingEnumerable())
                {
                    try
                    {
                        item.Item1();
                        item.Item2.SetResult(true);
                    }
                    catch (Exception ex)
                    {
                        item.Item2.SetException(ex);
                    }
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Runs the test on the UI thread from the seed data, and closes what it left open.
        /// </summary>
        public static void Run(Action test)
        {
            TaskCompletionSource<bool> done = new TaskCompletionSource<bool>();
            work.Add(Tuple.Create<Action, TaskCompletionSource<bool>>(() =>
            {
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                File.Delete("SchedulerStore.xml");
                File.Delete("ServiceState.xml");
                Messages.Clear();
                answers.Clear();
                modals.Clear();
                try
                {
                    test();
                }
                finally
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        form.Dispose();
                }
            }, done));
            done.Task.GetAwaiter().GetResult();
        }

        public static void Answer(params DialogResult[] results)
        {
            foreach (DialogResult result in results)
                answers.Enqueue(result);
        }

        /// <summary>
        /// Hands the next modal form of type T to the action when it opens; the form is closed
        /// afterwards if the action leaves it open.
        /// </summary>
        public static void OnModal<T>(Action<T> action) where T : Form
        {
            modals.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => action((T)f)));
        }

        /// <summary>
        /// Lets the message loop run until the condition holds, or fails after ten seconds.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static void Watch()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !seen.Contains(f)).ToList())
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    seen.Add(form);
                    Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    form.DialogResult = answers.Count > 0 ? answers.Dequeue() : DialogResult.OK;
                    continue;
                }
                int index = modals.FindIndex(m => m.Key == form.GetType());
                if (index < 0 || !form.Modal)
                    continue;
                seen.Add(form);
                Action<Form> action = modals[index].Value;
                modals.RemoveAt(index);
                // Run from the form's message loop rather than inside this tick, so the message
                // boxes the action raises are answered too.
                form.BeginInvoke((Action)(() =>
                {
                    action(form);
                    if (!form.IsDisposed && form.Visible)
                        form.Close();
                }));
            }
        }

        /// <summary>
        /// A private field of the form, such as one of its controls.
        /// </summary>
        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Raises a protected event method of a control, such as OnValidated when focus leaves it.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs args)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });
        }
    }
}
