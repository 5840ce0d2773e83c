/*
 * Empties and then deletes a release folder over the ftp9 session. Success, absence and failure
 * are written to text box 9, and the box is set to WhiteSmoke after the absence message or a
 * successful delete.
 */
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Drawing;
using IdSharp.Tagging.ID3v2;
using Rebex.IO;
using Rebex.Net;
using System.Net.Mail;
using System.Configuration.Assemblies;

namespace MP3Tool
{
    public partial class Form2 : Form
    {

        /// <summary>
        /// Removes release folder PreReleaseName from server 9 and logs the outcome in panel 9.
        /// Does nothing when ftp9 is not connected.
        /// </summary>
        private void DeleteReleaseFTP9()
        {
            try
            {
                // The path is built by plain concatenation, so any separator between home folder
                // and release name has to come from one of the two values.
                if (ftp9.IsConnected && !ftp9.DirectoryExists(FTP9HomeFolder + PreReleaseName))
                {
                    AppendTextBox9(string.Format("Direcotry {0} Not Exists.\r\n", PreReleaseName));
                    ChangebackgroundColorTextBox9(Color.WhiteSmoke);
                }

                // The connection and existence test is repeated instead of using an else, which
                // costs a second round trip to the server.
                if (ftp9.IsConnected && ftp9.DirectoryExists(FTP9HomeFolder + PreReleaseName))
                {
                    // This relative path works only when the session currently sits in the home
                    // folder.
                    ftp9.ChangeDirectory(PreReleaseName);
                    var Fl = ftp9.GetList();
                    for (var i = 0; i < Fl.Count; i++)
                    {
                        // Only plain files are removed in this loop; subfolders are left for the
                        // recursive delete.
                        if (Fl[i].IsFile) { ftp9.DeleteFile(Fl[i].Name); }
                    }

                    // Returning to the home folder makes the relative name below refer to the
                    // release folder itself.
                    ftp9.ChangeDirectory(FTP9HomeFolder);
                    ftp9.Delete(PreReleaseName, TraversalMode.Recursive);
                    AppendTextBox9(string.Format("Direcotry {0} Deleted.\r\n", PreReleaseName));
                    ChangebackgroundColorTextBox9(Color.WhiteSmoke);
                }
            }
            catch (System.Exception ex)
            {
                // The catch covers every server call above, and the background colour is not
                // changed on failure.
                AppendTextBox9(string.Format("Direcotry {0} Not Deleted: {1}\r\n", PreReleaseName, ex.Message));
            }
        }
    }
}
