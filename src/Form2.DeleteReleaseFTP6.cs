/*
 * Deletes release folder PreReleaseName on server 6 via ftp6 and reports to text box 6. It deletes
 * top-level files inside the folder first, then deletes the folder recursively from the home
 * folder.
 */
using System.Drawing;
using System.Windows.Forms;
using Rebex.IO;

namespace MP3Tool
{
    public partial class Form2 : Form
    {

        private void DeleteReleaseFTP6()
        {
            try
            {
                if (ftp6.IsConnected && !ftp6.DirectoryExists(FTP6HomeFolder + PreReleaseName))
                {
                    AppendTextBox6(string.Format("Direcotry {0} Not Exists.\r\n", PreReleaseName));
                    ChangebackgroundColorTextBox6(Color.WhiteSmoke);
                }

                if (ftp6.IsConnected && ftp6.DirectoryExists(FTP6HomeFolder + PreReleaseName))
                {
                    // A relative path: it reaches the release folder only when the session's
                    // current directory is the home folder.
                    ftp6.ChangeDirectory(PreReleaseName);
                    var Fl = ftp6.GetList();
                    for (var i = 0; i < Fl.Count; i++)
                    {
                        if (Fl[i].IsFile) { ftp6.DeleteFile(Fl[i].Name); }
                    }

                    // After this move back to the home folder, the relative name below refers to
                    // the release folder and not a child of it.
                    ftp6.ChangeDirectory(FTP6HomeFolder);
                    ftp6.Delete(PreReleaseName, TraversalMode.Recursive);
                    AppendTextBox6(string.Format("Direcotry {0} Deleted.\r\n", PreReleaseName));
                    ChangebackgroundColorTextBox6(Color.WhiteSmoke);
                }
            }
            catch (System.Exception ex)
            {
                // Any server exception is reported here, and the background colour stays
                // unchanged.
                AppendTextBox6(string.Format("Direcotry {0} Not Deleted: {1}\r\n", PreReleaseName, ex.Message));
            }
        }
    }
}
