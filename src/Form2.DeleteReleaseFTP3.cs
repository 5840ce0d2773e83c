/*
 * Deletes release folder PreReleaseName from server 3 over the ftp3 session and logs the result in
 * text box 3. It first removes the folder's top-level files, then deletes the folder recursively
 * from the home folder.
 */
using System.Drawing;
using System.Windows.Forms;
using Rebex.IO;

namespace MP3Tool
{
    public partial class Form2 : Form
    {

        private void DeleteReleaseFTP3()
        {
            try
            {
                if (ftp3.IsConnected && !ftp3.DirectoryExists(FTP3HomeFolder + PreReleaseName))
                {
                    AppendTextBox3(string.Format("Direcotry {0} Not Exists.\r\n", PreReleaseName));
                    ChangebackgroundColorTextBox3(Color.WhiteSmoke);
                }

                if (ftp3.IsConnected && ftp3.DirectoryExists(FTP3HomeFolder + PreReleaseName))
                {
                    // The bare name resolves against the session's current remote directory, which
                    // has to be the home folder for this to enter the release folder.
                    ftp3.ChangeDirectory(PreReleaseName);
                    var Fl = ftp3.GetList();
                    for (var i = 0; i < Fl.Count; i++)
                    {
                        if (Fl[i].IsFile) { ftp3.DeleteFile(Fl[i].Name); }
                    }

                    // Returning to the home folder makes the relative name in the next call point
                    // at the release folder itself.
                    ftp3.ChangeDirectory(FTP3HomeFolder);
                    ftp3.Delete(PreReleaseName, TraversalMode.Recursive);
                    AppendTextBox3(string.Format("Direcotry {0} Deleted.\r\n", PreReleaseName));
                    ChangebackgroundColorTextBox3(Color.WhiteSmoke);
                }
            }
            catch (System.Exception ex)
            {
                // Any failure from the server calls ends up here, and the panel colour is left as
                // it was.
                AppendTextBox3(string.Format("Direcotry {0} Not Deleted: {1}\r\n", PreReleaseName, ex.Message));
            }
        }
    }
}
