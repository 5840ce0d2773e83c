/*
 * Runs the release check, pre and delete steps of Form2 across the FTP sessions ftp2 to ftp9, most
 * of them tied to chklSites item i as ftp(i+2) and each to a status label, a size label and a
 * response box. Check looks for the release's first mp3 on every connected session and colours the
 * labels by the result. FXPPRE clears that display, starts the FXP1 jobs for the checked sites and
 * arms tmrCheckColor, whose CheckColor calls PRESYNC once the watched response boxes are Lime.
 * Delete and FXP1 jobs run through SiteJob, which keeps the shared siteJobs count, and
 * SendKeepAliveCWD sends nothing while that count is above zero. When a keep-alive call throws, it
 * starts reconnect threads instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using System.Globalization;

namespace MP3Tool
{
	public partial class Form2 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Clears the labels, response boxes and size labels before any job starts, so CheckColor
		/// only sees Lime that was set during this run; a box left Lime from an earlier run would
		/// otherwise let PRESYNC fire on the first tick.
		/// </summary>
		public void FXPPRE()
		{
			// Derives the names the same way Check does: the folder keeps the typed case plus a
			// slash, and the file names are lowercased with a 01- or 00- prefix. Example:
			// "Artist-Album-WEB" gives folder "Artist-Album-WEB/", "01-artist-album-web.mp3",
			// "00-artist-album-web.sfv" and "00-artist-album-web.nfo".
			ReleaseNameFolder = txtReleaseName.Text + "/";
			PreReleaseName = txtReleaseName.Text;
			mp3fileName = "01-" + PreReleaseName.ToLower() + ".mp3";
			sfvFileName = "00-" + PreReleaseName.ToLower() + ".sfv";
			nfoFileName = "00-" + PreReleaseName.ToLower() + ".nfo";
			lblFEOstatus.BackColor = Color.Transparent;
			lblAURstatus.BackColor = Color.Transparent;
			lblB0Wstatus.BackColor = Color.Transparent;
			lblNMDstatus.BackColor = Color.Transparent;
			lblHOGstatus.BackColor = Color.Transparent;
			lblCHstatus.BackColor = Color.Transparent;
			lblGYstatus.BackColor = Color.Transparent;
            lblALCstatus.BackColor = Color.Transparent;
            txtFTP2Response.BackColor = Color.WhiteSmoke;
			txtFTP3Response.BackColor = Color.WhiteSmoke;
			txtFTP4Response.BackColor = Color.WhiteSmoke;
			txtFTP5Response.BackColor = Color.WhiteSmoke;
			txtFTP6Response.BackColor = Color.WhiteSmoke;
			txtFTP7Response.BackColor = Color.WhiteSmoke;
			txtFTP8Response.BackColor = Color.WhiteSmoke;
            txtFTP9Response.BackColor = Color.WhiteSmoke;
            lblFTP2size.Text = "Size:";
			lblFTP3size.Text = "Size:";
			lblFTP4size.Text = "Size:";
			lblFTP5size.Text = "Size:";
			lblFTP6size.Text = "Size:";
			lblFTP7size.Text = "Size:";
			lblFTP8size.Text = "Size:";
            lblFTP9size.Text = "Size:";

				// Each thread is named for the site it copies to: item 2 starts FXP1_4 (ftp4),
				// item 0 starts FXP1 (ftp2), item 6 starts FXP1_3 (ftp8) and item 1 starts FXP1_1
				// (ftp3). Keep this mapping when adding or reordering sites.
				Thread thrdFTP8PRE = new Thread(() => SiteJob(FXP1_3));
			// All four threads are built on every call, but only those whose site is checked are
			// started; the rest are just dropped. Each one runs its job through SiteJob, so the
			// keep-alive stays silent until the job returns.
			Thread thrdFTP2PRE = new Thread(() => SiteJob(FXP1));
			Thread thrdFTP3PRE = new Thread(() => SiteJob(FXP1_1));
            Thread thrdFTP4PRE = new Thread(() => SiteJob(FXP1_4));

			// The threads run concurrently, so this start order only decides which job begins
			// first, not which one finishes first.
			if(chklSites.GetItemChecked(2))
				thrdFTP4PRE.Start();

            if (chklSites.GetItemChecked(0)) 
				thrdFTP2PRE.Start();

			if(chklSites.GetItemChecked(6))
				thrdFTP8PRE.Start();

			if(chklSites.GetItemChecked(1)) 
				thrdFTP3PRE.Start();

			// tmrCheckColor polls CheckColor, which stops itself and calls PRESYNC once every watched
			// response box has turned Lime.
			tmrCheckColor.Enabled = true;
			
            // The tmrClock_Tick handler is empty, so enabling this timer starts no work from this
            // class.
            tmrClock.Enabled = true;


		}
		/// <summary>
		/// Placing the caret at the end of the text and scrolling to it keeps the newest appended
		/// line in view; every response box uses this same pattern.
		/// </summary>
		private void txtFTP2Response_TextChanged(object sender, System.EventArgs e) // FTP 2 REPONSE TEXT
		{
			txtFTP2Response.SelectionStart = txtFTP2Response.Text.Length;
			txtFTP2Response.ScrollToCaret();

			
		}

		private void txtFTP3Response_TextChanged(object sender, System.EventArgs e) // FTP 3 REPONSE TEXT
		{
			txtFTP3Response.SelectionStart = txtFTP3Response.Text.Length;
			txtFTP3Response.ScrollToCaret();

		}

		private void txtFTP4Response_TextChanged(object sender, System.EventArgs e) // FTP 4 REPONSE TEXT
		{
			txtFTP4Response.SelectionStart = txtFTP4Response.Text.Length;
			txtFTP4Response.ScrollToCaret();

		}

		private void txtFTP5Response_TextChanged(object sender, System.EventArgs e) // FTP 5 REPONSE TEXT
		{
			txtFTP5Response.SelectionStart = txtFTP5Response.Text.Length;
			txtFTP5Response.ScrollToCaret();

		}

		private void txtFTP6Response_TextChanged(object sender, System.EventArgs e) // FTP 6 REPONSE TEXT
		{
			txtFTP6Response.SelectionStart = txtFTP6Response.Text.Length;
			txtFTP6Response.ScrollToCaret();

		}

		private void txtFTP7Response_TextChanged(object sender, System.EventArgs e) // FTP 7 REPONSE TEXT
		{
			txtFTP7Response.SelectionStart = txtFTP7Response.Text.Length;
			txtFTP7Response.ScrollToCaret();

		}

		private void txtFTP8Response_TextChanged(object sender, System.EventArgs e) // FTP 8 REPONSE TEXT
		{
			txtFTP8Response.SelectionStart = txtFTP8Response.Text.Length;
			txtFTP8Response.ScrollToCaret();

		}

        private void txtFTP9Response_TextChanged(object sender, System.EventArgs e) // FTP 9 REPONSE TEXT
        {
            txtFTP9Response.SelectionStart = txtFTP9Response.Text.Length;
            txtFTP9Response.ScrollToCaret();

        }

        /// <summary>
        /// txtFTP1Response also gets "PREED" appended by CheckColor, and this handler then scrolls
        /// that text into view.
        /// </summary>
        private void txtFTP1Response_TextChanged(object sender, System.EventArgs e) // FTP 1 REPONSE TEXT
        {
            txtFTP1Response.SelectionStart = txtFTP1Response.Text.Length;
            txtFTP1Response.ScrollToCaret();

        }

        /// <summary>
        /// Refreshes the Online/Disconnected labels on every tick while tmrSiteStatus is enabled;
        /// once Check has stopped the timer, this handler no longer runs.
        /// </summary>
        public void tmrSiteStatus_Tick(object sender, System.EventArgs e) // FTP CHECK TIMMER
		{
			FTP_Check_State(); 
			
		}

        /// <summary>
        /// Polls until CheckColor sees every watched box as Lime, at which point it disables this
        /// timer itself.
        /// </summary>
        private void tmrCheckColor_Tick(object sender, System.EventArgs e)
        {

            CheckColor();
        }

		/// <summary>
		/// Runs one delete, pre or transfer job on its thread, counted in siteJobs meanwhile.
		/// </summary>
		private void SiteJob(ThreadStart job)
		{
			// The count goes up before the job and comes down in finally, so it drops back even
			// when the job throws. Example: two delete threads running give siteJobs 2, and
			// SendKeepAliveCWD skips every tick until both threads have finished.
			Interlocked.Increment(ref siteJobs);
			try { job(); }
			finally { Interlocked.Decrement(ref siteJobs); }
		}

		/// <summary>
		/// Each tick makes one keep-alive pass over all sessions, unless a job is running.
		/// </summary>
		private void tmrKeepAlive_Tick(object sender, EventArgs e)
		{
			SendKeepAliveCWD();
		}

		private void tmrClock_Tick(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Keeps idle sessions alive by sending each connected one a CWD to its home folder. Most
		/// sessions also get a timestamped line in their response box.
		/// </summary>
		private void SendKeepAliveCWD()
		{
			// A delete, pre or transfer thread works through several commands on its session, so
			// the keep-alive stays out until none is running.
			if (siteJobs > 0) return;
			try
			{
				// The command actually sent is CWD, although the log line says NOOP. The "T"
				// pattern with invariant culture gives HH:mm:ss, so a line reads like "14:05:09
				// NOOP Send... ".
				if(ftp2.IsConnected && ftp2 != null && ftp2.State == FtpState.Connected)
				{
					DateTime iStartTime2 = DateTime.Now;
					ftp2.ChangeDirectory(FTP2HomeFolder);

					string response = String.Format("{0}", iStartTime2.ToString("T",
						DateTimeFormatInfo.InvariantInfo) + " NOOP Send... \r\n");

					AppendTextBox2(response);
				}

				// The extra sessions ftp2_1 to ftp2_3 get the same CWD to FTP2HomeFolder, but no
				// log line is written for them.
				if(ftp2_1.IsConnected && ftp2_1 != null && ftp2_1.State == FtpState.Connected)
				{
					ftp2_1.ChangeDirectory(FTP2HomeFolder);
				}

				if(ftp2_2.IsConnected && ftp2_2 != null && ftp2_2.State == FtpState.Connected)
				{
					ftp2_2.ChangeDirectory(FTP2HomeFolder);
				}

				if(ftp2_3.IsConnected && ftp2_3 != null && ftp2_3.State == FtpState.Connected)
				{
					ftp2_3.ChangeDirectory(FTP2HomeFolder);
				}

				// If any call throws, control jumps straight to catch, so the sessions after the
				// failing one get no keep-alive on that tick.
				if(ftp3.IsConnected && ftp3 != null && ftp3.State == FtpState.Connected)
				{
					DateTime iStartTime3 = DateTime.Now;
					ftp3.ChangeDirectory(FTP3HomeFolder);
					


					string response = String.Format("{0}", iStartTime3.ToString("T",
						DateTimeFormatInfo.InvariantInfo) + " NOOP Send... \r\n");

					
					AppendTextBox3(response);
				}

				if(ftp4.IsConnected && ftp4 != null && ftp4.State == FtpState.Connected)
				{
					DateTime iStartTime4 = DateTime.Now;
					ftp4.ChangeDirectory(FTP4HomeFolder);

					string response = String.Format("{0}", iStartTime4.ToString("T",
						DateTimeFormatInfo.InvariantInfo) + " NOOP Send... \r\n");

					AppendTextBox4 (response);
				}

				if(ftp5.IsConnected && ftp5 != null && ftp5.State == FtpState.Connected)
				{
					DateTime iStartTime5 = DateTime.Now;
					ftp5.ChangeDirectory(FTP5HomeFolder);

					string response = String.Format("{0}", iStartTime5.ToString("T",
						DateTimeFormatInfo.InvariantInfo) + " NOOP Send... \r\n");

					AppendTextBox5 (response);
				}
				if(ftp6.IsConnected && ftp6 != null && ftp6.State == FtpState.Connected)
				{
					DateTime iStartTime6 = DateTime.Now;
					ftp6.ChangeDirectory(FTP6HomeFolder);

					string response = String.Format("{0}", iStartTime6.ToString("T",
						DateTimeFormatInfo.InvariantInfo) + " NOOP Send... \r\n");

					AppendTextBox6 (response);

				}
				if(ftp7.IsConnected && ftp7 != null && ftp7.State == FtpState.Connected)
				{
					DateTime iStartTime7 = DateTime.Now;
					ftp7.ChangeDirectory(FTP7HomeFolder);

					string response = String.Format("{0}", iStartTime7.ToString("T",
						DateTimeFormatInfo.InvariantInfo) + " NOOP Send... \r\n");

					AppendTextBox7 (response);
				}
				if(ftp8.IsConnected && ftp8 != null && ftp8.State == FtpState.Connected)
				{
					DateTime iStartTime8 = DateTime.Now;
					ftp8.ChangeDirectory(FTP8HomeFolder);

					string response = String.Format("{0}", iStartTime8.ToString("T",
						DateTimeFormatInfo.InvariantInfo) + " NOOP Send... \r\n");

					AppendTextBox8 (response);
				}

                if (ftp9.IsConnected && ftp9 != null && ftp9.State == FtpState.Connected)
                {
                    DateTime iStartTime9 = DateTime.Now;
                    ftp9.ChangeDirectory(FTP9HomeFolder);

                    string response = String.Format("{0}", iStartTime9.ToString("T",
                        DateTimeFormatInfo.InvariantInfo) + " NOOP Send... \r\n");

                    AppendTextBox9(response);
                }
            }
			catch
			{
				// Reconnect threads are built for every site but started only where the site is
				// checked and its session reports not connected. A session that is still connected
				// is left alone, even if the exception came from it.
				Thread thrdFTP2Connect = new Thread(FTP2);
				Thread thrdFTP3Connect = new Thread(FTP3);
				Thread thrdFTP4Connect = new Thread(FTP4);
				Thread thrdFTP5Connect = new Thread(FTP5);
				Thread thrdFTP6Connect = new Thread(FTP6);
				Thread thrdFTP7Connect = new Thread(FTP7);
				Thread thrdFTP8Connect = new Thread(FTP8);
                Thread thrdFTP9Connect = new Thread(FTP9);

                // chklSites item i maps to ftp(i+2) here: item 0 to ftp2, up to item 7 to ftp9.
                if(chklSites.GetItemChecked(0) && !ftp2.IsConnected)
				{
					thrdFTP2Connect.Start();
				}
				if(chklSites.GetItemChecked(1) && !ftp3.IsConnected)
				{
					thrdFTP3Connect.Start();
				}
				if(chklSites.GetItemChecked(2) && !ftp4.IsConnected)
				{
					thrdFTP4Connect.Start();
				}
				if(chklSites.GetItemChecked(3) && !ftp5.IsConnected)
				{
					thrdFTP5Connect.Start();
				}
				if(chklSites.GetItemChecked(4) && !ftp6.IsConnected)
				{
					thrdFTP6Connect.Start();
				}
				if(chklSites.GetItemChecked(5) && !ftp7.IsConnected)
				{
					thrdFTP7Connect.Start();
				}
				if(chklSites.GetItemChecked(6) && !ftp8.IsConnected)
				{
					thrdFTP8Connect.Start();
				}
                if (chklSites.GetItemChecked(7) && !ftp9.IsConnected)
                {
                    thrdFTP9Connect.Start();
                }
            }
		}


        /// <summary>
        /// Decides whether the pre can go ahead by looking only at the background colour of each
        /// watched response box. It does not query the servers.
        /// </summary>
        private void CheckColor() //Checks to see if Uploads/Connections have completed
        {

            // Starts true, and any watched box that is not Lime clears it. A single box that is
            // not Lime therefore holds back PRESYNC for that tick.
            bool allGreen = true;
            
            // ftp2 is watched only while it is connected, and the other sites only while their
            // response box is enabled. A site that is not watched never blocks the pre; if no site
            // is watched, the first tick calls PRESYNC at once.
            if (ftp2.IsConnected)
				if (txtFTP2Response.BackColor != Color.Lime) allGreen = false;
             if (txtFTP3Response.Enabled)
				if (txtFTP3Response.BackColor != Color.Lime) allGreen = false;
             if (txtFTP4Response.Enabled)
				if (txtFTP4Response.BackColor != Color.Lime) allGreen = false;
             if (txtFTP5Response.Enabled)
				if (txtFTP5Response.BackColor != Color.Lime) allGreen = false;
            if (txtFTP6Response.Enabled)
                if (txtFTP6Response.BackColor != Color.Lime) allGreen = false;
            if (txtFTP7Response.Enabled)
                if (txtFTP7Response.BackColor != Color.Lime) allGreen = false;
            if (txtFTP8Response.Enabled)
                if (txtFTP8Response.BackColor != Color.Lime) allGreen = false;
            if (txtFTP9Response.Enabled)
                if (txtFTP9Response.BackColor != Color.Lime) allGreen = false;
            if (allGreen == true)
            {
                // The timer is disabled before PRESYNC so that the next tick cannot call PRESYNC a
                // second time while the boxes are still Lime.
                tmrCheckColor.Enabled = false;
                PRESYNC();
                // "PREED" is appended only after PRESYNC has returned.
                txtFTP1Response.Text += "PREED";
            }


        }

        /// <summary>
        /// Each label reflects only the session's IsConnected flag, not whether the release exists.
        /// Any label text written by Check is overwritten on the next tick unless tmrSiteStatus has
        /// been stopped.
        /// </summary>
        private void FTP_Check_State()
		{

			if (ftp2.IsConnected == true)
			{
				lblFEOstatus.Text = "FEO Status: Online";
			}
			else lblFEOstatus.Text = "FEO Status: Disconnected";

			if (ftp3.IsConnected == true)
			{
				lblAURstatus.Text = "AUR Status: Online";
			}
			else lblAURstatus.Text = "AUR Status: Disconnected";

			if (ftp4.IsConnected == true)
			{
				lblB0Wstatus.Text = "B0W Status: Online";			
			}
			else lblB0Wstatus.Text = "B0W Status: Disconnected";

			if (ftp5.IsConnected == true)
			{
				lblNMDstatus.Text = "NMD Status: Online";			
			}
			else lblNMDstatus.Text = "NMD Status: Disconnected";

			if (ftp6.IsConnected == true)
			{
				lblHOGstatus.Text = "HOG Status: Online";			
			}
			else lblHOGstatus.Text = "HOG Status: Disconnected";

			if (ftp7.IsConnected == true)
			{
				lblCHstatus.Text = "CH Status: Online";			
			}
			else lblCHstatus.Text = "CH Status: Disconnected";

			if (ftp8.IsConnected == true)
			{
				lblGYstatus.Text = "GY Status: Online";			
			}
			else lblGYstatus.Text = "GY Status: Disconnected";
			
            if (ftp9.IsConnected == true)
            {
                lblALCstatus.Text = "ALC Status: Online";
            }
            else lblALCstatus.Text = "ALC Status: Disconnected";
        }


		/// <summary>
		/// Calls PRESYNC straight away and skips the wait on response-box colours that FXPPRE sets
		/// up.
		/// </summary>
		private void btnPRE_Click(object sender, System.EventArgs e)
		{
            PRESYNC();
		}

		private void btnCheck_Click(object sender, System.EventArgs e)
		{
			Check();									

		}

		/// <summary>
		/// Recomputes the release names from the box and then, for each session in turn, marks the
		/// label Lime with the file size when the first mp3 exists, or Red when it does not. A
		/// session that is not connected only gets its label text changed.
		/// </summary>
		public void Check() // FTP CHECK BUTTON
		{	
			ReleaseNameFolder = txtReleaseName.Text + "/";
			PreReleaseName = txtReleaseName.Text;
			mp3fileName = "01-" + PreReleaseName.ToLower() + ".mp3";
			sfvFileName = "00-" + PreReleaseName.ToLower() + ".sfv";
			nfoFileName = "00-" + PreReleaseName.ToLower() + ".nfo";

			// An empty name stops the method before any FTP call, but the name fields above have
			// already been overwritten with the empty value.
			if(PreReleaseName == "")
			{
				MessageBox.Show("Release is not Selected");
			}
			else
			{
				// FTP CONNECTION 2 - FIND FILES
				DateTime iStartTime2 = DateTime.Now;

				// Example: home "/pre/" and release "Artist-Album-WEB" give
				// "/pre/Artist-Album-WEB/01-artist-album-web.mp3"; the folder keeps its case and
				// the file name is lowercased.
				string sFTP2Path = FTP2HomeFolder + ReleaseNameFolder + mp3fileName;

				// The file length is fetched only after FileExists succeeds. It is stored in
				// length2 and shown in lblFTP2size.
				if (ftp2.IsConnected == true && ftp2.FileExists(sFTP2Path))  
				{
					length2 = ftp2.GetFileLength(sFTP2Path);
					lblFEOstatus.Text  = "FEO Status: Release Folder Exists";
					lblFEOstatus.BackColor = Color.Lime;
					lblFTP2size.Text = "Size: " + length2.ToString();
					
					string response = String.Format("{0}", iStartTime2.ToString("T",
						DateTimeFormatInfo.InvariantInfo) + " " + PreReleaseName + " is READY FOR PRE\r\n");

					AppendTextBox2(response);
					// ftp2 returns to FTP2HomeFolder after both results, ftp3 only when the file
					// is found, and ftp4 to ftp9 issue no CWD in this method.
					ftp2.ChangeDirectory(FTP2HomeFolder);
				}
					
				else if (ftp2.IsConnected == true && ftp2.FileExists(sFTP2Path) == false)  
				{
					lblFEOstatus.Text  = "FEO Status: BAD - not Exists";
					lblFEOstatus.BackColor = Color.Red;
					
					string	response = String.Format("{0}", iStartTime2.ToString("T",
						DateTimeFormatInfo.InvariantInfo) + " " + PreReleaseName + " NOT EXISTS\r\n");

					AppendTextBox2(response);
					lblFTP2size.Text = "Size: ";
					ftp2.ChangeDirectory(FTP2HomeFolder);
				}
				else lblFEOstatus.Text  = "FEO Status: Not Connected";

				DateTime iStartTime3 = DateTime.Now;
				string sFTP3Path = FTP3HomeFolder + ReleaseNameFolder + mp3fileName;

				if (ftp3.IsConnected == true && ftp3.FileExists(sFTP3Path))  
				{
					length3 = ftp3.GetFileLength(sFTP3Path);
					lblAURstatus.Text  = "AUR Status: Release Folder Exists";
					lblAURstatus.BackColor = Color.Lime;
					lblFTP3size.Text = "Size: " + length3.ToString();
					


					string response = String.Format("{0}", iStartTime3.ToString("T",
						DateTimeFormatInfo.InvariantInfo) + " " + PreReleaseName + " is READY FOR PRE\r\n");

					
					AppendTextBox3(response);
					ftp3.ChangeDirectory(FTP3HomeFolder);
				}
					
				else if (ftp3.IsConnected == true && ftp3.FileExists(sFTP3Path) == false)  
				{

					lblAURstatus.Text  = "AUR Status: BAD - not Exists";
					lblAURstatus.BackColor = Color.Red;
					string response = String.Format("{0}", iStartTime3.ToString("T",
						DateTimeFormatInfo.InvariantInfo) + " " + PreReleaseName + " NOT EXISTS\r\n");

					
					AppendTextBox3(response);
					lblFTP3size.Text = "Size: ";
				}
				else lblAURstatus.Text  = "AUR Status: Not Connected";

				DateTime iStartTime4 = DateTime.Now;
				string sFTP4Path = FTP4HomeFolder + ReleaseNameFolder + mp3fileName;

				// ftp4 to ftp9 repeat the same three-way pattern with their own home folder,
				// label, size label and length field.
				if (ftp4.IsConnected == true && ftp4.FileExists(sFTP4Path))  
				{
					length4 = ftp4.GetFileLength(sFTP4Path);
					lblB0Wstatus.Text  = "B0W Status: Release Folder Exists";
					lblB0Wstatus.BackColor = Color.Lime;
					lblFTP4size.Text = "Size: " + length4.ToString();
					
					string response = String.Format("{0}", iStartTime4.ToString("T",
						DateTimeFormatInfo.InvariantInfo) + " " + PreReleaseName + " is READY FOR PRE\r\n");

					AppendTextBox4(response);
				}
					
				else if (ftp4.IsConnected == true && ftp4.FileExists(sFTP4Path) == false)  
				{
					lblB0Wstatus.Text  = "B0W Status: BAD - not Exists";
					lblB0Wstatus.BackColor = Color.Red;
					string response = String.Format("{0}", iStartTime4.ToString("T",
						DateTimeFormatInfo.InvariantInfo) + " " + PreReleaseName + " NOT EXISTS\r\n");

					AppendTextBox4(response);
					lblFTP4size.Text = "Size: ";
				}
				else lblB0Wstatus.Text  = "B0W Status: Not Connected";

				DateTime iStartTime5 = DateTime.Now;
				string sFTP5Path = FTP5HomeFolder + ReleaseNameFolder + mp3fileName;

				if (ftp5.IsConnected == true && ftp5.FileExists(sFTP5Path))  
				{
					length5 = ftp5.GetFileLength(sFTP5Path);
					lblNMDstatus.Text  = "NMD Status: Release Folder Exists";
					lblNMDstatus.BackColor = Color.Lime;
					lblFTP5size.Text = "Size: " + length5.ToString();

					string response = String.Format("{0}", iStartTime5.ToString("T",
						DateTimeFormatInfo.InvariantInfo) + " " + PreReleaseName + " is READY FOR PRE\r\n");

					AppendTextBox5(response);
				}
					
				else if (ftp5.IsConnected == true && ftp5.FileExists(sFTP5Path) == false)  
				{
					lblNMDstatus.Text  = "NMD Status: BAD - not Exists";
					lblNMDstatus.BackColor = Color.Red;
					string response = String.Format("{0}", iStartTime5.ToString("T",
						DateTimeFormatInfo.InvariantInfo) + " " + PreReleaseName + " NOT EXISTS\r\n");

					AppendTextBox5(response);
					lblFTP5size.Text = "Size: ";
				}
				else lblNMDstatus.Text  = "NMD Status: Not Connected";

				DateTime iStartTime6 = DateTime.Now;
				string sFTP6Path = FTP6HomeFolder + ReleaseNameFolder + mp3fileName;

				if (ftp6.IsConnected == true && ftp6.FileExists(sFTP6Path))  
				{
					length6 = ftp6.GetFileLength(sFTP6Path);
					lblHOGstatus.Text  = "HOG Status: Release Folder Exists";
					lblHOGstatus.BackColor = Color.Lime;
					lblFTP6size.Text = "Size: " + length6.ToString();
					
					string response = String.Format("{0}", iStartTime6.ToString("T",
						DateTimeFormatInfo.InvariantInfo) + " " + PreReleaseName + " is READY FOR PRE\r\n");

					AppendTextBox6(response);
				}
					
				else if (ftp6.IsConnected == true && ftp6.FileExists(sFTP6Path) == false)  
				{
					
					lblHOGstatus.Text  = "HOG Status: BAD - not Exists";
					lblHOGstatus.BackColor = Color.Red;
					string response = String.Format("{0}", iStartTime6.ToString("T",
						DateTimeFormatInfo.InvariantInfo) + " " + PreReleaseName + " NOT EXISTS\r\n");

					AppendTextBox6(response);
					lblFTP6size.Text = "Size: ";
				}
				else lblHOGstatus.Text  = "HOG Status: Not Connected";

				DateTime iStartTime7 = DateTime.Now;
				string sFTP7Path = FTP7HomeFolder + ReleaseNameFolder + mp3fileName;

				if (ftp7.IsConnected == true && ftp7.FileExists(sFTP7Path))  
				{
					length7 = ftp7.GetFileLength(sFTP7Path);
					lblCHstatus.Text  = "CH Status: Release Folder Exists";
					lblCHstatus.BackColor = Color.Lime;
					lblFTP7size.Text = "Size: " + length7.ToString();

					string response = String.Format("{0}", iStartTime7.ToString("T",
						DateTimeFormatInfo.InvariantInfo) + " " + PreReleaseName + " is READY FOR PRE\r\n");

					AppendTextBox7(response);
				}
					
				else if (ftp7.IsConnected == true && ftp7.FileExists(sFTP7Path) == false)  
				{
					lblCHstatus.Text  = "CH Status: BAD - not Exists";
					lblCHstatus.BackColor = Color.Red;

					string response = String.Format("{0}", iStartTime7.ToString("T",
						DateTimeFormatInfo.InvariantInfo) + " " + PreReleaseName + " NOT EXISTS\r\n");

					AppendTextBox7(response);
					lblFTP7size.Text = "Size: ";
				}
				else lblCHstatus.Text  = "CH Status: Not Connected";

				DateTime iStartTime8 = DateTime.Now;
				string sFTP8Path = FTP8HomeFolder + ReleaseNameFolder + mp3fileName;

				if (ftp8.IsConnected == true && ftp8.FileExists(sFTP8Path))  
				{
					length8 = ftp8.GetFileLength(sFTP8Path);
					lblGYstatus.Text  = "GY Status: Release Folder Exists";
					lblGYstatus.BackColor = Color.Lime;
					lblFTP8size.Text = "Size: " + length8.ToString();
					
					string response = String.Format("{0}", iStartTime8.ToString("T",
						DateTimeFormatInfo.InvariantInfo) + " " + PreReleaseName + " is READY FOR PRE\r\n");

					AppendTextBox8(response);
				}
					
				else if (ftp8.IsConnected == true && ftp8.FileExists(sFTP8Path) == false)  
				{
					lblGYstatus.Text  = "GY Status: BAD - not Exists";
					lblGYstatus.BackColor = Color.Red;

					string response = String.Format("{0}", iStartTime8.ToString("T",
						DateTimeFormatInfo.InvariantInfo) + " " + PreReleaseName + " NOT EXISTS\r\n");

					AppendTextBox8(response);
					lblFTP8size.Text = "Size: ";
				}
				else lblGYstatus.Text  = "GY Status: Not Connected";

                // Like the other sites, a missing file clears ALC's size label back to "Size: "
                // and marks its label Red.
                DateTime iStartTime9 = DateTime.Now;
                string sFTP9Path = FTP9HomeFolder + ReleaseNameFolder + mp3fileName;

                if (ftp9.IsConnected == true && ftp9.FileExists(sFTP9Path))
                {
                    length9 = ftp9.GetFileLength(sFTP9Path);
                    lblALCstatus.Text = "ALC Status: Release Folder Exists";
                    lblALCstatus.BackColor = Color.Lime;
                    lblFTP9size.Text = "Size: " + length9.ToString();

                    string response = String.Format("{0}", iStartTime9.ToString("T",
                        DateTimeFormatInfo.InvariantInfo) + " " + PreReleaseName + " is READY FOR PRE\r\n");

                    AppendTextBox9(response);
                }

                else if (ftp9.IsConnected == true && ftp9.FileExists(sFTP9Path) == false)
                {
                    lblALCstatus.Text = "ALC Status: BAD - not Exists";
                    lblALCstatus.BackColor = Color.Red;

                    string response = String.Format("{0}", iStartTime9.ToString("T",
                        DateTimeFormatInfo.InvariantInfo) + " " + PreReleaseName + " NOT EXISTS\r\n");

                    AppendTextBox9(response);
                    lblFTP9size.Text = "Size: ";
                }
                else lblALCstatus.Text = "ALC Status: Not Connected";

                // Stopping tmrSiteStatus keeps the check results on the labels. Otherwise the next tick
                // would overwrite them with Online/Disconnected.
                tmrSiteStatus.Enabled = false; // STOP THE CHECK TIMMER


			}
		}

		private void txtReleaseName_TextChanged(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// The release name is copied from the static field Form1.sendtext. Any typing in the box
		/// is replaced on the next tmrReleaseName tick.
		/// </summary>
		public void refresh_txtReleaseName()
		{
			txtReleaseName.Text = Form1.sendtext;
		}

		/// <summary>
		/// Each tick copies Form1.sendtext into the box, which keeps the release name in step with
		/// Form1.
		/// </summary>
		private void tmrReleaseName_Tick(object sender, System.EventArgs e)// Refresh ReleaseName
		{
			refresh_txtReleaseName();
		}

		/// <summary>
		/// Tests the stored PreReleaseName, which Check and FXPPRE set from the box, rather than
		/// the box itself. The release deleted is therefore the one named at the last check or pre.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{			
			// With no release name the home folder itself would be the target.
			if(PreReleaseName == "")
			{
				MessageBox.Show("Release is not Selected");
				return;
			}

			// Each delete runs through SiteJob, so keep-alive CWDs cannot interleave with its CWD,
			// LIST and DELE commands.
			Thread thrdFTP2Delete = new Thread(() => SiteJob(DeleteReleaseFTP2));
			Thread thrdFTP3Delete = new Thread(() => SiteJob(DeleteReleaseFTP3));
			Thread thrdFTP4Delete = new Thread(() => SiteJob(DeleteReleaseFTP4));
			Thread thrdFTP5Delete = new Thread(() => SiteJob(DeleteReleaseFTP5));
			Thread thrdFTP6Delete = new Thread(() => SiteJob(DeleteReleaseFTP6));
			Thread thrdFTP7Delete = new Thread(() => SiteJob(DeleteReleaseFTP7));
			Thread thrdFTP8Delete = new Thread(() => SiteJob(DeleteReleaseFTP8));
            Thread thrdFTP9Delete = new Thread(() => SiteJob(DeleteReleaseFTP9));


            // A thread starts only when its site is checked and its session is connected; item i
            // maps to ftp(i+2), as in the reconnect logic.
            if (chklSites.GetItemChecked(0) && ftp2.IsConnected)
				thrdFTP2Delete.Start();
			if (chklSites.GetItemChecked(1) && ftp3.IsConnected)
				thrdFTP3Delete.Start();			
			if (chklSites.GetItemChecked(2) && ftp4.IsConnected)
				thrdFTP4Delete.Start();			
			if (chklSites.GetItemChecked(3) && ftp5.IsConnected)
				thrdFTP5Delete.Start();
			if (chklSites.GetItemChecked(4) && ftp6.IsConnected)
				thrdFTP6Delete.Start();
			if (chklSites.GetItemChecked(5) && ftp7.IsConnected)
				thrdFTP7Delete.Start();
			if (chklSites.GetItemChecked(6) && ftp8.IsConnected)
				thrdFTP8Delete.Start();
            if (chklSites.GetItemChecked(7) && ftp9.IsConnected)
                thrdFTP9Delete.Start();

        }
		/// <summary>
		/// Removes the release folder on ftp2. It first deletes the plain files one by one, then
		/// removes the folder and whatever is left in it recursively from the home folder.
		/// </summary>
		private void DeleteReleaseFTP2() // DELETE BAD RELEASE
		{
			try
			{
				// The path is the home folder plus the name with no slash. The existence check
				// runs twice, once for each branch.
				if(ftp2.IsConnected && ftp2.DirectoryExists(FTP2HomeFolder + PreReleaseName) == false)
				{
					AppendTextBox2 (string.Format("Direcotry {0} Not Exists.\r\n", PreReleaseName));
					ChangebackgroundColorTextBox2(Color.WhiteSmoke);
				}
				if (ftp2.IsConnected && ftp2.DirectoryExists(FTP2HomeFolder + PreReleaseName))
				{
					// The name is relative to the current directory, so this step relies on the
					// session already being in FTP2HomeFolder, where Check and the keep-alive
					// leave it.
					ftp2.ChangeDirectory(PreReleaseName);
					FtpList fileList = ftp2.GetList();

					// Only entries that are files are deleted here; subfolders are left for the
					// recursive delete below.
					for (int i = 0; i < fileList.Count; i++)
						if (fileList[i].IsFile)
						{
							ftp2.DeleteFile(fileList[i].Name);
						}
					// Going back to FTP2HomeFolder first makes the relative name PreReleaseName
					// point at the release folder again.
					ftp2.ChangeDirectory(FTP2HomeFolder);
					// TraversalMode.Recursive removes the folder together with any subfolders and
					// files that are still inside it.
					ftp2.Delete(PreReleaseName, TraversalMode.Recursive);
					AppendTextBox2(string.Format("Direcotry {0} Deleted.\r\n", PreReleaseName));
					ChangebackgroundColorTextBox2(Color.WhiteSmoke);

				}
			}
			catch (System.Exception ex)
			{
				// Any failure is logged with its message, and the box's background colour is left
				// unchanged, unlike in the two success paths.
				AppendTextBox2(string.Format("Direcotry {0} Not Deleted: {1}\r\n", PreReleaseName, ex.Message));
			}
        }
	}
}
