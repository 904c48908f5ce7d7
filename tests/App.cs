using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PaperHanger.Tests
{
    /// <summary>
    /// Starts the main form as Main does, in a temporary HOME, so that no test touches the real
    /// registry or data file; reaches its private members by reflection and answers its dialogs.
    /// </summary>
    static class App
    {
        public static readonly string Home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        private static readonly List<Timer> answering = new List<Timer>();

        /// <summary>
        /// home.runsettings points HOME at a temporary folder; it is emptied at the first use.
        /// </summary>
        static App()
        {
            Assert.StartsWith(Path.GetTempPath(), Home + "/");
            if (Directory.Exists(Home)) Directory.Delete(Home, true);
            Directory.CreateDirectory(Home);
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
        }

        public static string DataFile
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TORTETRA Software", "Paper Hanger", "PaperHanger.dat"); }
        }

        /// <summary>
        /// A new form with no Run value and, unless lines are given, no data file.
        /// </summary>
        public static OneArmed Start(bool minimized, params string[] dataLines)
        {
            foreach (Timer t in answering) t.Dispose();
            answering.Clear();
            AutoStart.UnSetAutoStart("TORTETRAPaperHanger");
            if (Directory.Exists(Path.GetDirectoryName(DataFile))) Directory.Delete(Path.GetDirectoryName(DataFile), true);
            if (dataLines.Length > 0)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(DataFile));
                File.WriteAllLines(DataFile, dataLines);
            }
            return new OneArmed(minimized);
        }

        /// <summary>
        /// A data file's lines: no current wallpaper, no change at start-up, no timer, in order.
        /// </summary>
        public static string[] Data(params string[] pictureLines)
        {
            List<string> lines = new List<string> { "", "NO", "NO", "NO" };
            lines.AddRange(pictureLines);
            return lines.ToArray();
        }

        public static string Picture(string name, int width = 40, int height = 30)
        {
            string path = Path.Combine(Home, name);
            using (Bitmap bitmap = new Bitmap(width, height)) bitmap.Save(path);
            return path;
        }

        public static string[] Names(CheckedListBox list)
        {
            return list.Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            try
            {
                return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null,
                    Array.ConvertAll(args, a => a.GetType()), null).Invoke(o, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Runs an event handler of the form, as its control does when clicked.
        /// </summary>
        public static void Click(object o, string handler)
        {
            Call(o, handler, o, EventArgs.Empty);
        }

        /// <summary>
        /// Answers the next modal dialog (a message box too) that opens, from a timer on the
        /// test's thread while the dialog's loop runs. A step that opens another dialog answers
        /// it with an Answer of its own.
        /// </summary>
        public static void Answer(Action<Form> step)
        {
            HashSet<Form> open = new HashSet<Form>();
            foreach (Form f in Application.OpenForms) open.Add(f);
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (open.Contains(f) || !f.Modal || !f.Visible) continue;
                    timer.Stop();
                    step(f);
                    return;
                }
            };
            answering.Add(timer);
            timer.Start();
        }

        /// <summary>
        /// Presses the button with the given text on a dialog.
        /// </summary>
        public static void Press(Control dialog, string text)
        {
            foreach (Control c in dialog.Controls)
            {
                if (c is Button && c.Text == text) { ((Button)c).PerformClick(); return; }
                Press(c, text);
            }
        }
    }
}
