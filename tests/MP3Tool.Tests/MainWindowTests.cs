/*
 * Drives the main window through its own event handlers and checks what it shows and what it
 * writes to disk, using small MP3 fixtures in per-test release folders. Each test builds a folder
 * with Release, opens the window with OpenMain and loads the folder with SelectFolder, then sets
 * controls through Field and fires handlers by name with Click. Left-hand "grp1" fields show the
 * loaded file and right-hand "grp2" fields hold the new tag, from which the release name and the
 * text preview in txtSKL are built. Create-release tests then look under Work/music for the
 * renamed folder, its .nfo and .sfv, and the rewritten tags. Boxes shown to the user are read back
 * from Messages in the order they appeared.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MP3Tool.Tests
{
    /// <summary>The main window's jobs, through Form1's own handlers, on small MP3 files.</summary>
    public class MainWindowTests : Harness
    {
        /// <summary>
        /// Controls are found by the name of the form's field, not by their on-screen label, so
        /// renaming a field in the form breaks these helpers.
        /// </summary>
        private static string Text(Form1 form, string name) { return Field<Control>(form, name).Text; }
        private static void Set(Form1 form, string name, string text) { Field<Control>(form, name).Text = text; }
        /// <summary>
        /// The status strip label is not a Control, so it is read through its own type.
        /// </summary>
        private static string Status(Form1 form) { return Field<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text; }

        /// <summary>
        /// Fills every right-hand field that the create and rename handlers need, so those handlers
        /// get past their blank-field check.
        /// </summary>
        private static void FillNewTag(Form1 form)
        {
            Set(form, "grp2txtArtist", "New Artist");
            Set(form, "grp2txtTitle", "New Title");
            Set(form, "grp2txtAlbum", "New Album");
            Set(form, "grp2cmbGenre", "Pop");
            Set(form, "grp2txtComment", "A comment");
        }

        [Fact]
        public void SelectFolderShowsTagsStreamDataPreviewAndCrcs()
        {
            // The fixture's tag holds Old Artist, Old Title, Old Album, Rock, 2019 and track 3,
            // which the asserts below read back.
            string dir = Release("Old.Release", "vbr44.mp3");
            using (var form = OpenMain())
            {
                SelectFolder(form, dir);
                Assert.Equal(new[] { "vbr44.mp3" }, Field<ListBox>(form, "lstMP3s").Items.Cast<string>());
                Assert.Equal("Old Artist", Text(form, "grp1txtArtist"));
                Assert.Equal("Old Title", Text(form, "grp1txtTitle"));
                Assert.Equal("Old Album", Text(form, "grp1txtAlbum"));
                Assert.Equal("Rock", Text(form, "grp1txtGenre"));
                Assert.Equal("2019", Text(form, "grp1txtYear"));
                Assert.Equal("03", Text(form, "grp1txtTrack"));
                // The fixture lasts about a second and weighs about 10 KB, hence "0:01" and "0.01
                // MB".
                Assert.Equal("0:01", Text(form, "grp1txtTime"));
                Assert.Equal("0.01 MB", Text(form, "grp1txtFilesize"));
                Assert.Equal("44.1kHz", Text(form, "grp1txtSampleRate"));
                // The average bitrate of a VBR file depends on its frames, so only its form is
                // checked, and it is then reused to check the preview's Quality line.
                Assert.Matches("^[0-9]+kbps$", Text(form, "grp1txtAvgBitrate"));
                Assert.Equal("YES", Text(form, "grp1txtisVBR"));
                Assert.Contains("Size    : 0.01 MB  ", Text(form, "txtSKL"));
                Assert.Contains("Quality : 44.1kHz/~" + Text(form, "grp1txtAvgBitrate"), Text(form, "txtSKL"));
                // The tag CRC and the one recomputed from the file must match for the result label
                // to read OK.
                Assert.Equal(Text(form, "grp1txtTagCRC"), Text(form, "grp1txtInfoActualTagCRC"));
                Assert.Equal("OK", Text(form, "grp1lblResult"));
                Assert.Equal("File Loaded", Status(form));
            }
        }

        [Fact]
        public void SelectFolderCancelledWithNoFolderAsksAgain()
        {
            using (var form = OpenMain())
            {
                // With no folder chosen, the handler only shows the retry message and loads
                // nothing.
                Click(form, "btnSelectFolder_Click");
                Assert.Equal(new[] { "No release dir selected, try again." }, Messages);
            }
        }

        [Fact]
        public void ClickingAFileOfSeveralShowsThatFile()
        {
            string dir = Release("Two", "vbr44.mp3", "cbr48.mp3");
            using (var form = OpenMain())
            {
                SelectFolder(form, dir);
                var list = Field<ListBox>(form, "lstMP3s");
                // The listing order is not fixed, so it is sorted before comparing.
                Assert.Equal(new[] { "cbr48.mp3", "vbr44.mp3" }, list.Items.Cast<string>().OrderBy(n => n));
                list.SelectedItem = "cbr48.mp3";
                Click(form, "lstMP3s_Click");
                Assert.Equal("Second", Text(form, "grp1txtTitle"));
                Assert.Equal("48.0kHz", Text(form, "grp1txtSampleRate"));
                Assert.Equal("128kbps", Text(form, "grp1txtAvgBitrate"));
                Assert.Equal("NO", Text(form, "grp1txtisVBR"));
                // The track shown is the file's position in the list plus one, in two digits, not
                // the number stored in its tag.
                Assert.Equal((list.SelectedIndex + 1).ToString("00"), Text(form, "grp1txtTrack"));
            }
        }

        [Fact]
        public void RefreshRereadsTheFolderAndRendersThePreview()
        {
            string dir = Release("Refresh", "vbr44.mp3");
            using (var form = OpenMain())
            {
                SelectFolder(form, dir);
                // The title is changed on disk behind the form's back, so only a reread of the
                // folder can show it.
                var tag = TagLib.File.Create(Path.Combine(dir, "vbr44.mp3"));
                tag.Tag.Title = "Changed Title";
                tag.Save();
                Set(form, "grp2txtArtist", "Artist After");
                Click(form, "btnRefresh_Click");
                Assert.Equal("Changed Title", Text(form, "grp1txtTitle"));
                // Refresh also rebuilds the preview from the right-hand fields, so an artist typed
                // there appears in it.
                Assert.Contains("Artist  : Artist After", Text(form, "txtSKL"));
            }
        }

        [Fact]
        public void CopyToRightFillsTheNewTagAndPreview()
        {
            string dir = Release("Copy", "vbr44.mp3");
            using (var form = OpenMain())
            {
                SelectFolder(form, dir);
                Click(form, "btngrp1CopyToRight_Click");
                Assert.Equal("Old Artist", Text(form, "grp2txtArtist"));
                Assert.Equal("Old Title", Text(form, "grp2txtTitle"));
                Assert.Equal("Old Album", Text(form, "grp2txtAlbum"));
                Assert.Equal("Rock", Text(form, "grp2cmbGenre"));
                // The preview line is the track, then artist-title, then the length.
                Assert.Contains("03 Old Artist-Old Title 0:01", Text(form, "txtSKL"));
            }
        }

        [Fact]
        public void ReleaseNameIsBuiltAndCleaned()
        {
            using (var form = OpenMain())
            {
                // The year is chosen from the combo's list, not typed, so "2018" must be one of
                // its items.
                Field<ComboBox>(form, "grp2cmbYear").SelectedItem = "2018";
                Set(form, "grp2txtAlbum", "Live  2018");
                Set(form, "grp2txtArtist", "Rock & Roll + Björk Ünder!");
                // Spaces become underscores and the double space is collapsed, & and + become
                // "And", ö and Ü become "oe" and "Ue", and "!" is dropped; the album already ends
                // in 2018, so the expected name does not add the year again.
                Assert.Equal("Rock_And_Roll_And_Bjoerk_Uender-Live_2018-PRILETEC", Text(form, "grp2txtReleaseName"));
                Field<CheckBox>(form, "grp2chkInternal").Checked = true;
                // Ticking Internal adds "_INT" to the suffix.
                Assert.EndsWith("-PRILETEC_INT", Text(form, "grp2txtReleaseName"));
                Set(form, "grp2txtReleaseName", "A--B___C");
                // Runs of dashes or of underscores collapse to one, so the name is cleaned even
                // when typed in directly.
                Assert.Equal("A-B_C", Text(form, "grp2txtReleaseName"));
            }
        }

        [Fact]
        public void NotesAreFramedToTheTemplateWidth()
        {
            string dir = Release("Notes", "vbr44.mp3");
            using (var form = OpenMain())
            {
                SelectFolder(form, dir);
                Set(form, "grp2txtNotes", "short note\r\n" + new string('x', 70));
                Click(form, "btnRefresh_Click");
                var lines = Text(form, "txtSKL").Replace("\r", "").Split('\n');
                // The preview's first line sets the frame width that every notes line must match.
                int width = lines[0].Length;
                Assert.Contains(lines, l => l.StartsWith("\u2551 short note ") && l.Length == width);
                // The 70-character run is broken after 59 characters, and that line is padded with
                // 11 spaces to 70 inner columns, so it is 74 wide between its "║ " and " ║"
                // borders.
                Assert.Contains(lines, l => l == "\u2551 " + new string('x', 59) + new string(' ', 11) + " \u2551");
            }
        }

        [Fact]
        public void CopyToClipboardPutsTheNameThereOrSaysItIsEmpty()
        {
            using (var form = OpenMain())
            {
                // With no artist or album the release name is empty, so the button only shows a
                // message.
                Click(form, "grp2btnCopyToClip_Click");
                Assert.Equal(new[] { "ReleaseName is Empty" }, Messages);
                Set(form, "grp2txtArtist", "Clip");
                Set(form, "grp2txtAlbum", "Board");
                Click(form, "grp2btnCopyToClip_Click");
                Assert.Equal(Text(form, "grp2txtReleaseName"), Clipboard.GetText());
                // The name goes both to the clipboard and to the form's static sendtext.
                Assert.Equal(Text(form, "grp2txtReleaseName"), Form1.sendtext);
            }
        }

        [Fact]
        public void CreateReleaseRepairsTagsRenamesAndWritesNfoAndSfv()
        {
            string dir = Release("Old.Release", "vbr44.mp3");
            using (var form = OpenMain())
            {
                SelectFolder(form, dir);
                FillNewTag(form);
                Field<ComboBox>(form, "grp2cmbYear").SelectedItem = "2017";
                string name = Text(form, "grp2txtReleaseName");
                // The year from the combo is added after the album, as in
                // New_Artist-New_Album-2017.
                Assert.Equal("New_Artist-New_Album-2017-PRILETEC", name);
                Click(form, "btnCreateRelease_Click");

                string rel = Path.Combine(Work, "music", name), lower = name.ToLower();
                // The old folder is renamed to the release name, so it no longer exists under its
                // old path.
                Assert.False(Directory.Exists(dir));
                // Every file name is lowered, with "00-" for the .nfo and .sfv and "01-" for the
                // single track.
                Assert.Equal(new[] { "00-" + lower + ".nfo", "00-" + lower + ".sfv", "01-" + lower + ".mp3" },
                    Directory.GetFiles(rel).Select(Path.GetFileName).OrderBy(n => n));
                string mp3 = Path.Combine(rel, "01-" + lower + ".mp3");
                var v1 = IdSharp.Tagging.ID3v1.ID3v1Helper.CreateID3v1(mp3);
                // The ID3v1 tag is read with a second library so the v1 write is checked apart
                // from the v2 one; the track number there is 1.
                Assert.Equal(new object[] { "New Title", "New Artist", "New Album", "2017", 1 }, new object[] { v1.Title, v1.Artist, v1.Album, v1.Year, v1.TrackNumber });
                using (var tag = TagLib.File.Create(mp3))
                {
                    Assert.Equal("New Title", tag.GetTag(TagLib.TagTypes.Id3v2).Title);
                    Assert.Equal("Pop", tag.GetTag(TagLib.TagTypes.Id3v2).FirstGenre);
                }
                // The .nfo is written in code page 437, so it is read back with that encoding.
                string nfo = File.ReadAllText(Path.Combine(rel, "00-" + lower + ".nfo"), System.Text.Encoding.GetEncoding(437));
                Assert.Contains("Release : New Artist-New Album", nfo);
                string crc;
                // Each byte of the CRC becomes two lowercase hex digits, the form the .sfv line
                // holds after the file name.
                using (var fs = File.OpenRead(mp3)) crc = string.Concat(new Crc32().ComputeHash(fs).Select(b => b.ToString("x2")));
                Assert.Contains("01-" + lower + ".mp3 " + crc, File.ReadAllLines(Path.Combine(rel, "00-" + lower + ".sfv")));
                Assert.Equal("OK", Text(form, "grp1lblResult"));
                Assert.Equal("New Title", Text(form, "grp1txtTitle"));
                // A finished release also copies its name to the clipboard.
                Assert.Equal(name, Clipboard.GetText());
            }
        }

        [Fact]
        public void CreateReleaseWithABlankFieldTouchesNothing()
        {
            string dir = Release("Blank", "vbr44.mp3");
            using (var form = OpenMain())
            {
                SelectFolder(form, dir);
                FillNewTag(form);
                // A single space counts as blank, so the blank-field check must trim.
                Set(form, "grp2txtTitle", " ");
                // The bytes are kept so the check can prove the file was not rewritten, not just
                // left in place.
                byte[] before = File.ReadAllBytes(Path.Combine(dir, "vbr44.mp3"));
                Click(form, "btnCreateRelease_Click");
                Assert.Equal(new[] { "Please fill all value." }, Messages);
                Assert.Equal(new[] { "vbr44.mp3" }, Directory.GetFiles(dir).Select(Path.GetFileName));
                Assert.Equal(before, File.ReadAllBytes(Path.Combine(dir, "vbr44.mp3")));
                // Split mode joins nothing either while a field is blank.
                File.Copy(Path.Combine(dir, "vbr44.mp3"), Path.Combine(dir, "vbr44b.mp3"));
                // Reloading picks up the copied file, so split mode has two files to join.
                SelectFolder(form, dir);
                Field<CheckBox>(form, "chkSplit").Checked = true;
                Click(form, "btnCreateRelease_Click");
                // Both attempts stop at the same message, so it appears twice in all.
                Assert.Equal(2, Messages.Count(m => m == "Please fill all value."));
                Assert.Equal(new[] { "vbr44.mp3", "vbr44b.mp3" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n));
            }
        }

        [Fact]
        public void CreateReleaseBesideAFolderOfTheSameNameStaysInItsOwnFolder()
        {
            string dir = Release("Taken", "vbr44.mp3");
            using (var form = OpenMain())
            {
                SelectFolder(form, dir);
                FillNewTag(form);
                string name = Text(form, "grp2txtReleaseName"), other = Path.Combine(Work, "music", name);
                // An empty folder with the release name already exists, so the rename cannot take
                // that path.
                Directory.CreateDirectory(other);
                Click(form, "btnCreateRelease_Click");
                // The new folder stays empty, and the .sfv is found in the old one, so the files
                // were written before the rename was tried.
                Assert.Empty(Directory.GetFiles(other));
                Assert.Contains("00-" + name.ToLower() + ".sfv", Directory.GetFiles(dir).Select(Path.GetFileName));
                Assert.Equal("Cant rename folder, release failed!", Status(form));
            }
        }

        [Fact]
        public void RenameMovesTheFolderAndThePathFollows()
        {
            string dir = Release("Rename Me", "vbr44.mp3");
            using (var form = OpenMain())
            {
                SelectFolder(form, dir);
                FillNewTag(form);
                Click(form, "btnRenameFolder_Click");
                Assert.True(Directory.Exists(Path.Combine(Work, "music", Text(form, "grp2txtReleaseName"))));
                Click(form, "btnRefresh_Click");
                Assert.Equal("Old Title", Text(form, "grp1txtTitle"));
            }
        }

        [Fact]
        public void CreateReleaseInSplitModeJoinsTheFilesInNameOrderFirst()
        {
            // 02 is made before 01, so a folder that lists its files by creation order shows 02 first.
            string dir = Release("Split"), data = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "data");
            File.Copy(Path.Combine(data, "vbr44tone.mp3"), Path.Combine(dir, "02-second.mp3"));
            File.Copy(Path.Combine(data, "vbr44.mp3"), Path.Combine(dir, "01-first.mp3"));
            using (var form = OpenMain())
            {
                SelectFolder(form, dir);
                // The loaded file is 01, the shorter one, before any join.
                Assert.Equal("0:01", Text(form, "grp1txtTime"));
                FillNewTag(form);
                Field<CheckBox>(form, "chkSplit").Checked = true;
                Click(form, "btnCreateRelease_Click");
                string rel = Path.Combine(Work, "music", Text(form, "grp2txtReleaseName"));
                // The two inputs are joined into one MP3.
                Assert.Single(Directory.GetFiles(rel, "*.mp3"));
                // 59 and 63 frames of 1152 samples at 44.1 kHz: 1.5 s and 1.6 s alone, 3.2 s joined.
                Assert.Equal("0:03", Text(form, "grp1txtTime"));
                string nfo = File.ReadAllText(Directory.GetFiles(rel, "*.nfo").Single(), System.Text.Encoding.GetEncoding(437));
                Assert.Contains("Time    : 0:03", nfo);
                // 64 bytes of each file's audio, 1 KiB in (past its tag and encoder header): 01's come first.
                string joined = Latin1(Directory.GetFiles(rel, "*.mp3").Single());
                int first = joined.IndexOf(Latin1(Path.Combine(data, "vbr44.mp3")).Substring(1024, 64), System.StringComparison.Ordinal);
                int second = joined.IndexOf(Latin1(Path.Combine(data, "vbr44tone.mp3")).Substring(1024, 64), System.StringComparison.Ordinal);
                // The 01 sample must be found, at 0 or more, no later than the 02 sample, so the
                // join followed name order.
                Assert.InRange(first, 0, second);
            }
        }

        /// <summary>
        /// Code page 28591 maps each byte to one char, so byte offsets and string indexes match in
        /// the searches above.
        /// </summary>
        private static string Latin1(string path) { return System.Text.Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(path)); }

        [Fact]
        public void CreateReleaseInSplitModeKeepsTheFilesWhenTheJoinFails()
        {
            string dir = Release("Split Fails", "vbr44.mp3");
            File.Copy(Path.Combine(dir, "vbr44.mp3"), Path.Combine(dir, "vbr44b.mp3"));
            string tools = Path.Combine(Work, "tools"), path = System.Environment.GetEnvironmentVariable("PATH");
            Directory.CreateDirectory(tools);
            // The joining tool is replaced by a shell script that always exits 1, so the join must
            // fail; this needs a Unix shell, chmod and a ':'-separated PATH.
            File.WriteAllText(Path.Combine(tools, "VbrfixConsole.exe"), "#!/bin/sh\nexit 1\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(tools, "VbrfixConsole.exe")).WaitForExit();
            // The script's folder goes first on PATH, so it is found ahead of any real tool of
            // that name.
            System.Environment.SetEnvironmentVariable("PATH", tools + ":" + path);
            try
            {
                using (var form = OpenMain())
                {
                    SelectFolder(form, dir);
                    FillNewTag(form);
                    Field<CheckBox>(form, "chkSplit").Checked = true;
                    Click(form, "btnCreateRelease_Click");
                    Assert.Contains(Messages, m => m.StartsWith("VbrfixConsole did not write"));
                    string rel = Path.Combine(Work, "music", Text(form, "grp2txtReleaseName"));
                    // After the failed join both source files are still in the release folder and
                    // no final.mp3 was written.
                    Assert.Equal(2, Directory.GetFiles(rel, "*.mp3").Length);
                    Assert.Empty(Directory.GetFiles(rel, "*final.mp3"));
                }
            }
            finally { System.Environment.SetEnvironmentVariable("PATH", path); }
        }

        [Fact]
        public void CreateReleaseWithUploadRunsTheFxpProgram()
        {
            string dir = Release("Upload", "vbr44.mp3");
            string script = Path.Combine(Work, "fxp.sh"), record = Path.Combine(Work, "fxp.out");
            // The script writes its arguments to a file, so the test can see what the program was
            // run with.
            File.WriteAllText(script, "#!/bin/sh\necho \"$@\" > '" + record + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
            // The saved File setting is the program the upload starts.
            Properties.Settings.Default.File = script;
            Properties.Settings.Default.Save();
            using (var form = OpenMain())
            {
                SelectFolder(form, dir);
                FillNewTag(form);
                Field<CheckBox>(form, "chkUpload").Checked = true;
                // The upload only runs once the FXP window reports it is connected.
                WaitFor(() => FxpTests.Connected(Field<Form2>(form, "FXP")));
                Click(form, "btnCreateRelease_Click");
                Assert.Empty(Messages);
                // The program was run with the release name as its only argument.
                Assert.Equal(Text(form, "grp2txtReleaseName"), File.ReadAllText(record).Trim());
                // The FXP window is closed so it does not outlive the test.
                Click(form, "btnKillFXP_Click");
            }
        }

        [Fact]
        public void KillFxpWithNoFxpWindowDoesNothing()
        {
            using (var form = OpenMain())
                Click(form, "btnKillFXP_Click");
        }

        [Fact]
        public void OptionsSaveKeepsPathsAndCancelKeepsNothing()
        {
            using (var form = OpenMain())
            {
                Click(form, "settingsToolStripMenuItem_Click");
                // The options dialog is found among the open forms; Single also proves that only
                // one is open.
                var options = Application.OpenForms.OfType<Options>().Single();
                Field<TextBox>(options, "txtF2FXPPath").Text = "/opt/fxp.sh";
                Field<TextBox>(options, "txtfrm2RootFolder").Text = Work + "/";
                Click(options, "btnF2Save_Click");
                Click(form, "settingsToolStripMenuItem_Click");
                options = Application.OpenForms.OfType<Options>().Single();
                Assert.Equal("/opt/fxp.sh", Field<TextBox>(options, "txtF2FXPPath").Text);
                Field<TextBox>(options, "txtF2FXPPath").Text = "/changed";
                // Cancel must not save the changed path.
                Click(options, "btnF2Cancel_Click");
                // Reload rereads the stored settings, so the asserts see what was saved and not
                // what is in memory.
                Properties.Settings.Default.Reload();
                Assert.Equal("/opt/fxp.sh", Properties.Settings.Default.File);
                Assert.Equal(Work + "/", Properties.Settings.Default.DefaultPath);
            }
        }

        [Fact]
        public void CheckUpdatesComparesProjectXmlWithTheProgramVersion()
        {
            using (var form = OpenMain())
            {
                File.WriteAllText(Path.Combine(Root, "project.xml"), "<sharpUpdate><update><version>9.0.0.0</version></update></sharpUpdate>");
                Click(form, "checkUpdatesToolStripMenuItem_Click");
                File.WriteAllText(Path.Combine(Root, "project.xml"), "<sharpUpdate><update><version>1.0.0.0</version></update></sharpUpdate>");
                Click(form, "checkUpdatesToolStripMenuItem_Click");
                // The messages come in the order of the two clicks.
                Assert.StartsWith("A newer version 9.0.0.0", Messages[0]);
                Assert.StartsWith("No update available", Messages[1]);
            }
        }
    }
}
