using System;

namespace MP3Tool
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alwaysOnTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fXPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.txtSKL = new System.Windows.Forms.TextBox();
            this.txtFolderPath = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grp1txtComment = new System.Windows.Forms.TextBox();
            this.grp1lblComment = new System.Windows.Forms.Label();
            this.grp1txtYear = new System.Windows.Forms.TextBox();
            this.grp1lblYear = new System.Windows.Forms.Label();
            this.grp1lblResult = new System.Windows.Forms.Label();
            this.grp1txtisVBR = new System.Windows.Forms.TextBox();
            this.grp1lblisVBR = new System.Windows.Forms.Label();
            this.grp1txtAudioSize = new System.Windows.Forms.TextBox();
            this.grp1lblAudioSize = new System.Windows.Forms.Label();
            this.grp1txtMusicActualCRC = new System.Windows.Forms.TextBox();
            this.grp1lblMusicCRC = new System.Windows.Forms.Label();
            this.grp1txtMusicCRC = new System.Windows.Forms.TextBox();
            this.grp1txtInfoActualTagCRC = new System.Windows.Forms.TextBox();
            this.grp1lblTagCRC = new System.Windows.Forms.Label();
            this.grp1txtTagCRC = new System.Windows.Forms.TextBox();
            this.grp1btnCopyToRight = new System.Windows.Forms.Button();
            this.grp1txtSampleRate = new System.Windows.Forms.TextBox();
            this.grp1txtAvgBitrate = new System.Windows.Forms.TextBox();
            this.grp1txtFilesize = new System.Windows.Forms.TextBox();
            this.grp1txtTime = new System.Windows.Forms.TextBox();
            this.grp1txtGenre = new System.Windows.Forms.TextBox();
            this.grp1txtAlbum = new System.Windows.Forms.TextBox();
            this.grp1txtTitle = new System.Windows.Forms.TextBox();
            this.grp1txtArtist = new System.Windows.Forms.TextBox();
            this.grp1txtTrack = new System.Windows.Forms.TextBox();
            this.lblgrp1SampleRate = new System.Windows.Forms.Label();
            this.lblgrp1AvgBitrate = new System.Windows.Forms.Label();
            this.lblgrp1FileSize = new System.Windows.Forms.Label();
            this.lblgrp1Time = new System.Windows.Forms.Label();
            this.lblgrp1Genre = new System.Windows.Forms.Label();
            this.lblgrp1Album = new System.Windows.Forms.Label();
            this.lblgrp1Title = new System.Windows.Forms.Label();
            this.lblgrp1Artist = new System.Windows.Forms.Label();
            this.lblgrp1Track = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.grp2lblNotes = new System.Windows.Forms.Label();
            this.grp2txtNotes = new System.Windows.Forms.TextBox();
            this.grp2chkInternal = new System.Windows.Forms.CheckBox();
            this.grp2DatePicker = new System.Windows.Forms.DateTimePicker();
            this.grp2cmbGenre = new System.Windows.Forms.ComboBox();
            this.grp2cmbSource = new System.Windows.Forms.ComboBox();
            this.grp2cmbYear = new System.Windows.Forms.ComboBox();
            this.grp2btnCopyToClip = new System.Windows.Forms.Button();
            this.grp2btnSaveTag = new System.Windows.Forms.Button();
            this.grp2txtReleaseName = new System.Windows.Forms.TextBox();
            this.grp2txtTrack = new System.Windows.Forms.TextBox();
            this.grp2txtComment = new System.Windows.Forms.TextBox();
            this.grp2txtAlbum = new System.Windows.Forms.TextBox();
            this.grp2txtTitle = new System.Windows.Forms.TextBox();
            this.grp2txtArtist = new System.Windows.Forms.TextBox();
            this.lblgrp2Comment = new System.Windows.Forms.Label();
            this.lblgrp2Year = new System.Windows.Forms.Label();
            this.lblgrp2Date = new System.Windows.Forms.Label();
            this.lblgrp2ReleaseName = new System.Windows.Forms.Label();
            this.lblgrp2Source = new System.Windows.Forms.Label();
            this.lblgrp2Track = new System.Windows.Forms.Label();
            this.lblgrp2Genre = new System.Windows.Forms.Label();
            this.lblgrp2Album = new System.Windows.Forms.Label();
            this.lblgrp2Artist = new System.Windows.Forms.Label();
            this.lblgrp2Title = new System.Windows.Forms.Label();
            this.btnCreateRelease = new System.Windows.Forms.Button();
            this.chkFXP = new System.Windows.Forms.CheckBox();
            this.btnRunFXP = new System.Windows.Forms.Button();
            this.btnKillFXP = new System.Windows.Forms.Button();
            this.lstMP3s = new System.Windows.Forms.ListBox();
            this.btnCheckCRC = new System.Windows.Forms.Button();
            this.btnSelectFolder = new System.Windows.Forms.Button();
            this.btnRenameFolder = new System.Windows.Forms.Button();
            this.btnPlay = new System.Windows.Forms.Button();
            this.btnWriteTag = new System.Windows.Forms.Button();
            this.chkSplit = new System.Windows.Forms.CheckBox();
            this.chkFXPPRE = new System.Windows.Forms.CheckBox();
            this.chkUpload = new System.Windows.Forms.CheckBox();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem,
            this.fXPToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1120, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alwaysOnTopToolStripMenuItem,
            this.settingsToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // alwaysOnTopToolStripMenuItem
            // 
            this.alwaysOnTopToolStripMenuItem.CheckOnClick = true;
            this.alwaysOnTopToolStripMenuItem.Name = "alwaysOnTopToolStripMenuItem";
            this.alwaysOnTopToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.alwaysOnTopToolStripMenuItem.Text = "Always on Top";
            this.alwaysOnTopToolStripMenuItem.Click += new System.EventHandler(this.alwaysOnTopToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // fXPToolStripMenuItem
            // 
            this.fXPToolStripMenuItem.Name = "fXPToolStripMenuItem";
            this.fXPToolStripMenuItem.Size = new System.Drawing.Size(42, 20);
            this.fXPToolStripMenuItem.Text = "FXP ";
            this.fXPToolStripMenuItem.Click += new System.EventHandler(this.fXPToolStripMenuItem_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnRefresh.Location = new System.Drawing.Point(174, 28);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(143, 66);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.TabStop = false;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.CornflowerBlue;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel1,
            this.toolStripStatusLabel1,
            this.progressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 809);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1120, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusLabel1
            // 
            this.statusLabel1.Name = "statusLabel1";
            this.statusLabel1.Size = new System.Drawing.Size(108, 17);
            this.statusLabel1.Text = "1KINGTOOL Status:";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // progressBar1
            // 
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Padding = new System.Windows.Forms.Padding(70, 0, 0, 0);
            this.progressBar1.Size = new System.Drawing.Size(570, 16);
            // 
            // txtSKL
            // 
            this.txtSKL.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSKL.BackColor = System.Drawing.SystemColors.GrayText;
            this.txtSKL.Font = new System.Drawing.Font("Courier New", 9.75F);
            this.txtSKL.ForeColor = System.Drawing.Color.White;
            this.txtSKL.Location = new System.Drawing.Point(12, 327);
            this.txtSKL.Multiline = true;
            this.txtSKL.Name = "txtSKL";
            this.txtSKL.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSKL.Size = new System.Drawing.Size(714, 475);
            this.txtSKL.TabIndex = 5;
            // 
            // txtFolderPath
            // 
            this.txtFolderPath.Location = new System.Drawing.Point(13, 100);
            this.txtFolderPath.Name = "txtFolderPath";
            this.txtFolderPath.Size = new System.Drawing.Size(304, 20);
            this.txtFolderPath.TabIndex = 6;
            this.txtFolderPath.TextChanged += new System.EventHandler(this.txtFolderPath_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.grp1txtComment);
            this.groupBox1.Controls.Add(this.grp1lblComment);
            this.groupBox1.Controls.Add(this.grp1txtYear);
            this.groupBox1.Controls.Add(this.grp1lblYear);
            this.groupBox1.Controls.Add(this.grp1lblResult);
            this.groupBox1.Controls.Add(this.grp1txtisVBR);
            this.groupBox1.Controls.Add(this.grp1lblisVBR);
            this.groupBox1.Controls.Add(this.grp1txtAudioSize);
            this.groupBox1.Controls.Add(this.grp1lblAudioSize);
            this.groupBox1.Controls.Add(this.grp1txtMusicActualCRC);
            this.groupBox1.Controls.Add(this.grp1lblMusicCRC);
            this.groupBox1.Controls.Add(this.grp1txtMusicCRC);
            this.groupBox1.Controls.Add(this.grp1txtInfoActualTagCRC);
            this.groupBox1.Controls.Add(this.grp1lblTagCRC);
            this.groupBox1.Controls.Add(this.grp1txtTagCRC);
            this.groupBox1.Controls.Add(this.grp1btnCopyToRight);
            this.groupBox1.Controls.Add(this.grp1txtSampleRate);
            this.groupBox1.Controls.Add(this.grp1txtAvgBitrate);
            this.groupBox1.Controls.Add(this.grp1txtFilesize);
            this.groupBox1.Controls.Add(this.grp1txtTime);
            this.groupBox1.Controls.Add(this.grp1txtGenre);
            this.groupBox1.Controls.Add(this.grp1txtAlbum);
            this.groupBox1.Controls.Add(this.grp1txtTitle);
            this.groupBox1.Controls.Add(this.grp1txtArtist);
            this.groupBox1.Controls.Add(this.grp1txtTrack);
            this.groupBox1.Controls.Add(this.lblgrp1SampleRate);
            this.groupBox1.Controls.Add(this.lblgrp1AvgBitrate);
            this.groupBox1.Controls.Add(this.lblgrp1FileSize);
            this.groupBox1.Controls.Add(this.lblgrp1Time);
            this.groupBox1.Controls.Add(this.lblgrp1Genre);
            this.groupBox1.Controls.Add(this.lblgrp1Album);
            this.groupBox1.Controls.Add(this.lblgrp1Title);
            this.groupBox1.Controls.Add(this.lblgrp1Artist);
            this.groupBox1.Controls.Add(this.lblgrp1Track);
            this.groupBox1.Location = new System.Drawing.Point(323, 28);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(403, 293);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Actual ID3 Tag";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // grp1txtComment
            // 
            this.grp1txtComment.BackColor = System.Drawing.Color.LightSteelBlue;
            this.grp1txtComment.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grp1txtComment.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grp1txtComment.Location = new System.Drawing.Point(96, 125);
            this.grp1txtComment.Name = "grp1txtComment";
            this.grp1txtComment.ReadOnly = true;
            this.grp1txtComment.Size = new System.Drawing.Size(160, 16);
            this.grp1txtComment.TabIndex = 34;
            // 
            // grp1lblComment
            // 
            this.grp1lblComment.AutoSize = true;
            this.grp1lblComment.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grp1lblComment.ForeColor = System.Drawing.Color.DimGray;
            this.grp1lblComment.Location = new System.Drawing.Point(25, 125);
            this.grp1lblComment.Name = "grp1lblComment";
            this.grp1lblComment.Size = new System.Drawing.Size(65, 15);
            this.grp1lblComment.TabIndex = 33;
            this.grp1lblComment.Text = "Comment:";
            // 
            // grp1txtYear
            // 
            this.grp1txtYear.BackColor = System.Drawing.Color.LightSteelBlue;
            this.grp1txtYear.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grp1txtYear.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grp1txtYear.Location = new System.Drawing.Point(96, 144);
            this.grp1txtYear.Name = "grp1txtYear";
            this.grp1txtYear.ReadOnly = true;
            this.grp1txtYear.Size = new System.Drawing.Size(160, 16);
            this.grp1txtYear.TabIndex = 32;
            // 
            // grp1lblYear
            // 
            this.grp1lblYear.AutoSize = true;
            this.grp1lblYear.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grp1lblYear.ForeColor = System.Drawing.Color.DimGray;
            this.grp1lblYear.Location = new System.Drawing.Point(56, 144);
            this.grp1lblYear.Name = "grp1lblYear";
            this.grp1lblYear.Size = new System.Drawing.Size(34, 15);
            this.grp1lblYear.TabIndex = 31;
            this.grp1lblYear.Text = "Year:";
            // 
            // grp1lblResult
            // 
            this.grp1lblResult.AutoSize = true;
            this.grp1lblResult.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grp1lblResult.Location = new System.Drawing.Point(287, 206);
            this.grp1lblResult.Name = "grp1lblResult";
            this.grp1lblResult.Size = new System.Drawing.Size(0, 37);
            this.grp1lblResult.TabIndex = 30;
            // 
            // grp1txtisVBR
            // 
            this.grp1txtisVBR.BackColor = System.Drawing.Color.LightSteelBlue;
            this.grp1txtisVBR.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grp1txtisVBR.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grp1txtisVBR.Location = new System.Drawing.Point(96, 258);
            this.grp1txtisVBR.Name = "grp1txtisVBR";
            this.grp1txtisVBR.ReadOnly = true;
            this.grp1txtisVBR.Size = new System.Drawing.Size(160, 16);
            this.grp1txtisVBR.TabIndex = 29;
            // 
            // grp1lblisVBR
            // 
            this.grp1lblisVBR.AutoSize = true;
            this.grp1lblisVBR.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grp1lblisVBR.ForeColor = System.Drawing.Color.DimGray;
            this.grp1lblisVBR.Location = new System.Drawing.Point(48, 259);
            this.grp1lblisVBR.Name = "grp1lblisVBR";
            this.grp1lblisVBR.Size = new System.Drawing.Size(42, 15);
            this.grp1lblisVBR.TabIndex = 28;
            this.grp1lblisVBR.Text = "isVBR:";
            // 
            // grp1txtAudioSize
            // 
            this.grp1txtAudioSize.BackColor = System.Drawing.Color.LightSteelBlue;
            this.grp1txtAudioSize.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grp1txtAudioSize.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grp1txtAudioSize.Location = new System.Drawing.Point(96, 239);
            this.grp1txtAudioSize.Name = "grp1txtAudioSize";
            this.grp1txtAudioSize.ReadOnly = true;
            this.grp1txtAudioSize.Size = new System.Drawing.Size(160, 16);
            this.grp1txtAudioSize.TabIndex = 27;
            // 
            // grp1lblAudioSize
            // 
            this.grp1lblAudioSize.AutoSize = true;
            this.grp1lblAudioSize.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grp1lblAudioSize.ForeColor = System.Drawing.Color.DimGray;
            this.grp1lblAudioSize.Location = new System.Drawing.Point(22, 240);
            this.grp1lblAudioSize.Name = "grp1lblAudioSize";
            this.grp1lblAudioSize.Size = new System.Drawing.Size(68, 15);
            this.grp1lblAudioSize.TabIndex = 26;
            this.grp1lblAudioSize.Text = "Audio Size:";
            // 
            // grp1txtMusicActualCRC
            // 
            this.grp1txtMusicActualCRC.BackColor = System.Drawing.Color.LightSteelBlue;
            this.grp1txtMusicActualCRC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grp1txtMusicActualCRC.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grp1txtMusicActualCRC.Location = new System.Drawing.Point(337, 164);
            this.grp1txtMusicActualCRC.Name = "grp1txtMusicActualCRC";
            this.grp1txtMusicActualCRC.ReadOnly = true;
            this.grp1txtMusicActualCRC.Size = new System.Drawing.Size(47, 16);
            this.grp1txtMusicActualCRC.TabIndex = 25;
            this.grp1txtMusicActualCRC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // grp1lblMusicCRC
            // 
            this.grp1lblMusicCRC.AutoSize = true;
            this.grp1lblMusicCRC.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grp1lblMusicCRC.ForeColor = System.Drawing.Color.DimGray;
            this.grp1lblMusicCRC.Location = new System.Drawing.Point(284, 148);
            this.grp1lblMusicCRC.Name = "grp1lblMusicCRC";
            this.grp1lblMusicCRC.Size = new System.Drawing.Size(67, 15);
            this.grp1lblMusicCRC.TabIndex = 24;
            this.grp1lblMusicCRC.Text = "Music CRC:";
            // 
            // grp1txtMusicCRC
            // 
            this.grp1txtMusicCRC.BackColor = System.Drawing.Color.LightSteelBlue;
            this.grp1txtMusicCRC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grp1txtMusicCRC.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grp1txtMusicCRC.Location = new System.Drawing.Point(284, 164);
            this.grp1txtMusicCRC.Name = "grp1txtMusicCRC";
            this.grp1txtMusicCRC.ReadOnly = true;
            this.grp1txtMusicCRC.Size = new System.Drawing.Size(47, 16);
            this.grp1txtMusicCRC.TabIndex = 23;
            this.grp1txtMusicCRC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // grp1txtInfoActualTagCRC
            // 
            this.grp1txtInfoActualTagCRC.BackColor = System.Drawing.Color.LightSteelBlue;
            this.grp1txtInfoActualTagCRC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grp1txtInfoActualTagCRC.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grp1txtInfoActualTagCRC.Location = new System.Drawing.Point(337, 124);
            this.grp1txtInfoActualTagCRC.Name = "grp1txtInfoActualTagCRC";
            this.grp1txtInfoActualTagCRC.ReadOnly = true;
            this.grp1txtInfoActualTagCRC.Size = new System.Drawing.Size(47, 16);
            this.grp1txtInfoActualTagCRC.TabIndex = 21;
            this.grp1txtInfoActualTagCRC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // grp1lblTagCRC
            // 
            this.grp1lblTagCRC.AutoSize = true;
            this.grp1lblTagCRC.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grp1lblTagCRC.ForeColor = System.Drawing.Color.DimGray;
            this.grp1lblTagCRC.Location = new System.Drawing.Point(284, 108);
            this.grp1lblTagCRC.Name = "grp1lblTagCRC";
            this.grp1lblTagCRC.Size = new System.Drawing.Size(80, 15);
            this.grp1lblTagCRC.TabIndex = 20;
            this.grp1lblTagCRC.Text = "Info Tag CRC:";
            // 
            // grp1txtTagCRC
            // 
            this.grp1txtTagCRC.BackColor = System.Drawing.Color.LightSteelBlue;
            this.grp1txtTagCRC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grp1txtTagCRC.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grp1txtTagCRC.Location = new System.Drawing.Point(284, 124);
            this.grp1txtTagCRC.Name = "grp1txtTagCRC";
            this.grp1txtTagCRC.ReadOnly = true;
            this.grp1txtTagCRC.Size = new System.Drawing.Size(47, 16);
            this.grp1txtTagCRC.TabIndex = 19;
            this.grp1txtTagCRC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // grp1btnCopyToRight
            // 
            this.grp1btnCopyToRight.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grp1btnCopyToRight.Location = new System.Drawing.Point(307, 265);
            this.grp1btnCopyToRight.Name = "grp1btnCopyToRight";
            this.grp1btnCopyToRight.Size = new System.Drawing.Size(92, 23);
            this.grp1btnCopyToRight.TabIndex = 18;
            this.grp1btnCopyToRight.Text = "Copy to =>>";
            this.grp1btnCopyToRight.UseVisualStyleBackColor = true;
            this.grp1btnCopyToRight.Click += new System.EventHandler(this.btngrp1CopyToRight_Click);
            // 
            // grp1txtSampleRate
            // 
            this.grp1txtSampleRate.BackColor = System.Drawing.Color.LightSteelBlue;
            this.grp1txtSampleRate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grp1txtSampleRate.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grp1txtSampleRate.Location = new System.Drawing.Point(96, 220);
            this.grp1txtSampleRate.Name = "grp1txtSampleRate";
            this.grp1txtSampleRate.ReadOnly = true;
            this.grp1txtSampleRate.Size = new System.Drawing.Size(160, 16);
            this.grp1txtSampleRate.TabIndex = 17;
            // 
            // grp1txtAvgBitrate
            // 
            this.grp1txtAvgBitrate.BackColor = System.Drawing.Color.LightSteelBlue;
            this.grp1txtAvgBitrate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grp1txtAvgBitrate.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grp1txtAvgBitrate.Location = new System.Drawing.Point(96, 201);
            this.grp1txtAvgBitrate.Name = "grp1txtAvgBitrate";
            this.grp1txtAvgBitrate.ReadOnly = true;
            this.grp1txtAvgBitrate.Size = new System.Drawing.Size(160, 16);
            this.grp1txtAvgBitrate.TabIndex = 16;
            // 
            // grp1txtFilesize
            // 
            this.grp1txtFilesize.BackColor = System.Drawing.Color.LightSteelBlue;
            this.grp1txtFilesize.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grp1txtFilesize.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grp1txtFilesize.Location = new System.Drawing.Point(96, 182);
            this.grp1txtFilesize.Name = "grp1txtFilesize";
            this.grp1txtFilesize.ReadOnly = true;
            this.grp1txtFilesize.Size = new System.Drawing.Size(160, 16);
            this.grp1txtFilesize.TabIndex = 15;
            // 
            // grp1txtTime
            // 
            this.grp1txtTime.BackColor = System.Drawing.Color.LightSteelBlue;
            this.grp1txtTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grp1txtTime.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grp1txtTime.Location = new System.Drawing.Point(96, 163);
            this.grp1txtTime.Name = "grp1txtTime";
            this.grp1txtTime.ReadOnly = true;
            this.grp1txtTime.Size = new System.Drawing.Size(160, 16);
            this.grp1txtTime.TabIndex = 14;
            // 
            // grp1txtGenre
            // 
            this.grp1txtGenre.BackColor = System.Drawing.Color.LightSteelBlue;
            this.grp1txtGenre.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grp1txtGenre.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grp1txtGenre.Location = new System.Drawing.Point(96, 106);
            this.grp1txtGenre.Name = "grp1txtGenre";
            this.grp1txtGenre.ReadOnly = true;
            this.grp1txtGenre.Size = new System.Drawing.Size(160, 16);
            this.grp1txtGenre.TabIndex = 13;
            // 
            // grp1txtAlbum
            // 
            this.grp1txtAlbum.BackColor = System.Drawing.Color.LightSteelBlue;
            this.grp1txtAlbum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grp1txtAlbum.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grp1txtAlbum.Location = new System.Drawing.Point(96, 86);
            this.grp1txtAlbum.Name = "grp1txtAlbum";
            this.grp1txtAlbum.ReadOnly = true;
            this.grp1txtAlbum.Size = new System.Drawing.Size(303, 16);
            this.grp1txtAlbum.TabIndex = 12;
            // 
            // grp1txtTitle
            // 
            this.grp1txtTitle.BackColor = System.Drawing.Color.LightSteelBlue;
            this.grp1txtTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grp1txtTitle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grp1txtTitle.Location = new System.Drawing.Point(96, 66);
            this.grp1txtTitle.Name = "grp1txtTitle";
            this.grp1txtTitle.ReadOnly = true;
            this.grp1txtTitle.Size = new System.Drawing.Size(303, 16);
            this.grp1txtTitle.TabIndex = 11;
            // 
            // grp1txtArtist
            // 
            this.grp1txtArtist.BackColor = System.Drawing.Color.LightSteelBlue;
            this.grp1txtArtist.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grp1txtArtist.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grp1txtArtist.Location = new System.Drawing.Point(96, 46);
            this.grp1txtArtist.Name = "grp1txtArtist";
            this.grp1txtArtist.ReadOnly = true;
            this.grp1txtArtist.Size = new System.Drawing.Size(303, 16);
            this.grp1txtArtist.TabIndex = 10;
            // 
            // grp1txtTrack
            // 
            this.grp1txtTrack.BackColor = System.Drawing.Color.LightSteelBlue;
            this.grp1txtTrack.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grp1txtTrack.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grp1txtTrack.Location = new System.Drawing.Point(96, 26);
            this.grp1txtTrack.Name = "grp1txtTrack";
            this.grp1txtTrack.ReadOnly = true;
            this.grp1txtTrack.Size = new System.Drawing.Size(303, 16);
            this.grp1txtTrack.TabIndex = 9;
            // 
            // lblgrp1SampleRate
            // 
            this.lblgrp1SampleRate.AutoSize = true;
            this.lblgrp1SampleRate.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblgrp1SampleRate.ForeColor = System.Drawing.Color.DimGray;
            this.lblgrp1SampleRate.Location = new System.Drawing.Point(10, 220);
            this.lblgrp1SampleRate.Name = "lblgrp1SampleRate";
            this.lblgrp1SampleRate.Size = new System.Drawing.Size(80, 15);
            this.lblgrp1SampleRate.TabIndex = 8;
            this.lblgrp1SampleRate.Text = "Sample Rate:";
            // 
            // lblgrp1AvgBitrate
            // 
            this.lblgrp1AvgBitrate.AutoSize = true;
            this.lblgrp1AvgBitrate.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblgrp1AvgBitrate.ForeColor = System.Drawing.Color.DimGray;
            this.lblgrp1AvgBitrate.Location = new System.Drawing.Point(16, 200);
            this.lblgrp1AvgBitrate.Name = "lblgrp1AvgBitrate";
            this.lblgrp1AvgBitrate.Size = new System.Drawing.Size(74, 15);
            this.lblgrp1AvgBitrate.TabIndex = 7;
            this.lblgrp1AvgBitrate.Text = "Avg Bitrate:";
            // 
            // lblgrp1FileSize
            // 
            this.lblgrp1FileSize.AutoSize = true;
            this.lblgrp1FileSize.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblgrp1FileSize.ForeColor = System.Drawing.Color.DimGray;
            this.lblgrp1FileSize.Location = new System.Drawing.Point(35, 180);
            this.lblgrp1FileSize.Name = "lblgrp1FileSize";
            this.lblgrp1FileSize.Size = new System.Drawing.Size(55, 15);
            this.lblgrp1FileSize.TabIndex = 6;
            this.lblgrp1FileSize.Text = "File Size:";
            // 
            // lblgrp1Time
            // 
            this.lblgrp1Time.AutoSize = true;
            this.lblgrp1Time.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblgrp1Time.ForeColor = System.Drawing.Color.DimGray;
            this.lblgrp1Time.Location = new System.Drawing.Point(52, 163);
            this.lblgrp1Time.Name = "lblgrp1Time";
            this.lblgrp1Time.Size = new System.Drawing.Size(38, 15);
            this.lblgrp1Time.TabIndex = 5;
            this.lblgrp1Time.Text = "Time:";
            // 
            // lblgrp1Genre
            // 
            this.lblgrp1Genre.AutoSize = true;
            this.lblgrp1Genre.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblgrp1Genre.ForeColor = System.Drawing.Color.DimGray;
            this.lblgrp1Genre.Location = new System.Drawing.Point(45, 106);
            this.lblgrp1Genre.Name = "lblgrp1Genre";
            this.lblgrp1Genre.Size = new System.Drawing.Size(45, 15);
            this.lblgrp1Genre.TabIndex = 4;
            this.lblgrp1Genre.Text = "Genre:";
            // 
            // lblgrp1Album
            // 
            this.lblgrp1Album.AutoSize = true;
            this.lblgrp1Album.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblgrp1Album.ForeColor = System.Drawing.Color.DimGray;
            this.lblgrp1Album.Location = new System.Drawing.Point(44, 86);
            this.lblgrp1Album.Name = "lblgrp1Album";
            this.lblgrp1Album.Size = new System.Drawing.Size(46, 15);
            this.lblgrp1Album.TabIndex = 3;
            this.lblgrp1Album.Text = "Album:";
            // 
            // lblgrp1Title
            // 
            this.lblgrp1Title.AutoSize = true;
            this.lblgrp1Title.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblgrp1Title.ForeColor = System.Drawing.Color.DimGray;
            this.lblgrp1Title.Location = new System.Drawing.Point(55, 66);
            this.lblgrp1Title.Name = "lblgrp1Title";
            this.lblgrp1Title.Size = new System.Drawing.Size(35, 15);
            this.lblgrp1Title.TabIndex = 2;
            this.lblgrp1Title.Text = "Title:";
            // 
            // lblgrp1Artist
            // 
            this.lblgrp1Artist.AutoSize = true;
            this.lblgrp1Artist.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblgrp1Artist.ForeColor = System.Drawing.Color.DimGray;
            this.lblgrp1Artist.Location = new System.Drawing.Point(49, 46);
            this.lblgrp1Artist.Name = "lblgrp1Artist";
            this.lblgrp1Artist.Size = new System.Drawing.Size(41, 15);
            this.lblgrp1Artist.TabIndex = 1;
            this.lblgrp1Artist.Text = "Artist:";
            // 
            // lblgrp1Track
            // 
            this.lblgrp1Track.AutoSize = true;
            this.lblgrp1Track.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblgrp1Track.ForeColor = System.Drawing.Color.DimGray;
            this.lblgrp1Track.Location = new System.Drawing.Point(50, 25);
            this.lblgrp1Track.Name = "lblgrp1Track";
            this.lblgrp1Track.Size = new System.Drawing.Size(40, 15);
            this.lblgrp1Track.TabIndex = 0;
            this.lblgrp1Track.Text = "Track:";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.grp2lblNotes);
            this.groupBox2.Controls.Add(this.grp2txtNotes);
            this.groupBox2.Controls.Add(this.grp2chkInternal);
            this.groupBox2.Controls.Add(this.grp2DatePicker);
            this.groupBox2.Controls.Add(this.grp2cmbGenre);
            this.groupBox2.Controls.Add(this.grp2cmbSource);
            this.groupBox2.Controls.Add(this.grp2cmbYear);
            this.groupBox2.Controls.Add(this.grp2btnCopyToClip);
            this.groupBox2.Controls.Add(this.grp2btnSaveTag);
            this.groupBox2.Controls.Add(this.grp2txtReleaseName);
            this.groupBox2.Controls.Add(this.grp2txtTrack);
            this.groupBox2.Controls.Add(this.grp2txtComment);
            this.groupBox2.Controls.Add(this.grp2txtAlbum);
            this.groupBox2.Controls.Add(this.grp2txtTitle);
            this.groupBox2.Controls.Add(this.grp2txtArtist);
            this.groupBox2.Controls.Add(this.lblgrp2Comment);
            this.groupBox2.Controls.Add(this.lblgrp2Year);
            this.groupBox2.Controls.Add(this.lblgrp2Date);
            this.groupBox2.Controls.Add(this.lblgrp2ReleaseName);
            this.groupBox2.Controls.Add(this.lblgrp2Source);
            this.groupBox2.Controls.Add(this.lblgrp2Track);
            this.groupBox2.Controls.Add(this.lblgrp2Genre);
            this.groupBox2.Controls.Add(this.lblgrp2Album);
            this.groupBox2.Controls.Add(this.lblgrp2Artist);
            this.groupBox2.Controls.Add(this.lblgrp2Title);
            this.groupBox2.Location = new System.Drawing.Point(732, 28);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(376, 591);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "New ID3 Tag Area";
            // 
            // grp2lblNotes
            // 
            this.grp2lblNotes.AutoSize = true;
            this.grp2lblNotes.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grp2lblNotes.ForeColor = System.Drawing.Color.DimGray;
            this.grp2lblNotes.Location = new System.Drawing.Point(9, 333);
            this.grp2lblNotes.Name = "grp2lblNotes";
            this.grp2lblNotes.Size = new System.Drawing.Size(43, 15);
            this.grp2lblNotes.TabIndex = 44;
            this.grp2lblNotes.Text = "Notes:";
            // 
            // grp2txtNotes
            // 
            this.grp2txtNotes.Location = new System.Drawing.Point(12, 351);
            this.grp2txtNotes.Multiline = true;
            this.grp2txtNotes.Name = "grp2txtNotes";
            this.grp2txtNotes.Size = new System.Drawing.Size(354, 234);
            this.grp2txtNotes.TabIndex = 43;
            this.grp2txtNotes.TextChanged += new System.EventHandler(this.grp2txtNotes_TextChanged);
            // 
            // grp2chkInternal
            // 
            this.grp2chkInternal.AutoSize = true;
            this.grp2chkInternal.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grp2chkInternal.ForeColor = System.Drawing.Color.DimGray;
            this.grp2chkInternal.Location = new System.Drawing.Point(73, 254);
            this.grp2chkInternal.Name = "grp2chkInternal";
            this.grp2chkInternal.Size = new System.Drawing.Size(84, 17);
            this.grp2chkInternal.TabIndex = 42;
            this.grp2chkInternal.TabStop = false;
            this.grp2chkInternal.Text = "INT Release";
            this.grp2chkInternal.UseVisualStyleBackColor = true;
            this.grp2chkInternal.CheckedChanged += new System.EventHandler(this.grp2chkInternal_CheckedChanged);
            // 
            // grp2DatePicker
            // 
            this.grp2DatePicker.CustomFormat = "dd.MM.yyyy";
            this.grp2DatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.grp2DatePicker.Location = new System.Drawing.Point(234, 132);
            this.grp2DatePicker.Name = "grp2DatePicker";
            this.grp2DatePicker.Size = new System.Drawing.Size(132, 20);
            this.grp2DatePicker.TabIndex = 14;
            this.grp2DatePicker.Value = new System.DateTime(2018, 7, 10, 19, 49, 0, 0);
            this.grp2DatePicker.ValueChanged += new System.EventHandler(this.grp2DatePicker_ValueChanged);
            // 
            // grp2cmbGenre
            // 
            this.grp2cmbGenre.FormattingEnabled = true;
            this.grp2cmbGenre.Items.AddRange(new object[] {
            "House",
            "Trance",
            "Electronic",
            "Techno",
            "Drum & Bass",
            "Dance",
            "Hardcore",
            "Club - House"});
            this.grp2cmbGenre.Location = new System.Drawing.Point(234, 107);
            this.grp2cmbGenre.Name = "grp2cmbGenre";
            this.grp2cmbGenre.Size = new System.Drawing.Size(132, 21);
            this.grp2cmbGenre.TabIndex = 40;
            // 
            // grp2cmbSource
            // 
            this.grp2cmbSource.FormattingEnabled = true;
            this.grp2cmbSource.Items.AddRange(new object[] {
            "Live Sessions"});
            this.grp2cmbSource.Location = new System.Drawing.Point(73, 227);
            this.grp2cmbSource.Name = "grp2cmbSource";
            this.grp2cmbSource.Size = new System.Drawing.Size(121, 21);
            this.grp2cmbSource.TabIndex = 39;
            // 
            // grp2cmbYear
            // 
            this.grp2cmbYear.FormattingEnabled = true;
            this.grp2cmbYear.Items.AddRange(new object[] {
            "2018",
            "2017",
            "2016"});
            this.grp2cmbYear.Location = new System.Drawing.Point(73, 104);
            this.grp2cmbYear.Name = "grp2cmbYear";
            this.grp2cmbYear.Size = new System.Drawing.Size(101, 21);
            this.grp2cmbYear.TabIndex = 38;
            this.grp2cmbYear.SelectedIndexChanged += new System.EventHandler(this.grp2cmbYear_SelectedIndexChanged);
            // 
            // grp2btnCopyToClip
            // 
            this.grp2btnCopyToClip.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grp2btnCopyToClip.Location = new System.Drawing.Point(208, 322);
            this.grp2btnCopyToClip.Name = "grp2btnCopyToClip";
            this.grp2btnCopyToClip.Size = new System.Drawing.Size(158, 23);
            this.grp2btnCopyToClip.TabIndex = 37;
            this.grp2btnCopyToClip.TabStop = false;
            this.grp2btnCopyToClip.Text = "ReleaseName To Clipboard";
            this.grp2btnCopyToClip.UseVisualStyleBackColor = true;
            this.grp2btnCopyToClip.Click += new System.EventHandler(this.grp2btnCopyToClip_Click);
            // 
            // grp2btnSaveTag
            // 
            this.grp2btnSaveTag.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grp2btnSaveTag.Location = new System.Drawing.Point(237, 225);
            this.grp2btnSaveTag.Name = "grp2btnSaveTag";
            this.grp2btnSaveTag.Size = new System.Drawing.Size(129, 57);
            this.grp2btnSaveTag.TabIndex = 36;
            this.grp2btnSaveTag.TabStop = false;
            this.grp2btnSaveTag.Text = "Save Setting";
            this.grp2btnSaveTag.UseVisualStyleBackColor = true;
            this.grp2btnSaveTag.Click += new System.EventHandler(this.grp2btnSaveTag_Click);
            // 
            // grp2txtReleaseName
            // 
            this.grp2txtReleaseName.Location = new System.Drawing.Point(9, 296);
            this.grp2txtReleaseName.Name = "grp2txtReleaseName";
            this.grp2txtReleaseName.ReadOnly = true;
            this.grp2txtReleaseName.Size = new System.Drawing.Size(357, 20);
            this.grp2txtReleaseName.TabIndex = 35;
            this.grp2txtReleaseName.TextChanged += new System.EventHandler(this.grp2txtReleaseName_TextChanged);
            // 
            // grp2txtTrack
            // 
            this.grp2txtTrack.Location = new System.Drawing.Point(73, 132);
            this.grp2txtTrack.Name = "grp2txtTrack";
            this.grp2txtTrack.Size = new System.Drawing.Size(101, 20);
            this.grp2txtTrack.TabIndex = 33;
            // 
            // grp2txtComment
            // 
            this.grp2txtComment.Location = new System.Drawing.Point(73, 158);
            this.grp2txtComment.Multiline = true;
            this.grp2txtComment.Name = "grp2txtComment";
            this.grp2txtComment.Size = new System.Drawing.Size(293, 61);
            this.grp2txtComment.TabIndex = 32;
            // 
            // grp2txtAlbum
            // 
            this.grp2txtAlbum.Location = new System.Drawing.Point(73, 77);
            this.grp2txtAlbum.Name = "grp2txtAlbum";
            this.grp2txtAlbum.Size = new System.Drawing.Size(293, 20);
            this.grp2txtAlbum.TabIndex = 31;
            this.grp2txtAlbum.TextChanged += new System.EventHandler(this.grp2txtAlbum_TextChanged);
            // 
            // grp2txtTitle
            // 
            this.grp2txtTitle.Location = new System.Drawing.Point(73, 50);
            this.grp2txtTitle.Name = "grp2txtTitle";
            this.grp2txtTitle.Size = new System.Drawing.Size(293, 20);
            this.grp2txtTitle.TabIndex = 30;
            this.grp2txtTitle.TextChanged += new System.EventHandler(this.grp2txtTitle_TextChanged);
            // 
            // grp2txtArtist
            // 
            this.grp2txtArtist.Location = new System.Drawing.Point(73, 23);
            this.grp2txtArtist.Name = "grp2txtArtist";
            this.grp2txtArtist.Size = new System.Drawing.Size(293, 20);
            this.grp2txtArtist.TabIndex = 29;
            this.grp2txtArtist.TextChanged += new System.EventHandler(this.grp2txtArtist_TextChanged);
            // 
            // lblgrp2Comment
            // 
            this.lblgrp2Comment.AutoSize = true;
            this.lblgrp2Comment.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblgrp2Comment.ForeColor = System.Drawing.Color.DimGray;
            this.lblgrp2Comment.Location = new System.Drawing.Point(2, 180);
            this.lblgrp2Comment.Name = "lblgrp2Comment";
            this.lblgrp2Comment.Size = new System.Drawing.Size(65, 15);
            this.lblgrp2Comment.TabIndex = 28;
            this.lblgrp2Comment.Text = "Comment:";
            // 
            // lblgrp2Year
            // 
            this.lblgrp2Year.AutoSize = true;
            this.lblgrp2Year.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblgrp2Year.ForeColor = System.Drawing.Color.DimGray;
            this.lblgrp2Year.Location = new System.Drawing.Point(33, 106);
            this.lblgrp2Year.Name = "lblgrp2Year";
            this.lblgrp2Year.Size = new System.Drawing.Size(34, 15);
            this.lblgrp2Year.TabIndex = 27;
            this.lblgrp2Year.Text = "Year:";
            // 
            // lblgrp2Date
            // 
            this.lblgrp2Date.AutoSize = true;
            this.lblgrp2Date.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblgrp2Date.ForeColor = System.Drawing.Color.DimGray;
            this.lblgrp2Date.Location = new System.Drawing.Point(195, 135);
            this.lblgrp2Date.Name = "lblgrp2Date";
            this.lblgrp2Date.Size = new System.Drawing.Size(38, 13);
            this.lblgrp2Date.TabIndex = 26;
            this.lblgrp2Date.Text = "Date:";
            // 
            // lblgrp2ReleaseName
            // 
            this.lblgrp2ReleaseName.AutoSize = true;
            this.lblgrp2ReleaseName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblgrp2ReleaseName.ForeColor = System.Drawing.Color.DimGray;
            this.lblgrp2ReleaseName.Location = new System.Drawing.Point(9, 280);
            this.lblgrp2ReleaseName.Name = "lblgrp2ReleaseName";
            this.lblgrp2ReleaseName.Size = new System.Drawing.Size(86, 15);
            this.lblgrp2ReleaseName.TabIndex = 25;
            this.lblgrp2ReleaseName.Text = "ReleaseName:";
            // 
            // lblgrp2Source
            // 
            this.lblgrp2Source.AutoSize = true;
            this.lblgrp2Source.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblgrp2Source.ForeColor = System.Drawing.Color.DimGray;
            this.lblgrp2Source.Location = new System.Drawing.Point(18, 229);
            this.lblgrp2Source.Name = "lblgrp2Source";
            this.lblgrp2Source.Size = new System.Drawing.Size(49, 15);
            this.lblgrp2Source.TabIndex = 24;
            this.lblgrp2Source.Text = "Source:";
            // 
            // lblgrp2Track
            // 
            this.lblgrp2Track.AutoSize = true;
            this.lblgrp2Track.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblgrp2Track.ForeColor = System.Drawing.Color.DimGray;
            this.lblgrp2Track.Location = new System.Drawing.Point(27, 133);
            this.lblgrp2Track.Name = "lblgrp2Track";
            this.lblgrp2Track.Size = new System.Drawing.Size(40, 15);
            this.lblgrp2Track.TabIndex = 23;
            this.lblgrp2Track.Text = "Track:";
            // 
            // lblgrp2Genre
            // 
            this.lblgrp2Genre.AutoSize = true;
            this.lblgrp2Genre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblgrp2Genre.ForeColor = System.Drawing.Color.DimGray;
            this.lblgrp2Genre.Location = new System.Drawing.Point(189, 110);
            this.lblgrp2Genre.Name = "lblgrp2Genre";
            this.lblgrp2Genre.Size = new System.Drawing.Size(45, 13);
            this.lblgrp2Genre.TabIndex = 22;
            this.lblgrp2Genre.Text = "Genre:";
            // 
            // lblgrp2Album
            // 
            this.lblgrp2Album.AutoSize = true;
            this.lblgrp2Album.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblgrp2Album.ForeColor = System.Drawing.Color.DimGray;
            this.lblgrp2Album.Location = new System.Drawing.Point(21, 79);
            this.lblgrp2Album.Name = "lblgrp2Album";
            this.lblgrp2Album.Size = new System.Drawing.Size(46, 15);
            this.lblgrp2Album.TabIndex = 21;
            this.lblgrp2Album.Text = "Album:";
            // 
            // lblgrp2Artist
            // 
            this.lblgrp2Artist.AutoSize = true;
            this.lblgrp2Artist.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblgrp2Artist.ForeColor = System.Drawing.Color.DimGray;
            this.lblgrp2Artist.Location = new System.Drawing.Point(26, 25);
            this.lblgrp2Artist.Name = "lblgrp2Artist";
            this.lblgrp2Artist.Size = new System.Drawing.Size(41, 15);
            this.lblgrp2Artist.TabIndex = 19;
            this.lblgrp2Artist.Text = "Artist:";
            // 
            // lblgrp2Title
            // 
            this.lblgrp2Title.AutoSize = true;
            this.lblgrp2Title.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblgrp2Title.ForeColor = System.Drawing.Color.DimGray;
            this.lblgrp2Title.Location = new System.Drawing.Point(32, 52);
            this.lblgrp2Title.Name = "lblgrp2Title";
            this.lblgrp2Title.Size = new System.Drawing.Size(35, 15);
            this.lblgrp2Title.TabIndex = 20;
            this.lblgrp2Title.Text = "Title:";
            // 
            // btnCreateRelease
            // 
            this.btnCreateRelease.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnCreateRelease.Location = new System.Drawing.Point(13, 202);
            this.btnCreateRelease.Name = "btnCreateRelease";
            this.btnCreateRelease.Size = new System.Drawing.Size(223, 65);
            this.btnCreateRelease.TabIndex = 10;
            this.btnCreateRelease.TabStop = false;
            this.btnCreateRelease.Text = "Create Release";
            this.btnCreateRelease.UseVisualStyleBackColor = true;
            this.btnCreateRelease.Click += new System.EventHandler(this.btnCreateRelease_Click);
            // 
            // chkFXP
            // 
            this.chkFXP.AutoSize = true;
            this.chkFXP.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chkFXP.Location = new System.Drawing.Point(13, 300);
            this.chkFXP.Name = "chkFXP";
            this.chkFXP.Size = new System.Drawing.Size(47, 19);
            this.chkFXP.TabIndex = 11;
            this.chkFXP.TabStop = false;
            this.chkFXP.Text = "FXP";
            this.chkFXP.UseVisualStyleBackColor = true;
            this.chkFXP.CheckedChanged += new System.EventHandler(this.chkFXP_CheckedChanged);
            // 
            // btnRunFXP
            // 
            this.btnRunFXP.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnRunFXP.Location = new System.Drawing.Point(242, 273);
            this.btnRunFXP.Name = "btnRunFXP";
            this.btnRunFXP.Size = new System.Drawing.Size(75, 23);
            this.btnRunFXP.TabIndex = 12;
            this.btnRunFXP.TabStop = false;
            this.btnRunFXP.Text = "Run FXP";
            this.btnRunFXP.UseVisualStyleBackColor = true;
            this.btnRunFXP.Click += new System.EventHandler(this.btnRunFXP_Click);
            // 
            // btnKillFXP
            // 
            this.btnKillFXP.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnKillFXP.Location = new System.Drawing.Point(242, 298);
            this.btnKillFXP.Name = "btnKillFXP";
            this.btnKillFXP.Size = new System.Drawing.Size(75, 23);
            this.btnKillFXP.TabIndex = 13;
            this.btnKillFXP.TabStop = false;
            this.btnKillFXP.Text = "Kill FXP";
            this.btnKillFXP.UseVisualStyleBackColor = true;
            this.btnKillFXP.Click += new System.EventHandler(this.btnKillFXP_Click);
            // 
            // lstMP3s
            // 
            this.lstMP3s.FormattingEnabled = true;
            this.lstMP3s.Location = new System.Drawing.Point(13, 127);
            this.lstMP3s.Name = "lstMP3s";
            this.lstMP3s.Size = new System.Drawing.Size(304, 69);
            this.lstMP3s.TabIndex = 14;
            this.lstMP3s.Click += new System.EventHandler(this.lstMP3s_Click);
            this.lstMP3s.SelectedIndexChanged += new System.EventHandler(this.lstMP3s_SelectedIndexChanged);
            // 
            // btnCheckCRC
            // 
            this.btnCheckCRC.Location = new System.Drawing.Point(815, 625);
            this.btnCheckCRC.Name = "btnCheckCRC";
            this.btnCheckCRC.Size = new System.Drawing.Size(75, 23);
            this.btnCheckCRC.TabIndex = 15;
            this.btnCheckCRC.Text = "button2";
            this.btnCheckCRC.UseVisualStyleBackColor = true;
            this.btnCheckCRC.Visible = false;
            this.btnCheckCRC.Click += new System.EventHandler(this.btnCheckCRC_Click);
            // 
            // btnSelectFolder
            // 
            this.btnSelectFolder.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSelectFolder.Location = new System.Drawing.Point(13, 28);
            this.btnSelectFolder.Name = "btnSelectFolder";
            this.btnSelectFolder.Size = new System.Drawing.Size(143, 66);
            this.btnSelectFolder.TabIndex = 16;
            this.btnSelectFolder.TabStop = false;
            this.btnSelectFolder.Text = "Select Folder";
            this.btnSelectFolder.UseVisualStyleBackColor = true;
            this.btnSelectFolder.Click += new System.EventHandler(this.btnSelectFolder_Click);
            // 
            // btnRenameFolder
            // 
            this.btnRenameFolder.Location = new System.Drawing.Point(734, 625);
            this.btnRenameFolder.Name = "btnRenameFolder";
            this.btnRenameFolder.Size = new System.Drawing.Size(75, 23);
            this.btnRenameFolder.TabIndex = 17;
            this.btnRenameFolder.Text = "button1";
            this.btnRenameFolder.UseVisualStyleBackColor = true;
            this.btnRenameFolder.Visible = false;
            this.btnRenameFolder.Click += new System.EventHandler(this.btnRenameFolder_Click);
            // 
            // btnPlay
            // 
            this.btnPlay.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnPlay.Location = new System.Drawing.Point(242, 244);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(75, 23);
            this.btnPlay.TabIndex = 18;
            this.btnPlay.TabStop = false;
            this.btnPlay.Text = "Play";
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // btnWriteTag
            // 
            this.btnWriteTag.Location = new System.Drawing.Point(242, 202);
            this.btnWriteTag.Name = "btnWriteTag";
            this.btnWriteTag.Size = new System.Drawing.Size(75, 41);
            this.btnWriteTag.TabIndex = 19;
            this.btnWriteTag.Text = "Write Tag to Selected File";
            this.btnWriteTag.UseVisualStyleBackColor = true;
            this.btnWriteTag.Visible = false;
            // 
            // chkSplit
            // 
            this.chkSplit.AutoSize = true;
            this.chkSplit.Location = new System.Drawing.Point(13, 274);
            this.chkSplit.Name = "chkSplit";
            this.chkSplit.Size = new System.Drawing.Size(76, 17);
            this.chkSplit.TabIndex = 20;
            this.chkSplit.Text = "Split Mode";
            this.chkSplit.UseVisualStyleBackColor = true;
            // 
            // chkFXPPRE
            // 
            this.chkFXPPRE.AutoSize = true;
            this.chkFXPPRE.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chkFXPPRE.Location = new System.Drawing.Point(66, 300);
            this.chkFXPPRE.Name = "chkFXPPRE";
            this.chkFXPPRE.Size = new System.Drawing.Size(68, 19);
            this.chkFXPPRE.TabIndex = 21;
            this.chkFXPPRE.TabStop = false;
            this.chkFXPPRE.Text = "FXPPRE";
            this.chkFXPPRE.UseVisualStyleBackColor = true;
            this.chkFXPPRE.CheckedChanged += new System.EventHandler(this.chkFXPPRE_CheckedChanged);
            // 
            // chkUpload
            // 
            this.chkUpload.AutoSize = true;
            this.chkUpload.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chkUpload.Location = new System.Drawing.Point(140, 300);
            this.chkUpload.Name = "chkUpload";
            this.chkUpload.Size = new System.Drawing.Size(74, 19);
            this.chkUpload.TabIndex = 22;
            this.chkUpload.TabStop = false;
            this.chkUpload.Text = "UPLOAD";
            this.chkUpload.UseVisualStyleBackColor = true;
            this.chkUpload.CheckedChanged += new System.EventHandler(this.chkUpload_CheckedChanged);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkUpdatesToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // checkUpdatesToolStripMenuItem
            // 
            this.checkUpdatesToolStripMenuItem.Name = "checkUpdatesToolStripMenuItem";
            this.checkUpdatesToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.checkUpdatesToolStripMenuItem.Text = "Check Updates";
            this.checkUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkUpdatesToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(1120, 831);
            this.Controls.Add(this.chkUpload);
            this.Controls.Add(this.chkFXPPRE);
            this.Controls.Add(this.chkSplit);
            this.Controls.Add(this.btnWriteTag);
            this.Controls.Add(this.btnPlay);
            this.Controls.Add(this.btnRenameFolder);
            this.Controls.Add(this.btnSelectFolder);
            this.Controls.Add(this.btnCheckCRC);
            this.Controls.Add(this.lstMP3s);
            this.Controls.Add(this.btnKillFXP);
            this.Controls.Add(this.btnRunFXP);
            this.Controls.Add(this.chkFXP);
            this.Controls.Add(this.btnCreateRelease);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtFolderPath);
            this.Controls.Add(this.txtSKL);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "1KINGTOOL by Daldador 4.2.1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.LocationChanged += new System.EventHandler(this.Form1_SizeAndLocationChanged);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alwaysOnTopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel1;
        private System.Windows.Forms.TextBox txtSKL;
        private System.Windows.Forms.TextBox txtFolderPath;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnCreateRelease;
        private System.Windows.Forms.CheckBox chkFXP;
        private System.Windows.Forms.Button btnRunFXP;
        private System.Windows.Forms.Button btnKillFXP;
        private System.Windows.Forms.ListBox lstMP3s;
        private System.Windows.Forms.Label lblgrp1Track;
        private System.Windows.Forms.Button grp1btnCopyToRight;
        private System.Windows.Forms.TextBox grp1txtSampleRate;
        private System.Windows.Forms.TextBox grp1txtAvgBitrate;
        private System.Windows.Forms.TextBox grp1txtFilesize;
        private System.Windows.Forms.TextBox grp1txtTime;
        private System.Windows.Forms.TextBox grp1txtGenre;
        private System.Windows.Forms.TextBox grp1txtAlbum;
        private System.Windows.Forms.TextBox grp1txtTitle;
        private System.Windows.Forms.TextBox grp1txtArtist;
        private System.Windows.Forms.TextBox grp1txtTrack;
        private System.Windows.Forms.Label lblgrp1SampleRate;
        private System.Windows.Forms.Label lblgrp1AvgBitrate;
        private System.Windows.Forms.Label lblgrp1FileSize;
        private System.Windows.Forms.Label lblgrp1Time;
        private System.Windows.Forms.Label lblgrp1Genre;
        private System.Windows.Forms.Label lblgrp1Album;
        private System.Windows.Forms.Label lblgrp1Title;
        private System.Windows.Forms.Label lblgrp1Artist;
        private System.Windows.Forms.DateTimePicker grp2DatePicker;
        private System.Windows.Forms.ComboBox grp2cmbGenre;
        private System.Windows.Forms.ComboBox grp2cmbSource;
        private System.Windows.Forms.ComboBox grp2cmbYear;
        private System.Windows.Forms.Button grp2btnCopyToClip;
        private System.Windows.Forms.Button grp2btnSaveTag;
        private System.Windows.Forms.TextBox grp2txtReleaseName;
        private System.Windows.Forms.TextBox grp2txtTrack;
        private System.Windows.Forms.TextBox grp2txtComment;
        private System.Windows.Forms.TextBox grp2txtAlbum;
        private System.Windows.Forms.TextBox grp2txtTitle;
        private System.Windows.Forms.TextBox grp2txtArtist;
        private System.Windows.Forms.Label lblgrp2Comment;
        private System.Windows.Forms.Label lblgrp2Year;
        private System.Windows.Forms.Label lblgrp2Date;
        private System.Windows.Forms.Label lblgrp2ReleaseName;
        private System.Windows.Forms.Label lblgrp2Source;
        private System.Windows.Forms.Label lblgrp2Track;
        private System.Windows.Forms.Label lblgrp2Genre;
        private System.Windows.Forms.Label lblgrp2Album;
        private System.Windows.Forms.Label lblgrp2Artist;
        private System.Windows.Forms.Label lblgrp2Title;
        private System.Windows.Forms.CheckBox grp2chkInternal;
        private System.Windows.Forms.Label grp2lblNotes;
        private System.Windows.Forms.TextBox grp2txtNotes;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripProgressBar progressBar1;
        private System.Windows.Forms.Button btnCheckCRC;
        private System.Windows.Forms.Label grp1lblTagCRC;
        private System.Windows.Forms.TextBox grp1txtTagCRC;
        private System.Windows.Forms.Label grp1lblMusicCRC;
        private System.Windows.Forms.TextBox grp1txtMusicCRC;
        private System.Windows.Forms.TextBox grp1txtInfoActualTagCRC;
        private System.Windows.Forms.TextBox grp1txtMusicActualCRC;
        private System.Windows.Forms.TextBox grp1txtAudioSize;
        private System.Windows.Forms.Label grp1lblAudioSize;
        private System.Windows.Forms.TextBox grp1txtisVBR;
        private System.Windows.Forms.Label grp1lblisVBR;
        private System.Windows.Forms.Label grp1lblResult;
        private System.Windows.Forms.TextBox grp1txtYear;
        private System.Windows.Forms.Label grp1lblYear;
        private System.Windows.Forms.TextBox grp1txtComment;
        private System.Windows.Forms.Label grp1lblComment;
        private System.Windows.Forms.Button btnSelectFolder;
        private System.Windows.Forms.Button btnRenameFolder;
        private System.Windows.Forms.Button btnPlay;
        private System.Windows.Forms.Button btnWriteTag;
        private System.Windows.Forms.CheckBox chkSplit;
        private System.Windows.Forms.CheckBox chkFXPPRE;
        private System.Windows.Forms.CheckBox chkUpload;
        private System.Windows.Forms.ToolStripMenuItem fXPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkUpdatesToolStripMenuItem;
    }
}
