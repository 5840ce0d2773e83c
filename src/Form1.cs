/*
 * Turns a folder of mp3 files into a named release. Picking a folder reads each file's tag and
 * stream details into the left panel, and the right panel holds the new tag values and builds a
 * release name from them. Create Release can join the tracks and repair the encoder header. It
 * then writes an .nfo from the generic.skl template and ID3v1 and ID3v2 tags, renames the track
 * and folder to the release name, and writes an .sfv. Most shared state lives in the controls:
 * txtFolderPath, which ends in a backslash, plus the selected item of lstMP3s form the file path
 * that CheckCRC, ID3v1 and ID3v2 use, so a folder must be loaded and an item selected before they
 * run. A second window held in FXP is docked to this window's right edge and gets the release name
 * through the static sendtext.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IdSharp.Tagging.ID3v1;
using IdSharp.Tagging.ID3v2;
using Directory = System.IO.Directory;
using HundredMilesSoftware.UltraID3Lib;
using System.Media;
using libZPlay;
using System.Windows.Forms.Layout;
using System.Xml.Serialization;
using System.Globalization;

namespace MP3Tool
{
    public partial class Form1 : Form
    {
        private string strAlbum = "";
        private string strArtist = "";
        private string FileSize = "";
        private string FXPFile = "";
        /// <summary>
        /// Static copy of the release name. It is set when the name is copied or a release is
        /// created, and each time refresh_txtReleaseName is called on the FXP window right after.
        /// </summary>
        public static string sendtext = "";
        /// <summary>
        /// Block of framed note lines built by refreshSKL2, one template line per line of the Notes
        /// box.
        /// </summary>
        public string strNotes = "";
        /// <summary>
        /// Text of generic.skl. refreshSKL2 reloads it on every call because the Replace calls
        /// consume the placeholders, and a second pass over an already filled template would find
        /// none.
        /// </summary>
        public string template = "";
        /// <summary>
        /// One note line padded or cut to 59 chars, used only inside refreshSKL2.
        /// </summary>
        public string noteLine = "";
        /// <summary>
        /// The finished preview that refreshSKL2 puts into txtSKL; CreateRelease writes txtSKL's
        /// text to the .nfo.
        /// </summary>
        public string nfoText = "";
        /// <summary>
        /// Null while no FXP window is open. Each FXP checkbox and the FXP menu create it on
        /// demand, and unchecking a box closes it and sets it back to null, so callers either test
        /// it or use ?.
        /// </summary>
        private Form2 FXP = null;
        /// <summary>
        /// Created at the end of Form1_Load, so Check Updates relies on the load having finished.
        /// </summary>
        private SharpUpdater updater;            
        public Form1()
        {
            // The template is read before the controls exist. If generic.skl is missing from the
            // startup folder, ReadAllText throws here and the form never opens. Code page 437 maps
            // each byte to one char, so the box-drawing art keeps its byte width.
            template = File.ReadAllText(Application.StartupPath + "\\generic.skl", Encoding.GetEncoding(437));            
            InitializeComponent();
        }

        /// <summary>
        /// Copies artist, title, album and genre from the current tag to the new one. Setting the
        /// artist and album text fires their TextChanged handlers, which rebuild the release name
        /// before refreshSKL2 redraws the preview.
        /// </summary>
        private void btngrp1CopyToRight_Click(object sender, EventArgs e)
        {
            grp2txtArtist.Text = grp1txtArtist.Text;
            grp2txtTitle.Text = grp1txtTitle.Text;
            grp2txtAlbum.Text = grp1txtAlbum.Text;
            grp2cmbGenre.ResetText();
            grp2cmbGenre.Text = grp1txtGenre.Text;
            btnCheckCRC.Focus();
            refreshSKL2();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // GetFiles throws if C:\1 does not exist, so that folder must be present for the form
            // to load.
            string[] File_log = System.IO.Directory.GetFiles(@"C:\1", "*.txt");
            foreach (string oFile_log in File_log)
            {
                File.Delete(oFile_log);
            }

            // The release date defaults to today, and the year combo gets the current year as
            // typed text, which UpdateReleaseName reads through Text.
            grp2DatePicker.Value = DateTime.Today;
            grp2cmbYear.SelectedText = DateTime.Now.Year.ToString();

            // Restores the last saved values of the new-tag fields. SaveProperties writes these
            // same keys.
            grp2txtArtist.Text = Properties.Settings.Default.Artist;
            grp2txtAlbum.Text = Properties.Settings.Default.Album;
            grp2txtTitle.Text = Properties.Settings.Default.Title;
            grp2cmbGenre.Text = Properties.Settings.Default.Genre;
            grp2cmbSource.Text = Properties.Settings.Default.Source;
            grp2txtComment.Text = Properties.Settings.Default.Comment;
            FXPFile = Properties.Settings.Default.File;

            // Setting the artist and album above has already rebuilt the release name, so the
            // static copy starts with the restored name.
            Form1.sendtext = grp2txtReleaseName.Text;
            
            // The folder path is empty at load, so Create Release starts disabled. Refresh and Run
            // FXP are then disabled either way, and txtFolderPath_TextChanged enables them once a
            // folder is chosen.
            if (string.IsNullOrEmpty(txtFolderPath.Text))
            {
                btnCreateRelease.Enabled = false;
                btnRunFXP.Enabled = true;
            }
            else
                btnCreateRelease.Enabled = true;
            btnRefresh.Enabled = false;
            btnRunFXP.Enabled = false;
            // Red marks an action box that is off and lime one that is on. The designer leaves all
            // three unchecked, so each else branch runs at load.
            if (chkFXP.Checked)
            {
                chkFXP.BackColor = System.Drawing.Color.Lime;
                
                FXP.LocationChanged += new System.EventHandler(this.Form1_SizeAndLocationChanged);                
            }
            else
            {
                this.chkFXP.BackColor = System.Drawing.Color.Red;
            }
            if (chkFXPPRE.Checked)
            {
            }
            else
            {
                chkFXPPRE.BackColor = System.Drawing.Color.Red;
            }
            if (chkUpload.Checked)
            {
            }
            else
            {
                chkUpload.BackColor = System.Drawing.Color.Red;
            }

            toolStripStatusLabel1.Text = "Ready To Work";
            Select();
            // The relative path is resolved against the process's current directory, three levels
            // up, to build the file URI the updater reads.
            updater = new SharpUpdater(Assembly.GetExecutingAssembly(), this, new Uri(new FileInfo(@"..\..\..\project.xml").FullName));
        }

        /// <summary>
        /// Places the FXP window flush against this window's right edge with matching tops. It is
        /// wired to LocationChanged and also called directly after the FXP window is created or
        /// reused.
        /// </summary>
        private void Form1_SizeAndLocationChanged(object sender, EventArgs e)
        {
            if (this.FXP != null)
                this.FXP.SetDesktopLocation(this.Right, this.Top);
        }

        /// <summary>
        /// Makes the release name usable as a folder and file name. Spaces become underscores,
        /// "&amp;" and "+" become "And", "!" is dropped, accented letters are replaced with plain
        /// ones, and doubled "_" and "-" are collapsed. For example, "Artist &amp; Friends Live!"
        /// becomes "Artist_And_Friends_Live". Each assignment to Text raises this handler again.
        /// </summary>
        private void grp2txtReleaseName_TextChanged(object sender, EventArgs e)
        {
            grp2txtReleaseName.Text = grp2txtReleaseName.Text.Replace(" ", "_");
            grp2txtReleaseName.Text = grp2txtReleaseName.Text.Replace("&", "And");
            grp2txtReleaseName.Text = grp2txtReleaseName.Text.Replace("+", "And");
            grp2txtReleaseName.Text = grp2txtReleaseName.Text.Replace("!", "");
            grp2txtReleaseName.Text = grp2txtReleaseName.Text.Replace("á", "a");
            grp2txtReleaseName.Text = grp2txtReleaseName.Text.Replace("ŕ", "a");
            grp2txtReleaseName.Text = grp2txtReleaseName.Text.Replace("â", "a");
            grp2txtReleaseName.Text = grp2txtReleaseName.Text.Replace("Ä", "Ae");
            grp2txtReleaseName.Text = grp2txtReleaseName.Text.Replace("Ć", "ae");
            grp2txtReleaseName.Text = grp2txtReleaseName.Text.Replace("ć", "ae");
            grp2txtReleaseName.Text = grp2txtReleaseName.Text.Replace("é", "e");
            grp2txtReleaseName.Text = grp2txtReleaseName.Text.Replace("č", "e");
            grp2txtReleaseName.Text = grp2txtReleaseName.Text.Replace("ę", "e");
            grp2txtReleaseName.Text = grp2txtReleaseName.Text.Replace("ë", "e");
            grp2txtReleaseName.Text = grp2txtReleaseName.Text.Replace("É", "e");
            grp2txtReleaseName.Text = grp2txtReleaseName.Text.Replace("ó", "o");
            grp2txtReleaseName.Text = grp2txtReleaseName.Text.Replace("ň", "o");
            grp2txtReleaseName.Text = grp2txtReleaseName.Text.Replace("ô", "o");
            grp2txtReleaseName.Text = grp2txtReleaseName.Text.Replace("ű", "o");
            grp2txtReleaseName.Text = grp2txtReleaseName.Text.Replace("ů", "o");
            grp2txtReleaseName.Text = grp2txtReleaseName.Text.Replace("ú", "o");
            grp2txtReleaseName.Text = grp2txtReleaseName.Text.Replace("ü", "ue");
            grp2txtReleaseName.Text = grp2txtReleaseName.Text.Replace("Ü", "Ue");
            grp2txtReleaseName.Text = grp2txtReleaseName.Text.Replace("ř", "oe");
            grp2txtReleaseName.Text = grp2txtReleaseName.Text.Replace("ö", "oe");
            grp2txtReleaseName.Text = grp2txtReleaseName.Text.Replace("Ö", "Oe");
            // Collapses doubled separators left by earlier steps. For example, an empty year gives
            // "A-B--" plus the suffix, which becomes "A-B-" plus the suffix.
            grp2txtReleaseName.Text = grp2txtReleaseName.Text.Replace("__", "_");
            grp2txtReleaseName.Text = grp2txtReleaseName.Text.Replace("--", "-");
            // Drops a repeated year when the album already ends with it. For example, album
            // "Live-2018" with year 2018 gives "Artist-Live-2018-2018-..." and this turns it into
            // "Artist-Live-2018-...".
            if (grp2cmbYear.Text != "") grp2txtReleaseName.Text = grp2txtReleaseName.Text.Replace(grp2cmbYear.Text + "-" + grp2cmbYear.Text, grp2cmbYear.Text);
        }

        /// <summary>
        /// Builds "&lt;artist&gt;-&lt;album&gt;-&lt;year&gt;-PRILETEC", with "_INT" appended when
        /// Internal is checked. For example, "Some Artist", "Live" and 2018 give
        /// "Some_Artist-Live-2018-PRILETEC". Setting the text then fires the sanitising handler
        /// above.
        /// </summary>
        private void UpdateReleaseName()
        {
            // The name is cleared only when both artist and album are blank. If just one is blank,
            // a name like "-Live-2018-PRILETEC" is still produced.
            if ((grp2txtArtist.Text.Trim() == "") && (grp2txtAlbum.Text.Trim() == ""))
            {
                grp2txtReleaseName.Text = "";
            }
            else
            {

                strArtist = grp2txtArtist.Text.Trim();
                strAlbum = grp2txtAlbum.Text.Trim();
                // The year comes straight from the combo text, so a typed year that is not in the
                // list is used as it is.
                grp2txtReleaseName.Text = strArtist + "-" + strAlbum + "-" + grp2cmbYear.Text + "-PRILETEC";

                if (grp2chkInternal.Checked) grp2txtReleaseName.Text += "_INT";
                grp2txtReleaseName.Text = grp2txtReleaseName.Text.Replace(" ", "_");
                this.Refresh();
            }
        }
        /// <summary>
        /// Artist, album, year and the internal flag all rebuild the name. The title is not part of
        /// it, so its handler does nothing.
        /// </summary>
        private void grp2txtArtist_TextChanged(object sender, EventArgs e)
        {
            UpdateReleaseName();
        }
        private void grp2txtAlbum_TextChanged(object sender, EventArgs e)
        {
            UpdateReleaseName();
        }
        private void grp2cmbYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateReleaseName();
        }
        private void grp2chkInternal_CheckedChanged(object sender, EventArgs e)
        {
            UpdateReleaseName();
        }

        /// <summary>
        /// Disconnects only when an FXP window exists; with none, the click does nothing.
        /// </summary>
        private void btnKillFXP_Click(object sender, EventArgs e)
        {
            FXP?.Disconnect();
        }
        /// <summary>
        /// With CheckOnClick set, Checked has already flipped when Click fires, so it holds the new
        /// state. TopMost is set on whichever form is active at the time of the click.
        /// </summary>
        private void alwaysOnTopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (alwaysOnTopToolStripMenuItem.Checked)
            {
                Form.ActiveForm.TopMost = true;
                Form.ActiveForm.Refresh();
            }


            else
            {
                Form.ActiveForm.TopMost = false;
                Form.ActiveForm.Refresh();
            }
        }
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the settings window without blocking, and each click creates a new instance.
            Form displaySettings = new Options();
            displaySettings.Show();
        }

        /// <summary>
        /// Lists every mp3 in the folder and computes a CRC32 over each whole file as lower-case
        /// hex, two digits per byte. It then writes 00-&lt;release&gt;.sfv in the folder: lines
        /// starting with ";" are comments in that format, and the last line pairs a file name with
        /// its checksum. SFVCreator runs after CreateRelease so that it hashes the tagged and
        /// renamed file.
        /// </summary>
        private void SFVCreator()
        {
            string[] files = System.IO.Directory.GetFiles(txtFolderPath.Text, "*.mp3");

            foreach (string f in files)
            {
                lstMP3s.Items.Add(Path.GetFileName(f));
                // Other methods read SelectedItem, so the first entry is kept selected as the list
                // grows.
                lstMP3s.SetSelected(0, true);

                Crc32 crc32 = new Crc32();

                string hash = string.Empty;

                // File.Open with only a mode opens for read and write with no sharing, so this
                // fails if another program still holds the file.
                using (FileStream fs = System.IO.File.Open(f,
                       FileMode.Open))

                    foreach (byte b in crc32.ComputeHash(fs))
                        hash += b.ToString("x2").ToLower();

                // The writer recreates the .sfv on each pass. With a single mp3 in the folder it
                // holds exactly that file's line.
                using (StreamWriter w = new StreamWriter(txtFolderPath.Text + "\\00-" + grp2txtReleaseName.Text.ToLower() + ".sfv"))
                {
                    w.WriteLine(";Generated by PRILETECSfvTools at " + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"));
                    w.WriteLine("; ");
                    w.WriteLine("; " + FileSize + " " + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + " 01-" + grp2txtReleaseName.Text.ToLower() + ".mp3");
                    // The file is named as 01-<release name in lower case>.mp3, the name
                    // CreateRelease gave the track, not the enumerated name f.
                    w.WriteLine("01-" + grp2txtReleaseName.Text.ToLower() + ".mp3 " + hash);
                    w.Flush();
                }
            }
        }
        /// <summary>
        /// Runs the release steps in order. It removes old .nfo and .sfv files and writes a new
        /// .nfo from a fresh preview. It then writes both tags and renames the selected track to
        /// 01-&lt;release&gt;.mp3. Next it moves the folder to a sibling folder named after the
        /// release and saves the new-tag fields. The progress bar steps through 0, 10, 30, 50, 70,
        /// 85 and 100, and an early return leaves it partway.
        /// </summary>
        private void CreateRelease()
        {
            string nfopath = txtFolderPath.Text + "\\00-" + grp2txtReleaseName.Text.ToLower() + ".nfo";
            string mp3path = txtFolderPath.Text + "\\01-" + grp2txtReleaseName.Text.ToLower() + ".mp3";

            progressBar1.Value = 0;
            // "*nfo" and "*sfv" match any name ending in those letters, so every earlier .nfo and
            // .sfv is removed before new ones are made.
            string[] filesnfo = System.IO.Directory.GetFiles(txtFolderPath.Text, "*nfo");
            foreach (string s in filesnfo) File.Delete(s);
            string[] filessfv = System.IO.Directory.GetFiles(txtFolderPath.Text, "*sfv");
            foreach (string s in filessfv) File.Delete(s); progressBar1.Value = 10;
            // Append mode starts on an empty file because the old .nfo was just deleted. Writing
            // in code page 437 turns each template char back into the byte it was read from.
            using (System.IO.StreamWriter tw = new StreamWriter(nfopath, true, Encoding.GetEncoding(437)))
            {
                // The preview is rebuilt first so the .nfo matches the fields as they are now, not
                // as they were at the last refresh.
                refreshSKL2();
                tw.Write(txtSKL.Text);
                txtSKL.Refresh();
                progressBar1.Value = 30;
                // A tag that cannot be written stops the release before the file is renamed.
                if (!ID3v1() || !ID3v2()) return;
                // ID3v2 has just reset the list to the selected file alone, so SelectedItem still
                // names the file that was tagged.
                System.IO.File.Move(txtFolderPath.Text + "\\" + lstMP3s.SelectedItem, txtFolderPath.Text + "\\01-" + grp2txtReleaseName.Text.ToLower() + ".mp3");
            }
            progressBar1.Value = 50;
            // txtFolderPath ends in a backslash, so its first parent is the folder itself and the
            // second is the folder above it. For example, "C:\music\rel\" gives parent "C:\music"
            // and dst "C:\music\<release>", a sibling of the source.
            DirectoryInfo parent = Directory.GetParent(Directory.GetParent(txtFolderPath.Text).ToString());
            String src = txtFolderPath.Text;
            var dst = parent + @"\" + grp2txtReleaseName.Text;
            progressBar1.Value = 70;
            try
            {
                // The folder is moved only when no folder of the release name exists yet.
                // Directory.Move throws when a file inside is still open, which lands in the inner
                // catch.
                Boolean dirExists = System.IO.Directory.Exists(dst);
                if (!dirExists)
                {
                    try
                    {
                        System.IO.Directory.Move(src, dst);               
                        lstMP3s.Items.Remove(lstMP3s.SelectedItem);
                        // The path now points into the moved folder, so later steps read from
                        // there. The list is emptied, and the track count shows 0 until
                        // reload_id3Tag refills it.
                        txtFolderPath.Text = dst + @"\";
                        txtFolderPath.Refresh();
                        lstMP3s.Items.Clear();
                        lstMP3s.Update();
                        lstMP3s.Refresh();
                        lstMP3s.Items.Clear();
                        grp2txtTrack.Text = lstMP3s.Items.Count.ToString();
                        progressBar1.Value = 85;
                    }
                    catch (System.Exception)
                    {
                        // The status turns red, and the method returns here, so the settings are
                        // not saved for this run.
                        toolStripStatusLabel1.BackColor = System.Drawing.Color.Red;
                        toolStripStatusLabel1.Text = "Cant rename folder";
                        MessageBox.Show("Cant rename folder. Please close all programs and try again.", "caption", MessageBoxButtons.RetryCancel);
                        progressBar1.Value = 85;
                        return;
                    }
                }
                else
                {
                    // The folder keeps its name, so the path stays on it, where the track now is.
                    lstMP3s.Items.Remove(lstMP3s.SelectedItem);
                    txtFolderPath.Text = src;
                    txtFolderPath.Refresh();
                    lstMP3s.Items.Clear();
                    lstMP3s.Update();
                    lstMP3s.Refresh();
                    lstMP3s.Items.Clear();
                    progressBar1.Value = 85;
                    toolStripStatusLabel1.Text = "Release Name already Exist";
                }
            }
            catch (System.Exception)
            {
                // Any other failure in the move step is only shown in the status bar. The method
                // then goes on to save the settings.
                toolStripStatusLabel1.BackColor = System.Drawing.Color.Red;
                toolStripStatusLabel1.Text = "Some Error during creating release";
                progressBar1.Value = 78;
            }
            // Saving here means the next start restores the tag values this release used.
            SaveProperties();
            progressBar1.Value = 100;
        }
        /// <summary>
        /// Rebuilds the .nfo preview from generic.skl by replacing placeholder tokens with field
        /// values. Several tokens are matched together with a fixed run of trailing spaces. The
        /// value takes the width those spaces took, so the template's right-hand columns stay
        /// aligned. It reads the left panel for time, size, sample rate and bitrate, so that panel
        /// must be filled first, as reload_id3Tag and the folder dialog do.
        /// </summary>
        private void refreshSKL2()
        {
            // The track count shown is the number of list entries, not a value read from the tags.
            grp2txtTrack.Text = lstMP3s.Items.Count.ToString();
            strNotes = "";
            template = File.ReadAllText(Application.StartupPath + "\\generic.skl", Encoding.GetEncoding(437));

            int albumlen = grp2txtAlbum.Text.Length;
            int artistlen = grp2txtArtist.TextLength;
            int titlelen = grp2txtTitle.TextLength;

            int timelen = grp1txtTime.TextLength;
            int filesizelen = grp1txtFilesize.TextLength;
            // releaseLength is the length of "artist-album", the text that goes into the release
            // column (+1 for the dash).
            int releaseLength = (albumlen + artistlen + 1);
            // trackLineLength is the width of the artist, title and time columns plus 2
            // separators. For example, a 20-char title, 10-char artist and 5-char time give 37.
            int trackLineLength = (titlelen + artistlen + timelen + 2);

            string relname = grp2txtArtist.Text + "-" + grp2txtAlbum.Text;

            // This is the padding left on the track line. With trackLineLength 37 it is 24, so the
            // time is padded to 24 chars.
            int trackPadding = 61 - trackLineLength;

            int timeWidth = 11;

            if (releaseLength >= 58)
            {
                // With 58 or more chars, the name is padded and then cut to exactly 60, so a very
                // long "artist-album" is shortened rather than pushing the frame out.
                template = template.Replace("#Release                                                    ", relname.PadRight(60).Substring(0, 60));
            }
            if (releaseLength < 58)
            {
                // A shorter name is padded to 59. For example, "Artist-Live" (11 chars) gets 48
                // spaces.
                template = template.Replace("#Release                                                   ", relname.PadRight(59));

            }
            // The title is the part that gets shortened on a long track line. For example, title
            // 40, artist 15 and time 5 give trackLineLength 62 and titleCut 6, so the title is cut to 34 chars.
            if (trackLineLength >= 58)
            {
                int titleCut = trackLineLength - 56;
                template = template.Replace("#Trk", grp2txtTitle.Text.Substring(0, grp2txtTitle.Text.Length - titleCut));
                // On a long line the time goes in with no padding, because the shortened title
                // already fills the width.
                template = template.Replace("#Ptit                                     ", grp1txtTime.Text);
            }
            if (trackLineLength < 58)
            {
                // Time text is 4 chars for "m:ss", 5 for "mm:ss" and 6 for "mmm:ss". The padding
                // grows with the text so the track line still ends at the same position.
                if (timelen == 6) template = template.Replace("#Ptit                                     ", grp1txtTime.Text.PadRight(trackPadding + 1));

                template = template.Replace("#Trk", grp2txtTitle.Text);

                if (timelen == 5) template = template.Replace("#Ptit                                     ", grp1txtTime.Text.PadRight(trackPadding));
                if (timelen == 4) template = template.Replace("#Ptit                                     ", grp1txtTime.Text.PadRight(trackPadding - 1));

                template = template.Replace("#Trk", grp2txtTitle.Text);
            }

            // The total-time column has a fixed width of 11, independent of the other lengths.
            template = template.Replace("#Tptit", grp1txtTime.Text.PadRight(timeWidth));
            template = template.Replace("#Arctist", grp2txtArtist.Text);
            template = template.Replace("#Genre", grp2cmbGenre.Text);
            // The track number comes from the current-tag panel, the two-digit form such as "01".
            template = template.Replace("#N", grp1txtTrack.Text);
            template = template.Replace("#Year", grp2cmbYear.Text);
            // The size placeholder is matched with as many trailing spaces as the value is long.
            // For example, "123.45 MB" (9 chars) replaces "#Size" plus 4 spaces and "12.34 MB" (8)
            // replaces it plus 3, and "1.23 MB" (7) plus 2, so the column width is unchanged.
            if (filesizelen == 9)
            {
                template = template.Replace("#Size    ", grp1txtFilesize.Text);
               
            }
            if (filesizelen == 8)
            {
                template = template.Replace("#Size   ", grp1txtFilesize.Text);
            }
            if (filesizelen == 7) template = template.Replace("#Size  ", grp1txtFilesize.Text);
            template = template.Replace("#Source        ", grp2cmbSource.Text);
            // Sample rate and bitrate share one column. For example, "44.1kHz" and "320kbps" give
            // "44.1kHz/~320kbps".
            template = template.Replace("#Brkbps      ", grp1txtSampleRate.Text + "/~" + grp1txtAvgBitrate.Text);
            // The total track count is the number of list entries.
            template = template.Replace("#Tn", lstMP3s.Items.Count.ToString());

            // The picker's custom format makes this dd.MM.yyyy, for example "10.07.2018".
            template = template.Replace("#Rdate", grp2DatePicker.Text);
            string s1 = "";
            string s2 = "";
            strNotes = "";
            // Finds the template line that holds the notes token. s1 keeps the text before the
            // token, the left frame, and s2 keeps the text after the token and its run of spaces,
            // the right frame.
            foreach (string s in Regex.Split(template, "\\n"))
            {
                if (s.Contains("#Rnotes"))
                {
                    s1 = Regex.Split(s, "#Rnotes")[0];
                    // Index 1 exists only if the template line has the token followed by exactly
                    // this run of spaces; otherwise this line throws.
                    s2 = Regex.Split(s, "#Rnotes                                                    ")[1];
                }
            }
            foreach (string line in grp2txtNotes.Lines)
            {
                // Each note is padded to 59 chars, and longer notes are cut to 59. For example, a
                // 70-char note has overflow 11 and keeps its first 59 chars, so every framed line
                // has the same width.
                noteLine = line.PadRight(59);
                int overflow = line.Length - 59;
                if (line.Length >= 59) noteLine = line.Substring(0, line.Length - overflow);
                strNotes += (s1 + noteLine + s2 + "\r\n");
            }
            // Replaces the whole notes line of the template (frame, spaces, token, spaces, frame)
            // with the block of framed note lines. s1 and s2 are used here as regex pattern text.
            nfoText = Regex.Replace(template, s1 + @"(\ *)#Rnotes(\ *)" + s2, strNotes);
            txtSKL.Text = nfoText;
            txtSKL.Refresh();


        }
        /// <summary>
        /// Saves the new-tag fields as the template for the next start without creating a release.
        /// </summary>
        private void grp2btnSaveTag_Click(object sender, EventArgs e)
        {
            SaveProperties();
            toolStripStatusLabel1.Text = "ID3Tag Template saved";
            lblgrp1Album.Focus();

        }
        /// <summary>
        /// Persists the six new-tag fields that Form1_Load reads back. The release name is not
        /// stored, because loading the artist and album rebuilds it.
        /// </summary>
        private void SaveProperties()
        {
            Properties.Settings.Default.Album = grp2txtAlbum.Text;
            Properties.Settings.Default.Artist = grp2txtArtist.Text;
            Properties.Settings.Default.Title = grp2txtTitle.Text;
            Properties.Settings.Default.Genre = grp2cmbGenre.Text;
            Properties.Settings.Default.Source = grp2cmbSource.Text;
            Properties.Settings.Default.Comment = grp2txtComment.Text;
            Properties.Settings.Default.Save();

        }

        /// <summary>
        /// Runs the program whose path is in the File setting, with the release name as its only
        /// argument. It runs without a window, and the UI is blocked until it exits. The name goes
        /// unquoted, which works because the name handler has already turned every space into an
        /// underscore.
        /// </summary>
        private void FXPRun()
        {
            // After a successful release, the path points at the renamed release folder, so this
            // checks that the release is on disk.
            if (System.IO.Directory.Exists(txtFolderPath.Text))
            {
                Process cmd = new Process();
                string sPath = Properties.Settings.Default.File;
                cmd.StartInfo.RedirectStandardOutput = true;
                cmd.StartInfo.UseShellExecute = false;
                cmd.StartInfo.CreateNoWindow = true;

                cmd.StartInfo.FileName = sPath;
                cmd.StartInfo.Arguments = " " + grp2txtReleaseName.Text ;
                cmd.Start();
                cmd.WaitForExit();
            }
            else
            {
                MessageBox.Show("The Release for FXPs not Exists");
            }
        }
        public void btnRunFXP_Click(object sender, EventArgs e)
        {
            // With no FXP window yet, the window opens as from the FXP menu and its sites connect;
            // a second click runs the copy.
            if (FXP == null) { fXPToolStripMenuItem_Click(sender, e); return; }
            FXP.Show();
            // FXPonly runs on the existing window, which was shown and docked on the first click.
            FXP.FXPonly();
            lblgrp1Album.Focus();
        }

        /// <summary>
        /// This only looks at whether a path is set. The VBR and CRC checks that run later can
        /// disable Run FXP again.
        /// </summary>
        private void txtFolderPath_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtFolderPath.Text))
            {
                btnCreateRelease.Enabled = false;
                btnRunFXP.Enabled = false;
            }
            else
            {
                btnCreateRelease.Enabled = true;
                btnRefresh.Enabled = true;
                btnRunFXP.Enabled = true;
            }
        }

        private void btnCheckCRC_Click(object sender, EventArgs e)
        {
      
            // Runs the same CRC comparison as CheckCRC for every mp3 in the folder in turn. At the
            // end of each pass the list holds only that file, so the last file handled stays
            // selected.
            string[] files = System.IO.Directory.GetFiles(txtFolderPath.Text, "*.mp3");
            foreach (string f in files)
            {
                lstMP3s.Items.Add(Path.GetFileName(f));
                lstMP3s.SetSelected(0, true);
                
                MakeItLame lame = new MakeItLame(f);
                if (!lame.HasLameTag()) { MessageBox.Show("ano ma Hlavicku"); }

                lame.ReadCRCs();
                // Dashes are removed so the stored and computed CRC strings compare as plain text.
                grp1txtTagCRC.Text = lame.InfoTagCRC.Replace("-", "");
                grp1txtInfoActualTagCRC.Text = lame.InfoActualTagCRC.Replace("-", "");
                grp1txtMusicCRC.Text = lame.MusicCRC.Replace("-", "");
                grp1txtMusicActualCRC.Text = lame.MusicActualCRC.Replace("-", "");
                if (grp1txtTagCRC.Text == grp1txtInfoActualTagCRC.Text)
                {
                    grp1txtTagCRC.BackColor = System.Drawing.Color.Lime;
                    grp1txtInfoActualTagCRC.BackColor = System.Drawing.Color.Lime;
                }
                else
                {
                    grp1txtTagCRC.BackColor = System.Drawing.Color.Red;
                    grp1txtInfoActualTagCRC.BackColor = System.Drawing.Color.Red;
                }
                if (grp1txtMusicCRC.Text == grp1txtMusicActualCRC.Text)
                {
                    grp1txtMusicCRC.BackColor = System.Drawing.Color.Lime;
                    grp1txtMusicActualCRC.BackColor = System.Drawing.Color.Lime;
                }
                else
                {
                    grp1txtMusicCRC.BackColor = System.Drawing.Color.Red;
                    grp1txtMusicActualCRC.BackColor = System.Drawing.Color.Red;
                }
                // This check passes only when both CRC pairs match, as in CheckCRC.
                if (grp1txtTagCRC.Text == grp1txtInfoActualTagCRC.Text && grp1txtMusicCRC.Text == grp1txtMusicActualCRC.Text)
                {
                    grp1lblResult.Text = "OK";
                    grp1lblResult.BackColor = System.Drawing.Color.Lime;
                }
                else
                {
                    grp1lblResult.Text = "BAD";
                    grp1lblResult.BackColor = System.Drawing.Color.Red;
                    btnRunFXP.Enabled = false;
                }
                lstMP3s.Items.Clear();
                lstMP3s.Items.Add(Path.GetFileName(f));
                lstMP3s.SetSelected(0, true);
            }
        }

        /// <summary>
        /// The order matters. reload_id3Tag refills the list and the left panel, refreshSKL2 then
        /// reads those fields, and CheckCRC needs the selected list item that the reload set.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
          
            toolStripStatusLabel1.BackColor = System.Drawing.Color.CornflowerBlue;
    
            reload_id3Tag();
            refreshSKL2();
            CheckCRC();
            lblgrp1Album.Focus();
            grp2txtTrack.Text = lstMP3s.Items.Count.ToString();
        }
        /// <summary>
        /// Compares the CRCs stored in the file's encoder info tag with the ones computed from the
        /// file, for both the tag itself and the music data. Each pair is painted lime when equal
        /// and red otherwise. The overall result is OK only when both pairs match, and BAD disables
        /// Run FXP. The path is the folder path plus the selected name, so the path must end in a
        /// backslash.
        /// </summary>
        private void CheckCRC()
        {
            string s = txtFolderPath.Text + lstMP3s.SelectedItem.ToString();
            lstMP3s.SetSelected(0, true);
            MakeItLame myMp3 = new MakeItLame(s);
            // A missing header only turns the status red. The method still goes on to read and
            // compare CRCs.
            if (!myMp3.HasLameTag()) { toolStripStatusLabel1.BackColor = System.Drawing.Color.Red; toolStripStatusLabel1.Text = "Lame VBR Header not found"; }

            myMp3.ReadCRCs();

            grp1txtTagCRC.Text = myMp3.InfoTagCRC.Replace("-", "");
            grp1txtInfoActualTagCRC.Text = myMp3.InfoActualTagCRC.Replace("-", "");
            grp1txtMusicCRC.Text = myMp3.MusicCRC.Replace("-", "");
            grp1txtMusicActualCRC.Text = myMp3.MusicActualCRC.Replace("-", "");
            // German culture uses "." as the group separator, so 1234567 bytes show as
            // "1.234.567".
            grp1txtAudioSize.Text = myMp3.intMusicLength.ToString("N0", CultureInfo.GetCultureInfo("de"));
            if (grp1txtTagCRC.Text == grp1txtInfoActualTagCRC.Text)
            {
                grp1txtTagCRC.BackColor = System.Drawing.Color.Lime;
                grp1txtInfoActualTagCRC.BackColor = System.Drawing.Color.Lime;
            }
            else
            {
                grp1txtTagCRC.BackColor = System.Drawing.Color.Red;
                grp1txtInfoActualTagCRC.BackColor = System.Drawing.Color.Red;
            }
            if (grp1txtMusicCRC.Text == grp1txtMusicActualCRC.Text)
            {
                grp1txtMusicCRC.BackColor = System.Drawing.Color.Lime;
                grp1txtMusicActualCRC.BackColor = System.Drawing.Color.Lime;
            }
            else
            {
                grp1txtMusicCRC.BackColor = System.Drawing.Color.Red;
                grp1txtMusicActualCRC.BackColor = System.Drawing.Color.Red;
            }
            if (grp1txtTagCRC.Text == grp1txtInfoActualTagCRC.Text && grp1txtMusicCRC.Text == grp1txtMusicActualCRC.Text)
            {
                grp1lblResult.Text = "OK";
                grp1lblResult.BackColor = System.Drawing.Color.Lime;
                toolStripStatusLabel1.Text = "MP3 Header is OK";
            }
            else
            {
                grp1lblResult.Text = "BAD";
                grp1lblResult.BackColor = System.Drawing.Color.Red;
                btnRunFXP.Enabled = false;
                toolStripStatusLabel1.BackColor = System.Drawing.Color.Red;
                toolStripStatusLabel1.Text = "MP3 Header is BAD!!!!";

            }

            lstMP3s.SetSelected(0, true);
        }
        /// <summary>
        /// Repairs the encoder header of each mp3 that lacks one or whose tag or music CRC does not
        /// match. It runs before CreateRelease so the tags and the .sfv are made from the repaired
        /// file.
        /// </summary>
        private void FixMP3()
        {
            string[] files = System.IO.Directory.GetFiles(txtFolderPath.Text, "*.mp3");
            foreach (string f in files)
            {
                lstMP3s.Items.Add(Path.GetFileName(f));
                lstMP3s.SetSelected(0, true);
                MakeItLame lame = new MakeItLame(f);
                if (!lame.HasLameTag() || !lame.HasCorrectInfoTagCRC() || !lame.HasCorrectMusicCRC())
                {
                    lame.FixVbrHeader();
                    lame.CloseFile();
                }
                lstMP3s.Items.Clear();
                lstMP3s.Items.Add(Path.GetFileName(f));
                lstMP3s.SetSelected(0, true);
                lame.CloseFile();
            }
        }


        /// <summary>
        /// The order matters. Split mode merges the tracks once the new tag is complete, the header
        /// is repaired before the tags and the name change, and the .sfv comes last so that it
        /// hashes the finished file.
        /// </summary>
        private void btnCreateRelease_Click(object sender, EventArgs e)
        {
            // Album, title, genre, artist and year are required. Comment, source and notes may be
            // empty.
            if (grp2txtAlbum.Text.Trim() == "" || grp2txtTitle.Text.Trim() == "" || grp2cmbGenre.Text.Trim() == "" || grp2txtArtist.Text.Trim() == "" || grp2cmbYear.Text.Trim() == "")
            {
                MessageBox.Show("Please fill all value.", "Error New ID3Tag area");
                progressBar1.Value = 50;
                toolStripStatusLabel1.BackColor = System.Drawing.Color.Red;
                toolStripStatusLabel1.Text = "Error New ID3Tag area, release failed!";
                btnRunFXP.Enabled = false;
            }
            else
            {
                // Tracks are joined only when Split mode is checked and there is more than one
                // mp3. SplitMode leaves only 01-final.mp3, and the reload that follows refills the
                // list with it.
                if (lstMP3s.Items.Count > 1 && chkSplit.Checked == true)
                {
                    SplitMode(txtFolderPath.Text, "*.mp3", txtFolderPath.Text + "final.mp3", txtFolderPath.Text + "01-final.mp3");
                    reload_id3Tag();
                }
                FixMP3();
                CreateRelease();
                SFVCreator();
                // The path now points at the renamed folder, so the reload and CRC check read the
                // finished release.
                reload_id3Tag();
                CheckCRC();
                lblgrp1Album.Focus();
                Clipboard.SetText(grp2txtReleaseName.Text);
                Form1.sendtext = grp2txtReleaseName.Text;
                FXP?.refresh_txtReleaseName();
                grp2txtTrack.Text = lstMP3s.Items.Count.ToString();
            
                GC.Collect();
                
                // Success means the release folder exists and the path already points at it. For
                // example, if the folder was already named after the release, the path equals dst
                // plus a backslash and the release counts as created. If another folder of that
                // name blocked the move, the path still points at the source and the release is
                // reported as failed.
                DirectoryInfo parent = Directory.GetParent(Directory.GetParent(txtFolderPath.Text).ToString());
                var folderPath = parent + @"\" + grp2txtReleaseName.Text;
                Boolean dirExists = System.IO.Directory.Exists(folderPath) && txtFolderPath.Text == folderPath + @"\";


                if (!dirExists)
                {
                    try
                    {

                        progressBar1.Value = 50;
                        toolStripStatusLabel1.BackColor = System.Drawing.Color.Red;
                        toolStripStatusLabel1.Text = "Cant rename folder, release failed!";
                        btnRunFXP.Enabled = false;
                    }
                    catch (System.Exception)
                    {
                        return;
                    }
                }
                else
                {
                    toolStripStatusLabel1.BackColor = System.Drawing.Color.Lime;
                    toolStripStatusLabel1.Text = "Release " + grp2txtReleaseName.Text + " Craated!";
                }

                // Each of the three boxes creates the FXP window when checked, and while one is
                // checked its handler disables the other two. So at most one of these actions runs
                // after a release.
                if (chkFXP.Checked)
                {
                    FXP.FXPonly();

                }
                if (chkFXPPRE.Checked)
                {
                    FXP.FXPPRE();
                }
                if (chkUpload.Checked)
                {
                    FXPRun();
                }
            }
        }

        /// <summary>
        /// The FXP window is shared by all three action boxes. Checking opens or reuses it and
        /// docks it to the right. Unchecking disconnects it, closes it, clears the field and
        /// enables the other two boxes again.
        /// </summary>
        private void chkFXP_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFXP.Checked)
            {
                chkFXPPRE.Enabled = false;
                chkUpload.Enabled = false;
                chkFXPPRE.BackColor = System.Drawing.Color.Transparent;
                chkFXP.BackColor = System.Drawing.Color.Lime;

                if (FXP == null)
                {
                    FXP = new Form2();
                    FXP.Show();
                }
                Form1_SizeAndLocationChanged(sender, e);
                FXP.SetDesktopLocation((Location.X + Size.Width), Location.Y);
                btnRunFXP.Enabled = true;
            }
            else
            {
                chkFXPPRE.Enabled = true;
                chkUpload.Enabled = true;
                chkFXP.BackColor = System.Drawing.Color.Red;
                chkUpload.BackColor = System.Drawing.Color.Red;
                FXP.Disconnect();
                FXP.Close();
                FXP = null;
            }
        }

        private void grp2DatePicker_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads the clicked file into the left panel, then shows its 1-based list position as the
        /// track. For example, the third entry shows "03".
        /// </summary>
        private void lstMP3s_Click(object sender, EventArgs e)
        {
            readselected();
            grp1txtTrack.Text = string.Format("{0:00}", lstMP3s.SelectedIndex + 1);
            grp1txtTrack.Refresh();


        }


        /// <summary>
        /// Writes an ID3v1.1 tag, the version that has a track-number byte. The track is always 1
        /// because the release holds a single track. Retry writes again; any other dialog answer
        /// returns false.
        /// </summary>
        private bool ID3v1()
        {
            // The folder path must end in a backslash, because the file name is appended to it
            // directly.
            string s = txtFolderPath.Text + lstMP3s.SelectedItem.ToString();
            lstMP3s.SetSelected(0, true);

            IdSharp.Tagging.ID3v1.IID3v1 myMp3 = ID3v1Helper.CreateID3v1(s);
       
            try
            {
                myMp3.Artist = grp2txtArtist.Text;
                myMp3.Album = grp2txtAlbum.Text;
                myMp3.Comment = grp2txtComment.Text;
                // The genre name is mapped to its ID3v1 genre index, since ID3v1 stores genres
                // only as a number.
                myMp3.GenreIndex = GenreHelper.GetGenreIndex(grp2cmbGenre.Text);
                myMp3.TagVersion = IdSharp.Tagging.ID3v1.ID3v1TagVersion.ID3v11;
                myMp3.Title = grp2txtTitle.Text;
                myMp3.TrackNumber = 1;
                myMp3.Year = grp2cmbYear.Text;
                myMp3.Save(s);
            }
            catch (System.Exception)
            {
            
                 if (System.Windows.Forms.MessageBox.Show("Cannot write ID3v1 data to file: " + s + ".\r\nPlease close the application that might use the folder or it\'s content and retry.", "ID3v1 Write Error", System.Windows.Forms.MessageBoxButtons.RetryCancel, System.Windows.Forms.MessageBoxIcon.Hand) != System.Windows.Forms.DialogResult.Retry) {   return false; }
                 // Each Retry calls the method again, so the write is repeated until it succeeds
                 // or the user picks Cancel.
                 return ID3v1();
            }
            lstMP3s.SetSelected(0, true);
            return true;

        }
        /// <summary>
        /// The ID3v2 tag is written through UltraID3 with the track number shown in the current-tag
        /// panel. The list is then reset to this single file. As in ID3v1, false means not written.
        /// </summary>
        private bool ID3v2()
        {
            string s = txtFolderPath.Text + lstMP3s.SelectedItem.ToString();
            lstMP3s.SetSelected(0, true);
            IdSharp.Tagging.ID3v2.IID3v2 myMp3 = ID3v2Helper.CreateID3v2(s);


            UltraID3 mp3Info = new UltraID3();
            // The file is read first, so the fields below are set on its loaded tag before Write
            // saves it.
            mp3Info.Read(s);

            try
            {
                mp3Info.ID3v2Tag.Title = grp2txtTitle.Text;
                mp3Info.ID3v2Tag.Album = grp2txtAlbum.Text;
                mp3Info.ID3v2Tag.Artist = grp2txtArtist.Text;
                mp3Info.ID3v2Tag.Comments = grp2txtComment.Text;
                mp3Info.ID3v2Tag.Genre = grp2cmbGenre.Text;
                // The track number is the text in the current-tag panel: either the file's own
                // track number or the list position set by a click.
                mp3Info.ID3v2Tag.SetTrackNum(grp1txtTrack.Text);
                mp3Info.ID3v2Tag.SetYear(grp2cmbYear.Text);
                mp3Info.Write();
            }
            catch (System.Exception)
            {

                if (MessageBox.Show("Cannot write ID3v2 data to file: " + s + ".\r\nPlease close the application that might use the folder or it\'s content and retry.", "ID3v2 Write Error", System.Windows.Forms.MessageBoxButtons.RetryCancel, System.Windows.Forms.MessageBoxIcon.Hand) != System.Windows.Forms.DialogResult.Retry) { return false; }
                return ID3v2();
            }
            lstMP3s.Items.Clear();
            lstMP3s.Items.Add(Path.GetFileName(s));
            lstMP3s.SetSelected(0, true);
            return true;
        }


        /// <summary>
        /// Rebuilds the list from the mp3s in the folder and fills the left panel for each one in
        /// turn. With several files, the panel ends up showing the last file enumerated while the
        /// first entry stays selected.
        /// </summary>
        private void reload_id3Tag()
        {
            lstMP3s.Items.Clear();

            string[] files = System.IO.Directory.GetFiles(txtFolderPath.Text, "*.mp3");
            foreach (string f in files)
            {
                lstMP3s.Items.Add(Path.GetFileName(f));
                lstMP3s.SetSelected(0, true);
                UltraID3 mp3Info = new UltraID3();
                mp3Info.Read(f);
                grp1txtArtist.Text = mp3Info.Artist;
                grp1txtTitle.Text = mp3Info.Title;
                grp1txtAlbum.Text = mp3Info.Album;
                grp1txtGenre.Text = mp3Info.Genre;
                grp1txtYear.Text = Convert.ToString(mp3Info.Year);
                grp1txtComment.Text = mp3Info.Comments;
                grp1txtFilesize.Text = Convert.ToString(mp3Info.Size);
                grp1txtTrack.Text = String.Format("{0:00}", mp3Info.TrackNum);
                // "{000}" is index 0 with no format, so the minutes are not padded. For example,
                // 245 s gives "4:05" and 754 s gives "12:34", the 4- and 5-char forms that
                // refreshSKL2 expects.
                grp1txtTime.Text = string.Format("{000}:{1:00}", (int)mp3Info.Duration.TotalSeconds / 60, (int)mp3Info.Duration.TotalSeconds % 60);
 
                grp2txtTrack.Text = lstMP3s.Items.Count.ToString();

                // This replaces the raw byte count set above with megabytes to two decimals. For
                // example, 12345678 bytes give "11.77 MB", 8 chars, which matches one of the size
                // cases in refreshSKL2.
                grp1txtFilesize.Text = string.Format("{0:0.00} MB", mp3Info.Size / 1024.0f / 1024.0f);
              



                // The file is opened and briefly started only so that its stream info can be read;
                // playback is then stopped and the player closed.
                ZPlay player = new ZPlay();
                if (player.OpenFile(f, TStreamFormat.sfAutodetect) == true)
                    player.StartPlayback();
                TStreamInfo streaminfo = new TStreamInfo();
                player.GetStreamInfo(ref streaminfo);

                //read sample rate
                grp1txtSampleRate.Text = string.Format("{0:00.0}kHz", streaminfo.SamplingRate / 1000.0f);

                //read average bitrate
                grp1txtAvgBitrate.Text = string.Format("{0:00}kbps", streaminfo.Bitrate);

                // A file that is not VBR is painted red and disables Run FXP.
                if (streaminfo.VBR)
                {
                      grp1txtisVBR.Text = "YES";
                      grp1txtisVBR.BackColor = System.Drawing.Color.Lime;
                }
                else
                {
                    grp1txtisVBR.Text = "NO";
                    grp1txtisVBR.BackColor = System.Drawing.Color.Red;
                    btnRunFXP.Enabled = false;
                }

                player.StopPlayback();
                player.Close();
                lstMP3s.Update();
                lstMP3s.SetSelected(0, true);
            }
        }
        private void groupBox1_Enter(object sender, EventArgs e)
        {

          

        }






        /// <summary>
        /// The dialog opens at the DefaultPath setting, and OK stores the chosen folder with a
        /// trailing backslash. Each mp3 found is then loaded into the panel, previewed and
        /// CRC-checked, with the progress bar stepping from 20 to 100.
        /// </summary>
        private void btnSelectFolder_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel1.BackColor = System.Drawing.Color.CornflowerBlue;

            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.SelectedPath = Properties.Settings.Default.DefaultPath;
            if (dialog.ShowDialog() == DialogResult.OK) txtFolderPath.Text = dialog.SelectedPath + "\\";


            lstMP3s.Items.Clear();
            try
            {
                string[] files = System.IO.Directory.GetFiles(dialog.SelectedPath, "*.mp3");
                foreach (string f in files)
                {
                    lstMP3s.Items.Add(Path.GetFileName(f));
                    lstMP3s.SetSelected(0, true);
                    UltraID3 mp3Info = new UltraID3();
                    mp3Info.Read(f);
                    grp1txtArtist.Text = mp3Info.Artist;
                    grp1txtTitle.Text = mp3Info.Title;
                    grp1txtAlbum.Text = mp3Info.Album;
                    grp1txtGenre.Text = mp3Info.Genre;
                    grp1txtYear.Text = Convert.ToString(mp3Info.Year);
                    grp1txtComment.Text = mp3Info.Comments;
                    grp1txtFilesize.Text = Convert.ToString(mp3Info.Size);
                    grp1txtTrack.Text = String.Format("{0:00}", mp3Info.TrackNum);
                    grp1txtTime.Text = string.Format("{000}:{1:00}", (int)mp3Info.Duration.TotalSeconds / 60, (int)mp3Info.Duration.TotalSeconds % 60);
                    progressBar1.Value = 20;

                    grp2txtTrack.Text = lstMP3s.Items.Count.ToString();
                    grp1txtFilesize.Text = string.Format("{0:0.00} MB", mp3Info.Size / 1024.0f / 1024.0f);
                    progressBar1.Value = 40;




                    ZPlay player = new ZPlay();
                    if (player.OpenFile(f, TStreamFormat.sfAutodetect) == true)
                        player.StartPlayback();
                    TStreamInfo streaminfo = new TStreamInfo();
                    player.GetStreamInfo(ref streaminfo);
                    progressBar1.Value = 60;
                    //read sample rate
                    grp1txtSampleRate.Text = string.Format("{0:00.0}kHz", streaminfo.SamplingRate / 1000.0f);

                    //read average bitrate
                    grp1txtAvgBitrate.Text = string.Format("{0:00}kbps", streaminfo.Bitrate);

                    if (streaminfo.VBR)
                    {
                        grp1txtisVBR.Text = "YES";
                        grp1txtisVBR.BackColor = System.Drawing.Color.Lime;
                    }
                    else
                    {
                        grp1txtisVBR.Text = "NO";
                        grp1txtisVBR.BackColor = System.Drawing.Color.Red;
                        btnRunFXP.Enabled = false;
                    }

                    player.StopPlayback();
                    player.Close();
                    progressBar1.Value = 80;
                    lstMP3s.SetSelected(0, true);
                    refreshSKL2();
                    CheckCRC();
                    progressBar1.Value = 100;
                    lblgrp1Album.Focus();
                    toolStripStatusLabel1.Text = "File Loaded";
                    // With more than one file, the Write Tag button appears and the first file is
                    // read again so the panel matches the selected entry rather than the last file
                    // scanned.
                    if (lstMP3s.Items.Count > 1)
                    {
                        btnWriteTag.Visible = true;
                        lstMP3s.SetSelected(0, true);
                        readselected();
                    }
                    else
                    {
                        btnWriteTag.Visible = false;
                    }
                }
            }
            catch (System.Exception)
            {
                // Any exception during the scan ends it with this message.
                MessageBox.Show("No release dir selected, try again.");
            };
        }

        /// <summary>
        /// An empty or blank name is refused. Otherwise the name goes to the clipboard and to
        /// sendtext, and the FXP window, if open, is told to refresh its copy.
        /// </summary>
        private void grp2btnCopyToClip_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(grp2txtReleaseName.Text))
            {
                MessageBox.Show("ReleaseName is Empty");
                lblgrp1Album.Focus();

            }
            else
            {
                System.Windows.Forms.Clipboard.SetText(grp2txtReleaseName.Text);
                Form1.sendtext = grp2txtReleaseName.Text;
                FXP?.refresh_txtReleaseName();

            lblgrp1Album.Focus();
        }
        }
        private void grp2txtNotes_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(grp2txtTrack.Text))
            {
            }
            else
            {
            }
        }

        /// <summary>
        /// Renames the folder to the release name the same way CreateRelease does: it moves it to a
        /// sibling folder above the current one, only when no such folder exists, and then points
        /// the path at it.
        /// </summary>
        private void btnRenameFolder_Click(object sender, EventArgs e)
        {
            DirectoryInfo parent = Directory.GetParent(Directory.GetParent(txtFolderPath.Text).ToString());
            String src = txtFolderPath.Text;
            var dst = parent + @"\" + grp2txtReleaseName.Text;

            Boolean dirExists = System.IO.Directory.Exists(dst);

            if (!dirExists)
            {
                try
                {
                    System.IO.Directory.Move(src, dst);
                    txtFolderPath.Text = dst + @"\";
                }
                catch (System.Exception)
                {
                    MessageBox.Show("cant rename folder");
                }

            }
            else
            {

            }
        }
        private void btnPlay_Click(object sender, EventArgs e)
        {
            // Opens the selected file with the program the shell associates with it.
            System.Diagnostics.Process.Start(txtFolderPath.Text + "\\" + lstMP3s.Text);

        }
        /// <summary>
        /// Does for the selected entry alone what one pass of reload_id3Tag does: it reads the tag,
        /// time, size, sample rate, bitrate and VBR flag into the left panel, and a non-VBR file
        /// disables Run FXP.
        /// </summary>
        private void readselected()
        {
            UltraID3 mp3Info = new UltraID3();
            mp3Info.Read(txtFolderPath.Text + "\\" + lstMP3s.SelectedItem.ToString());
            grp1txtArtist.Text = mp3Info.Artist;
            grp1txtTitle.Text = mp3Info.Title;
            grp1txtAlbum.Text = mp3Info.Album;
            grp1txtGenre.Text = mp3Info.Genre;
            grp1txtYear.Text = Convert.ToString(mp3Info.Year);
            grp1txtComment.Text = mp3Info.Comments;
            grp1txtFilesize.Text = Convert.ToString(mp3Info.Size);
            grp1txtTrack.Text = String.Format("{0:00}", mp3Info.TrackNum);
            grp1txtTime.Text = string.Format("{000}:{1:00}", (int)mp3Info.Duration.TotalSeconds / 60, (int)mp3Info.Duration.TotalSeconds % 60);

            grp2txtTrack.Text = lstMP3s.Items.Count.ToString();

            grp1txtFilesize.Text = string.Format("{0:0.00} MB", mp3Info.Size / 1024.0f / 1024.0f);




            ZPlay player = new ZPlay();
            if (player.OpenFile(txtFolderPath.Text + "\\" + lstMP3s.SelectedItem.ToString(), TStreamFormat.sfAutodetect) == true)
                player.StartPlayback();
            TStreamInfo streaminfo = new TStreamInfo();
            player.GetStreamInfo(ref streaminfo);

            //read sample rate
            grp1txtSampleRate.Text = string.Format("{0:00.0}kHz", streaminfo.SamplingRate / 1000.0f);

            //read average bitrate
            grp1txtAvgBitrate.Text = string.Format("{0:00}kbps", streaminfo.Bitrate);


            if (streaminfo.VBR)
            {
                grp1txtisVBR.Text = "YES";
                grp1txtisVBR.BackColor = System.Drawing.Color.Lime;
            }
            else
            {
                grp1txtisVBR.Text = "NO";
                grp1txtisVBR.BackColor = System.Drawing.Color.Red;
                btnRunFXP.Enabled = false;
            }
            player.StopPlayback();
            player.Close();
            lstMP3s.EndUpdate();
        }

        private void lstMP3s_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void updatenfo()
        {
            strNotes = "";
            String s1 = "";
            String s2 = "";
            foreach (string s in Regex.Split(txtSKL.Text, "\\n"))
            {
                if (s.Contains("#Rnotes"))
                {
                    s1 = Regex.Split(s, "#Rnotes")[0];
                    s2 = Regex.Split(s, "#Rnotes")[1];
                }
            }
            foreach (string line in grp2txtNotes.Lines)
            {
                strNotes += (s1 + line + s2 + "\r\n");
            }

            string pattern = @"(\ *)#Rnotes(\ *)";
            string result = Regex.Replace("#Rnotes", pattern, strNotes);
            txtSKL.Refresh();

        }

        private void button3_Click(object sender, EventArgs e)
        {
            updatenfo();
        }

        /// <summary>
        /// Concatenates the raw bytes of every matching file, in name order without case as Windows
        /// lists them, into outputFilePath.
        /// It then runs VbrfixConsole to write outputFilePath2 with the encoder header rebuilt.
        /// Finally, once that file is there, it deletes every file in the folder except
        /// "01-final.mp3", whatever its case.
        /// inputDirectoryPath must end with a backslash because file names are appended to it
        /// directly.
        /// </summary>
        private static void SplitMode(string inputDirectoryPath, string inputFileNamePattern, string outputFilePath, string outputFilePath2)
        {
            // Windows-style ordering without case. For example, "01-Intro.mp3" comes before
            // "02-main.mp3". The file list is taken before final.mp3 is created, so the joined
            // file does not read itself.
            var inputFilePaths = Directory.GetFiles(inputDirectoryPath, inputFileNamePattern).OrderBy(path => path, StringComparer.OrdinalIgnoreCase);
            using (var outputStream = File.Create(outputFilePath))
            {
                foreach (var inputFilePath in inputFilePaths)
                {
                    using (var inputStream = File.OpenRead(inputFilePath))
                    {
                        inputStream.CopyTo(outputStream);
                    }
                }
            }

            Process cmd = new Process();
            cmd.StartInfo.RedirectStandardOutput = true;
            cmd.StartInfo.UseShellExecute = false;
            cmd.StartInfo.CreateNoWindow = true;

            cmd.StartInfo.FileName = "VbrfixConsole.exe";
            // Both paths are quoted because they may contain spaces. The input built here is the
            // same file as outputFilePath when called with the arguments btnCreateRelease_Click
            // passes.
            cmd.StartInfo.Arguments = " --removeUnknown --removeLame \"" + inputDirectoryPath + "final.mp3" + "\" \"" + outputFilePath2 + "\"";
            cmd.Start();
            // The UI is blocked until the tool exits.
            cmd.WaitForExit();
            // Without the rebuilt file the tracks stay as they are; only the joined copy goes.
            if (cmd.ExitCode != 0 || !File.Exists(outputFilePath2))
            {
                File.Delete(outputFilePath);
                MessageBox.Show("VbrfixConsole did not write " + outputFilePath2 + ". The files were not joined.");
                return;
            }
            // Every file in the folder is removed, including non-mp3 files and final.mp3 itself.
            // The name is lower-cased first, so "01-FINAL.MP3" is kept as well.
            string[] files = Directory.GetFiles(inputDirectoryPath);
            foreach (string file in files)
            {
                string filename = new FileInfo(file).Name;
                filename = filename.ToLower();
                if (filename != "01-final.mp3")
                {
                    File.Delete(file);
                }
            }

        }

        private void grp2txtTitle_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Works like the FXP box, but enables the PRE action that btnCreateRelease_Click runs
        /// after a release. While it is checked, the other two boxes are disabled.
        /// </summary>
        private void chkFXPPRE_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFXPPRE.Checked)
            {
                chkFXP.Enabled = false;
                chkUpload.Enabled = false;
                chkFXP.BackColor = System.Drawing.Color.Transparent;
                chkFXPPRE.BackColor = System.Drawing.Color.Lime;

                if (FXP == null)
                {
                    FXP = new Form2();
                    FXP.Show();
                }
                FXP.SetDesktopLocation((Location.X + Size.Width), Location.Y);
                Form1_SizeAndLocationChanged(sender, e);
            }
            else
            {
                chkFXP.Enabled = true;
                chkUpload.Enabled = true;
                chkFXPPRE.BackColor = System.Drawing.Color.Red;
                FXP.Disconnect();
                FXP.Close();
                FXP = null;
            }
        }

        /// <summary>
        /// Enables the upload step, which runs the external program through FXPRun. It still opens
        /// the FXP window, and while it is checked the other two boxes are disabled.
        /// </summary>
        private void chkUpload_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUpload.Checked)
            {
                chkUpload.BackColor = System.Drawing.Color.Lime;
                chkFXP.Enabled = false;
                chkFXPPRE.Enabled = false;

                if (FXP == null)
                {
                    FXP = new Form2();
                    FXP.Show();
                }
                FXP.SetDesktopLocation((Location.X + Size.Width), Location.Y);
                Form1_SizeAndLocationChanged(sender, e);
            }
            else
            {
                  chkUpload.BackColor = System.Drawing.Color.Red;
                FXP.Disconnect();
                FXP.Close();
                FXP = null;
                chkFXP.Enabled = true;
                chkFXPPRE.Enabled = true;
            }
        }

        /// <summary>
        /// Opens the FXP window if none exists, or reuses the open one, and docks it to the right
        /// edge.
        /// </summary>
        private void fXPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (FXP == null)
            {
                FXP = new Form2();
                FXP.Show();
            }
            FXP.SetDesktopLocation((Location.X + Size.Width), Location.Y);
            Form1_SizeAndLocationChanged(sender, e);
        }

        private void checkUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Relies on updater, which Form1_Load creates.
            updater.DoUpdate();
        }
    }
}
