/*
 * Handles the Disconnect item of the shared context menu for the FTP response text boxes. It finds
 * which box the menu was opened on, and if that box's session is connected, it closes the session,
 * clears the box, marks the site label Disconnected and unchecks the site in chklSites. Sessions
 * ftp2 to ftp9 map to list positions 0 to 7 in order.
 */
using System;
using System.Windows.Forms;
using Rebex.Net;
namespace MP3Tool
{
    public partial class Form2 : Form
    {



        private void disconnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only a TextBox source is handled; opening the menu on any other control makes the
            // click do nothing.
            if (contextMenu.SourceControl is TextBox)
            {
                // Boxes are matched by their Name string, not by reference, so each response box
                // needs a distinct Name for only its own branch to run.
                var SourceControlName = ((TextBox)contextMenu.SourceControl).Name;

                // A session that is already disconnected leaves its box, label and check state
                // untouched.
                if (SourceControlName == txtFTP2Response.Name && ftp2.IsConnected)
                {
                    ftp2.Disconnect();
                    txtFTP2Response.Clear();
                    lblFEOstatus.Text = "FEO Status: Disconnected";
                    // The list index is the session number minus two: ftp2 is item 0 and ftp9 is
                    // item 7. Reordering chklSites would uncheck the wrong site.
                    chklSites.SetItemChecked(0, false);
                }

                if (SourceControlName == txtFTP3Response.Name && ftp3.IsConnected)
                {
                    ftp3.Disconnect();
                    txtFTP3Response.Clear();
                    lblAURstatus.Text = "AUR Status: Disconnected";
                    chklSites.SetItemChecked(1, false);
                }

                if (SourceControlName == txtFTP4Response.Name && ftp4.IsConnected)
                {
                    ftp4.Disconnect();
                    txtFTP4Response.Clear();
                    lblB0Wstatus.Text = "B0W Status: Disconnected";
                    chklSites.SetItemChecked(2, false);
                }

                if (SourceControlName == txtFTP5Response.Name && ftp5.IsConnected)
                {
                    ftp5.Disconnect();
                    txtFTP5Response.Clear();
                    lblNMDstatus.Text = "NMD Status: Disconnected";
                    chklSites.SetItemChecked(3, false);
                }

                if (SourceControlName == txtFTP6Response.Name && ftp6.IsConnected)
                {
                    ftp6.Disconnect();
                    txtFTP6Response.Clear();
                    lblHOGstatus.Text = "HOG Status: Disconnected";
                    chklSites.SetItemChecked(4, false);
                }

                if (SourceControlName == txtFTP7Response.Name && ftp7.IsConnected)
                {
                    ftp7.Disconnect();
                    txtFTP7Response.Clear();
                    lblCHstatus.Text = "CH Status: Disconnected";
                    chklSites.SetItemChecked(5, false);
                }

                if (SourceControlName == txtFTP8Response.Name && ftp8.IsConnected)
                {
                    ftp8.Disconnect();
                    txtFTP8Response.Clear();
                    lblGYstatus.Text = "GY Status: Disconnected";
                    chklSites.SetItemChecked(6, false);
                }

                if (SourceControlName == txtFTP9Response.Name && ftp9.IsConnected)
                {
                    ftp9.Disconnect();
                    txtFTP9Response.Clear();
                    lblALCstatus.Text = "ALC Status: Disconnected";
                    chklSites.SetItemChecked(7, false);
                }

            }
        }

    }
}
