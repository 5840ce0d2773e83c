namespace MP3Tool
{
    partial class Form2
    {
        /// <summary>
        /// Creates the FXP window's controls and wires them to their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtFTP1Response = new System.Windows.Forms.TextBox();
            this.txtFTP2Response = new System.Windows.Forms.TextBox();
            this.txtFTP3Response = new System.Windows.Forms.TextBox();
            this.txtFTP4Response = new System.Windows.Forms.TextBox();
            this.txtFTP5Response = new System.Windows.Forms.TextBox();
            this.txtFTP6Response = new System.Windows.Forms.TextBox();
            this.txtFTP7Response = new System.Windows.Forms.TextBox();
            this.txtFTP8Response = new System.Windows.Forms.TextBox();
            this.txtFTP9Response = new System.Windows.Forms.TextBox();
            this.lblFEOstatus = new System.Windows.Forms.Label();
            this.lblAURstatus = new System.Windows.Forms.Label();
            this.lblB0Wstatus = new System.Windows.Forms.Label();
            this.lblNMDstatus = new System.Windows.Forms.Label();
            this.lblHOGstatus = new System.Windows.Forms.Label();
            this.lblCHstatus = new System.Windows.Forms.Label();
            this.lblGYstatus = new System.Windows.Forms.Label();
            this.lblALCstatus = new System.Windows.Forms.Label();
            this.lblFTP2size = new System.Windows.Forms.Label();
            this.lblFTP3size = new System.Windows.Forms.Label();
            this.lblFTP4size = new System.Windows.Forms.Label();
            this.lblFTP5size = new System.Windows.Forms.Label();
            this.lblFTP6size = new System.Windows.Forms.Label();
            this.lblFTP7size = new System.Windows.Forms.Label();
            this.lblFTP8size = new System.Windows.Forms.Label();
            this.lblFTP9size = new System.Windows.Forms.Label();
            this.lblDUMP = new System.Windows.Forms.Label();
            this.lblUpload = new System.Windows.Forms.Label();
            this.txtReleaseName = new System.Windows.Forms.TextBox();
            this.chklSites = new System.Windows.Forms.CheckedListBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnDisconnect = new System.Windows.Forms.Button();
            this.btnCheck = new System.Windows.Forms.Button();
            this.btnPRE = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.disconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrSiteStatus = new System.Windows.Forms.Timer(this.components);
            this.tmrCheckColor = new System.Windows.Forms.Timer(this.components);
            this.tmrKeepAlive = new System.Windows.Forms.Timer(this.components);
            this.tmrReleaseName = new System.Windows.Forms.Timer(this.components);
            this.tmrClock = new System.Windows.Forms.Timer(this.components);
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDUMP
            // 
            this.lblDUMP.Location = new System.Drawing.Point(10, 12);
            this.lblDUMP.Name = "lblDUMP";
            this.lblDUMP.Size = new System.Drawing.Size(90, 17);
            this.lblDUMP.Text = "DUMP:";
            // 
            // txtReleaseName
            // 
            this.txtReleaseName.Location = new System.Drawing.Point(100, 9);
            this.txtReleaseName.Name = "txtReleaseName";
            this.txtReleaseName.Size = new System.Drawing.Size(420, 20);
            this.txtReleaseName.TabIndex = 0;
            this.txtReleaseName.TextChanged += new System.EventHandler(this.txtReleaseName_TextChanged);
            // 
            // lblUpload
            // 
            this.lblUpload.Location = new System.Drawing.Point(530, 12);
            this.lblUpload.Name = "lblUpload";
            this.lblUpload.Size = new System.Drawing.Size(120, 17);
            this.lblUpload.Text = "Upload:";
            // 
            // txtFTP1Response
            // 
            this.txtFTP1Response.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFTP1Response.Location = new System.Drawing.Point(10, 35);
            this.txtFTP1Response.Multiline = true;
            this.txtFTP1Response.Name = "txtFTP1Response";
            this.txtFTP1Response.ReadOnly = true;
            this.txtFTP1Response.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFTP1Response.Size = new System.Drawing.Size(640, 110);
            this.txtFTP1Response.TextChanged += new System.EventHandler(this.txtFTP1Response_TextChanged);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(10, 150);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(640, 15);
            this.progressBar.Click += new System.EventHandler(this.progressBar_Click);
            // 
            // chklSites
            // 
            this.chklSites.CheckOnClick = true;
            this.chklSites.Location = new System.Drawing.Point(660, 35);
            this.chklSites.Name = "chklSites";
            this.chklSites.Size = new System.Drawing.Size(120, 130);
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(790, 8);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(95, 26);
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.Location = new System.Drawing.Point(790, 40);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(95, 26);
            this.btnDisconnect.Text = "Disconnect";
            this.btnDisconnect.UseVisualStyleBackColor = true;
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.Location = new System.Drawing.Point(790, 72);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(95, 26);
            this.btnCheck.Text = "Check";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnPRE
            // 
            this.btnPRE.Location = new System.Drawing.Point(790, 104);
            this.btnPRE.Name = "btnPRE";
            this.btnPRE.Size = new System.Drawing.Size(95, 26);
            this.btnPRE.Text = "PRE";
            this.btnPRE.UseVisualStyleBackColor = true;
            this.btnPRE.Click += new System.EventHandler(this.btnPRE_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(790, 136);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(95, 26);
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblFEOstatus
            // 
            this.lblFEOstatus.Location = new System.Drawing.Point(10, 180);
            this.lblFEOstatus.Name = "lblFEOstatus";
            this.lblFEOstatus.Size = new System.Drawing.Size(165, 17);
            this.lblFEOstatus.Text = "FEO Status: Disconnected";
            // 
            // lblFTP2size
            // 
            this.lblFTP2size.Location = new System.Drawing.Point(175, 180);
            this.lblFTP2size.Name = "lblFTP2size";
            this.lblFTP2size.Size = new System.Drawing.Size(70, 17);
            this.lblFTP2size.Text = "Size:";
            // 
            // txtFTP2Response
            // 
            this.txtFTP2Response.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFTP2Response.ContextMenuStrip = this.contextMenu;
            this.txtFTP2Response.ContextMenu = null;
            this.txtFTP2Response.Enabled = false;
            this.txtFTP2Response.Location = new System.Drawing.Point(10, 200);
            this.txtFTP2Response.Multiline = true;
            this.txtFTP2Response.Name = "txtFTP2Response";
            this.txtFTP2Response.ReadOnly = true;
            this.txtFTP2Response.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFTP2Response.Size = new System.Drawing.Size(230, 235);
            this.txtFTP2Response.TextChanged += new System.EventHandler(this.txtFTP2Response_TextChanged);
            // 
            // lblAURstatus
            // 
            this.lblAURstatus.Location = new System.Drawing.Point(250, 180);
            this.lblAURstatus.Name = "lblAURstatus";
            this.lblAURstatus.Size = new System.Drawing.Size(165, 17);
            this.lblAURstatus.Text = "AUR Status: Disconnected";
            // 
            // lblFTP3size
            // 
            this.lblFTP3size.Location = new System.Drawing.Point(415, 180);
            this.lblFTP3size.Name = "lblFTP3size";
            this.lblFTP3size.Size = new System.Drawing.Size(70, 17);
            this.lblFTP3size.Text = "Size:";
            // 
            // txtFTP3Response
            // 
            this.txtFTP3Response.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFTP3Response.ContextMenuStrip = this.contextMenu;
            this.txtFTP3Response.ContextMenu = null;
            this.txtFTP3Response.Enabled = false;
            this.txtFTP3Response.Location = new System.Drawing.Point(250, 200);
            this.txtFTP3Response.Multiline = true;
            this.txtFTP3Response.Name = "txtFTP3Response";
            this.txtFTP3Response.ReadOnly = true;
            this.txtFTP3Response.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFTP3Response.Size = new System.Drawing.Size(230, 235);
            this.txtFTP3Response.TextChanged += new System.EventHandler(this.txtFTP3Response_TextChanged);
            // 
            // lblB0Wstatus
            // 
            this.lblB0Wstatus.Location = new System.Drawing.Point(490, 180);
            this.lblB0Wstatus.Name = "lblB0Wstatus";
            this.lblB0Wstatus.Size = new System.Drawing.Size(165, 17);
            this.lblB0Wstatus.Text = "B0W Status: Disconnected";
            // 
            // lblFTP4size
            // 
            this.lblFTP4size.Location = new System.Drawing.Point(655, 180);
            this.lblFTP4size.Name = "lblFTP4size";
            this.lblFTP4size.Size = new System.Drawing.Size(70, 17);
            this.lblFTP4size.Text = "Size:";
            // 
            // txtFTP4Response
            // 
            this.txtFTP4Response.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFTP4Response.ContextMenuStrip = this.contextMenu;
            this.txtFTP4Response.ContextMenu = null;
            this.txtFTP4Response.Enabled = false;
            this.txtFTP4Response.Location = new System.Drawing.Point(490, 200);
            this.txtFTP4Response.Multiline = true;
            this.txtFTP4Response.Name = "txtFTP4Response";
            this.txtFTP4Response.ReadOnly = true;
            this.txtFTP4Response.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFTP4Response.Size = new System.Drawing.Size(230, 235);
            this.txtFTP4Response.TextChanged += new System.EventHandler(this.txtFTP4Response_TextChanged);
            // 
            // lblNMDstatus
            // 
            this.lblNMDstatus.Location = new System.Drawing.Point(730, 180);
            this.lblNMDstatus.Name = "lblNMDstatus";
            this.lblNMDstatus.Size = new System.Drawing.Size(165, 17);
            this.lblNMDstatus.Text = "NMD Status: Disconnected";
            // 
            // lblFTP5size
            // 
            this.lblFTP5size.Location = new System.Drawing.Point(895, 180);
            this.lblFTP5size.Name = "lblFTP5size";
            this.lblFTP5size.Size = new System.Drawing.Size(70, 17);
            this.lblFTP5size.Text = "Size:";
            // 
            // txtFTP5Response
            // 
            this.txtFTP5Response.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFTP5Response.ContextMenuStrip = this.contextMenu;
            this.txtFTP5Response.ContextMenu = null;
            this.txtFTP5Response.Enabled = false;
            this.txtFTP5Response.Location = new System.Drawing.Point(730, 200);
            this.txtFTP5Response.Multiline = true;
            this.txtFTP5Response.Name = "txtFTP5Response";
            this.txtFTP5Response.ReadOnly = true;
            this.txtFTP5Response.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFTP5Response.Size = new System.Drawing.Size(230, 235);
            this.txtFTP5Response.TextChanged += new System.EventHandler(this.txtFTP5Response_TextChanged);
            // 
            // lblHOGstatus
            // 
            this.lblHOGstatus.Location = new System.Drawing.Point(10, 445);
            this.lblHOGstatus.Name = "lblHOGstatus";
            this.lblHOGstatus.Size = new System.Drawing.Size(165, 17);
            this.lblHOGstatus.Text = "HOG Status: Disconnected";
            // 
            // lblFTP6size
            // 
            this.lblFTP6size.Location = new System.Drawing.Point(175, 445);
            this.lblFTP6size.Name = "lblFTP6size";
            this.lblFTP6size.Size = new System.Drawing.Size(70, 17);
            this.lblFTP6size.Text = "Size:";
            // 
            // txtFTP6Response
            // 
            this.txtFTP6Response.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFTP6Response.ContextMenuStrip = this.contextMenu;
            this.txtFTP6Response.ContextMenu = null;
            this.txtFTP6Response.Enabled = false;
            this.txtFTP6Response.Location = new System.Drawing.Point(10, 465);
            this.txtFTP6Response.Multiline = true;
            this.txtFTP6Response.Name = "txtFTP6Response";
            this.txtFTP6Response.ReadOnly = true;
            this.txtFTP6Response.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFTP6Response.Size = new System.Drawing.Size(230, 235);
            this.txtFTP6Response.TextChanged += new System.EventHandler(this.txtFTP6Response_TextChanged);
            // 
            // lblCHstatus
            // 
            this.lblCHstatus.Location = new System.Drawing.Point(250, 445);
            this.lblCHstatus.Name = "lblCHstatus";
            this.lblCHstatus.Size = new System.Drawing.Size(165, 17);
            this.lblCHstatus.Text = "CH Status: Disconnected";
            // 
            // lblFTP7size
            // 
            this.lblFTP7size.Location = new System.Drawing.Point(415, 445);
            this.lblFTP7size.Name = "lblFTP7size";
            this.lblFTP7size.Size = new System.Drawing.Size(70, 17);
            this.lblFTP7size.Text = "Size:";
            // 
            // txtFTP7Response
            // 
            this.txtFTP7Response.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFTP7Response.ContextMenuStrip = this.contextMenu;
            this.txtFTP7Response.ContextMenu = null;
            this.txtFTP7Response.Enabled = false;
            this.txtFTP7Response.Location = new System.Drawing.Point(250, 465);
            this.txtFTP7Response.Multiline = true;
            this.txtFTP7Response.Name = "txtFTP7Response";
            this.txtFTP7Response.ReadOnly = true;
            this.txtFTP7Response.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFTP7Response.Size = new System.Drawing.Size(230, 235);
            this.txtFTP7Response.TextChanged += new System.EventHandler(this.txtFTP7Response_TextChanged);
            // 
            // lblGYstatus
            // 
            this.lblGYstatus.Location = new System.Drawing.Point(490, 445);
            this.lblGYstatus.Name = "lblGYstatus";
            this.lblGYstatus.Size = new System.Drawing.Size(165, 17);
            this.lblGYstatus.Text = "GY Status: Disconnected";
            // 
            // lblFTP8size
            // 
            this.lblFTP8size.Location = new System.Drawing.Point(655, 445);
            this.lblFTP8size.Name = "lblFTP8size";
            this.lblFTP8size.Size = new System.Drawing.Size(70, 17);
            this.lblFTP8size.Text = "Size:";
            // 
            // txtFTP8Response
            // 
            this.txtFTP8Response.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFTP8Response.ContextMenuStrip = this.contextMenu;
            this.txtFTP8Response.ContextMenu = null;
            this.txtFTP8Response.Enabled = false;
            this.txtFTP8Response.Location = new System.Drawing.Point(490, 465);
            this.txtFTP8Response.Multiline = true;
            this.txtFTP8Response.Name = "txtFTP8Response";
            this.txtFTP8Response.ReadOnly = true;
            this.txtFTP8Response.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFTP8Response.Size = new System.Drawing.Size(230, 235);
            this.txtFTP8Response.TextChanged += new System.EventHandler(this.txtFTP8Response_TextChanged);
            // 
            // lblALCstatus
            // 
            this.lblALCstatus.Location = new System.Drawing.Point(730, 445);
            this.lblALCstatus.Name = "lblALCstatus";
            this.lblALCstatus.Size = new System.Drawing.Size(165, 17);
            this.lblALCstatus.Text = "ALC Status: Disconnected";
            // 
            // lblFTP9size
            // 
            this.lblFTP9size.Location = new System.Drawing.Point(895, 445);
            this.lblFTP9size.Name = "lblFTP9size";
            this.lblFTP9size.Size = new System.Drawing.Size(70, 17);
            this.lblFTP9size.Text = "Size:";
            // 
            // txtFTP9Response
            // 
            this.txtFTP9Response.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFTP9Response.ContextMenuStrip = this.contextMenu;
            this.txtFTP9Response.ContextMenu = null;
            this.txtFTP9Response.Enabled = false;
            this.txtFTP9Response.Location = new System.Drawing.Point(730, 465);
            this.txtFTP9Response.Multiline = true;
            this.txtFTP9Response.Name = "txtFTP9Response";
            this.txtFTP9Response.ReadOnly = true;
            this.txtFTP9Response.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFTP9Response.Size = new System.Drawing.Size(230, 235);
            this.txtFTP9Response.TextChanged += new System.EventHandler(this.txtFTP9Response_TextChanged);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.disconnectToolStripMenuItem});
            this.contextMenu.Name = "contextMenu";
            // 
            // disconnectToolStripMenuItem
            // 
            this.disconnectToolStripMenuItem.Name = "disconnectToolStripMenuItem";
            this.disconnectToolStripMenuItem.Text = "Disconnect";
            this.disconnectToolStripMenuItem.Click += new System.EventHandler(this.disconnectToolStripMenuItem_Click);
            // 
            // tmrSiteStatus
            // 
            this.tmrSiteStatus.Interval = 1000;
            this.tmrSiteStatus.Tick += new System.EventHandler(this.tmrSiteStatus_Tick);
            // 
            // tmrCheckColor
            // 
            this.tmrCheckColor.Interval = 1000;
            this.tmrCheckColor.Tick += new System.EventHandler(this.tmrCheckColor_Tick);
            // 
            // tmrKeepAlive
            // 
            this.tmrKeepAlive.Interval = this.KeepAliveInterval * 1000;
            this.tmrKeepAlive.Tick += new System.EventHandler(this.tmrKeepAlive_Tick);
            // 
            // tmrReleaseName
            // 
            this.tmrReleaseName.Enabled = true;
            this.tmrReleaseName.Interval = 1000;
            this.tmrReleaseName.Tick += new System.EventHandler(this.tmrReleaseName_Tick);
            // 
            // tmrClock
            // 
            this.tmrClock.Interval = 1000;
            this.tmrClock.Tick += new System.EventHandler(this.tmrClock_Tick);
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(970, 715);
            this.Controls.Add(this.txtReleaseName);
            this.Controls.Add(this.lblDUMP);
            this.Controls.Add(this.lblUpload);
            this.Controls.Add(this.txtFTP1Response);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.chklSites);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.btnDisconnect);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.btnPRE);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblFEOstatus);
            this.Controls.Add(this.lblFTP2size);
            this.Controls.Add(this.txtFTP2Response);
            this.Controls.Add(this.lblAURstatus);
            this.Controls.Add(this.lblFTP3size);
            this.Controls.Add(this.txtFTP3Response);
            this.Controls.Add(this.lblB0Wstatus);
            this.Controls.Add(this.lblFTP4size);
            this.Controls.Add(this.txtFTP4Response);
            this.Controls.Add(this.lblNMDstatus);
            this.Controls.Add(this.lblFTP5size);
            this.Controls.Add(this.txtFTP5Response);
            this.Controls.Add(this.lblHOGstatus);
            this.Controls.Add(this.lblFTP6size);
            this.Controls.Add(this.txtFTP6Response);
            this.Controls.Add(this.lblCHstatus);
            this.Controls.Add(this.lblFTP7size);
            this.Controls.Add(this.txtFTP7Response);
            this.Controls.Add(this.lblGYstatus);
            this.Controls.Add(this.lblFTP8size);
            this.Controls.Add(this.txtFTP8Response);
            this.Controls.Add(this.lblALCstatus);
            this.Controls.Add(this.lblFTP9size);
            this.Controls.Add(this.txtFTP9Response);
            this.Name = "Form2";
            this.Text = Title;
            this.Load += new System.EventHandler(this.Form2_Load);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
