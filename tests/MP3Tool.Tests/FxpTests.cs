using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MP3Tool.Tests
{
    /// <summary>
    /// The FXP window's jobs through Form2 as the main window opens it, against the local FTP sites
    /// that stubs/sites.sh runs (explicit TLS for the eight sites, implicit TLS for DUMP).
    /// </summary>
    public class FxpTests : Harness
    {
        private static readonly string[] Sites = { "FEO", "AUR", "B0W", "NMD", "HOG", "CH", "GY", "ALC" };
        private static readonly string FtpRoot = Path.Combine(RepoRoot, "run", "ftp", "root");
        private Form1 main;
        private Form2 fxp;

        private void WaitFor(Func<bool> condition, int seconds = 30)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "timed out:\n" + (fxp == null ? "" :
                    string.Join("\n", Enumerable.Range(1, 9).Select(n => n + ": " + Box(fxp, n))) + string.Join("\n", Sites.Select(x => Status(fxp, x))) + " timer1=" + Field<System.Windows.Forms.Timer>(fxp, "timer1").Enabled + " thread=" + Thread.CurrentThread.ManagedThreadId));
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static string Box(Form2 f, int n) { return Field<TextBox>(f, "txtFTP" + n + "Response").Text; }
        private static string Status(Form2 f, string site) { return Field<Label>(f, "lbl" + site + "status").Text; }

        /// <summary>Opens the FXP window from the main window's FXP menu and waits for every site.</summary>
        private Form2 OpenFxp()
        {
            main = OpenMain();
            Click(main, "fXPToolStripMenuItem_Click");
            fxp = Field<Form2>(main, "FXP");
            WaitFor(() => Enumerable.Range(1, 9).All(n => Box(fxp, n).Contains("Current Directory")) && Sites.All(s => Status(fxp, s) == s + " Status: Online"));
            return fxp;
        }

        /// <summary>A release made by the main window's Create Release, uploaded to DUMP.</summary>
        private string UploadRelease(string artist)
        {
            using (var form = OpenMain())
            {
                SelectFolder(form, Release("Raw " + artist, "vbr44.mp3"));
                Field<TextBox>(form, "grp2txtArtist").Text = artist;
                Field<TextBox>(form, "grp2txtTitle").Text = "Title";
                Field<TextBox>(form, "grp2txtAlbum").Text = "Album " + Guid.NewGuid().ToString("N").Substring(0, 6);
                Field<ComboBox>(form, "grp2cmbGenre").Text = "Pop";
                Click(form, "btnCreateRelease_Click");
                string name = Field<TextBox>(form, "grp2txtReleaseName").Text;
                var p = Process.Start(Path.Combine(RepoRoot, "stubs", "upload.sh"), "\"" + Path.Combine(Work, "music", name) + "\"");
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
                return name;
            }
        }

        private static string SiteFile(string site, string name, string prefix, string ext)
        {
            return Path.Combine(FtpRoot, site.ToLower(), name, prefix + name.ToLower() + ext);
        }

        private void Close()
        {
            if (main != null) Click(main, "btnKillFXP_Click");
        }

        [Fact]
        public void OpeningConnectsEverySiteAndLogsTheLogin()
        {
            OpenFxp();
            Assert.Equal(Sites, Field<CheckedListBox>(fxp, "chklSites").CheckedItems.Cast<string>());
            Assert.Equal("PRILETEC FXP TOOL 3.0", fxp.Text);
            for (int n = 2; n <= 9; n++)
            {
                Assert.Contains("Connecting to " + Sites[n - 2], Box(fxp, n));
                Assert.Contains("230 User mp3ftp logged in.", Box(fxp, n));
                Assert.Contains("Current Directory: /" + Sites[n - 2].ToLower(), Box(fxp, n));
            }
            Assert.Contains("230 User mp3ftp logged in.", Box(fxp, 1));
            Close();
        }

        [Fact]
        public void ASiteWhosePortIsClosedGoesOfflineAndTheOthersConnect()
        {
            string ini = Path.Combine(Work, "C:", "1", "Settings.ini");
            var lines = File.ReadAllLines(ini).ToList();
            int ch = lines.IndexOf("[CH]");
            lines[ch + 2] = "Port=1";
            File.WriteAllLines(ini, lines);
            main = OpenMain();
            Click(main, "fXPToolStripMenuItem_Click");
            fxp = Field<Form2>(main, "FXP");
            WaitFor(() => Box(fxp, 7).Contains("Offline") && Status(fxp, "GY") == "GY Status: Online");
            Assert.Contains("Cant Connect to CH", Box(fxp, 7));
            Assert.Contains("Trying again....", Box(fxp, 7));
            Assert.Equal("CH Status: Disconnected", Status(fxp, "CH"));
            Close();
        }

        [Fact]
        public void RunFxpCopiesTheReleaseAlongTheChainsByteForByte()
        {
            string name = UploadRelease("Fxp Chain");
            OpenFxp();
            Assert.Equal(name, Field<TextBox>(fxp, "txtReleaseName").Text);
            Click(main, "btnRunFXP_Click");
            WaitFor(() => Enumerable.Range(2, 8).All(n => Field<TextBox>(fxp, "txtFTP" + n + "Response").BackColor == System.Drawing.Color.Lime), 60);
            foreach (var site in Sites)
            {
                Assert.Equal(File.ReadAllBytes(SiteFile("dump", name, "01-", ".mp3")), File.ReadAllBytes(SiteFile(site, name, "01-", ".mp3")));
                Assert.Equal(File.ReadAllBytes(SiteFile("dump", name, "00-", ".nfo")), File.ReadAllBytes(SiteFile(site, name, "00-", ".nfo")));
                Assert.Equal(File.ReadAllBytes(SiteFile("dump", name, "00-", ".sfv")), File.ReadAllBytes(SiteFile(site, name, "00-", ".sfv")));
            }
            for (int n = 2; n <= 9; n++)
            {
                Assert.Contains("has been transferred via FXP", Box(fxp, n));
                Assert.Contains("READY TO PRE", Box(fxp, n));
            }
            Assert.Contains("230 FXP Started to FEO.", Box(fxp, 1));
            Assert.Matches("File transfer succeeded. Transfered [0-9]+ bytes in [0-9]+ seconds.", File.ReadAllText(Path.Combine(Work, "C:", "1", "FEO.txt")));
            Assert.Contains("File transfer succeeded.", File.ReadAllText(Path.Combine(Work, "C:", "1", "AUR.txt")));
            Close();
        }
    }
}
