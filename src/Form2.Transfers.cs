/*
 * Copies a release's sfv, nfo and mp3 files from one FTP server to another with Rebex FXP
 * (CopyToAnotherServer), using source sessions ftp1_x, ftp2_x and ftp6_1 and target sessions ftp3
 * through ftp9, and reports progress in per-site text boxes and labels. FXPonly derives the
 * release folder and file names from the release-name text box into shared fields, resets the site
 * indicators, and starts one thread for each ticked checklist site. Each FXP method then builds
 * its paths from those shared fields. Targets get a release-named directory when one is missing,
 * then the sfv, nfo and mp3 in that order, and are marked ready by turning their text box lime.
 * The label helpers move onto the UI thread through Invoke, so worker threads can call them.
 */
using System.Net.Sockets;
using Rebex.Net;
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using System.Runtime.CompilerServices;


namespace MP3Tool
{
	public partial class Form2 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Repeats the directory check and raw MKD on ftp3 until one pass finishes without
		/// throwing, reconnecting both sessions after each failure. It then copies the three files
		/// from ftp1_1 to ftp3 unless the mp3 is already there. There is no retry cap, so a server
		/// that keeps failing keeps the loop going.
		/// </summary>
		void FXP1_1()
		{
			//create folder and send response
			while (true)
			{
				try
				{
					DateTime starttime = DateTime.Now;
					// A disconnected ftp3 gives false here without any server call, so the MKD
					// branch runs.
					bool dir = ftp3.IsConnected && ftp3.DirectoryExists(FTP3HomeFolder + PreReleaseName);
					if (dir == false)
					{
						TlsSocket tlsSocket = ftp3.TlsSocket;
						// MKD goes through SendCommand on the session's TLS socket rather than
						// CreateDirectory. The name is relative to the session's current
						// directory, while the check above uses the FTP3HomeFolder prefix, so the
						// two refer to the same place only when the session sits in that folder.
						string response = this.SendCommand(tlsSocket, "MKD " + PreReleaseName);
						// Logs the requested name, not the server reply. The time is joined into
						// the format string; the invariant "T" pattern gives HH:mm:ss, for example
						// 14:05:09, which holds no braces, so {0} stays the only placeholder.
						AppendTextBox3(string.Format(starttime.ToString("T", CultureInfo.InvariantCulture) + " New directory created: {0}\r\n", PreReleaseName));
					}
				}
				catch (Exception)
				{
					DateTime stoptime = DateTime.Now;
					// Both sessions are dropped because the FXP copy below needs ftp1_1 and ftp3
					// connected together.
					ftp1_1.Disconnect();
					ftp3.Disconnect();
					AppendTextBox3(string.Format("{0}", stoptime.ToString("T", CultureInfo.InvariantCulture) + " Reconnecting to AUR.\r\n"));
					// The reconnect runs on its own thread, and the loop waits for it before it
					// retries, so one reconnect runs at a time; the source session is connected
					// again as well.
					Thread tftp3 = new Thread(FTP3);
					tftp3.Start();
					tftp3.Join();
					FTP1_1();
					// Goes back to the check; the break below is reached only after a pass with no
					// exception.
					continue;
				}
				break;
			}
			//initiate FXP to a file again if it doesn't exist
			DateTime forwardtime = DateTime.Now;
			// Example: FTP3HomeFolder "/in/" and release "Artist-Title-GRP" give
			// "/in/Artist-Title-GRP/01-artist-title-grp.mp3".
			string mp3fileBase = FTP3HomeFolder + ReleaseNameFolder + mp3fileName;
			// If ftp3 is disconnected here, neither branch runs, so the site is not marked ready.
			if (ftp3.IsConnected && !ftp3.FileExists(mp3fileBase))
			{
				AppendTextBox1(string.Format("{0}", forwardtime.ToString("T", CultureInfo.InvariantCulture) + " 230 FXP Started to AUR. \r\n"));
				AppendTextBox3(string.Format("{0}", forwardtime.ToString("T", CultureInfo.InvariantCulture) + " 230 FXP Started..... \r\n"));
				// Source paths are relative to ftp1_1's current directory, and targets are
				// absolute under FTP3HomeFolder. The mp3 goes last, so finding it on a later run
				// means the sfv and nfo copies before it did not throw.
				ftp1_1.CopyToAnotherServer(ftp3, ReleaseNameFolder + sfvFileName, FTP3HomeFolder + ReleaseNameFolder + sfvFileName);
				ftp1_1.CopyToAnotherServer(ftp3, ReleaseNameFolder + nfoFileName, FTP3HomeFolder + ReleaseNameFolder + nfoFileName);
				ftp1_1.CopyToAnotherServer(ftp3, ReleaseNameFolder + mp3fileName, FTP3HomeFolder + ReleaseNameFolder + mp3fileName);
				AppendTextBox3(string.Format(forwardtime.ToString("T", CultureInfo.InvariantCulture) + " File {0} has been transferred via FXP.\r\n", mp3fileName));
				DateTime ClosingTime = DateTime.Now;
				AppendTextBox1(string.Format("{0}", ClosingTime.ToString("T", CultureInfo.InvariantCulture) + " 230 FXP Completed On AUR. \r\n"));
				AppendTextBox3(string.Format("{0}", ClosingTime.ToString("T", CultureInfo.InvariantCulture) + " READY TO PRE\r\n"));
				ChangebackgroundColorTextBox3(Color.Lime);
			}
			else if (ftp3.IsConnected)
			{
				// The mp3 is already present, so the site is marked ready without copying
				// anything.
				DateTime closingtime = DateTime.Now;
				AppendTextBox3(string.Format("{0}", closingtime.ToString("T", CultureInfo.InvariantCulture) + " READY TO PRE\r\n"));
				ChangebackgroundColorTextBox3(Color.Lime);
			}
		}
		/// <summary>
		/// This one has no try/catch, so any FTP failure escapes the thread that runs it.
		/// </summary>
		void FXP1_2()
		{
			//create folder and send response
			DateTime starttime = DateTime.Now;
			// There is no FileExists skip here, so the three files are copied on every run.
			bool dir = ftp9.IsConnected && ftp9.DirectoryExists(FTP9HomeFolder + PreReleaseName);
			if (dir == false)
			{
				// The string that CreateDirectory returns is what gets logged as the directory
				// name.
				string CreateDir = ftp9.CreateDirectory(PreReleaseName);
				AppendTextBox9(string.Format(starttime.ToString("T", CultureInfo.InvariantCulture) + " New directory created: {0}\r\n", CreateDir));
			}

			AppendTextBox1(string.Format("{0}", starttime.ToString("T", CultureInfo.InvariantCulture) + " 230 FXP Started to ALC. \r\n"));
			AppendTextBox9(string.Format("{0}", starttime.ToString("T", CultureInfo.InvariantCulture) + " 230 FXP Started..... \r\n"));
			// Uses its own source session, ftp1_2, rather than sharing ftp1_1; paths follow the
			// same relative-source, absolute-target pattern.
			ftp1_2.CopyToAnotherServer(ftp9, ReleaseNameFolder + sfvFileName, FTP9HomeFolder + ReleaseNameFolder + sfvFileName);
			ftp1_2.CopyToAnotherServer(ftp9, ReleaseNameFolder + nfoFileName, FTP9HomeFolder + ReleaseNameFolder + nfoFileName);
			ftp1_2.CopyToAnotherServer(ftp9, ReleaseNameFolder + mp3fileName, FTP9HomeFolder + ReleaseNameFolder + mp3fileName);
			AppendTextBox9(string.Format("File {0} has been transferred via FXP.\r\n", mp3fileName));
			DateTime ClosingTime = DateTime.Now;
			AppendTextBox1(string.Format("{0}", ClosingTime.ToString("T", CultureInfo.InvariantCulture) + " 230 FXP Completed On ALC. \r\n"));
			AppendTextBox9(string.Format("{0}", ClosingTime.ToString("T", CultureInfo.InvariantCulture) + " READY TO PRE\r\n"));
			ChangebackgroundColorTextBox9(Color.Lime);
		}
		/// <summary>
		/// Copies to ftp8 through ftp1_3 and sets the GY label to in-progress before the copy and
		/// to done after it. Any exception is logged in box 8 and shown through ShowMessage. The
		/// method then returns without retrying, so the box is not turned lime.
		/// </summary>
		void FXP1_3()
		{
			//create folder and send response
			try
			{
				DateTime starttime = DateTime.Now;
				string mp3fileBase = FTP8HomeFolder + ReleaseNameFolder + mp3fileName;
				// The site counts as already done when the mp3 is present; the sfv and nfo are not
				// checked. A disconnected site is neither copied nor marked ready.
				if (ftp8.IsConnected && !ftp8.FileExists(mp3fileBase))
				{

					labelGY("GY Status: FXP in Progress");
					AppendTextBox1(string.Format("{0}", starttime.ToString("T", CultureInfo.InvariantCulture) + " 230 FXP Started to GY. \r\n"));
					AppendTextBox8(string.Format("{0}", starttime.ToString("T", CultureInfo.InvariantCulture) + " 230 FXP Started....\r\n"));

					// The directory is checked only inside the copy branch, so a site that already
					// has the mp3 gets no MKD.
					bool dir = ftp8.IsConnected && ftp8.DirectoryExists(FTP8HomeFolder + PreReleaseName);
					if (dir == false)
					{
						string CreateDir = ftp8.CreateDirectory(PreReleaseName);
						AppendTextBox8(string.Format(starttime.ToString("T", CultureInfo.InvariantCulture) + " New directory created: {0}", CreateDir));
					}
					AppendTextBox1(string.Format("{0}", starttime.ToString("T", CultureInfo.InvariantCulture) + " 230 FXP Started to GY. \r\n"));
					AppendTextBox8(string.Format("{0}", starttime.ToString("T", CultureInfo.InvariantCulture) + " 230 FXP Started..... \r\n"));
					// Sequential copies: if the sfv or nfo copy throws, the mp3 copy is skipped
					// and control jumps to the catch.
					ftp1_3.CopyToAnotherServer(ftp8, ReleaseNameFolder + sfvFileName, FTP8HomeFolder + ReleaseNameFolder + sfvFileName);
					ftp1_3.CopyToAnotherServer(ftp8, ReleaseNameFolder + nfoFileName, FTP8HomeFolder + ReleaseNameFolder + nfoFileName);
					ftp1_3.CopyToAnotherServer(ftp8, ReleaseNameFolder + mp3fileName, FTP8HomeFolder + ReleaseNameFolder + mp3fileName);
					AppendTextBox8(string.Format(starttime.ToString("T", CultureInfo.InvariantCulture) + " File {0} has been transferred via FXP.\r\n", mp3fileName));
					DateTime ClosingTime = DateTime.Now;
					AppendTextBox1(string.Format("{0}", ClosingTime.ToString("T", CultureInfo.InvariantCulture) + " 230 FXP Completed On GY. \r\n"));
					AppendTextBox8(string.Format("{0}", ClosingTime.ToString("T", CultureInfo.InvariantCulture) + " READY TO PRE\r\n"));
					labelGY("GY Status: FXP Done");
					ChangebackgroundColorTextBox8(Color.Lime);
				}
				else if (ftp8.IsConnected)
				{
					DateTime closingtime = DateTime.Now;
					AppendTextBox8(string.Format("{0}", closingtime.ToString("T", CultureInfo.InvariantCulture) + " READY TO PRE\r\n"));
					ChangebackgroundColorTextBox8(Color.Lime);
				}
			}
			catch (Exception ex)
			{
				// A new timestamp is needed for the error line because the try block's starttime
				// is out of scope here.
				DateTime starttime = DateTime.Now;
				AppendTextBox8(string.Format("{0}", starttime.ToString("T", CultureInfo.InvariantCulture) + " Error GY \r\n"));
				// Hands the exception to ShowMessage, which picks the message and icon.
				ShowMessage(ex);
			}
		}
		/// <summary>
		/// Follows the same flow as FXP1_3, using ftp4, ftp1_4, box 4 and the B0W label, except
		/// that the start messages are logged before the directory step.
		/// </summary>
		void FXP1_4()
		{
			//create folder and send response
			try
			{
				DateTime starttime = DateTime.Now;
				string mp3fileBase = FTP4HomeFolder + ReleaseNameFolder + mp3fileName;
				if (ftp4.IsConnected && !ftp4.FileExists(mp3fileBase))
				{
					labelB0W("B0W Status: FXP in Progress");
					// Taken after the FileExists check, so a site that already has the mp3 skips
					// this check and any MKD.
					bool dir = ftp4.IsConnected && ftp4.DirectoryExists(FTP4HomeFolder + PreReleaseName);
					AppendTextBox1(string.Format("{0}", starttime.ToString("T", CultureInfo.InvariantCulture) + " 230 FXP Started to B0W. \r\n"));
					AppendTextBox4(string.Format("{0}", starttime.ToString("T", CultureInfo.InvariantCulture) + " 230 FXP Started..... \r\n"));
					if (dir == false)
					{
						string CreateDir = ftp4.CreateDirectory(PreReleaseName);
						AppendTextBox4(string.Format(starttime.ToString("T", CultureInfo.InvariantCulture) + " New directory created: {0}\r\n", CreateDir));
					}
					ftp1_4.CopyToAnotherServer(ftp4, ReleaseNameFolder + sfvFileName, FTP4HomeFolder + ReleaseNameFolder + sfvFileName);
					ftp1_4.CopyToAnotherServer(ftp4, ReleaseNameFolder + nfoFileName, FTP4HomeFolder + ReleaseNameFolder + nfoFileName);
					ftp1_4.CopyToAnotherServer(ftp4, ReleaseNameFolder + mp3fileName, FTP4HomeFolder + ReleaseNameFolder + mp3fileName);
					AppendTextBox4(string.Format(starttime.ToString("T", CultureInfo.InvariantCulture) + " File {0} has been transferred via FXP.\r\n", mp3fileName));
					DateTime ClosingTime = DateTime.Now;
					AppendTextBox1(string.Format("{0}", ClosingTime.ToString("T", CultureInfo.InvariantCulture) + " 230 FXP Completed On B0W. \r\n"));
					AppendTextBox4(string.Format("{0}", ClosingTime.ToString("T", CultureInfo.InvariantCulture) + " READY TO PRE\r\n"));
					labelB0W("B0W Status: FXP Done");
					ChangebackgroundColorTextBox4(Color.Lime);
				}
				else if (ftp4.IsConnected)
				{
					DateTime closingtime = DateTime.Now;
					AppendTextBox4(string.Format("{0}", closingtime.ToString("T", CultureInfo.InvariantCulture) + " READY TO PRE\r\n"));
					ChangebackgroundColorTextBox4(Color.Lime);
				}
			}
			catch (Exception ex)
			{
				DateTime starttime = DateTime.Now;
				// As in FXP1_3, a failure leaves box 4 unmarked and is not retried.
				AppendTextBox4(string.Format("{0}", starttime.ToString("T", CultureInfo.InvariantCulture) + " Error B0W \r\n"));
				ShowMessage(ex);
			}
		}
		/// <summary>
		/// Copies from the ftp2 side to ftp6 through ftp2_1, with no existence check and no
		/// try/catch. The sfv and nfo go first in both cases, and checklist item 7 decides whether
		/// completion is reported here or in FXP6_1.
		/// </summary>
		void FXP2_1()
		{
			//create folder and send response
			DateTime starttime = DateTime.Now;
			bool dir = ftp6.IsConnected && ftp6.DirectoryExists(FTP6HomeFolder + PreReleaseName);
			if (dir == false)
			{
				string CreateDir = ftp6.CreateDirectory(PreReleaseName);
				AppendTextBox6(string.Format(starttime.ToString("T", CultureInfo.InvariantCulture) + " New directory created: {0}\r\n", CreateDir));
			}

			// Unlike the FXP1_x methods, the source path carries FTP2HomeFolder, so it does not
			// depend on ftp2_1's current directory.
			ftp2_1.CopyToAnotherServer(ftp6, FTP2HomeFolder + ReleaseNameFolder + sfvFileName, FTP6HomeFolder + ReleaseNameFolder + sfvFileName);
			ftp2_1.CopyToAnotherServer(ftp6, FTP2HomeFolder + ReleaseNameFolder + nfoFileName, FTP6HomeFolder + ReleaseNameFolder + nfoFileName);
			// When checklist item 7 is ticked, the mp3 goes to ftp6 and FXP6_1 then
			// copies from ftp6 onward to ftp9, so this site's completion is reported by FXP6_1
			// instead of here.
			if (chklSites.GetItemChecked(7))
			{
				AppendTextBox1(string.Format("{0}", starttime.ToString("T", CultureInfo.InvariantCulture) + " 230 FXP Started to HOG. \r\n"));
				AppendTextBox6(string.Format("{0}", starttime.ToString("T", CultureInfo.InvariantCulture) + " 230 FXP Started..... \r\n"));
				// The mp3 reaches ftp6 before FXP6_1 starts reading it from there.
				ftp2_1.CopyToAnotherServer(ftp6, FTP2HomeFolder + ReleaseNameFolder + mp3fileName, FTP6HomeFolder + ReleaseNameFolder + mp3fileName);
				// FXP6_1 runs on this same thread, so FXP2_1 returns only after the ftp6-to-ftp9
				// copy and both sites' ready marks.
				FXP6_1();
			}
			else
			{
				// Without the relay, HOG's completion and lime mark are reported here.
				AppendTextBox1(string.Format("{0}", starttime.ToString("T", CultureInfo.InvariantCulture) + " 230 FXP Started to HOG. \r\n"));
				AppendTextBox6(string.Format("{0}", starttime.ToString("T", CultureInfo.InvariantCulture) + " 230 FXP Started..... \r\n"));
				ftp2_1.CopyToAnotherServer(ftp6, FTP2HomeFolder + ReleaseNameFolder + mp3fileName, FTP6HomeFolder + ReleaseNameFolder + mp3fileName);
				AppendTextBox6(string.Format(starttime.ToString("T", CultureInfo.InvariantCulture) + " File {0} has been transferred via FXP.\r\n", mp3fileName));
				DateTime ClosingTime = DateTime.Now;
				AppendTextBox1(string.Format("{0}", ClosingTime.ToString("T", CultureInfo.InvariantCulture) + " 230 FXP Completed On HOG. \r\n"));
				AppendTextBox6(string.Format("{0}", ClosingTime.ToString("T", CultureInfo.InvariantCulture) + " READY TO PRE\r\n"));
				ChangebackgroundColorTextBox6(Color.Lime);
			}
		}
		/// <summary>
		/// Copies to ftp5 through ftp2_2, creating the directory with raw MKD as FXP1_1 does but
		/// without its retry loop. When checklist items 3 and 0 are both ticked, it also reports
		/// FEO done in box 2 alongside NMD in box 5.
		/// </summary>
		void FXP2_2()
		{
			//create folder and send response
			DateTime starttime = DateTime.Now;
			bool dir = ftp5.IsConnected && ftp5.DirectoryExists(FTP5HomeFolder + PreReleaseName);
			if (dir == false)
			{
				TlsSocket tlsSocket = ftp5.TlsSocket;
				// As in FXP1_1, the MKD name is relative while the check uses FTP5HomeFolder, and
				// the log line shows the requested name.
				string response = this.SendCommand(tlsSocket, "MKD " + PreReleaseName);
				AppendTextBox5(string.Format(starttime.ToString("T", CultureInfo.InvariantCulture) + " New directory created: {0}\r\n", PreReleaseName));
			}
			AppendTextBox1(string.Format("{0}", starttime.ToString("T", CultureInfo.InvariantCulture) + " 230 FXP Started to NMD. \r\n"));
			AppendTextBox5(string.Format("{0}", starttime.ToString("T", CultureInfo.InvariantCulture) + " 230 FXP Started..... \r\n"));
			ftp2_2.CopyToAnotherServer(ftp5, FTP2HomeFolder + ReleaseNameFolder + sfvFileName, FTP5HomeFolder + ReleaseNameFolder + sfvFileName);
			ftp2_2.CopyToAnotherServer(ftp5, FTP2HomeFolder + ReleaseNameFolder + nfoFileName, FTP5HomeFolder + ReleaseNameFolder + nfoFileName);
			ftp2_2.CopyToAnotherServer(ftp5, FTP2HomeFolder + ReleaseNameFolder + mp3fileName, FTP5HomeFolder + ReleaseNameFolder + mp3fileName);
			// With both items ticked, box 2 is marked done here, although the copies above go only
			// to ftp5.
			if (chklSites.GetItemChecked(3) && chklSites.GetItemChecked(0))
			{
				AppendTextBox2(string.Format(starttime.ToString("T", CultureInfo.InvariantCulture) + " File {0} has been transferred via FXP.\r\n", mp3fileName));
				DateTime ClosingTime = DateTime.Now;
				AppendTextBox1(string.Format("{0}", ClosingTime.ToString("T", CultureInfo.InvariantCulture) + " 230 FXP Completed On FEO. \r\n"));
				AppendTextBox2(string.Format("{0}", ClosingTime.ToString("T", CultureInfo.InvariantCulture) + " READY TO PRE\r\n"));
				ChangebackgroundColorTextBox2(Color.Lime);
				// Both branches end with the same NMD messages and lime mark in box 5.
				AppendTextBox5(string.Format(starttime.ToString("T", CultureInfo.InvariantCulture) + " File {0} has been transferred via FXP.\r\n", mp3fileName));
				DateTime ClosingTime1 = DateTime.Now;
				AppendTextBox1(string.Format("{0}", ClosingTime1.ToString("T", CultureInfo.InvariantCulture) + " 230 FXP Completed On NMD. \r\n"));
				AppendTextBox5(string.Format("{0}", ClosingTime1.ToString("T", CultureInfo.InvariantCulture) + " READY TO PRE\r\n"));
				ChangebackgroundColorTextBox5(Color.Lime);
			}
			else
			{
				AppendTextBox5(string.Format(starttime.ToString("T", CultureInfo.InvariantCulture) + " File {0} has been transferred via FXP.\r\n", mp3fileName));
				DateTime ClosingTime = DateTime.Now;
				AppendTextBox1(string.Format("{0}", ClosingTime.ToString("T", CultureInfo.InvariantCulture) + " 230 FXP Completed On NMD. \r\n"));
				AppendTextBox5(string.Format("{0}", ClosingTime.ToString("T", CultureInfo.InvariantCulture) + " READY TO PRE\r\n"));
				ChangebackgroundColorTextBox5(Color.Lime);
			}
		}
		/// <summary>
		/// Copies the three files from the ftp2 side to ftp7 through ftp2_3 with no existence check
		/// and no try/catch, ending with box 7 turned lime.
		/// </summary>
		void FXP2_3()
		{
			//create folder and send response
			DateTime starttime = DateTime.Now;
			bool dir = ftp7.IsConnected && ftp7.DirectoryExists(FTP7HomeFolder + PreReleaseName);
			if (dir == false)
			{
				string CreateDir = ftp7.CreateDirectory(PreReleaseName);
				AppendTextBox7(string.Format(starttime.ToString("T", CultureInfo.InvariantCulture) + " New directory created: {0}\r\n", CreateDir));
			}
			AppendTextBox1(string.Format("{0}", starttime.ToString("T", CultureInfo.InvariantCulture) + " 230 FXP Started to CH. \r\n"));
			AppendTextBox7(string.Format("{0}", starttime.ToString("T", CultureInfo.InvariantCulture) + " 230 FXP Started..... \r\n"));
			ftp2_3.CopyToAnotherServer(ftp7, FTP2HomeFolder + ReleaseNameFolder + sfvFileName, FTP7HomeFolder + ReleaseNameFolder + sfvFileName);
			ftp2_3.CopyToAnotherServer(ftp7, FTP2HomeFolder + ReleaseNameFolder + nfoFileName, FTP7HomeFolder + ReleaseNameFolder + nfoFileName);
			ftp2_3.CopyToAnotherServer(ftp7, FTP2HomeFolder + ReleaseNameFolder + mp3fileName, FTP7HomeFolder + ReleaseNameFolder + mp3fileName);
			AppendTextBox7(string.Format(starttime.ToString("T", CultureInfo.InvariantCulture) + " File {0} has been transferred via FXP.\r\n", mp3fileName));
			DateTime ClosingTime = DateTime.Now;
			AppendTextBox1(string.Format("{0}", ClosingTime.ToString("T", CultureInfo.InvariantCulture) + " 230 FXP Completed On CH. \r\n"));
			AppendTextBox7(string.Format("{0}", ClosingTime.ToString("T", CultureInfo.InvariantCulture) + " READY TO PRE\r\n"));
			ChangebackgroundColorTextBox7(Color.Lime);
		}
		/// <summary>
		/// Relays the release from ftp6 to ftp9 through ftp6_1, reading from FTP6HomeFolder, where
		/// FXP2_1 placed the files. It then reports both HOG in box 6 and ALC in box 9 as ready,
		/// since FXP2_1 leaves HOG's completion to this path.
		/// </summary>
		void FXP6_1()
		{
			DateTime starttime = DateTime.Now;

			bool dir1 = ftp9.IsConnected && ftp9.DirectoryExists(FTP9HomeFolder + PreReleaseName);
			if (dir1 == false)
			{
				string CreateDir = ftp9.CreateDirectory(PreReleaseName);
				AppendTextBox9(string.Format(starttime.ToString("T", CultureInfo.InvariantCulture) + " New directory created: {0}\r\n", CreateDir));
			}
			AppendTextBox1(string.Format("{0}", starttime.ToString("T", CultureInfo.InvariantCulture) + " 230 FXP Started to ALC. \r\n"));
			AppendTextBox9(string.Format("{0}", starttime.ToString("T", CultureInfo.InvariantCulture) + " 230 FXP Started..... \r\n"));
			// The mp3 is copied last here too, after the sfv and nfo.
			ftp6_1.CopyToAnotherServer(ftp9, FTP6HomeFolder + ReleaseNameFolder + sfvFileName, FTP9HomeFolder + ReleaseNameFolder + sfvFileName);
			ftp6_1.CopyToAnotherServer(ftp9, FTP6HomeFolder + ReleaseNameFolder + nfoFileName, FTP9HomeFolder + ReleaseNameFolder + nfoFileName);
			ftp6_1.CopyToAnotherServer(ftp9, FTP6HomeFolder + ReleaseNameFolder + mp3fileName, FTP9HomeFolder + ReleaseNameFolder + mp3fileName);
			// HOG's transfer line uses starttime from before the relay, while its closing time is
			// taken after it.
			AppendTextBox6(string.Format(starttime.ToString("T", CultureInfo.InvariantCulture) + " File {0} has been transferred via FXP.\r\n", mp3fileName));
			DateTime ClosingTime2 = DateTime.Now;
			AppendTextBox1(string.Format("{0}", ClosingTime2.ToString("T", CultureInfo.InvariantCulture) + " 230 FXP Completed On HOG. \r\n"));
			AppendTextBox6(string.Format("{0}", ClosingTime2.ToString("T", CultureInfo.InvariantCulture) + " READY TO PRE\r\n"));
			AppendTextBox9(string.Format(starttime.ToString("T", CultureInfo.InvariantCulture) + " File {0} has been transferred via FXP.\r\n", mp3fileName));
			DateTime ClosingTime3 = DateTime.Now;
			AppendTextBox1(string.Format("{0}", ClosingTime3.ToString("T", CultureInfo.InvariantCulture) + " 230 FXP Completed On ALC. \r\n"));
			AppendTextBox9(string.Format("{0}", ClosingTime3.ToString("T", CultureInfo.InvariantCulture) + " READY TO PRE\r\n"));
			ChangebackgroundColorTextBox6(Color.Lime);
			ChangebackgroundColorTextBox9(Color.Lime);
		}
		/// <summary>
		/// Shows an exception in a message box. An AggregateException recurses into each inner
		/// exception, so each gets its own box, and nested aggregates are unrolled by the same
		/// recursion.
		/// </summary>
		private void ShowMessage(Exception err)
		{
			AggregateException aggr = (err as AggregateException);
			if (aggr != null)
			{
				foreach (Exception ex in aggr.InnerExceptions)
				{
					this.ShowMessage(ex);
				}
			}
			else
			{
				FtpException ex2 = err as FtpException;
				// A Pending FtpException wraps the underlying error, so its inner exception's
				// message is shown instead. The icon still follows ex2's status, so this case gets
				// the Hand icon.
				if (ex2 != null && ex2.Status == FtpExceptionStatus.Pending)
				{
					err = ex2.InnerException;
				}
				// ConnectionClosed gets the Asterisk icon; any other error, FtpException or not,
				// gets Hand.
				if (ex2 != null && ex2.Status == FtpExceptionStatus.ConnectionClosed)
				{
					MessageBox.Show(err.Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					MessageBox.Show(err.Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}
		/// <summary>
		/// Sets the FEO status label from any thread. Off the UI thread, it calls itself again
		/// through Invoke, which blocks until the UI thread has run it. There, InvokeRequired is
		/// false and Text is set directly.
		/// </summary>
		public void labelFEO(string value)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new Action<string>(labelFEO), new object[] { value });
				return;
			}
			lblFEOstatus.Text = value;
		}
		/// <summary>
		/// Uses the same marshalling as labelFEO; FXP1_4 calls it around its copy.
		/// </summary>
		public void labelB0W(string value)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new Action<string>(labelB0W), new object[] { value });
				return;
			}
			lblB0Wstatus.Text = value;
		}
		/// <summary>
		/// Uses the same marshalling as labelFEO, for the AUR label.
		/// </summary>
		public void labelAUR(string value)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new Action<string>(labelAUR), new object[] { value });
				return;
			}
			lblAURstatus.Text = value;
		}
		/// <summary>
		/// Uses the same marshalling as labelFEO, for the NMD label.
		/// </summary>
		public void labelNMD(string value)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new Action<string>(labelNMD), new object[] { value });
				return;
			}
			lblNMDstatus.Text = value;
		}
		/// <summary>
		/// Uses the same marshalling as labelFEO, for the HOG label.
		/// </summary>
		public void labelHOG(string value)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new Action<string>(labelHOG), new object[] { value });
				return;
			}
			lblHOGstatus.Text = value;
		}
		/// <summary>
		/// Uses the same marshalling as labelFEO, for the CH label.
		/// </summary>
		public void labelCH(string value)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new Action<string>(labelCH), new object[] { value });
				return;
			}
			lblCHstatus.Text = value;
		}

		/// <summary>
		/// Uses the same marshalling as labelFEO; FXP1_3 calls it from its worker thread.
		/// </summary>
		public void labelGY(string value)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new Action<string>(labelGY), new object[] { value });
				return;
			}
			lblGYstatus.Text = value;
		}

		/// <summary>
		/// Uses the same marshalling as labelFEO, for the ALC label.
		/// </summary>
		public void labelALC(string value)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new Action<string>(labelALC), new object[] { value });
				return;
			}
			lblALCstatus.Text = value;
		}
		/// <summary>
		/// Sets control properties directly, without Invoke, so it has to be called on the UI
		/// thread. It fills the shared name fields before any worker starts, so each thread builds
		/// its paths from them.
		/// </summary>
		public void FXPonly()
		{
			// "Artist-Title-GRP" gives the folder "Artist-Title-GRP/", the mp3
			// "01-artist-title-grp.mp3", and the sfv and nfo "00-artist-title-grp.sfv" and ".nfo".
			// The folder keeps the typed case, while the file names are lower-cased.
			ReleaseNameFolder = txtReleaseName.Text + "/";
			PreReleaseName = txtReleaseName.Text;
			mp3fileName = "01-" + PreReleaseName.ToLower() + ".mp3";
			sfvFileName = "00-" + PreReleaseName.ToLower() + ".sfv";
			nfoFileName = "00-" + PreReleaseName.ToLower() + ".nfo";
			// Resets all eight labels and response boxes, so lime marks from a previous run are
			// not read as done for this one.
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
			// Clears the size labels for all eight sites back to their empty caption.
			lblFTP2size.Text = "Size:";
			lblFTP3size.Text = "Size:";
			lblFTP4size.Text = "Size:";
			lblFTP5size.Text = "Size:";
			lblFTP6size.Text = "Size:";
			lblFTP7size.Text = "Size:";
			lblFTP8size.Text = "Size:";
			lblFTP9size.Text = "Size:";

			// Each thread wraps its method in SiteJob. Threads are built for all four sites, but
			// only those whose checklist item is ticked are started.
			Thread t7 = new Thread(() => SiteJob(FXP1_3));
			Thread t3 = new Thread(() => SiteJob(FXP1));
			Thread t4 = new Thread(() => SiteJob(FXP1_1));
			Thread t5 = new Thread(() => SiteJob(FXP1_4));
			// The mapping is item 2 to FXP1_4, item 0 to FXP1, item 6 to FXP1_3 and item 1 to
			// FXP1_1. The threads are not joined, so FXPonly returns while copies run, and the
			// shared name fields must stay unchanged until they finish.
			if (chklSites.GetItemChecked(2)) t5.Start();
			if (chklSites.GetItemChecked(0)) t3.Start();
			if (chklSites.GetItemChecked(6)) t7.Start();
			if (chklSites.GetItemChecked(1)) t4.Start();
		}
	}

}
