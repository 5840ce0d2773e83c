/*
 * Deletes release folder PreReleaseName on server 8 through ftp8 and logs to text box 8. Top-level
 * files in the folder are deleted first, then the folder is removed recursively from the home
 * folder.
 */
using System.Drawing;
using System.Windows.Forms;
using Rebex.IO;

namespace MP3Tool
{
    public partial class Form2 : Form
    {

        private void DeleteReleaseFTP8()
        {
            try
            {
                if (ftp8.IsConnected && !ftp8.DirectoryExists(FTP8HomeFolder + PreReleaseName))
                {
                    AppendTextBox8(string.Format("Direcotry {0} Not Exists.\r\n", PreReleaseName));
                    ChangebackgroundColorTextBox8(Color.WhiteSmoke);
                }

                if (ftp8.IsConnected && ftp8.DirectoryExists(FTP8HomeFolder + PreReleaseName))
                {
                    // This relative change enters the release folder only when the current remote
                    // directory is the home folder.
                    ftp8.ChangeDirectory(PreReleaseName);
                    var Fl = ftp8.GetList();
                    for (var i = 0; i < Fl.Count; i++)
                    {
                        if (Fl[i].IsFile) { ftp8.DeleteFile(Fl[i].Name); }
                    }

                    // Back in the home folder, the relative name passed to the recursive delete
                    // refers to the release folder.
                    ftp8.ChangeDirectory(FTP8HomeFolder);
                    ftp8.Delete(PreReleaseName, TraversalMode.Recursive);
                    AppendTextBox8(string.Format("Direcotry {0} Deleted.\r\n", PreReleaseName));
                    ChangebackgroundColorTextBox8(Color.WhiteSmoke);
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions from any server call are caught and logged, and the colour stays as
                // it was.
                AppendTextBox8(string.Format("Direcotry {0} Not Deleted: {1}\r\n", PreReleaseName, ex.Message));
            }
        }
    }
}
