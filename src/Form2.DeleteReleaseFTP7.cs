/*
 * Deletes release folder PreReleaseName on server 7 via ftp7, with messages in text box 7. It
 * first deletes the plain files inside the folder, then removes the folder recursively from the
 * home folder.
 */
using System.Drawing;
using System.Windows.Forms;
using Rebex.IO;

namespace MP3Tool
{
    public partial class Form2 : Form
    {

        private void DeleteReleaseFTP7()
        {
            try
            {
                if (ftp7.IsConnected && !ftp7.DirectoryExists(FTP7HomeFolder + PreReleaseName))
                {
                    AppendTextBox7(string.Format("Direcotry {0} Not Exists.\r\n", PreReleaseName));
                    ChangebackgroundColorTextBox7(Color.WhiteSmoke);
                }

                if (ftp7.IsConnected && ftp7.DirectoryExists(FTP7HomeFolder + PreReleaseName))
                {
                    // The name is resolved from the session's current directory, which has to be
                    // the home folder at this point.
                    ftp7.ChangeDirectory(PreReleaseName);
                    var Fl = ftp7.GetList();
                    for (var i = 0; i < Fl.Count; i++)
                    {
                        if (Fl[i].IsFile) { ftp7.DeleteFile(Fl[i].Name); }
                    }

                    // Moving back up first means the relative name in the recursive delete names
                    // the release folder itself.
                    ftp7.ChangeDirectory(FTP7HomeFolder);
                    ftp7.Delete(PreReleaseName, TraversalMode.Recursive);
                    AppendTextBox7(string.Format("Direcotry {0} Deleted.\r\n", PreReleaseName));
                    ChangebackgroundColorTextBox7(Color.WhiteSmoke);
                }
            }
            catch (System.Exception ex)
            {
                // A thrown error from any step is logged here, and the panel colour is not reset.
                AppendTextBox7(string.Format("Direcotry {0} Not Deleted: {1}\r\n", PreReleaseName, ex.Message));
            }
        }
    }
}
