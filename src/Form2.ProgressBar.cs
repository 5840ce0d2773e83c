/*
 * Click handler for the progress bar; its body is empty, so a click changes nothing.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;


namespace MP3Tool
{
    public partial class Form2 : Form
    {
        private void progressBar_Click(object sender, EventArgs e)
        {

        }

    }
}
