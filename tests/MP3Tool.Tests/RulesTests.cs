using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MP3Tool.Tests
{
    /// <summary>The rules the main window's jobs rest on: template widths and the LAME CRC check.</summary>
    public class RulesTests : Harness
    {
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
                var lines = Field<TextBox>(form, "txtSKL").Text.Replace("\r", "").Split('\n');
                Assert.DoesNotContain(lines, l => l.Contains("#"));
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
            bytes[bytes.Length - 400] ^= 0xFF;
            File.WriteAllBytes(mp3, bytes);
            using (var form = OpenMain())
            {
                SelectFolder(form, dir);
                Assert.Equal("BAD", Field<Label>(form, "grp1lblResult").Text);
                Assert.NotEqual(Field<TextBox>(form, "grp1txtMusicCRC").Text, Field<TextBox>(form, "grp1txtMusicActualCRC").Text);
                Call(form, "FixMP3");
                Click(form, "btnRefresh_Click");
                Assert.Equal("OK", Field<Label>(form, "grp1lblResult").Text);
                Assert.Equal("MP3 Header is OK", Field<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);
            }
        }
    }
}
