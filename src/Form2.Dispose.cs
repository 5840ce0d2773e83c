/*
 * Disposes the designer components container only when disposing is true and the container exists,
 * then always calls the Form base Dispose.
 */
using System.Windows.Forms;
using Rebex.Net;
using IdSharp.Tagging.ID3v2;


namespace MP3Tool
{
    public partial class Form2 : Form
    {

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
