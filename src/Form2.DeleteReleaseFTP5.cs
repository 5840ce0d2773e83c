/*
 * Deletes release folder PreReleaseName on server 5 through ftp5, writing the outcome to text box
 * 5. It clears the folder's top-level files first, then removes the folder recursively from the
 * home folder.
 */
using System.Drawing;
using System.Windows.Forms;
using Rebex.IO;

namespace MP3Tool
{
    public partial class Form2 : Form
    {

        private void DeleteReleaseFTP5()
        {
            try
            {
                if (ftp5.IsConnected && !ftp5.DirectoryExists(FTP5HomeFolder + PreReleaseName))
                {
                    AppendTextBox5(string.Format("Direcotry {0} Not Exists.\r\n", PreReleaseName));
                    ChangebackgroundColorTextBox5(Color.WhiteSmoke);
                }

                if (ftp5.IsConnected && ftp5.DirectoryExists(FTP5HomeFolder + PreReleaseName))
                {
                    // This is a relative change, so the session must already be in the home folder
                    // to land inside the release folder.
                    ftp5.ChangeDirectory(PreReleaseName);
                    var Fl = ftp5.GetList();
                    for (var i = 0; i < Fl.Count; i++)
                    {
                        if (Fl[i].IsFile) { ftp5.DeleteFile(Fl[i].Name); }
                    }

                    // Stepping back to the home folder lets the next call's relative name refer to
                    // the release folder again.
                    ftp5.ChangeDirectory(FTP5HomeFolder);
                    ftp5.Delete(PreReleaseName, TraversalMode.Recursive);
                    AppendTextBox5(string.Format("Direcotry {0} Deleted.\r\n", PreReleaseName));
                    ChangebackgroundColorTextBox5(Color.WhiteSmoke);
                }
            }
            catch (System.Exception ex)
            {
                // Errors from any server call are logged here without changing the panel colour.
                AppendTextBox5(string.Format("Direcotry {0} Not Deleted: {1}\r\n", PreReleaseName, ex.Message));
            }
        }
    }
}
