/*
 * Checks the main window's and the FTP form's inner rules by reaching their private members
 * through reflection: the width of the framed preview, the music and info-tag checksum checks and
 * their repair, reading of multi-line command replies, and the transfer log line. The Form1 tests
 * use the harness's release folder, folder selection and handler clicks. The Form2 tests build the
 * form without running its constructor and feed it either a scripted socket or hand-made progress
 * events, so no window or network connection is involved.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MP3Tool.Tests
{
    /// <summary>The rules the main window's jobs rest on: template widths and the LAME CRC check.</summary>
    public class RulesTests : Harness
    {
        /// <summary>
        /// The four pairs give joined Release texts of 12, 58, 59 and 70 characters. The final
        /// assertion pads the first three to 60 and cuts the last one to its first 60.
        /// </summary>
        [Theory]
        [InlineData("Artist", "Album")]
        [InlineData("An Artist Name Of Some Length", "An Album Name Of 28 Letters.")]
        [InlineData("An Artist Name Of Some Length", "An Album Name Of 29 Letters..")]
        [InlineData("An Artist Name Of Some Length", "And An Album Name That Runs Far Too Long")]
        public void FramedPreviewLinesKeepTheTemplateWidth(string artist, string album)
        {
            string dir = Release("Width", "vbr44.mp3");
            using (var form = OpenMain())
            {
                SelectFolder(form, dir);
                Field<TextBox>(form, "grp2txtArtist").Text = artist;
                Field<TextBox>(form, "grp2txtAlbum").Text = album;
                Field<TextBox>(form, "grp2txtTitle").Text = "Title";
                Click(form, "btnRefresh_Click");
                // Carriage returns are dropped first, so splitting on line feeds leaves no
                // trailing \r that would change the line lengths being compared.
                var lines = Field<TextBox>(form, "txtSKL").Text.Replace("\r", "").Split('\n');
                Assert.DoesNotContain(lines, l => l.Contains("#"));
                // Lines that end in the ║ frame border count as framed, except the Quality and
                // Source lines. Exactly four must remain, and each must be as long as the
                // preview's first line.
                var framed = lines.Where(l => l.EndsWith("\u2551") && !l.Contains("Quality") && !l.Contains("Source")).ToList();
                Assert.Equal(4, framed.Count);
                Assert.All(framed, l => Assert.Equal(lines[0].Length, l.Length));
                Assert.Contains(framed, l => l.StartsWith("\u2551 Release : " + (artist + "-" + album).PadRight(60).Substring(0, 60)));
            }
        }

        [Fact]
        public void DamagedMusicIsBadAndFixMp3RepairsIt()
        {
            string dir = Release("Damaged", "vbr44.mp3");
            string mp3 = Path.Combine(dir, "vbr44.mp3");
            byte[] bytes = File.ReadAllBytes(mp3);
            // Flipping every bit of a byte near the end of the file makes the computed music
            // checksum differ from the stored one.
            bytes[bytes.Length - 400] ^= 0xFF;
            File.WriteAllBytes(mp3, bytes);
            using (var form = OpenMain())
            {
                SelectFolder(form, dir);
                Assert.Equal("BAD", Field<Label>(form, "grp1lblResult").Text);
                Assert.NotEqual(Field<TextBox>(form, "grp1txtMusicCRC").Text, Field<TextBox>(form, "grp1txtMusicActualCRC").Text);
                // FixMP3 is invoked directly, and the result label and status are read only after
                // a refresh click that follows it.
                Call(form, "FixMP3");
                Click(form, "btnRefresh_Click");
                Assert.Equal("OK", Field<Label>(form, "grp1lblResult").Text);
                Assert.Equal("MP3 Header is OK", Field<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);
            }
            // The repaired file passes FixMP3's own checks; a stored checksum off by one bit fails them.
            Assert.Equal(new[] { true, true }, Checks(mp3));
            // The ID3v2 tag size is the offset where the data after the tag begins. The next bit
            // flips are placed relative to it.
            int frame = IdSharp.Tagging.ID3v2.ID3v2Helper.GetTagSize(mp3);
            bytes = File.ReadAllBytes(mp3);
            // Flipping one bit at offset 190 leaves the music check passing while the info-tag
            // check fails.
            bytes[frame + 190] ^= 0x01;
            File.WriteAllBytes(mp3, bytes);
            Assert.Equal(new[] { true, false }, Checks(mp3));
            // Flipping offset 188 as well makes the music check fail; the info-tag result is not
            // asserted here.
            bytes[frame + 188] ^= 0x01;
            File.WriteAllBytes(mp3, bytes);
            Assert.False(Checks(mp3)[0]);
        }

        /// <summary>MakeItLame's music and info checksum checks on the file.</summary>
        private static bool[] Checks(string mp3)
        {
            // MakeItLame is created from Form1's assembly with the file path as its only
            // constructor argument, and both checks run on that one instance.
            var lame = System.Activator.CreateInstance(typeof(Form1).Assembly.GetType("MP3Tool.MakeItLame"), mp3);
            var result = new[] { (bool)Call(lame, "HasCorrectMusicCRC"), (bool)Call(lame, "HasCorrectInfoTagCRC") };
            // CloseFile runs before returning because the test rewrites the same file between
            // checks.
            Call(lame, "CloseFile");
            return result;
        }

        /// <summary>A control connection that hands out the given reply pieces, one per Receive.</summary>
        private class ScriptedSocket : Rebex.Net.ISocket
        {
            /// <summary>
            /// Pieces are handed out in the given order, and a reply line may be split across two
            /// of them.
            /// </summary>
            private readonly System.Collections.Generic.Queue<string> pieces;
            public string Sent = "";
            public ScriptedSocket(params string[] pieces) { this.pieces = new System.Collections.Generic.Queue<string>(pieces); }
            public int Timeout { get { return 100; } }
            public int Send(byte[] buffer, int offset, int count, System.Net.Sockets.SocketFlags flags) { Sent += System.Text.Encoding.ASCII.GetString(buffer, offset, count); return count; }
            /// <summary>
            /// Poll answers true only while pieces remain, so a reader that polls before each
            /// Receive stops when the script runs out. A Receive on an empty queue throws.
            /// </summary>
            public bool Poll(int microSeconds, Rebex.Net.SocketSelectMode mode) { return pieces.Count > 0; }
            public int Receive(byte[] buffer, int offset, int count, System.Net.Sockets.SocketFlags flags)
            {
                var bytes = System.Text.Encoding.ASCII.GetBytes(pieces.Dequeue());
                bytes.CopyTo(buffer, offset);
                return bytes.Length;
            }
        }

        private static string SendCommand(Rebex.Net.ISocket socket, string command)
        {
            // GetUninitializedObject makes a Form2 without running its constructor. The test
            // therefore passes only if SendCommand needs nothing the constructor sets.
            var form = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(Form2));
            return (string)Call(form, "SendCommand", socket, command);
        }

        [Fact]
        public void RawCommandReadsUpToTheFinalReplyLine()
        {
            // The first two pieces split "257-second" in the middle of its code. The final line
            // "257 ..." has a space after the code, so reading must stop there and leave "250 not
            // read" unconsumed.
            var socket = new ScriptedSocket("257-first\r\n25", "7-second\r\n257 \"/x\" created\r\n", "250 not read\r\n");
            // The lines come back joined by CRLF with the last terminator dropped, and the command
            // goes out with CRLF appended.
            Assert.Equal("257-first\r\n257-second\r\n257 \"/x\" created", SendCommand(socket, "MKD x"));
            Assert.Equal("MKD x\r\n", socket.Sent);
            // A final line without CRLF is returned as received once no pieces are left, and an
            // empty piece gives an empty string.
            Assert.Equal("421 partial", SendCommand(new ScriptedSocket("421 partial"), "NOOP"));
            Assert.Equal("", SendCommand(new ScriptedSocket(""), "NOOP"));
        }

        [Fact]
        public void TransferLogLineGivesBytesAndWholeSeconds()
        {
            // Each handler gets the session as its sender argument, and the lines it logs land in
            // this file.
            string log = Path.Combine(Work, "transfer.txt");
            var session = new Rebex.Net.Ftp { LogWriter = new Rebex.FileLogWriter(log, Rebex.LogLevel.Error) };
            var form = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(Form2));
            foreach (var handler in new[] { "ftp_TransferProgressChanged2", "ftp_TransferProgressChanged3", "ftp_TransferProgressChanged6_1" })
            {
                // Transferring events write nothing; only the two End events per handler do, which
                // gives 3 × 2 = 6 lines.
                Call(form, handler, session, new Rebex.Net.FtpTransferProgressChangedEventArgs { TransferState = Rebex.IO.TransferProgressState.Transferring, BytesTransferred = 1, BytesPerSecond = 1 });
                // 5,000,000 bytes at 2,000,000 bytes per second is 2.5 seconds, which is reported
                // as 2 whole seconds.
                Call(form, handler, session, new Rebex.Net.FtpTransferProgressChangedEventArgs { TransferState = Rebex.IO.TransferProgressState.End, BytesTransferred = 5000000, BytesPerSecond = 2000000 });
                // A rate of 0 must not fail, and the line reports 0 seconds.
                Call(form, handler, session, new Rebex.Net.FtpTransferProgressChangedEventArgs { TransferState = Rebex.IO.TransferProgressState.End, BytesTransferred = 7, BytesPerSecond = 0 });
            }
            var lines = File.ReadAllLines(log);
            Assert.Equal(6, lines.Length);
            Assert.EndsWith("File transfer succeeded. Transfered 5000000 bytes in 2 seconds.", lines[0]);
            Assert.EndsWith("File transfer succeeded. Transfered 7 bytes in 0 seconds.", lines[1]);
        }
    }
}
