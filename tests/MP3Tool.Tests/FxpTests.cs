/*
 * Drives the FXP window (Form2) end to end from the main window (Form1), against FTP sites whose
 * files sit under FtpRoot, and checks the window's response boxes and status labels as well as the
 * files that land in each site's folder. Most tests open the window through OpenFxp, which waits
 * until Connected holds, and end with Close, which waits for all connect logging to finish before
 * killing FXP. Tests that need a release first call UploadRelease, which builds one in a separate
 * main window and uploads it with a script. Box n is response box txtFTPnResponse; boxes 2 to 9
 * belong to Sites[n - 2], and box 1 carries the overall login and FXP messages.
 */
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
        /// <summary>
        /// Order matters: index i is response box i + 2 and chklSites item i (item 1 is AUR, item 7
        /// is ALC), and each name also forms the label field lbl&lt;site&gt;status.
        /// </summary>
        private static readonly string[] Sites = { "FEO", "AUR", "B0W", "NMD", "HOG", "CH", "GY", "ALC" };
        /// <summary>
        /// Rebex session fields that SessionsReady requires to be in FtpState.Ready; other sessions
        /// such as ftp2, ftp3, ftp8 or ftp9 are touched by single tests but never waited on.
        /// </summary>
        private static readonly string[] Sessions = { "ftp0", "ftp1", "ftp1_1", "ftp1_2", "ftp1_3", "ftp1_4", "ftp2_1", "ftp2_2", "ftp2_3", "ftp6_1" };
        /// <summary>
        /// Each site's files sit under FtpRoot/&lt;site in lower case&gt;; tests read this tree to
        /// check transfers and change it to provoke failures.
        /// </summary>
        private static readonly string FtpRoot = Path.Combine(RepoRoot, "run", "ftp", "root");
        /// <summary>
        /// Set by each test that opens windows; Close returns at once while main is still null.
        /// </summary>
        private Form1 main;
        private Form2 fxp;

        /// <summary>
        /// Snapshot text of the window: boxes 1 to 9 numbered, then each site's status line,
        /// whether the window is disposed, whether tmrSiteStatus runs and the current thread id;
        /// empty before any window is opened.
        /// </summary>
        protected override string State()
        {
            return fxp == null ? "" : string.Join("\n", Enumerable.Range(1, 9).Select(n => n + ": " + Box(fxp, n))) + string.Join("\n", Sites.Select(x => Status(fxp, x)))
                + " disposed=" + fxp.IsDisposed + " tmrSiteStatus=" + Field<System.Windows.Forms.Timer>(fxp, "tmrSiteStatus").Enabled + " thread=" + Thread.CurrentThread.ManagedThreadId;
        }

        /// <summary>
        /// Field names are built from the arguments, so Box(f, 3) reads txtFTP3Response and
        /// Status(f, "CH") reads lblCHstatus; the spelling must match the window's fields exactly.
        /// </summary>
        private static string Box(Form2 f, int n) { return Field<TextBox>(f, "txtFTP" + n + "Response").Text; }
        private static string Status(Form2 f, string site) { return Field<Label>(f, "lbl" + site + "status").Text; }

        /// <summary>Opens the FXP window from the main window's FXP menu and waits for every site.</summary>
        private Form2 OpenFxp()
        {
            main = OpenMain();
            // The window is not created here; after the menu handler runs, it is read back from
            // main's FXP field.
            Click(main, "fXPToolStripMenuItem_Click");
            fxp = Field<Form2>(main, "FXP");
            WaitFor(() => Connected(fxp));
            return fxp;
        }

        /// <summary>A release made by the main window's Create Release, uploaded to DUMP.</summary>
        private string UploadRelease(string artist)
        {
            // A separate main window is used and disposed; only the release name it produced
            // outlives it, and the FXP window opened later shows that name.
            using (var form = OpenMain())
            {
                SelectFolder(form, Release("Raw " + artist, "vbr44.mp3"));
                Field<TextBox>(form, "grp2txtArtist").Text = artist;
                Field<TextBox>(form, "grp2txtTitle").Text = "Title";
                // A new Guid gives the album a six-character suffix that differs on every call.
                Field<TextBox>(form, "grp2txtAlbum").Text = "Album " + Guid.NewGuid().ToString("N").Substring(0, 6);
                Field<ComboBox>(form, "grp2cmbGenre").Text = "Pop";
                Click(form, "btnCreateRelease_Click");
                // Create Release fills grp2txtReleaseName; that folder under Work/music is passed
                // to upload.sh in quotes because the name may contain spaces, and a non-zero exit
                // fails the test.
                string name = Field<TextBox>(form, "grp2txtReleaseName").Text;
                var p = Process.Start(Path.Combine(RepoRoot, "stubs", "upload.sh"), "\"" + Path.Combine(Work, "music", name) + "\"");
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
                return name;
            }
        }

        private static string SiteFile(string site, string name, string prefix, string ext)
        {
            // The folder keeps the release name's case and the file name is lowered:
            // SiteFile("FEO", "A_B", "01-", ".mp3") gives FtpRoot/feo/A_B/01-a_b.mp3.
            return Path.Combine(FtpRoot, site.ToLower(), name, prefix + name.ToLower() + ext);
        }

        /// <summary>
        /// Splitting gives one more piece than there are matches: "x W y W" split on "W" yields
        /// three pieces, so the count is 2.
        /// </summary>
        private static int Count(string text, string word) { return text.Split(new[] { word }, StringSplitOptions.None).Length - 1; }

        private static bool SessionsReady(Form2 f) { return Sessions.All(s => Field<Rebex.Net.Ftp>(f, s).State == Rebex.Net.FtpState.Ready); }

        /// <summary>Every connect thread of the window is through: each box shows its folder, each site is Online, each session idle.</summary>
        internal static bool Connected(Form2 f)
        {
            // All three must hold at once: boxes 1 to 9 show a Current Directory line, all eight
            // labels read Online and all ten sessions are Ready. A site left Offline keeps this
            // false, so tests that expect a dropped site wait on their own condition instead.
            return Enumerable.Range(1, 9).All(n => Box(f, n).Contains("Current Directory")) && Sites.All(s => Status(f, s) == s + " Status: Online")
                && SessionsReady(f);
        }

        /// <summary>Kill FXP once every site's connect thread has logged its end ("Current Directory"
        /// or "Offline"): a thread still logging into a disposed window would crash the test host.</summary>
        private void Close()
        {
            if (main == null) return;
            // Only boxes 2 to 9 are checked. Each Connecting to line must be matched by a Current
            // Directory or Offline line, so reconnects started by keep-alive or Connect count too;
            // after two connects and one success, 2 is not 1 and the wait goes on.
            WaitFor(() => Enumerable.Range(2, 8).Select(n => Box(fxp, n)).All(b => Count(b, "Connecting to") == Count(b, "Current Directory") + Count(b, "Offline")));
            Click(main, "btnKillFXP_Click");
        }

        [Fact]
        public void OpeningConnectsEverySiteAndLogsTheLogin()
        {
            OpenFxp();
            // All eight sites start checked, in the same order as Sites.
            Assert.Equal(Sites, Field<CheckedListBox>(fxp, "chklSites").CheckedItems.Cast<string>());
            Assert.Equal("PRILETEC FXP TOOL 3.0", fxp.Text);
            for (int n = 2; n <= 9; n++)
            {
                Assert.Contains("Connecting to " + Sites[n - 2], Box(fxp, n));
                Assert.Contains("230 User mp3ftp logged in.", Box(fxp, n));
                // Each session lands in a folder named after its site in lower case.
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
            // The line two below the [CH] header is overwritten with Port=1 so that CH cannot
            // connect; the code goes by that line's position, not by its key.
            lines[ch + 2] = "Port=1";
            File.WriteAllLines(ini, lines);
            main = OpenMain();
            Click(main, "fXPToolStripMenuItem_Click");
            fxp = Field<Form2>(main, "FXP");
            // Connected never holds while CH is offline, so the wait is on box 7 (CH) reaching
            // Offline, on GY coming Online and on the sessions being Ready.
            WaitFor(() => Box(fxp, 7).Contains("Offline") && Status(fxp, "GY") == "GY Status: Online" && SessionsReady(fxp));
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
            // A Lime background on each of boxes 2 to 9 marks that site as done; the wait is given
            // the longer limit of 60 because every chain has to finish.
            WaitFor(() => Enumerable.Range(2, 8).All(n => Field<TextBox>(fxp, "txtFTP" + n + "Response").BackColor == System.Drawing.Color.Lime), 60);
            foreach (var site in Sites)
            {
                // Every site's mp3, nfo and sfv must equal the copies uploaded to DUMP byte for
                // byte.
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
            // Per-site session logs in Work/C:/1 record each transfer; FEO's line is matched with
            // its byte count and seconds.
            Assert.Matches("File transfer succeeded. Transfered [0-9]+ bytes in [0-9]+ seconds.", File.ReadAllText(Path.Combine(Work, "C:", "1", "FEO.txt")));
            Assert.Contains("File transfer succeeded.", File.ReadAllText(Path.Combine(Work, "C:", "1", "AUR.txt")));
            Close();
        }

        [Fact]
        public void DroppedSitesAreNotMarkedReadyAndAurReconnects()
        {
            string name = UploadRelease("Dropped Sites");
            OpenFxp();
            // These four sessions are disconnected behind the window's back; afterwards only box 3
            // (AUR) is awaited, AUR must hold the mp3, boxes 2, 4 and 8 must lack READY TO PRE,
            // and NMD must get no folder.
            foreach (var session in new[] { "ftp2", "ftp3", "ftp4", "ftp8" })
                Field<Rebex.Net.Ftp>(fxp, session).Disconnect();
            RunFxpAndWait(3);
            Assert.Equal(File.ReadAllBytes(SiteFile("dump", name, "01-", ".mp3")), File.ReadAllBytes(SiteFile("AUR", name, "01-", ".mp3")));
            foreach (int n in new[] { 2, 4, 8 })
                Assert.DoesNotContain("READY TO PRE", Box(fxp, n));
            Assert.False(Directory.Exists(Path.Combine(FtpRoot, "nmd", name)));
            Close();
        }

        [Fact]
        public void RunFxpWithNoFxpWindowOpensIt()
        {
            main = OpenMain();
            Click(main, "btnRunFXP_Click");
            fxp = Field<Form2>(main, "FXP");
            // Run FXP with no window open must create the window, and it must connect like one
            // opened from the menu.
            WaitFor(() => Connected(fxp));
            Close();
        }

        /// <summary>
        /// Waits only for the given boxes to turn Lime, so a test can leave out sites it has
        /// dropped.
        /// </summary>
        private void RunFxpAndWait(params int[] boxes)
        {
            Click(main, "btnRunFXP_Click");
            WaitFor(() => boxes.All(n => Field<TextBox>(fxp, "txtFTP" + n + "Response").BackColor == System.Drawing.Color.Lime), 60);
        }

        /// <summary>
        /// The disconnect item acts on the box set as the menu's source control, so the box number
        /// picks the site: 3 drops AUR.
        /// </summary>
        private void DisconnectFromMenu(int box)
        {
            // What a right-click on the box does before the menu opens.
            Call(Field<ContextMenuStrip>(fxp, "contextMenu"), "SetSourceControl", Field<TextBox>(fxp, "txtFTP" + box + "Response"));
            Click(fxp, "disconnectToolStripMenuItem_Click");
        }

        [Fact]
        public void FxpPreAnnouncesTheReleaseOnceEverySiteIsReady()
        {
            string name = UploadRelease("Pre Sites");
            OpenFxp();
            // The wait ends when box 1 shows PREED and every site box holds a 500 reply, which is
            // how these servers answer site pre.
            fxp.FXPPRE();
            WaitFor(() => Box(fxp, 1).Contains("PREED") && Enumerable.Range(2, 8).All(n => Box(fxp, n).Contains("500")), 60);
            for (int n = 2; n <= 9; n++)
            {
                Assert.Contains("READY TO PRE", Box(fxp, n));
                Assert.Contains("site pre " + name + "\r\n", Box(fxp, n));
                Assert.Contains("not understood", Box(fxp, n));
            }
            Close();
        }

        [Fact]
        public void PreButtonAnnouncesAtOnce()
        {
            OpenFxp();
            // sendtext is static on Form1, so the value outlives this test; running the
            // tmrReleaseName tick makes the window take it up before Check runs.
            Form1.sendtext = "Pre_Now-Release-2026-PRILETEC";
            Click(fxp, "tmrReleaseName_Tick");
            Click(fxp, "btnCheck_Click");
            // ALC's home folder is gone, so its session cannot return there after the pre.
            string alc = Path.Combine(FtpRoot, "alc");
            Directory.Move(alc, alc + ".gone");
            try
            {
                Click(fxp, "btnPRE_Click");
                WaitFor(() => Enumerable.Range(2, 8).All(n => Box(fxp, n).Contains("not understood")));
                Assert.Contains("site pre Pre_Now-Release-2026-PRILETEC\r\n", Box(fxp, 5));
                // The 550 in box 9 (ALC) is the failed return to the moved home folder; the
                // finally below moves the folder back even if a wait fails.
                WaitFor(() => Box(fxp, 9).Contains("550"));
            }
            finally { Directory.Move(alc + ".gone", alc); }
            Close();
        }

        [Fact]
        public void CheckSaysWhetherTheReleaseIsOnEachSite()
        {
            string name = UploadRelease("Check Sites");
            OpenFxp();
            RunFxpAndWait(2, 3, 4, 5, 6, 7, 8, 9);
            Click(fxp, "btnCheck_Click");
            long size = new FileInfo(SiteFile("dump", name, "01-", ".mp3")).Length;
            foreach (var site in Sites)
            {
                Assert.Equal(site + " Status: Release Folder Exists", Status(fxp, site));
                Assert.Equal(System.Drawing.Color.Lime, Field<Label>(fxp, "lbl" + site + "status").BackColor);
            }
            // After a full run, lblFTP9size shows the mp3's size exactly as it is on DUMP.
            Assert.Equal("Size: " + size, Field<Label>(fxp, "lblFTP9size").Text);
            Form1.sendtext = "Not_There-Release-2026-PRILETEC";
            Click(fxp, "tmrReleaseName_Tick");
            Click(fxp, "btnCheck_Click");
            // A name that no site holds turns every label to BAD and its background red.
            Assert.All(Sites, site => Assert.Equal(site + " Status: BAD - not Exists", Status(fxp, site)));
            Assert.Equal(System.Drawing.Color.Red, Field<Label>(fxp, "lblGYstatus").BackColor);
            Form1.sendtext = "";
            Click(fxp, "tmrReleaseName_Tick");
            Click(fxp, "btnCheck_Click");
            Assert.Contains("Release is not Selected", Messages);
            // Delete with no release name touches no site.
            Click(fxp, "btnDelete_Click");
            // Exactly two such messages, one from Check and one from Delete; the sleep then gives
            // any stray delete time to act before the files are checked to be still there.
            Assert.Equal(2, Messages.Count(m => m == "Release is not Selected"));
            Thread.Sleep(500);
            Assert.All(Sites, site => Assert.True(File.Exists(SiteFile(site, name, "01-", ".mp3"))));
            Close();
        }

        [Fact]
        public void DeleteRemovesTheReleaseFromEverySite()
        {
            string name = UploadRelease("Delete Sites");
            OpenFxp();
            RunFxpAndWait(2, 3, 4, 5, 6, 7, 8, 9);
            Click(fxp, "btnCheck_Click");
            Click(fxp, "btnDelete_Click");
            WaitFor(() => Sites.All(site => !Directory.Exists(Path.Combine(FtpRoot, site.ToLower(), name))));
            WaitFor(() => Enumerable.Range(2, 8).All(n => Box(fxp, n).Contains("Direcotry " + name + " Deleted.")));
            // A file the site refuses to delete is reported in that site's box.
            string locked = Path.Combine(FtpRoot, "ch", name, "locked");
            // A non-empty subfolder is made in CH's otherwise deleted release folder, so the
            // second delete fails on CH with a 550 while FEO, whose folder is gone, reports Not
            // Exists.
            Directory.CreateDirectory(locked);
            File.WriteAllText(Path.Combine(locked, "file"), "x");
            try
            {
                Click(fxp, "btnDelete_Click");
                WaitFor(() => Box(fxp, 7).Contains("Direcotry " + name + " Not Deleted: 550"));
                WaitFor(() => Box(fxp, 2).Contains("Direcotry " + name + " Not Exists."));
            }
            finally { Directory.Delete(Path.Combine(FtpRoot, "ch", name), true); }
            Close();
        }

        [Fact]
        public void DisconnectConnectAndTheBoxMenuDisconnect()
        {
            OpenFxp();
            // Disconnect must clear the boxes and drop the sessions at once; Connect must bring
            // every site back Online.
            Click(fxp, "btnDisconnect_Click");
            Assert.All(Sites, site => Assert.Equal(site + " Status: Disconnected", Status(fxp, site)));
            Assert.Equal("", Box(fxp, 2));
            Assert.False(Field<Rebex.Net.Ftp>(fxp, "ftp1_1").IsConnected);
            Click(fxp, "btnConnect_Click");
            WaitFor(() => Sites.All(site => Status(fxp, site) == site + " Status: Online") && Enumerable.Range(2, 8).All(n => Box(fxp, n).Contains("Current Directory")) && SessionsReady(fxp));
            DisconnectFromMenu(3);
            // Disconnecting box 3 from the menu unticks AUR (item 1) and clears the box at once,
            // but AUR's label changes only after the window's timers run: DoEvents, a 1.1 second
            // sleep and DoEvents again let a tick be handled on this thread.
            Assert.False(Field<CheckedListBox>(fxp, "chklSites").GetItemChecked(1));
            Assert.Equal("", Box(fxp, 3));
            Application.DoEvents();
            Thread.Sleep(1100);
            Application.DoEvents();
            Assert.Equal("AUR Status: Disconnected", Status(fxp, "AUR"));
            Assert.Equal("FEO Status: Online", Status(fxp, "FEO"));
            Close();
        }

        [Fact]
        public void KeepAliveTouchesIdleSitesAndReconnectsADroppedOne()
        {
            OpenFxp();
            Click(fxp, "tmrKeepAlive_Tick");
            // The first tick sends NOOP on every site box.
            Assert.All(Enumerable.Range(2, 8), n => Assert.Contains("NOOP Send...", Box(fxp, n)));
            string pid = File.ReadAllText(Path.Combine(RepoRoot, "run", "ftp", "sites.pid")).Trim();
            // The child processes of the pid stored in run/ftp/sites.pid are killed, so the next
            // tick finds the sessions dropped. Box 2 then splitting into three pieces means it has
            // logged Current Directory a second time, i.e. FEO reconnected.
            Process.Start("pkill", "-P " + pid).WaitForExit();
            Thread.Sleep(300);
            Click(fxp, "tmrKeepAlive_Tick");
            WaitFor(() => Box(fxp, 2).Split(new[] { "Current Directory" }, StringSplitOptions.None).Length == 3);
            WaitFor(() => Status(fxp, "FEO") == "FEO Status: Online");
            Close();
        }

        [Fact]
        public void KillFxpDisconnectsAndUntickingClosesTheWindow()
        {
            main = OpenMain();
            // Ticking chkFXP opens the window just as the menu does; unticking it must dispose the
            // window and clear main's FXP field.
            Field<CheckBox>(main, "chkFXP").Checked = true;
            fxp = Field<Form2>(main, "FXP");
            WaitFor(() => Connected(fxp));
            Click(main, "btnKillFXP_Click");
            foreach (var session in new[] { "ftp1", "ftp1_1", "ftp2", "ftp2_1", "ftp6_1", "ftp9" })
                Assert.False(Field<Rebex.Net.Ftp>(fxp, session).IsConnected, session);
            Field<CheckBox>(main, "chkFXP").Checked = false;
            Assert.Null(Field<Form2>(main, "FXP"));
            Assert.True(fxp.IsDisposed);
        }

        [Fact]
        public void MainWindowStartClearsTheSessionLogs()
        {
            // A log left from an earlier run must be gone as soon as a main window opens.
            string log = Path.Combine(Work, "C:", "1", "FEO.txt");
            File.WriteAllText(log, "old transfer line");
            using (OpenMain())
                Assert.False(File.Exists(log));
        }

        [Fact]
        public void WithoutAlcHogGetsTheMp3Itself()
        {
            string name = UploadRelease("No Alc");
            OpenFxp();
            // With item 7 (ALC) unticked, HOG must get the mp3 itself, box 1 must report
            // completion on HOG without naming ALC, and no ALC folder may appear.
            Field<CheckedListBox>(fxp, "chklSites").SetItemChecked(7, false);
            RunFxpAndWait(2, 3, 4, 5, 6, 7, 8);
            Assert.Equal(File.ReadAllBytes(SiteFile("dump", name, "01-", ".mp3")), File.ReadAllBytes(SiteFile("HOG", name, "01-", ".mp3")));
            Assert.Contains("230 FXP Completed On HOG.", Box(fxp, 1));
            Assert.DoesNotContain("ALC", Box(fxp, 1));
            Assert.False(Directory.Exists(Path.Combine(FtpRoot, "alc", name)));
            Close();
        }

        [Fact]
        public void WithNoOnwardSitesFeoIsCopiedAndReportedDirectly()
        {
            string name = UploadRelease("Feo Only");
            OpenFxp();
            // Boxes 5, 6 and 7 (NMD, HOG, CH) are dropped, so FEO has no onward sites: box 1 must
            // report completion on FEO and none of the three may get a folder.
            DisconnectFromMenu(5);
            DisconnectFromMenu(6);
            DisconnectFromMenu(7);
            RunFxpAndWait(2, 3, 4, 8);
            Assert.Contains("230 FXP Completed On FEO.", Box(fxp, 1));
            Assert.Contains("File 01-" + name.ToLower() + ".mp3 has been transferred via FXP.", Box(fxp, 2));
            Assert.Equal(File.ReadAllBytes(SiteFile("dump", name, "01-", ".mp3")), File.ReadAllBytes(SiteFile("FEO", name, "01-", ".mp3")));
            foreach (var site in new[] { "nmd", "hog", "ch" })
                Assert.False(Directory.Exists(Path.Combine(FtpRoot, site, name)));
            Close();
        }
    }
}
