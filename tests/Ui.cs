using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Dashboard;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Test helpers: reach the forms' private parts, pump the message loop, answer dialogs.
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, All).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethods(All).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);
        }

        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static bool WaitFor(Func<bool> condition, int ms = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!condition() && DateTime.Now < end)
            {
                Pump(50);
            }
            return condition();
        }

        /// <summary>
        /// Runs open(); every window that appears meanwhile is handed to answer (which may click
        /// one of its buttons) and then closed. Returns the type names of those windows.
        /// </summary>
        public static List<string> Dialogs(Action open, Action<Form> answer = null)
        {
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            List<string> seen = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += delegate
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => !before.Contains(f) && f.Visible);
                if (top != null)
                {
                    before.Add(top);
                    seen.Add(top.GetType().Name);
                    if (answer != null) answer(top);
                    if (!top.IsDisposed && top.Visible) top.Close();
                }
            };
            timer.Start();
            open();
            Pump(300);
            timer.Stop();
            return seen;
        }

        /// <summary>
        /// A main window on a fresh settings file whose licence is already accepted.
        /// </summary>
        public static MainForm NewMainForm(bool fresh = true)
        {
            if (fresh)
            {
                MainForm probe = new MainForm();
                File.Delete(probe.Settings_File);
                Settings.SaveSettings(probe.Settings_File, new SettingsContainer { AcceptedLicense = true });
                probe.Dispose();
            }
            return new MainForm();
        }

        public static ReaderForm Reader(MainForm form, int index = 0)
        {
            return (ReaderForm)Get<TabControl>(form, "TC_Readers").TabPages[index].Controls[0];
        }

        public static void Click(object o, string name)
        {
            object item = Get<object>(o, name);
            if (item is ToolStripItem) ((ToolStripItem)item).PerformClick();
            else Call(item, "OnClick", EventArgs.Empty);
        }
    }
}
