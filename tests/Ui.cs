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

        static Ui()
        {
            // The reader views' timers sleep in their callbacks, and every test leaves a few of
            // them running: on a machine of two cores the pool must not wait to grow.
            ThreadPool.SetMinThreads(64, 64);
        }

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, All).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, All).SetValue(o, value);
        }

        public static IEnumerable<Control> All_Controls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in All_Controls(c)) yield return child;
            }
        }

        /// <summary>
        /// Answers an open or save file dialog with the given path.
        /// </summary>
        public static void FileDialog(Form dialog, string path)
        {
            All_Controls(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            All_Controls(dialog).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
        }

        /// <summary>
        /// Waits for a message box shown from any thread, closes it and returns its text.
        /// </summary>
        public static string MessageBoxText(int ms = 15000)
        {
            Form box = null;
            WaitFor(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")) != null, ms);
            if (box == null) return null;
            string text = Get<string>(box, "msgbox_text");
            box.Invoke(new MethodInvoker(box.Close));
            return text;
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
        /// Runs open(); every window that appears meanwhile is recorded (message boxes with their
        /// text). The first dialog that is not a message box is handed to answer (which may click
        /// one of its buttons); dialogs are then closed, other windows are left open.
        /// </summary>
        public static List<string> Dialogs(Action open, Action<Form> answer = null)
        {
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            List<string> seen = new List<string>();
            bool answered = false;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += delegate
            {
                // Windows of other threads (message boxes shown by a receive thread) are left to
                // MessageBoxText.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => !before.Contains(f) && f.Visible && !f.InvokeRequired);
                if (top != null)
                {
                    before.Add(top);
                    bool box = top.GetType().Name == "MessageBoxForm";
                    seen.Add(box ? "MessageBox:" + Get<string>(top, "msgbox_text") : top.GetType().Name);
                    if (answer != null && !answered && !box)
                    {
                        answered = true;
                        answer(top);
                    }
                    if (top.Modal && !top.IsDisposed && top.Visible) top.Close();
                }
            };
            timer.Start();
            open();
            Pump(700);
            timer.Stop();
            return seen;
        }

        public static ReaderForm Connect(MainForm form, string ip)
        {
            form.Show();
            Pump(200);
            ReaderForm reader = Reader(form);
            Set(reader, "ReaderIP", ip);
            Click(reader, "BTN_Connect");
            Xunit.Assert.True(WaitFor(() => reader.Connected && reader.ReaderType != ReaderForm.ReaderTypes.Unknown));
            return reader;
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
                if (Directory.Exists(probe.Databases_Dir)) Directory.Delete(probe.Databases_Dir, true);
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
