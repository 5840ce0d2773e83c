/*
 * Connects the form's FTP sessions, closes them again, sends a per-site pre command, and copies a
 * release's files from the ftp1 session to ftp2 and from there to further sites. Connect starts
 * one thread per session that is not yet connected. Each FTP1_x method shown sets up its Rebex Ftp
 * field, makes up to two connection attempts, and writes an Offline line to box 1 if both fail.
 * Disconnect closes every connected session and resets the status controls. PRESYNC starts a
 * thread for each connected, ready site, and that thread runs the site's pre method, which sends
 * the command, shows the reply and returns to the home folder. FXP1 copies the sfv, nfo and MP3
 * files server to server and then starts threads for the onward copies; all these methods share
 * the session fields, the release and file name fields and the status timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Rebex.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.IO;

namespace MP3Tool
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Replaces ftp1_1 with a new session on every call instead of reconfiguring the old one,
        /// so the field must already hold a session when Connect reads its IsConnected before
        /// starting this method. Up to two attempts are made against the FTP1 host, port and
        /// account, and box 1 gets a single Offline line only if both fail.
        /// </summary>
        public void FTP1_1()
        {
            int tryCount = 0;           // счетчик неудавшихся попыток
            int maxTryCount = 1;        // максимальное число попыток
            ftp1_1 = new Rebex.Net.Ftp();
            // Each session writes Info-level entries to its own log file, and the progress handler
            // below writes into the same log through session.LogWriter.
            ftp1_1.LogWriter = new Rebex.FileLogWriter("C:\\1\\DUMP1_1.txt", Rebex.LogLevel.Info);
            ftp1_1.TransferProgressChanged += new EventHandler<Rebex.Net.FtpTransferProgressChangedEventArgs>(this.ftp_TransferProgressChanged1_1);
            // With SslAcceptAllCertificates false, the server certificate goes through the
            // library's normal validation instead of being accepted unconditionally.
            ftp1_1.Settings.SslAcceptAllCertificates = false;
            ftp1_1.Timeout = 10000;
            // tryCount starts at 0 and the loop runs while tryCount <= maxTryCount, so maxTryCount
            // = 1 gives two attempts, numbered 0 and 1, not one.
            while (tryCount <= maxTryCount)     //пока не достигнем максимальное количество неудачных попыток
            {
                try
                {
                    // Connect is skipped when the session is already up, so a retry after a failed
                    // Login goes straight to Login on the existing connection. Implicit mode means
                    // TLS starts as soon as the connection opens.
                    if (!ftp1_1.IsConnected)
                        ftp1_1.Connect(FTP1IP, FTP1Port, Rebex.Net.SslMode.Implicit);     //пытаемся подключится
                    if (!ftp1_1.IsAuthenticated)
                        ftp1_1.Login(FTP1User, FTP1Pass);       //пытаемся залогинится
                    ftp1_1.SecureTransfers = true;          //включаем шифрованние передачи данных
                    break;                              //если дошли сюда без исключения, то выходим из цикла
                }catch (Exception)                      //если есть ошибка при выполнении блока
                {
                    var now = DateTime.Now;                     //записываем в local переменную время
                    // On the first failure (tryCount 0) nothing is shown and the loop retries. On
                    // the second (tryCount 1) the Offline line is appended, then tryCount becomes
                    // 2 and the loop ends. The exception is discarded, so its message never
                    // reaches the user.
                    if (tryCount == maxTryCount)                 //если попытки подключения исчерпаны, то пишем ошибку
                    {
                        // "T" with InvariantCulture gives a 24-hour long time, so the line reads
                        // like "14:05:09 Offline".
                        AppendTextBox1((string.Format("{0}", now.ToString("T", System.Globalization.CultureInfo.InvariantCulture) + " " + "Offline")));
                    }
                    tryCount++;                                 //инкрементируем число попыток
                }
            }
        }

        /// <summary>
        /// Runs on every progress event that ftp1_1 raises while its state is Transferring. The
        /// "succeeded" line is therefore written many times during one file, not once at the end.
        /// </summary>
        private void ftp_TransferProgressChanged1_1(object sender, Rebex.Net.FtpTransferProgressChangedEventArgs e)
        {
            if (e.TransferState == Rebex.IO.TransferProgressState.Transferring)
            {
                // The cast holds because this handler is attached only to Rebex Ftp sessions.
                Rebex.Net.Ftp session = (Rebex.Net.Ftp)sender;
                if (session.LogWriter != null)
                {
                    long sec = 0;
                    // Integer division truncates: 5,000,000 bytes at 2,000,000 bytes per second
                    // logs 2 seconds. A rate of 0 leaves sec at 0, so there is no division by
                    // zero.
                    if (e.BytesPerSecond > 0) sec = e.BytesTransferred / e.BytesPerSecond;
                    session.LogWriter.Write(Rebex.LogLevel.Info, typeof(Rebex.Net.Ftp), 0, "Status", string.Format("File transfer succeeded. Transfered {0} bytes in {1} seconds.", e.BytesTransferred, sec));
                }
            }
        }

        /// <summary>
        /// Same two-attempt login as FTP1_1, against the same FTP1 host, port and account, but it
        /// reuses the existing ftp1_2 object instead of creating one, so the field must be non-null
        /// before the call.
        /// </summary>
        public void FTP1_2()
        {
            int tryCount = 0;           // счетчик неудавшихся попыток
            int maxTryCount = 1;        // максимальное число попыток
            // FTP is the field ftp1_2 itself, so the settings and handler below apply to that
            // shared instance; the handler is removed first so that it is attached once.
            var FTP = ftp1_2;
            FTP.LogWriter = new Rebex.FileLogWriter("C:\\1\\DUMP1_2.txt", Rebex.LogLevel.Info);
            // Removal works because delegates for the same method on the same form compare equal,
            // so the delegate made here matches one added by an earlier call.
            FTP.TransferProgressChanged -= new EventHandler<Rebex.Net.FtpTransferProgressChangedEventArgs>(this.ftp_TransferProgressChanged1_2);
            FTP.TransferProgressChanged += new EventHandler<Rebex.Net.FtpTransferProgressChangedEventArgs>(this.ftp_TransferProgressChanged1_2);
            FTP.Settings.SslAcceptAllCertificates = false;
            FTP.Timeout = 10000;
            while (tryCount <= maxTryCount)     //пока не достигнем максимальное количество неудачных попыток
            {
                try
                {
                    // Retries reuse the same object, so a connection that came up before a failed
                    // Login stays open for the second attempt.
                    if (!FTP.IsConnected)
                        FTP.Connect(FTP1IP, FTP1Port, Rebex.Net.SslMode.Implicit);     //пытаемся подключится
                    if (!FTP.IsAuthenticated)
                        FTP.Login(FTP1User, FTP1Pass);       //пытаемся залогинится
                    FTP.SecureTransfers = true;          //включаем шифрованние передачи данных
                    break;                              //если дошли сюда без исключения, то выходим из цикла
                }
                catch (Exception)                      //если есть ошибка при выполнении блока
                {
                    var now = DateTime.Now;                     //записываем в local переменную время
                    if (tryCount == maxTryCount)                 //если попытки подключения исчерпаны, то пишем ошибку
                    {
                        AppendTextBox1((string.Format("{0}", now.ToString("T", System.Globalization.CultureInfo.InvariantCulture) + " " + "Offline")));
                    }
                    tryCount++;                                 //инкрементируем число попыток
                }
            }
        }

        /// <summary>
        /// Same logging as the ftp1_1 handler, written into the ftp1_2 session's own log, with the
        /// same truncated seconds and the same guard against a zero rate.
        /// </summary>
        private void ftp_TransferProgressChanged1_2(object sender, Rebex.Net.FtpTransferProgressChangedEventArgs e)
        {
            if (e.TransferState == Rebex.IO.TransferProgressState.Transferring)
            {
                Rebex.Net.Ftp session = (Rebex.Net.Ftp)sender;
                if (session.LogWriter != null)
                {
                    long sec = 0;
                    if (e.BytesPerSecond > 0) sec = e.BytesTransferred / e.BytesPerSecond;
                    session.LogWriter.Write(Rebex.LogLevel.Info, typeof(Rebex.Net.Ftp), 0, "Status", string.Format("File transfer succeeded. Transfered {0} bytes in {1} seconds.", e.BytesTransferred, sec));
                }
            }
        }

        /// <summary>
        /// Same two-attempt login as FTP1_2, applied to the existing ftp1_3 object with its own log
        /// file; the field must be non-null before the call.
        /// </summary>
        public void FTP1_3()
        {
            int tryCount = 0;           // счетчик неудавшихся попыток
            int maxTryCount = 1;        // максимальное число попыток
            // FTP aliases the ftp1_3 field, so every setting below changes that shared session
            // rather than a copy.
            var FTP = ftp1_3;
            FTP.LogWriter = new Rebex.FileLogWriter("C:\\1\\ftp1_3.txt", Rebex.LogLevel.Info);
            FTP.TransferProgressChanged -= new EventHandler<Rebex.Net.FtpTransferProgressChangedEventArgs>(this.ftp_TransferProgressChanged1_3);
            FTP.TransferProgressChanged += new EventHandler<Rebex.Net.FtpTransferProgressChangedEventArgs>(this.ftp_TransferProgressChanged1_3);
            FTP.Settings.SslAcceptAllCertificates = false;
            FTP.Timeout = 10000;
            while (tryCount <= maxTryCount)     //пока не достигнем максимальное количество неудачных попыток
            {
                try
                {
                    if (!FTP.IsConnected)
                        FTP.Connect(FTP1IP, FTP1Port, Rebex.Net.SslMode.Implicit);     //пытаемся подключится
                    if (!FTP.IsAuthenticated)
                        FTP.Login(FTP1User, FTP1Pass);       //пытаемся залогинится
                    FTP.SecureTransfers = true;          //включаем шифрованние передачи данных
                    break;                              //если дошли сюда без исключения, то выходим из цикла
                }
                catch (Exception)                      //если есть ошибка при выполнении блока
                {
                    var now = DateTime.Now;                     //записываем в local переменную время
                    if (tryCount == maxTryCount)                 //если попытки подключения исчерпаны, то пишем ошибку
                    {
                        AppendTextBox1((string.Format("{0}", now.ToString("T", System.Globalization.CultureInfo.InvariantCulture) + " " + "Offline")));
                    }
                    tryCount++;                                 //инкрементируем число попыток
                }
            }
        }

        /// <summary>
        /// Logs progress for ftp1_3 in the same way as the ftp1_1 handler: integer seconds, and 0
        /// when the rate is 0.
        /// </summary>
        private void ftp_TransferProgressChanged1_3(object sender, Rebex.Net.FtpTransferProgressChangedEventArgs e)
        {
            if (e.TransferState == Rebex.IO.TransferProgressState.Transferring)
            {
                Rebex.Net.Ftp session = (Rebex.Net.Ftp)sender;
                if (session.LogWriter != null)
                {
                    long sec = 0;
                    if (e.BytesPerSecond > 0) sec = e.BytesTransferred / e.BytesPerSecond;
                    session.LogWriter.Write(Rebex.LogLevel.Info, typeof(Rebex.Net.Ftp), 0, "Status", string.Format("File transfer succeeded. Transfered {0} bytes in {1} seconds.", e.BytesTransferred, sec));
                }
            }
        }

        /// <summary>
        /// Same two-attempt login as FTP1_2, applied to the existing ftp1_4 object with its own log
        /// file; the handler is detached and re-attached so it stays single.
        /// </summary>
        public void FTP1_4()
        {
            int tryCount = 0;           // счетчик неудавшихся попыток
            int maxTryCount = 1;        // максимальное число попыток
            var FTP = ftp1_4;
            FTP.LogWriter = new Rebex.FileLogWriter("C:\\1\\ftp1_4.txt", Rebex.LogLevel.Info);
            FTP.TransferProgressChanged -= new EventHandler<Rebex.Net.FtpTransferProgressChangedEventArgs>(this.ftp_TransferProgressChanged1_4);
            FTP.TransferProgressChanged += new EventHandler<Rebex.Net.FtpTransferProgressChangedEventArgs>(this.ftp_TransferProgressChanged1_4);
            FTP.Settings.SslAcceptAllCertificates = false;
            FTP.Timeout = 10000;
            while (tryCount <= maxTryCount)     //пока не достигнем максимальное количество неудачных попыток
            {
                try
                {
                    if (!FTP.IsConnected)
                        FTP.Connect(FTP1IP, FTP1Port, Rebex.Net.SslMode.Implicit);     //пытаемся подключится
                    if (!FTP.IsAuthenticated)
                        FTP.Login(FTP1User, FTP1Pass);       //пытаемся залогинится
                    FTP.SecureTransfers = true;          //включаем шифрованние передачи данных
                    break;                              //если дошли сюда без исключения, то выходим из цикла
                }
                catch (Exception)                      //если есть ошибка при выполнении блока
                {
                    var now = DateTime.Now;                     //записываем в local переменную время
                    if (tryCount == maxTryCount)                 //если попытки подключения исчерпаны, то пишем ошибку
                    {
                        AppendTextBox1((string.Format("{0}", now.ToString("T", System.Globalization.CultureInfo.InvariantCulture) + " " + "Offline")));
                    }
                    tryCount++;                                 //инкрементируем число попыток
                }
            }
        }

        /// <summary>
        /// Logs progress for ftp1_4 in the same way as the ftp1_1 handler: integer seconds, and 0
        /// when the rate is 0.
        /// </summary>
        private void ftp_TransferProgressChanged1_4(object sender, Rebex.Net.FtpTransferProgressChangedEventArgs e)
        {
            if (e.TransferState == Rebex.IO.TransferProgressState.Transferring)
            {
                Rebex.Net.Ftp session = (Rebex.Net.Ftp)sender;
                if (session.LogWriter != null)
                {
                    long sec = 0;
                    if (e.BytesPerSecond > 0) sec = e.BytesTransferred / e.BytesPerSecond;
                    session.LogWriter.Write(Rebex.LogLevel.Info, typeof(Rebex.Net.Ftp), 0, "Status", string.Format("File transfer succeeded. Transfered {0} bytes in {1} seconds.", e.BytesTransferred, sec));
                }
            }
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            Connect();
        }

        /// <summary>
        /// Only starts worker threads and returns before any session is up, because the connection
        /// attempts run in parallel on those threads. Sessions that already report IsConnected are
        /// skipped, so calling Connect again retries only the ones that are down.
        /// </summary>
        private void Connect()
        {
            // tmrSiteStatus is switched on before any thread starts, so its ticks can run while
            // the workers are still connecting.
            tmrSiteStatus.Enabled = true;
            // All the threads are built up front, but each one is started only if its session is
            // down; a Thread that is never started runs nothing.
            Thread t = new Thread(FTP1_1);
            Thread t2 = new Thread(FTP1_3);
            Thread t3 = new Thread(FTP1_4);
            Thread t4 = new Thread(FTP2_1);
            Thread t5 = new Thread(FTP2_2);
            Thread t6 = new Thread(FTP2_3);
            Thread t8 = new Thread(FTP6_1);
            Thread t9 = new Thread(FTP1_2);
            Thread t0 = new Thread(FTP0);
            Thread t1 = new Thread(FTP1);
            // ftp0, ftp1 and the numbered sub-sessions are tried regardless of the site checklist
            // and are read without a null check, so these objects must exist before Connect runs.
            if (!ftp0.IsConnected)
            {
                t0.Start();
            }
            if (!ftp1.IsConnected)
            {
                t1.Start();
            }
            // The check reads the current ftp1_1, which FTP1_1 then replaces with a new object on
            // its thread.
            if (!ftp1_1.IsConnected)
            {
                t.Start();
            }
            if (!ftp1_3.IsConnected)
            {
                t2.Start();
            }
            if (!ftp1_4.IsConnected)
            {
                t3.Start();
            }
            if (!ftp2_1.IsConnected)
            {
                t4.Start();
            }
            if (!ftp2_2.IsConnected)
            {
                t5.Start();
            }
            if (!ftp2_3.IsConnected)
            {
                t6.Start();
            }
            if (!ftp6_1.IsConnected)
            {
                t8.Start();
            }
            if (!ftp1_2.IsConnected)
            {
                t9.Start();
            }
            // Checklist index 0 maps to ftp2, 1 to ftp3, and so on up to index 7 for ftp9. An
            // unchecked site is neither enabled nor connected, even if its session is down.
            Thread t10 = new Thread(FTP2);
            Thread t11 = new Thread(FTP3);
            Thread t12 = new Thread(FTP4);
            Thread t13 = new Thread(FTP5);
            Thread t14 = new Thread(FTP6);
            Thread t15 = new Thread(FTP7);
            Thread t16 = new Thread(FTP8);
            Thread t17 = new Thread(FTP9);
            //FEO
            if (chklSites.GetItemChecked(0))
            {
                if (!ftp2.IsConnected)
                {
                    // The box is enabled only for a checked site whose session was down;
                    // Disconnect disables it again.
                    txtFTP2Response.Enabled = true;
                    t10.Start();
                }
            }
            if (chklSites.GetItemChecked(1))
            {
                if (!ftp3.IsConnected)
                {
                    txtFTP3Response.Enabled = true;
                    t11.Start();
                }
            }
            if (chklSites.GetItemChecked(2))
            {
                if (!ftp4.IsConnected)
                {
                    txtFTP4Response.Enabled = true;
                    t12.Start();
                }
            }
            if (chklSites.GetItemChecked(3))
            {
                if (!ftp5.IsConnected)
                {
                    txtFTP5Response.Enabled = true;
                    t13.Start();
                }
            }
            if (chklSites.GetItemChecked(4))
            {
                if (!ftp6.IsConnected)
                {
                    txtFTP6Response.Enabled = true;
                    t14.Start();
                }
            }
            if (chklSites.GetItemChecked(5))
            {
                if (!ftp7.IsConnected)
                {
                    txtFTP7Response.Enabled = true;
                    t15.Start();
                }
            }
            if (chklSites.GetItemChecked(6))
            {
                if (!ftp8.IsConnected)
                {
                    txtFTP8Response.Enabled = true;
                    t16.Start();
                }
            }
            if(chklSites.GetItemChecked(7))
            {
                if (!ftp9.IsConnected)
                {
                    txtFTP9Response.Enabled = true;
                    t17.Start();
                }
            }
            // Both timers are switched on right after the threads start, without waiting for them,
            // so their first ticks may see sessions that are still connecting.
            tmrKeepAlive.Enabled = true;
            tmrSiteStatus.Enabled = true;
        }

        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            Disconnect();
        }

        /// <summary>
        /// The ftp0, ftp1, ftp1_x, ftp2_x and ftp6_1 objects are used without a null check, so they must
        /// exist before this is called; ftp2 through ftp9 are checked for null first.
        /// </summary>
        public void Disconnect()
        {
            // A session is closed only if it reports IsConnected, so calling Disconnect twice, or
            // with some sessions never opened, does not call Disconnect on a closed session.
            if (ftp0.IsConnected)
            {
                ftp0.Disconnect();
            }
            if (ftp1.IsConnected)
            {
                ftp1.Disconnect();
            }
            if (ftp1_1.IsConnected)
            {
                ftp1_1.Disconnect();
            }
            if (ftp1_2.IsConnected)
            {
                ftp1_2.Disconnect();
            }
            if (ftp1_3.IsConnected)
            {
                ftp1_3.Disconnect();
            }
            if (ftp1_4.IsConnected)
            {
                ftp1_4.Disconnect();
            }
            if (ftp2_1.IsConnected)
            {
                ftp2_1.Disconnect();
            }
            if (ftp2_2.IsConnected)
            {
                ftp2_2.Disconnect();
            }
            if (ftp2_3.IsConnected)
            {
                ftp2_3.Disconnect();
            }
            if (ftp6_1.IsConnected)
            {
                ftp6_1.Disconnect();
            }
            if (ftp2 != null)
            {
                if (ftp2.IsConnected)
                {
                    ftp2.Disconnect();
                }
            }
            if (ftp3 != null)
            {
                if (ftp3.IsConnected)
                {
                    ftp3.Disconnect();
                }
            }
            if (ftp4 != null)
            {
                if (ftp4.IsConnected)
                {
                    ftp4.Disconnect();
                }
            }
            if (ftp5 != null)
            {
                if (ftp5.IsConnected)
                {
                    ftp5.Disconnect();
                }
            }
            if (ftp6 != null)
            {
                if (ftp6.IsConnected)
                {
                    ftp6.Disconnect();
                }
            }
            if (ftp7 != null)
            {
                if (ftp7.IsConnected)
                {
                    ftp7.Disconnect();
                }
            }
            if (ftp8 != null)
            {
                if (ftp8.IsConnected)
                {
                    ftp8.Disconnect();
                }
            }
            if (ftp9 != null)
            {
                if (ftp9.IsConnected)
                {
                    ftp9.Disconnect();
                }
            }
            // After the sessions close, every site's box and label goes back to its idle look:
            // text cleared, WhiteSmoke background, "Disconnected" status and a bare "Size:"
            // caption.
            txtReleaseName.Clear();
            // txtFTP1Response is cleared but keeps its colour and enabled state, unlike the
            // per-site boxes 2 to 9.
            txtFTP1Response.Clear();
            txtFTP2Response.Clear();
            txtFTP3Response.Clear();
            txtFTP4Response.Clear();
            txtFTP5Response.Clear();
            txtFTP6Response.Clear();
            txtFTP7Response.Clear();
            txtFTP8Response.Clear();
            txtFTP9Response.Clear();
            txtFTP2Response.BackColor = Color.WhiteSmoke;
            txtFTP3Response.BackColor = Color.WhiteSmoke;
            txtFTP4Response.BackColor = Color.WhiteSmoke;
            txtFTP5Response.BackColor = Color.WhiteSmoke;
            txtFTP6Response.BackColor = Color.WhiteSmoke;
            txtFTP7Response.BackColor = Color.WhiteSmoke;
            txtFTP8Response.BackColor = Color.WhiteSmoke;
            txtFTP9Response.BackColor = Color.WhiteSmoke;
            lblFEOstatus.BackColor = Color.WhiteSmoke;
            lblAURstatus.BackColor = Color.WhiteSmoke;
            lblB0Wstatus.BackColor = Color.WhiteSmoke;
            lblNMDstatus.BackColor = Color.WhiteSmoke;
            lblHOGstatus.BackColor = Color.WhiteSmoke;
            lblCHstatus.BackColor = Color.WhiteSmoke;
            lblGYstatus.BackColor = Color.WhiteSmoke;
            lblALCstatus.BackColor = Color.WhiteSmoke;
            lblFEOstatus.Text = "FEO Status: Disconnected";
            lblAURstatus.Text = "AUR Status: Disconnected";
            lblB0Wstatus.Text = "B0W Status: Disconnected";
            lblNMDstatus.Text = "NMD Status: Disconnected";
            lblHOGstatus.Text = "HOG Status: Disconnected";
            lblCHstatus.Text = "CH Status: Disconnected";
            lblGYstatus.Text = "GY Status: Disconnected";
            lblALCstatus.Text = "ALC Status: Disconnected";
            lblFTP2size.Text = "Size:";
            lblFTP3size.Text = "Size:";
            lblFTP4size.Text = "Size:";
            lblFTP5size.Text = "Size:";
            lblFTP6size.Text = "Size:";
            lblFTP7size.Text = "Size:";
            lblFTP8size.Text = "Size:";
            lblFTP9size.Text = "Size:";
            // Disabling undoes the per-site enabling done in Connect, so the next Connect enables
            // only the sites checked at that time.
            txtFTP2Response.Enabled = false;
            txtFTP3Response.Enabled = false;
            txtFTP4Response.Enabled = false;
            txtFTP5Response.Enabled = false;
            txtFTP6Response.Enabled = false;
            txtFTP7Response.Enabled = false;
            txtFTP8Response.Enabled = false;
            txtFTP9Response.Enabled = false;
        }

        /// <summary>
        /// Sends the pre command to every usable site at once, using one thread per site; each
        /// thread runs SiteJob with that site's pre method.
        /// </summary>
        private void PRESYNC()
        {
            Thread t = new Thread(() => SiteJob(preFEO));
            Thread t2 = new Thread(() => SiteJob(preAUR));
            Thread t3 = new Thread(() => SiteJob(preB0W));
            Thread t4 = new Thread(() => SiteJob(preNMD));
            Thread t5 = new Thread(() => SiteJob(preHOG));
            Thread t6 = new Thread(() => SiteJob(preCH));
            Thread t7 = new Thread(() => SiteJob(preGY));
            Thread t8 = new Thread(() => SiteJob(preALC));
            // The && chain is evaluated left to right, so a null session is skipped before
            // IsConnected is read. A session whose State is not Ready gets no thread, and nothing
            // reports that it was skipped.
            if (ftp2 != null && ftp2.IsConnected && ftp2.State == Rebex.Net.FtpState.Ready)
            {
                t.Start();
            }
            if (ftp3 != null && ftp3.IsConnected && ftp3.State == Rebex.Net.FtpState.Ready)
            {
                t2.Start();
            }
            if (ftp4 != null && ftp4.IsConnected && ftp4.State == Rebex.Net.FtpState.Ready)
            {
                t3.Start();
            }
            if (ftp5 != null && ftp5.IsConnected && ftp5.State == Rebex.Net.FtpState.Ready)
            {
                t4.Start();
            }
            if (ftp6 != null && ftp6.IsConnected && ftp6.State == Rebex.Net.FtpState.Ready)
            {
                t5.Start();
            }
            if (ftp7 != null && ftp7.IsConnected && ftp7.State == Rebex.Net.FtpState.Ready)
            {
                t6.Start();
            }
            if (ftp8 != null && ftp8.IsConnected && ftp8.State == Rebex.Net.FtpState.Ready)
            {
                t7.Start();
            }
            if (ftp9 != null && ftp9.IsConnected && ftp9.State == Rebex.Net.FtpState.Ready)
            {
                t8.Start();
            }
            // tmrClock is stopped as soon as the threads are started, not when they finish.
            tmrClock.Enabled = false;
        }
        /// <summary>
        /// Sends the pre command for PreReleaseName on ftp2, echoes it and the server's raw reply
        /// into box 2, then moves ftp2 back to FTP2HomeFolder. The echoed line leaves out the "
        /// mp3" suffix that is actually sent.
        /// </summary>
        private void preFEO()
        {
            try
            {
                // With PreReleaseName "Artist-Title", the line sent is "site pre Artist-Title
                // mp3".
                string cmd = "site pre ";
                // A session that is not connected is passed over without any message.
                if (ftp2.IsConnected)
                {
                    AppendTextBox2((cmd + PreReleaseName) + "\r\n");
                    // SendCommand only sends the line; the explicit ReadResponse that follows
                    // fetches the reply, and rs.Raw is shown unparsed.
                    ftp2.SendCommand(cmd + PreReleaseName + " mp3");
                    FtpResponse rs = ftp2.ReadResponse();
                    AppendTextBox2(rs.Raw);
                    // Runs only after a reply has been read. Relative paths used on ftp2 later,
                    // such as the bare name given to CreateDirectory in FXP1, resolve from this
                    // folder.
                    ftp2.ChangeDirectory(FTP2HomeFolder);
                }
            }
            catch (System.Exception ex)
            {
                // Any exception from the send, read or directory change is shown as its message in
                // box 2. If the failure comes before ChangeDirectory, the session stays in its
                // current folder.
                AppendTextBox2(ex.Message + "\r\n");
            }
        }
        /// <summary>
        /// Same as preFEO, for ftp3, box 3 and FTP3HomeFolder, but the suffix sent is upper-case
        /// "MP3". The case differs by site: upper for ftp3, ftp4, ftp8 and ftp9, lower for ftp2,
        /// ftp5, ftp6 and ftp7, so keep it when editing.
        /// </summary>
        private void preAUR()
        {
            try
            {
                string cmd = "site pre ";
                if (ftp3.IsConnected)
                {
                    AppendTextBox3((cmd + PreReleaseName) + "\r\n");
                    ftp3.SendCommand(cmd + PreReleaseName + " MP3");
                    FtpResponse rs = ftp3.ReadResponse();
                    AppendTextBox3(rs.Raw);
                    ftp3.ChangeDirectory(FTP3HomeFolder);
                }
            }
            catch (System.Exception ex)
            {
                AppendTextBox3(ex.Message + "\r\n");
            }
        }
        /// <summary>
        /// Same pattern on ftp4, box 4 and FTP4HomeFolder, with the upper-case "MP3" suffix;
        /// public, unlike preFEO and preAUR.
        /// </summary>
        public void preB0W()
        {
            try
            {
                string cmd = "site pre ";
                if (ftp4.IsConnected)
                {
                    AppendTextBox4((cmd + PreReleaseName) + "\r\n");
                    ftp4.SendCommand(cmd + PreReleaseName + " MP3");
                    FtpResponse rs = ftp4.ReadResponse();
                    AppendTextBox4(rs.Raw);
                    ftp4.ChangeDirectory(FTP4HomeFolder);
                }
            }
            catch (System.Exception ex)
            {
                AppendTextBox4(ex.Message + "\r\n");
            }
        }
        /// <summary>
        /// Same pattern on ftp5, box 5 and FTP5HomeFolder, with the lower-case "mp3" suffix.
        /// </summary>
        public void preNMD()
        {
            try
            {
                string cmd = "site pre ";
                if (ftp5.IsConnected)
                {
                    AppendTextBox5((cmd + PreReleaseName) + "\r\n");
                    ftp5.SendCommand(cmd + PreReleaseName + " mp3");
                    FtpResponse rs = ftp5.ReadResponse();
                    AppendTextBox5(rs.Raw);
                    ftp5.ChangeDirectory(FTP5HomeFolder);
                }
            }
            catch (System.Exception ex)
            {
                AppendTextBox5(ex.Message + "\r\n");
            }
        }
        /// <summary>
        /// Same pattern on ftp6, box 6 and FTP6HomeFolder, with the lower-case "mp3" suffix.
        /// </summary>
        public void preHOG()
        {
            try
            {
                string cmd = "site pre ";
                if (ftp6.IsConnected)
                {
                    AppendTextBox6((cmd + PreReleaseName) + "\r\n");
                    ftp6.SendCommand(cmd + PreReleaseName + " mp3");
                    FtpResponse rs = ftp6.ReadResponse();
                    AppendTextBox6(rs.Raw);
                    ftp6.ChangeDirectory(FTP6HomeFolder);
                }
            }
            catch (System.Exception ex)
            {
                AppendTextBox6(ex.Message + "\r\n");
            }
        }
        /// <summary>
        /// Same pattern on ftp7, box 7 and FTP7HomeFolder, with the lower-case "mp3" suffix.
        /// </summary>
        public void preCH()
        {
            try
            {
                string cmd = "site pre ";
                if (ftp7.IsConnected)
                {
                    AppendTextBox7((cmd + PreReleaseName) + "\r\n");
                    ftp7.SendCommand(cmd + PreReleaseName + " mp3");
                    FtpResponse rs = ftp7.ReadResponse();
                    AppendTextBox7(rs.Raw);
                    ftp7.ChangeDirectory(FTP7HomeFolder);
                }
            }
            catch (System.Exception ex)
            {
                AppendTextBox7(ex.Message + "\r\n");
            }
        }
        /// <summary>
        /// Same pattern on ftp8, box 8 and FTP8HomeFolder, with the upper-case "MP3" suffix.
        /// </summary>
        public void preGY()
        {
            try
            {
                string cmd = "site pre ";
                if (ftp8.IsConnected)
                {
                    AppendTextBox8((cmd + PreReleaseName) + "\r\n");
                    ftp8.SendCommand(cmd + PreReleaseName + " MP3");
                    FtpResponse rs = ftp8.ReadResponse();
                    AppendTextBox8(rs.Raw);
                    ftp8.ChangeDirectory(FTP8HomeFolder);
                }
            }
            catch (System.Exception ex)
            {
                AppendTextBox8(ex.Message + "\r\n");
            }
        }
        /// <summary>
        /// Same pattern on ftp9, box 9 and FTP9HomeFolder, with the upper-case "MP3" suffix.
        /// </summary>
        public void preALC()
        {
            try
            {
                string cmd = "site pre ";
                if (ftp9.IsConnected)
                {
                    AppendTextBox9((cmd + PreReleaseName) + "\r\n");
                    ftp9.SendCommand(cmd + PreReleaseName + " MP3");
                    FtpResponse rs = ftp9.ReadResponse();
                    AppendTextBox9(rs.Raw);
                    ftp9.ChangeDirectory(FTP9HomeFolder);
                }
            }
            catch (System.Exception ex)
            {
                AppendTextBox9(ex.Message + "\r\n");
            }
        }

        /// <summary>
        /// Writes one command line to a raw socket and collects reply text until the last line of
        /// an FTP reply arrives, the peer stops sending, or Poll times out.
        /// </summary>
        private string SendCommand(Rebex.Net.ISocket socket, string command)
        {
            // The command is ASCII-encoded with CRLF appended, so any non-ASCII character is sent
            // as '?'.
            byte[] buffer = Encoding.ASCII.GetBytes(command + "\r\n");
            socket.Send(buffer, 0, buffer.Length, SocketFlags.None);

            string lines = "";
            buffer = new byte[1024];
            // Poll waits socket.Timeout * 1000 for readable data. When it returns false the loop
            // ends and whatever has arrived is returned, which may be an empty string.
            while (socket.Poll(socket.Timeout * 1000, Rebex.Net.SocketSelectMode.SelectRead))
            {
                int received = socket.Receive(buffer, 0, buffer.Length, SocketFlags.None);
                // A receive of 0 or fewer bytes ends the read, as happens when the peer has closed
                // the connection.
                if (received <= 0)
                {
                    break;
                }
                // Data arrive in chunks of up to 1024 bytes and are appended, so a reply split
                // across several reads is rebuilt before the check below.
                lines += Encoding.ASCII.GetString(buffer, 0, received);

                // The end test runs only when the text so far ends in a newline, meaning the last
                // line is complete.
                if (lines.Length > 3 && lines[lines.Length - 1] == '\n')
                {
                    // i is the newline before the last line, or -1 if there is only one line. For
                    // "200 OK\r\n", i = -1 and indexes 0 to 3 hold '2', '0', '0' and ' ', so
                    // reading stops. For "230-Hello\r\n" the fourth character is '-', so reading
                    // goes on until a line like "230 Done\r\n" arrives.
                    int i = lines.LastIndexOf('\n', lines.Length - 2);
                    // Each pre-increment moves i one character along the code, and && stops at the
                    // first mismatch. The test i + 4 < lines.Length keeps all four reads inside
                    // the string.
                    if (i + 4 < lines.Length && char.IsDigit(lines[++i]) &&
                          char.IsDigit(lines[++i]) && char.IsDigit(lines[++i]) && lines[++i] == ' ')
                    {
                        break;
                    }
                }
            }

            // TrimEnd drops the final CRLF and any other trailing whitespace.
            return lines.TrimEnd();
        }

        /// <summary>
        /// Copies a release from ftp1 to ftp2 server to server, then starts threads for the onward
        /// sites. Progress is reported in boxes 1 and 2 and on the FEO label.
        /// </summary>
        private void FXP1()
        {
            try
            {
                var now = DateTime.Now;
                // Paths are joined by plain concatenation, so FTP2HomeFolder and ReleaseNameFolder
                // must carry their own separators; for example "/home/" + "Rel/" + "a.mp3" gives
                // "/home/Rel/a.mp3".
                string mp3fullname = FTP2HomeFolder + ReleaseNameFolder + mp3fileName;
                // When the MP3 is already on ftp2, the copy is skipped and the else branch marks the
                // site ready and still starts the onward copies; a disconnected ftp2 gets neither.
                if (ftp2.IsConnected && !ftp2.FileExists(mp3fullname))
                {
                    // tmrSiteStatus is paused during the copy and switched on again at the end of the
                    // try block, or in the catch when the copy fails.
                    tmrSiteStatus.Enabled = false;
                    labelFEO("FEO Status: FXP in Progress");
                    AppendTextBox1((string.Format("{0}", now.ToString("T", System.Globalization.CultureInfo.InvariantCulture) + " " + "230 FXP Started to FEO." + " " + "\r\n")));
                    AppendTextBox2((string.Format("{0}", now.ToString("T", System.Globalization.CultureInfo.InvariantCulture) + " " + "230 FXP Started...." + "\r\n")));
                    // The check uses the absolute path FTP2HomeFolder + PreReleaseName, but
                    // CreateDirectory gets the bare name, so the folder is made in ftp2's current
                    // directory. The pre methods change ftp2 back to its home folder after reading
                    // their reply.
                    var CheckDir = ftp2.DirectoryExists(FTP2HomeFolder + PreReleaseName);
                    if (!CheckDir)
                    {
                        string Directory2 = ftp2.CreateDirectory(PreReleaseName);
                        AppendTextBox2(string.Format("New directory created: {0}\r\n", Directory2));
                    }
                    // The sfv and nfo files go before the MP3, one call after another on this
                    // thread, with ftp1 as the source and ftp2 as the target.
                    ftp1.CopyToAnotherServer(ftp2, ReleaseNameFolder + sfvFileName, FTP2HomeFolder + ReleaseNameFolder + sfvFileName);
                    ftp1.CopyToAnotherServer(ftp2, ReleaseNameFolder + nfoFileName, FTP2HomeFolder + ReleaseNameFolder + nfoFileName);
                    // When any of ftp5, ftp6 or ftp7 is connected, the MP3 is copied here before
                    // the onward copies start, so they read the whole file; the two branches do
                    // the same thing.
                    if ((ftp5.IsConnected == true && ftp6.IsConnected == true) || ftp7.IsConnected == true)
                    {
                        ftp1.CopyToAnotherServer(ftp2, ReleaseNameFolder + mp3fileName, FTP2HomeFolder + ReleaseNameFolder + mp3fileName);
                    }
                    else if ((ftp5.IsConnected == true || ftp6.IsConnected == true) || ftp7.IsConnected == true)
                    {
                        ftp1.CopyToAnotherServer(ftp2, ReleaseNameFolder + mp3fileName, FTP2HomeFolder + ReleaseNameFolder + mp3fileName);
                    }
                    // Only when none of the onward sites is connected is the MP3 copied here and
                    // completion reported with the box turned green; otherwise FXP2_2 reports it.
                    if (ftp5.IsConnected == false && ftp6.IsConnected == false && ftp7.IsConnected == false)
                    {
                        ftp1.CopyToAnotherServer(ftp2, ReleaseNameFolder + mp3fileName, FTP2HomeFolder + ReleaseNameFolder + mp3fileName);
                        // This line is stamped with now, taken when FXP1 began, while the
                        // completion lines use t, taken after the copy, so the two stamps show the
                        // start and end times.
                        this.AppendTextBox2((string.Format(now.ToString("T", System.Globalization.CultureInfo.InvariantCulture) + ' ' + "File {0} has been transferred via FXP.\r\n", mp3fileName)));
                        var t = DateTime.Now;
                        this.AppendTextBox1((string.Format("{0}", t.ToString("T", System.Globalization.CultureInfo.InvariantCulture) + " " + "230 FXP Completed On FEO." + " " + "\r\n")));
                        this.AppendTextBox2((string.Format("{0}", t.ToString("T", System.Globalization.CultureInfo.InvariantCulture) + " " + "READY TO PRE" + "\r\n")));
                        labelFEO("FEO Status: FXP Done");
                        ChangebackgroundColorTextBox2(Color.Lime);
                    }
                    // Each connected onward site gets its own thread, so these copies run in
                    // parallel.
                    if (ftp5.IsConnected == true)
                    {
                        // FXP1 does not wait for these threads, so tmrSiteStatus comes back on
                        // while the onward copies may still be running. ftp5 runs FXP2_2, ftp6
                        // runs FXP2_1, and ftp7 runs FXP2_3.
                        Thread T2_2 = new Thread(() => SiteJob(FXP2_2));
                        T2_2.Start();
                    }
                    if (ftp6.IsConnected == true)
                    {
                        Thread T2_1 = new Thread(() => SiteJob(FXP2_1));
                        T2_1.Start();
                    }
                    if (ftp7.IsConnected == true)
                    {
                        Thread T2_3 = new Thread(() => SiteJob(FXP2_3));
                        T2_3.Start();
                    }
                }
                else if (ftp2.IsConnected)
                {
                    // The sfv and nfo copies are skipped here as well, so a partial earlier run
                    // that left only those files out is not repaired.
                    var t = DateTime.Now;
                    this.AppendTextBox2((string.Format(t.ToString("T", System.Globalization.CultureInfo.InvariantCulture) + ' ' + "READY TO PRE" + "\r\n")));
                    ChangebackgroundColorTextBox2(Color.Lime);
                    if (ftp5.IsConnected == true)
                    {
                        Thread T2_2 = new Thread(() => SiteJob(FXP2_2));
                        T2_2.Start();
                    }
                    if (ftp6.IsConnected == true)
                    {
                        Thread T2_1 = new Thread(() => SiteJob(FXP2_1));
                        T2_1.Start();
                    }
                    if (ftp7.IsConnected == true)
                    {
                        Thread T2_3 = new Thread(() => SiteJob(FXP2_3));
                        T2_3.Start();
                    }
                }
                // Reached after either branch, and also when ftp2 is down and neither branch ran.
                tmrSiteStatus.Enabled = true;
            }
            catch (Exception ex)
            {
                var now = DateTime.Now;
                // Any exception from the existence checks, directory calls, copies or thread
                // starts ends up here. Threads that have already started keep running, and the FEO
                // label keeps its "FXP in Progress" text.
                this.AppendTextBox2((string.Format("{0}", now.ToString("T", System.Globalization.CultureInfo.InvariantCulture) + " " + "Error FEO" + " " + "\r\n")));
                tmrSiteStatus.Enabled = true;
                ShowMessage(ex);
            }
        }
    }
}
