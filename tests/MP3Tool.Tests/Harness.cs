using System;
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
        protected readonly string Work;
        private readonly string previous = Environment.CurrentDirectory;

        protected Harness()
        {
            Work = Path.Combine(Path.GetTempPath(), "mp3tool-" + Guid.NewGuid().ToString("N"));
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

        /// <summary>Form1 as Program.Main creates it, shown so that Form1_Load runs.</summary>
        protected static Form1 OpenMain()
        {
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
                throw ex.InnerException;
            }
        }

        protected static void Click(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        public void Dispose()
        {
            foreach (Form f in new System.Collections.ArrayList(Application.OpenForms)) f.Dispose();
            Environment.CurrentDirectory = previous;
            try { Directory.Delete(Work, true); } catch (Exception) { }
        }
    }
}
