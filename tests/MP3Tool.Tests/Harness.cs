using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MP3Tool.Tests
{
    /// <summary>
    /// Runs each test from a working folder laid out like start.sh's (C:/1 plus the links c: and C:\1),
    /// and reaches the forms' private members the way their own handlers do.
    /// </summary>
    public abstract class Harness : IDisposable
    {
        protected readonly string Root;
        protected readonly string Work;
        private readonly string previous = Environment.CurrentDirectory;

        protected Harness()
        {
            Root = Path.Combine(Path.GetTempPath(), "mp3tool-" + Guid.NewGuid().ToString("N"));
            Work = Path.Combine(Root, "run", "bin", "Release");
            Directory.CreateDirectory(Path.Combine(Work, "C:", "1"));
            Link("C:", Path.Combine(Work, "c:"));
            Link("C:/1", Path.Combine(Work, "C:\\1"));
            string stubs = Path.Combine(RepoRoot, "stubs");
            foreach (var ini in new[] { "Settings.ini", "FXP.ini" })
            {
                string site = Path.Combine(RepoRoot, "run", "bin", "Release", "C:", "1", ini);
                File.Copy(File.Exists(site) ? site : Path.Combine(stubs, ini), Path.Combine(Work, "C:", "1", ini));
            }
            Environment.CurrentDirectory = Work;
            foreach (System.Configuration.SettingsProperty setting in Properties.Settings.Default.Properties)
                Properties.Settings.Default[setting.Name] = "";
            Properties.Settings.Default.Save();
            // Form1 reads the template from the program's folder, here the test host's.
            string skl = Path.Combine(Application.StartupPath, "generic.skl");
            if (!File.Exists(skl)) File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "generic.skl"), skl);
        }

        public static string RepoRoot
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(dir.FullName, "start.sh"))) dir = dir.Parent;
                return dir.FullName;
            }
        }

        private static void Link(string target, string link)
        {
            var p = System.Diagnostics.Process.Start("ln", "-sfn \"" + target + "\" \"" + link + "\"");
            p.WaitForExit();
        }

        /// <summary>Texts of the message boxes shown so far; each box is answered by closing it.</summary>
        protected readonly List<string> Messages = new List<string>();
        /// <summary>The button pressed on any other modal dialog (folder and file pickers).</summary>
        protected string DialogButton = "Cancel";
        private Timer watcher;

        private void Answer(object sender, EventArgs e)
        {
            foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
            {
                if (!f.Modal) continue;
                var text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(f));
                    f.Close();
                }
                else
                    foreach (Control c in f.Controls)
                        if (c is Button && c.Text == DialogButton) ((Button)c).PerformClick();
            }
        }

        /// <summary>A release folder under the working folder holding copies of the given test files.</summary>
        protected string Release(string name, params string[] files)
        {
            string dir = Path.Combine(Work, "music", name);
            Directory.CreateDirectory(dir);
            foreach (var f in files) File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", f), Path.Combine(dir, f));
            return dir;
        }

        /// <summary>Select Folder, answering the folder dialog with OK on the given folder.</summary>
        protected void SelectFolder(Form1 form, string dir)
        {
            Properties.Settings.Default.DefaultPath = dir;
            DialogButton = "OK";
            Click(form, "btnSelectFolder_Click");
            DialogButton = "Cancel";
        }

        /// <summary>Form1 as Program.Main creates it, shown so that Form1_Load runs.</summary>
        protected Form1 OpenMain()
        {
            if (watcher == null)
            {
                watcher = new Timer { Interval = 200 };
                watcher.Tick += Answer;
                watcher.Start();
            }
            var form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        protected static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        protected static object Call(object target, string name, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        /// <summary>What a timed-out wait reports besides the timeout.</summary>
        protected virtual string State() { return ""; }

        /// <summary>Pumps the window messages until the condition holds; fails after the given seconds.</summary>
        protected void WaitFor(Func<bool> condition, int seconds = 30)
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "timed out:\n" + State());
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        protected static void Click(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        public void Dispose()
        {
            watcher?.Dispose();
            foreach (Form f in new System.Collections.ArrayList(Application.OpenForms)) f.Dispose();
            Environment.CurrentDirectory = previous;
            try { Directory.Delete(Root, true); } catch (Exception) { }
        }
    }
}
