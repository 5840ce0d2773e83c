/*
 * Removes release folder PreReleaseName from server 4 through ftp4 and logs to text box 4. It
 * deletes the folder's top-level files, then deletes the whole folder recursively from the home
 * folder.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Rebex.IO;

namespace MP3Tool
{
    public partial class Form2 : Form
    {

        /// <summary>
        /// The recursive folder delete runs after the file loop, whether or not the loop throws.
        /// </summary>
        private void DeleteReleaseFTP4()
        {
            try
            {
                if (ftp4.IsConnected && !ftp4.DirectoryExists(FTP4HomeFolder + PreReleaseName))
                {
                    AppendTextBox4(string.Format("Direcotry {0} Not Exists.\r\n", PreReleaseName));
                    ChangebackgroundColorTextBox4(Color.WhiteSmoke);
                }

                if (ftp4.IsConnected && ftp4.DirectoryExists(FTP4HomeFolder + PreReleaseName))
                {
                    // If listing or a file delete throws, the finally still runs and the exception
                    // then reaches the outer catch. In that case the Deleted message below is
                    // skipped and Not Deleted is logged instead.
                    try
                    {
                        ftp4.ChangeDirectory(PreReleaseName);
                        var Fl = ftp4.GetList();
                        for (var i = 0; i < Fl.Count; i++)
                        {
                            // Directories in the listing are skipped here; the recursive delete
                            // removes them.
                            if (Fl[i].IsFile) { ftp4.DeleteFile(Fl[i].Name); }
                        }
                    }
                    finally
                    {
                        // If this call or the recursive delete throws inside the finally, that
                        // exception replaces any earlier one, and its message is what the outer
                        // catch logs.
                        ftp4.ChangeDirectory(FTP4HomeFolder);
                        ftp4.Delete(PreReleaseName, TraversalMode.Recursive);
                    }
                    AppendTextBox4(string.Format("Direcotry {0} Deleted.\r\n", PreReleaseName));
                    ChangebackgroundColorTextBox4(Color.WhiteSmoke);
                }
            }
            catch (System.Exception ex)
            {
                AppendTextBox4(string.Format("Direcotry {0} Not Deleted: {1}\r\n", PreReleaseName, ex.Message));
            }
        }

    }
}
