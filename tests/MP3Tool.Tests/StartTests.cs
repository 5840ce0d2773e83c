/*
 * Opens the main window as a user would and checks what it shows on start: its title, status text,
 * top-level menus and the two tag group boxes. It also checks that tag fields saved in one session
 * fill the form in the next.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MP3Tool.Tests
{
    public class StartTests : Harness
    {
        [Fact]
        public void MainWindowOpensReadyWithMenusAndBothTagPanels()
        {
            using (var form = OpenMain())
            {
                Assert.Equal("1KINGTOOL by Daldador 4.2.1", form.Text);
                Assert.Equal("Ready To Work", Field<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);
                // Menu texts are trimmed before comparing, so padding around the item captions
                // does not count.
                var menus = Field<MenuStrip>(form, "menuStrip1").Items.Cast<ToolStripItem>().Select(i => i.Text.Trim());
                Assert.Equal(new[] { "Options", "FXP", "Help" }, menus);
                Assert.Equal("Actual ID3 Tag", Field<GroupBox>(form, "groupBox1").Text);
                Assert.Equal("New ID3 Tag Area", Field<GroupBox>(form, "groupBox2").Text);
            }
        }

        [Fact]
        public void SavedTagFieldsComeBackOnTheNextStart()
        {
            using (var form = OpenMain())
            {
                Field<TextBox>(form, "grp2txtArtist").Text = "Saved Artist";
                Field<TextBox>(form, "grp2txtAlbum").Text = "Saved Album";
                Field<ComboBox>(form, "grp2cmbGenre").Text = "Rock";
                // Saving runs through the click handler, and the using block disposes this window
                // before the second one opens.
                Click(form, "grp2btnSaveTag_Click");
            }
            // Reload drops the in-memory settings and reads the stored ones. The second window
            // then sees only what the save click persisted, because the harness cleared and saved
            // every setting as empty beforehand.
            Properties.Settings.Default.Reload();
            using (var form = OpenMain())
            {
                Assert.Equal("Saved Artist", Field<TextBox>(form, "grp2txtArtist").Text);
                Assert.Equal("Saved Album", Field<TextBox>(form, "grp2txtAlbum").Text);
                Assert.Equal("Rock", Field<ComboBox>(form, "grp2cmbGenre").Text);
            }
        }
    }
}
