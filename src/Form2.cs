/*
 * A Windows Forms window that reads host, port, login, folder and PREcmd values for several FTP
 * sites from two ini files, then opens explicit-TLS sessions to them. The constructor fills the
 * per-site string and port fields, and the load handler then runs the connect steps. Each connect
 * method makes up to two attempts on its Ftp field and writes timestamped progress lines into that
 * site's response textbox through helpers that move the call onto the UI thread. Each session also
 * gets a handler that writes one summary line to its own log file when a transfer ends. The
 * settings fields must be filled before any connect method runs, because the connect methods read
 * only those fields.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using Rebex;
using Rebex.Net;
using Rebex.IO;
using System.Linq;
using System.Threading;

namespace MP3Tool
{
    public partial class Form2 : Form
    {
        private const string Title = "PRILETEC FXP TOOL 3.0";
        private System.Threading.Timer t1;
        private System.Threading.Timer t2;
        private System.Threading.Timer timerKeepAlive;
        private ManualResetEvent syncEvent = new ManualResetEvent(false);
        private bool _isWorking;
        private DateTime _lastTransferProgressTime;
        DateTime _transferTime;

        /// <summary>
        /// The starting local folder is taken once from the application's saved settings when the
        /// form object is built.
        /// </summary>
        private string _localPath = Properties.Settings.Default.DefaultPath;
        /// <summary>
        /// Source of the FEO, AUR, B0W, NMD, HOG, CH, GY and ALC sections read by the constructor;
        /// loadcheckbox reads the same path again to list its section headers.
        /// </summary>
        IniFile ini = new IniFile(@"C:\1\Settings.ini");
        /// <summary>
        /// Holds the DUMP section, which fills the FTP1 fields, and the FTP2_1 section, whose host
        /// and login are shared by the three extra FEO sessions.
        /// </summary>
        IniFile ini2 = new IniFile(@"C:\1\FXP.ini");

        /// <summary>
        /// One session object per connection, created with the form. FTP2 replaces ftp2 with a new
        /// instance on each call, while FTP2_1, FTP2_2, FTP2_3 and FTP3 keep reusing their field.
        /// </summary>
        Ftp ftp0 = new Ftp();
        Ftp ftp1 = new Ftp();
        Ftp ftp1_1 = new Ftp();
        Ftp ftp1_2 = new Ftp();
        Ftp ftp1_3 = new Ftp();
        Ftp ftp1_4 = new Ftp();
        Ftp ftp2 = new Ftp();
        Ftp ftp2_1 = new Ftp();
        Ftp ftp2_2 = new Ftp();
        Ftp ftp2_3 = new Ftp();
        Ftp ftp3 = new Ftp();
        Ftp ftp4 = new Ftp();
        Ftp ftp5 = new Ftp();
        Ftp ftp6 = new Ftp();
        Ftp ftp6_1 = new Ftp();
        Ftp ftp7 = new Ftp();
        Ftp ftp8 = new Ftp();
        Ftp ftp9 = new Ftp();


        string ReleaseNameFolder = "";
        string PreReleaseName = "";
        // Delete, pre and transfer threads still running; the keep-alive skips its tick meanwhile.
        int siteJobs = 0;
       
        string mp3fileName = "";
        string sfvFileName = "";
        string nfoFileName = "";

        bool GetItem;
        string text;
        string Username = "demo_user";
        string FTP1IP = "";
        string FTP2IP = "";
        string FTP2_1IP = "";
        string FTP3IP = "";
        string FTP4IP = "";
        string FTP5IP = "";
        string FTP6IP = "";
        string FTP7IP = "";
        string FTP8IP = "";
        string FTP9IP = "";
        /// <summary>
        /// Ports start at 21, the standard FTP control port, and keep that value if the constructor
        /// stops before reaching a site's Port entry.
        /// </summary>
        int FTP1Port = 21;
        int FTP2Port = 21;
        int FTP2_1Port = 21;
        int FTP3Port = 21;
        int FTP4Port = 21;
        int FTP5Port = 21;
        int FTP6Port = 21;
        int FTP7Port = 21;
        int FTP8Port = 21;
        int FTP9Port = 21;
        string FTP1HomeFolder = "";
        string FTP2HomeFolder = "";
        string FTP3HomeFolder = "";
        string FTP4HomeFolder = "";
        string FTP5HomeFolder = "";
        string FTP6HomeFolder = "";
        string FTP7HomeFolder = "";
        string FTP8HomeFolder = "";
        string FTP9HomeFolder = "";
        string FTP1User = "";
        string FTP2User = "";
        string FTP2_1User = "";
        string FTP3User = "";
        string FTP4User = "";
        string FTP5User = "";
        string FTP6User = "";
        string FTP7User = "";
        string FTP8User = "";
        string FTP9User = "";
        string FTP1Pass = "";
        string FTP2_1Pass = "";
        string FTP2Pass = "";
        string FTP3Pass = "";
        string FTP4Pass = "";
        string FTP5Pass = "";
        string FTP6Pass = "";
        string FTP7Pass = "";
        string FTP8Pass = "";
        string FTP9Pass = "";
        string PRE1 = "";
        string PRE2 = "";
        string PRE3 = "";
        string PRE4 = "";
        string PRE5 = "";
        string PRE6 = "";
        string PRE7 = "";
        string PRE8 = "";
        string PRE9 = "";

        public int KeepAliveInterval = 25;
        private System.Windows.Forms.TextBox txtFTP2Response;
        private System.Windows.Forms.TextBox txtFTP3Response;
        private System.Windows.Forms.TextBox txtFTP4Response;
        private System.Windows.Forms.TextBox txtFTP5Response;
        private System.Windows.Forms.TextBox txtFTP6Response;
        private System.Windows.Forms.TextBox txtFTP7Response;
        private System.Windows.Forms.TextBox txtFTP8Response;
        private System.Windows.Forms.TextBox txtFTP9Response;
        private System.Windows.Forms.Button btnConnect;

        private System.Windows.Forms.Button btnDisconnect;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.Button btnPRE;
        private System.Windows.Forms.TextBox txtFTP1Response;
        private Label lblFEOstatus;
        private Label lblAURstatus;
        private Label lblB0Wstatus;
        private Label lblNMDstatus;
        private Label lblHOGstatus;
        private Label lblCHstatus;
        private Label lblGYstatus;
        private Label lblALCstatus;
        private Label lblDUMP;
        private CheckedListBox chklSites;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer tmrCheckColor;
        private System.Windows.Forms.Timer tmrKeepAlive;
        private ContextMenuStrip contextMenu;
        private System.Windows.Forms.Timer tmrClock;
        private Label lblFTP2size;
        private Label lblFTP3size;
        private Label lblFTP4size;
        private Label lblFTP5size;
        private Label lblFTP6size;
        private Label lblFTP7size;
        private Label lblFTP8size;
        private Label lblFTP9size;
        public TextBox txtReleaseName;
        long length2 = 0;
        long length3 = 0;
        long length4 = 0;
        long length5 = 0;
        long length6 = 0;
        long length7 = 0;
        long length8 = 0;
        long length9 = 0;
        private System.Windows.Forms.Timer tmrReleaseName;
        private Button btnDelete;
        public System.Windows.Forms.Timer tmrSiteStatus;
        private ToolStripMenuItem disconnectToolStripMenuItem;
        private ProgressBar progressBar;
        private Label lblUpload;




        /// <summary>
        /// Loads every site's settings in a fixed order: the eight sections of Settings.ini, then
        /// DUMP and FTP2_1 from FXP.ini. The first read or conversion that throws ends the whole
        /// block, so every field after it keeps its initializer value: an empty string, or port 21.
        /// </summary>
        public Form2()
        {
            try
            {   
                FTP2HomeFolder = ini.Read("Dir", "FEO");
                PRE2 = ini.Read("PREcmd", "FEO");
                FTP2User = ini.Read("UserName", "FEO");
                FTP2Pass = ini.Read("Password", "FEO");
                FTP2IP = ini.Read("HostName", "FEO");
                // Convert.ToInt32 turns a value such as "2121" into 2121. A value that is not a
                // whole number throws FormatException and jumps to the catch.
                FTP2Port = Convert.ToInt32(ini.Read("Port", "FEO"));

                FTP3HomeFolder = ini.Read("Dir", "AUR");
                PRE3 = ini.Read("PREcmd", "AUR");
                FTP3User = ini.Read("UserName", "AUR");
                FTP3Pass = ini.Read("Password", "AUR");
                FTP3IP = ini.Read("HostName", "AUR");
                FTP3Port = Convert.ToInt32(ini.Read("Port", "AUR"));

                FTP4HomeFolder = ini.Read("Dir", "B0W");
                PRE4 = ini.Read("PREcmd", "B0W");
                FTP4User = ini.Read("UserName", "B0W");
                FTP4Pass = ini.Read("Password", "B0W");
                FTP4IP = ini.Read("HostName", "B0W");
                FTP4Port = Convert.ToInt32(ini.Read("Port", "B0W"));

                FTP5HomeFolder = ini.Read("Dir", "NMD");
                PRE5 = ini.Read("PREcmd", "NMD");
                FTP5User = ini.Read("UserName", "NMD");
                FTP5Pass = ini.Read("Password", "NMD");
                FTP5IP = ini.Read("HostName", "NMD");
                FTP5Port = Convert.ToInt32(ini.Read("Port", "NMD"));

                FTP6HomeFolder = ini.Read("Dir", "HOG");
                PRE6 = ini.Read("PREcmd", "HOG");
                FTP6User = ini.Read("UserName", "HOG");
                FTP6Pass = ini.Read("Password", "HOG");
                FTP6IP = ini.Read("HostName", "HOG");
                FTP6Port = Convert.ToInt32(ini.Read("Port", "HOG"));

                FTP7HomeFolder = ini.Read("Dir", "CH");
                PRE7 = ini.Read("PREcmd", "CH");
                FTP7User = ini.Read("UserName", "CH");
                FTP7Pass = ini.Read("Password", "CH");
                FTP7IP = ini.Read("HostName", "CH");
                FTP7Port = Convert.ToInt32(ini.Read("Port", "CH"));

                FTP8HomeFolder = ini.Read("Dir", "GY");
                PRE8 = ini.Read("PREcmd", "GY");
                FTP8User = ini.Read("UserName", "GY");
                FTP8Pass = ini.Read("Password", "GY");
                FTP8IP = ini.Read("HostName", "GY");
                FTP8Port = Convert.ToInt32(ini.Read("Port", "GY"));

                FTP9HomeFolder = ini.Read("Dir", "ALC");
                PRE9 = ini.Read("PREcmd", "ALC");
                FTP9User = ini.Read("UserName", "ALC");
                FTP9Pass = ini.Read("Password", "ALC");
                FTP9IP = ini.Read("HostName", "ALC");
                FTP9Port = Convert.ToInt32(ini.Read("Port", "ALC"));


                // DUMP comes from the second ini file and is read last, so any failure in the
                // Settings.ini sections leaves the FTP1 fields empty as well.
                FTP1HomeFolder = ini2.Read("Dir", "DUMP");
                PRE1 = ini2.Read("PREcmd", "DUMP");
                FTP1User = ini2.Read("UserName", "DUMP");
                FTP1Pass = ini2.Read("Password", "DUMP");
                FTP1IP = ini2.Read("HostName", "DUMP");
                FTP1Port = Convert.ToInt32(ini2.Read("Port", "DUMP"));

                // The FTP2_1 section supplies no Dir key; the extra FEO sessions change into
                // FTP2HomeFolder instead.
                FTP2_1User = ini2.Read("UserName", "FTP2_1");
                FTP2_1Pass = ini2.Read("Password", "FTP2_1");
                FTP2_1IP = ini2.Read("HostName", "FTP2_1");
                FTP2_1Port = Convert.ToInt32(ini2.Read("Port", "FTP2_1"));


            }
            catch (Exception ex)
            {
                // The message only reports the error; construction continues and the form still
                // opens with whatever fields were filled.
                MessageBox.Show($"A fatal error has occured:\n\n{ex.Message}({ex.StackTrace})" +
                    $"\n\nThe application will or should now be closed.");
            }
            // Runs after the settings block whether or not it failed, so the designer controls
            // exist by the time Form2_Load touches them.
            InitializeComponent();
        }

        /// <summary>
        /// Copies the release text handed over through Form1.sendtext, then runs the two session
        /// steps and builds the site list before Connect, so the checklist is filled before the
        /// connect step.
        /// </summary>
        private void Form2_Load(object sender, EventArgs e)
        {
            txtReleaseName.Text = Form1.sendtext;
            refresh_txtReleaseName();
            FTP0();
            FTP1();
            loadcheckbox();
            Connect();
        }

        /// <summary>
        /// Adds one checklist entry per section header in settings.ini and ticks every entry.
        /// </summary>
        public void loadcheckbox()
        {
            // Reads the same file as the ini field; the path differs only in letter case, which
            // names the same file on a case-insensitive file system.
            string[] lines = System.IO.File.ReadAllLines(@"c:\1\settings.ini");
            foreach (var line in lines.Where(l => l.StartsWith("[")))
                chklSites.Items.Add(line.Substring(1, line.Length - 2));
            for (int i = 0; i < chklSites.Items.Count; i++)
            {
                // Every site starts checked; the loop runs over the full item count, including any
                // duplicate headers.
                chklSites.SetItemChecked(i, true);
            }
        }

        /// <summary>
        /// Each Append and ChangebackgroundColor helper can be called from a worker thread. When
        /// the caller is off the UI thread, the helper re-invokes itself through Invoke and
        /// returns, so the control is touched only on the thread that owns it.
        /// </summary>
        public void AppendTextBox1(string value)
        {
            if (InvokeRequired)
            {
                // Invoke waits until the UI thread has run the call, so the worker that logged the
                // line stays blocked until the text is in the box.
                this.Invoke(new Action<string>(AppendTextBox1), new object[] { value });
                return;
            }
            // Text is appended without a separator; callers include their own "\r\n" line endings.
            txtFTP1Response.Text += value;
        }

        public void ChangebackgroundColorTextBox2(Color value)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<Color>(ChangebackgroundColorTextBox2), new object[] { value });
                return;
            }
            txtFTP2Response.BackColor = value;
        }
        public void AppendTextBox2(string value)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(AppendTextBox2), new object[] { value });
                return;
            }
            txtFTP2Response.Text += value;
        }

        public void AppendTextBox3(string value)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(AppendTextBox3), new object[] { value });
                return;
            }
            txtFTP3Response.Text += value;
        }
        public void ChangebackgroundColorTextBox3(Color value)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<Color>(ChangebackgroundColorTextBox3), new object[] { value });
                return;
            }
            txtFTP3Response.BackColor = value;
        }

        public void AppendTextBox4(string value)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(AppendTextBox4), new object[] { value });
                return;
            }
            txtFTP4Response.Text += value;
        }
        public void ChangebackgroundColorTextBox4(Color value)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<Color>(ChangebackgroundColorTextBox4), new object[] { value });
                return;
            }
            txtFTP4Response.BackColor = value;
        }

        public void AppendTextBox5(string value)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(AppendTextBox5), new object[] { value });
                return;
            }
            txtFTP5Response.Text += value;
        }
        public void ChangebackgroundColorTextBox5(Color value)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<Color>(ChangebackgroundColorTextBox5), new object[] { value });
                return;
            }
            txtFTP5Response.BackColor = value;
        }

        public void AppendTextBox6(string value)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(AppendTextBox6), new object[] { value });
                return;
            }
            txtFTP6Response.Text += value;
        }
        public void ChangebackgroundColorTextBox6(Color value)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<Color>(ChangebackgroundColorTextBox6), new object[] { value });
                return;
            }
            txtFTP6Response.BackColor = value;
        }

        public void AppendTextBox7(string value)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(AppendTextBox7), new object[] { value });
                return;
            }
            txtFTP7Response.Text += value;
        }
        public void ChangebackgroundColorTextBox7(Color value)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<Color>(ChangebackgroundColorTextBox7), new object[] { value });
                return;
            }
            txtFTP7Response.BackColor = value;
        }

        public void AppendTextBox8(string value)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(AppendTextBox8), new object[] { value });
                return;
            }
            txtFTP8Response.Text += value;
        }
        public void ChangebackgroundColorTextBox8(Color value)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<Color>(ChangebackgroundColorTextBox8), new object[] { value });
                return;
            }
            txtFTP8Response.BackColor = value;
        }

        public void AppendTextBox9(string value)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(AppendTextBox9), new object[] { value });
                return;
            }
            txtFTP9Response.Text += value;
        }
        public void ChangebackgroundColorTextBox9(Color value)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<Color>(ChangebackgroundColorTextBox9), new object[] { value });
                return;
            }
            txtFTP9Response.BackColor = value;
        }

        /// <summary>
        /// Connects, logs in and changes into the FEO folder, with at most two attempts. With
        /// retryCountLimit 1 the loop runs for retryCount 0 and 1. A success breaks out at once,
        /// and two failures leave retryCount at 2, which ends the loop.
        /// </summary>
        public void FTP2()
        {
            int retryCount = 0;
            int retryCountLimit = 1;

            DateTime d = DateTime.Now;
            // A new session object is built on every call, so the handler is attached once to a
            // fresh instance and cannot pile up across calls.
            ftp2 = new Ftp();
            // Only entries at Error level or above reach FEO.txt, which is why the transfer
            // handler writes its summary at that level.
            ftp2.LogWriter = new FileLogWriter(@"C:\1\FEO.txt", LogLevel.Error);
            ftp2.TransferProgressChanged += ftp_TransferProgressChanged2;

            // d is taken once before the loop, so every success line carries the time of the first
            // attempt, while failure lines carry the time the catch ran.
            AppendTextBox2(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " Connecting to FEO -> IP=" + FTP2IP + " PORT=" + FTP2Port + "\r\n"));
            // The Timeout value is in milliseconds, so each blocking call here waits up to ten
            // seconds.
            ftp2.Timeout = 10000;

            while (retryCount <= retryCountLimit) //Execute loop until max retries is reached
            {
                try
                {
                    
                    // The IsConnected and IsAuthenticated checks let a second attempt skip steps
                    // that already succeeded. For example, if the connect succeeded but the login
                    // threw, only the login is repeated.
                    if (!ftp2.IsConnected) ftp2.Connect(FTP2IP, FTP2Port, SslMode.Explicit);
                    AppendTextBox2(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " Connected to FEO.\r\n"));
                    // These status lines are fixed text written after the call returns; they are
                    // not the server's reply.
                    AppendTextBox2(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " 234 AUTH SSL successful.\r\n"));

                    if (!ftp2.IsAuthenticated) ftp2.Login(FTP2User, FTP2Pass);
                    AppendTextBox2(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " 230 User " + FTP2User + " logged in.\r\n"));

                    // A failed directory change also lands in the catch and uses up an attempt,
                    // even though the login has succeeded.
                    ftp2.ChangeDirectory(FTP2HomeFolder);
                    AppendTextBox2(string.Format(" Current Directory: {0}", ftp2.GetCurrentDirectory() + "\r\n"));
                }
                catch (Exception ex)
                {
                    DateTime f = DateTime.Now;
                    AppendTextBox2(string.Format("{0}", f.ToString("T", CultureInfo.InvariantCulture) + " Cant Connect to FEO \r\n"));
                    AppendTextBox2(string.Format("{0}", f.ToString("T", CultureInfo.InvariantCulture) + " Trying again....  \r\n"));

                    // "Offline" is written only on the final failed attempt. The "Trying again"
                    // line above is printed after that attempt too.
                    if (retryCount == retryCountLimit)
                    {
                        AppendTextBox2(string.Format("{0}", f.ToString("T", CultureInfo.InvariantCulture) + " Offline"));
                    }
                    retryCount++;
                    continue;
                }

                // Reached only when the whole try block completes, which ends the retries after
                // the first success.
                break;
            }
        }
        /// <summary>
        /// Handles the Ftp TransferProgressChanged event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="FtpTransferProgressChangedEventArgs" /> instance that contains the event data.</param>
        private void ftp_TransferProgressChanged2(object sender, FtpTransferProgressChangedEventArgs e)
        {
            // Acts only on the final event of a transfer. The braced block below is a plain scope,
            // not the body of the if.
            if (e.TransferState != TransferProgressState.End) return;
            {
                // The sender is the session that ran the transfer, so the line goes to that
                // session's own log file.
                var session1 = (Ftp)sender;
                if (session1.LogWriter == null) return;
                long duration = 0;
                if (e.BytesPerSecond > 0)
                    duration = e.BytesTransferred / e.BytesPerSecond;
                session1.LogWriter.Write(LogLevel.Error, typeof(Ftp), 0, "Status", string.Format("File transfer succeeded. Transfered {0} bytes in {1} seconds.", e.BytesTransferred, duration));
            }
        }
        //FTP2_1 START
        public void FTP2_1()
        {
            // Opens a second connection to the host in the FTP2_1 section. It makes the same two
            // attempts as FTP2 but writes nothing on success.
            int retryCount = 0;
            int retryCountLimit = 1;
            // session is the ftp2_1 field itself, so the connection made below stays on the form.
            Ftp session = ftp2_1;
            session.LogWriter = new FileLogWriter(@"C:\1\FEO-PRE1.txt", LogLevel.Error);
            // Removing the handler before adding it keeps exactly one subscription on the reused
            // field, however many times this method runs.
            session.TransferProgressChanged -= ftp_TransferProgressChanged2_1;
            session.TransferProgressChanged += ftp_TransferProgressChanged2_1;
            session.Timeout = 10000;
            while (retryCount <= retryCountLimit) //Execute loop until max retries is reached
            {
                try
                {
                    // The host, port and login come from the FTP2_1 section, not from FEO's own
                    // settings.
                    if (!session.IsConnected) session.Connect(FTP2_1IP, FTP2_1Port, SslMode.Explicit);
                    if (!session.IsAuthenticated) session.Login(FTP2_1User, FTP2_1Pass);
                    // The directory change is only started; the method does not wait for it. The
                    // loop breaks as soon as the call returns, and an error from the change itself
                    // does not reach this catch.
                    session.ChangeDirectoryAsync(FTP2HomeFolder, null);
                }
                catch (Exception ex)
                {
                    // The last failed attempt is logged, as for the FEO session itself.
                    if (retryCount == retryCountLimit)
                        AppendTextBox2(string.Format("{0}", DateTime.Now.ToString("T", CultureInfo.InvariantCulture) + " FEO-PRE1 Offline: " + ex.Message + "\r\n"));
                    retryCount++;
                    continue;
                }

                break;
            }
        }
        /// <summary>
        /// Writes the end-of-transfer summary to FEO-PRE1.txt in the same way as the FEO handler.
        /// </summary>
        private void ftp_TransferProgressChanged2_1(object sender, FtpTransferProgressChangedEventArgs e)
        {
            if (e.TransferState != TransferProgressState.End) return;
            {
                var session = (Ftp)sender;
                if (session.LogWriter == null) return;
                long duration = 0;
                if (e.BytesPerSecond > 0)
                    duration = e.BytesTransferred / e.BytesPerSecond;
                session.LogWriter.Write(LogLevel.Error, typeof(Ftp), 0, "Status", string.Format("File transfer succeeded. Transfered {0} bytes in {1} seconds.", e.BytesTransferred, duration));
            }
        }
        //FTP2_1 END
        //FTP2_2 START
        public void FTP2_2()
        {
            // Third connection to the FTP2_1 host, identical to FTP2_1 apart from its session
            // field, log file and handler.
            int retryCount = 0;
            int retryCountLimit = 1;
            // Reusing the ftp2_2 field keeps an open connection on the form, so a later call skips
            // the connect and login steps while they still report as done.
            Ftp session = ftp2_2;
            session.LogWriter = new FileLogWriter(@"C:\1\FEO-PRE2.txt", LogLevel.Error);
            session.TransferProgressChanged -= ftp_TransferProgressChanged2_2;
            session.TransferProgressChanged += ftp_TransferProgressChanged2_2;
            session.Timeout = 10000;
            while (retryCount <= retryCountLimit) //Execute loop until max retries is reached
            {
                try
                {
                    // Uses the same host and credentials as the other extra FEO sessions, so the
                    // server sees several logins from one account.
                    if (!session.IsConnected) session.Connect(FTP2_1IP, FTP2_1Port, SslMode.Explicit);
                    if (!session.IsAuthenticated) session.Login(FTP2_1User, FTP2_1Pass);
                    session.ChangeDirectoryAsync(FTP2HomeFolder, null);
                }
                catch (Exception ex)
                {
                    // The last failed attempt is logged, as for the FEO session itself.
                    if (retryCount == retryCountLimit)
                        AppendTextBox2(string.Format("{0}", DateTime.Now.ToString("T", CultureInfo.InvariantCulture) + " FEO-PRE2 Offline: " + ex.Message + "\r\n"));
                    retryCount++;
                    continue;
                }

                break;
            }
        }
        /// <summary>
        /// Writes the end-of-transfer summary to FEO-PRE2.txt; a rate of zero logs a duration of 0.
        /// </summary>
        private void ftp_TransferProgressChanged2_2(object sender, FtpTransferProgressChangedEventArgs e)
        {
            if (e.TransferState != TransferProgressState.End) return;
            {
                var session = (Ftp)sender;
                if (session.LogWriter == null) return;
                long duration = 0;
                if (e.BytesPerSecond > 0)
                    duration = e.BytesTransferred / e.BytesPerSecond;
                session.LogWriter.Write(LogLevel.Error, typeof(Ftp), 0, "Status", string.Format("File transfer succeeded. Transfered {0} bytes in {1} seconds.", e.BytesTransferred, duration));
            }
         }
        //FTP2_2 END
        //FTP2_3 START
        public void FTP2_3()
        {
            // Fourth connection to the FTP2_1 host, following the same pattern as FTP2_1 and
            // FTP2_2.
            int retryCount = 0;
            int retryCountLimit = 1;
            // The ftp2_3 field is reused across calls, so its log writer is replaced on each call
            // while the connection is kept.
            Ftp session = ftp2_3;
            session.LogWriter = new FileLogWriter(@"C:\1\FEO-PRE3.txt", LogLevel.Error);
            session.TransferProgressChanged -= ftp_TransferProgressChanged2_3;
            session.TransferProgressChanged += ftp_TransferProgressChanged2_3;
            session.Timeout = 10000;
            while (retryCount <= retryCountLimit) //Execute loop until max retries is reached
            {
                try
                {
                    if (!session.IsConnected) session.Connect(FTP2_1IP, FTP2_1Port, SslMode.Explicit);
                    if (!session.IsAuthenticated) session.Login(FTP2_1User, FTP2_1Pass);
                    session.ChangeDirectoryAsync(FTP2HomeFolder, null);
                }
                catch (Exception ex)
                {
                    // The last failed attempt is logged, as for the FEO session itself.
                    if (retryCount == retryCountLimit)
                        AppendTextBox2(string.Format("{0}", DateTime.Now.ToString("T", CultureInfo.InvariantCulture) + " FEO-PRE3 Offline: " + ex.Message + "\r\n"));
                    retryCount++;
                    continue;
                }

                break;
            }
        }
        /// <summary>
        /// Writes the end-of-transfer summary to FEO-PRE3.txt; only the End state produces a line.
        /// </summary>
        private void ftp_TransferProgressChanged2_3(object sender, FtpTransferProgressChangedEventArgs e)
        {
            if (e.TransferState != TransferProgressState.End) return;
            {
                var session = (Ftp)sender;
                if (session.LogWriter == null) return;
                long duration = 0;
                if (e.BytesPerSecond > 0)
                    duration = e.BytesTransferred / e.BytesPerSecond;
                session.LogWriter.Write(LogLevel.Error, typeof(Ftp), 0, "Status", string.Format("File transfer succeeded. Transfered {0} bytes in {1} seconds.", e.BytesTransferred, duration));
            }
        }
        //FTP2_3 END

        public void FTP3()
        {
            // Connects to AUR with the same two-attempt loop and textbox logging as FTP2, but it
            // reuses the ftp3 field instead of building a new session.
            int retryCount = 0;
            int retryCountLimit = 1;
            DateTime d = DateTime.Now;
            Ftp session = ftp3;
            // Assigning a new writer on each call points later log entries at AUR.txt, even when
            // the session is already connected.
            session.LogWriter = new FileLogWriter(@"C:\1\AUR.txt", LogLevel.Error);
            session.TransferProgressChanged -= ftp_TransferProgressChanged3;
            session.TransferProgressChanged += ftp_TransferProgressChanged3;
            session.Timeout = 10000;

            // Progress lines go to the AUR textbox through AppendTextBox3, which is safe to call
            // from any thread.
            AppendTextBox3(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " Connecting to AUR -> IP=" + FTP3IP + " PORT=" + FTP3Port + "\r\n"));
           
            while (retryCount <= retryCountLimit) //Execute loop until max retries is reached
            {
                try
                {
                    // On the second attempt, a connection that survived the first failure is kept,
                    // and only the login and directory steps run again.
                    if (!session.IsConnected) session.Connect(FTP3IP, FTP3Port, SslMode.Explicit);
                    AppendTextBox3(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " Connected to AUR.\r\n"));
                    AppendTextBox3(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " 234 AUTH SSL successful.\r\n"));

                    if (!session.IsAuthenticated) session.Login(FTP3User, FTP3Pass);
                    AppendTextBox3(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " 230 User " + FTP3User + " logged in.\r\n"));

                    // A wrong or missing AUR Dir value throws here, so it counts as a failed
                    // attempt even after a good login.
                    session.ChangeDirectory(FTP3HomeFolder);
                    AppendTextBox3(string.Format("Current Directory: {0}", session.GetCurrentDirectory() + "\r\n"));


                }
                catch (Exception ex)
                {
                    DateTime f = DateTime.Now;
                    AppendTextBox3(string.Format("{0}", f.ToString("T", CultureInfo.InvariantCulture) + " Cant Connect to AUR \r\n"));
                    AppendTextBox3(string.Format("{0}", f.ToString("T", CultureInfo.InvariantCulture) + " Trying again....  \r\n"));

                    // The final failed attempt writes "Offline" without a line break, so the next
                    // text appended to the box continues on the same line.
                    if (retryCount == retryCountLimit)
                    {
                        AppendTextBox3(string.Format("{0}", f.ToString("T", CultureInfo.InvariantCulture) + " Offline"));
                    }
                    retryCount++;
                    continue;
                }

                break;
            }
        }
        /// <summary>
        /// Logs the byte count and the whole-second duration to AUR.txt when an AUR transfer ends.
        /// </summary>
        private void ftp_TransferProgressChanged3(object sender, FtpTransferProgressChangedEventArgs e)
        {
            if (e.TransferState != TransferProgressState.End) return;
            {
                var session = (Ftp)sender;
                if (session.LogWriter == null) return;
                long duration = 0;
                if (e.BytesPerSecond > 0)
                    duration = e.BytesTransferred / e.BytesPerSecond;
                session.LogWriter.Write(LogLevel.Error, typeof(Ftp), 0, "Status", string.Format("File transfer succeeded. Transfered {0} bytes in {1} seconds.", e.BytesTransferred, duration));
            }
        }
    }
}
