/*
 * Shows an options dialog for two stored settings, a file path and a default browse folder. On
 * load the two text boxes are filled from Properties.Settings. Save copies them back, persists
 * them and closes, and Cancel closes without saving.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace MP3Tool
{
    public class Options : Form
    {
        private TextBox txtF2FXPPath;
        private Button btnF2Select;
        private Button btnF2Save;
        private Label lblF2FXPPath;
        private Button btnF2Cancel;
        private Label lblfrm2DefaultRootFolder;
        private Button btnfrm2SelectRootFolder;
        private TextBox txtfrm2RootFolder;
        private System.ComponentModel.IContainer components = null;
        
        public Options()
        {
            InitializeComponent();
        }

        private void btnF2Save_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.File = txtF2FXPPath.Text;
            Properties.Settings.Default.DefaultPath = txtfrm2RootFolder.Text;
            Properties.Settings.Default.Save();
            this.Close();
        }

        private void btnF2Select_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            if (ofd.ShowDialog() == DialogResult.OK)
                txtF2FXPPath.Text = ofd.FileName;
            
        }

        private void Options_Load(object sender, EventArgs e)
        {
            txtF2FXPPath.Text = Properties.Settings.Default.File;
            txtfrm2RootFolder.Text = Properties.Settings.Default.DefaultPath;
        }

        private void btnF2Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnfrm2SelectRootFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                // A trailing backslash is appended, so the stored folder always ends with a
                // separator.
                txtfrm2RootFolder.Text = fbd.SelectedPath + "\\";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires each button's Click and the form's Load to the handlers
        /// above. Enter triggers Save and Escape triggers Cancel through AcceptButton and
        /// CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Options));
            this.txtF2FXPPath = new System.Windows.Forms.TextBox();
            this.btnF2Select = new System.Windows.Forms.Button();
            this.btnF2Save = new System.Windows.Forms.Button();
            this.lblF2FXPPath = new System.Windows.Forms.Label();
            this.btnF2Cancel = new System.Windows.Forms.Button();
            this.lblfrm2DefaultRootFolder = new System.Windows.Forms.Label();
            this.btnfrm2SelectRootFolder = new System.Windows.Forms.Button();
            this.txtfrm2RootFolder = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtF2FXPPath
            // 
            this.txtF2FXPPath.Location = new System.Drawing.Point(15, 28);
            this.txtF2FXPPath.Name = "txtF2FXPPath";
            this.txtF2FXPPath.Size = new System.Drawing.Size(423, 20);
            this.txtF2FXPPath.TabIndex = 0;
            // 
            // btnF2Select
            // 
            this.btnF2Select.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnF2Select.Location = new System.Drawing.Point(15, 54);
            this.btnF2Select.Name = "btnF2Select";
            this.btnF2Select.Size = new System.Drawing.Size(87, 23);
            this.btnF2Select.TabIndex = 1;
            this.btnF2Select.Text = "Select File";
            this.btnF2Select.UseVisualStyleBackColor = true;
            this.btnF2Select.Click += new System.EventHandler(this.btnF2Select_Click);
            // 
            // btnF2Save
            // 
            this.btnF2Save.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnF2Save.Location = new System.Drawing.Point(363, 169);
            this.btnF2Save.Name = "btnF2Save";
            this.btnF2Save.Size = new System.Drawing.Size(75, 23);
            this.btnF2Save.TabIndex = 2;
            this.btnF2Save.Text = "Save";
            this.btnF2Save.UseVisualStyleBackColor = true;
            this.btnF2Save.Click += new System.EventHandler(this.btnF2Save_Click);
            // 
            // lblF2FXPPath
            // 
            this.lblF2FXPPath.AutoSize = true;
            this.lblF2FXPPath.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblF2FXPPath.Location = new System.Drawing.Point(12, 9);
            this.lblF2FXPPath.Name = "lblF2FXPPath";
            this.lblF2FXPPath.Size = new System.Drawing.Size(90, 17);
            this.lblF2FXPPath.TabIndex = 3;
            this.lblF2FXPPath.Text = "FXP File Path:";
            // 
            // btnF2Cancel
            // 
            this.btnF2Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnF2Cancel.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnF2Cancel.Location = new System.Drawing.Point(282, 169);
            this.btnF2Cancel.Name = "btnF2Cancel";
            this.btnF2Cancel.Size = new System.Drawing.Size(75, 23);
            this.btnF2Cancel.TabIndex = 4;
            this.btnF2Cancel.Text = "Cancel";
            this.btnF2Cancel.UseVisualStyleBackColor = true;
            this.btnF2Cancel.Click += new System.EventHandler(this.btnF2Cancel_Click);
            // 
            // lblfrm2DefaultRootFolder
            // 
            this.lblfrm2DefaultRootFolder.AutoSize = true;
            this.lblfrm2DefaultRootFolder.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblfrm2DefaultRootFolder.Location = new System.Drawing.Point(12, 114);
            this.lblfrm2DefaultRootFolder.Name = "lblfrm2DefaultRootFolder";
            this.lblfrm2DefaultRootFolder.Size = new System.Drawing.Size(145, 17);
            this.lblfrm2DefaultRootFolder.TabIndex = 7;
            this.lblfrm2DefaultRootFolder.Text = "Default Browse Folder:";
            // 
            // btnfrm2SelectRootFolder
            // 
            this.btnfrm2SelectRootFolder.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnfrm2SelectRootFolder.Location = new System.Drawing.Point(15, 159);
            this.btnfrm2SelectRootFolder.Name = "btnfrm2SelectRootFolder";
            this.btnfrm2SelectRootFolder.Size = new System.Drawing.Size(87, 23);
            this.btnfrm2SelectRootFolder.TabIndex = 6;
            this.btnfrm2SelectRootFolder.Text = "Select Folder";
            this.btnfrm2SelectRootFolder.UseVisualStyleBackColor = true;
            this.btnfrm2SelectRootFolder.Click += new System.EventHandler(this.btnfrm2SelectRootFolder_Click);
            // 
            // txtfrm2RootFolder
            // 
            this.txtfrm2RootFolder.Location = new System.Drawing.Point(15, 133);
            this.txtfrm2RootFolder.Name = "txtfrm2RootFolder";
            this.txtfrm2RootFolder.Size = new System.Drawing.Size(423, 20);
            this.txtfrm2RootFolder.TabIndex = 5;
            // 
            // Options
            // 
            this.AcceptButton = this.btnF2Save;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnF2Cancel;
            this.ClientSize = new System.Drawing.Size(447, 204);
            this.Controls.Add(this.lblfrm2DefaultRootFolder);
            this.Controls.Add(this.btnfrm2SelectRootFolder);
            this.Controls.Add(this.txtfrm2RootFolder);
            this.Controls.Add(this.btnF2Cancel);
            this.Controls.Add(this.lblF2FXPPath);
            this.Controls.Add(this.btnF2Save);
            this.Controls.Add(this.btnF2Select);
            this.Controls.Add(this.txtF2FXPPath);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Options";
            this.Text = "Options";
            this.Load += new System.EventHandler(this.Options_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
