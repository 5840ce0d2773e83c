/*
 * Connects and logs in FTP sessions to a DUMP source and to several sites, each through a retry
 * loop that allows two attempts, and records finished transfers in per-session log files. FTP1 and
 * FTP0 build fresh sessions with implicit TLS. FTP4 to FTP9 and FTP6_1 reuse sessions already
 * stored in the ftp4…ftp9 and ftp6_1 fields, so those fields must be non-null before the call;
 * these sessions use explicit TLS and then change into the site's home folder. Progress goes to
 * the site's text box through its AppendTextBoxN method, and a per-site transfer handler writes
 * bytes and whole seconds to the session's log once a transfer ends.
 */
using System;
using System.Globalization;
using Rebex;
using Rebex.Net;
using Rebex.IO;

namespace MP3Tool
{
    public partial class Form2
    {
        /// <summary>
        /// The DUMP session that FXP1 copies from; connects like FTP1_1 and logs each step in the DUMP box.
        /// </summary>
        public void FTP1()
        {
            // The loop runs while tryCount <= maxTryCount, so a limit of 1 gives two attempts:
            // tryCount 0, then 1.
            int tryCount = 0;
            int maxTryCount = 1;
            // Captured once, so every success line carries the time the method started rather than
            // the moment each step finished.
            DateTime d = DateTime.Now;
            // A new session replaces whatever ftp1 held before; the old object is not disconnected
            // here.
            ftp1 = new Ftp();
            // Info level records more detail than the Error level that the site sessions below
            // use.
            ftp1.LogWriter = new FileLogWriter("C:\\1\\DUMP.txt", LogLevel.Info);
            ftp1.TransferProgressChanged += new EventHandler<FtpTransferProgressChangedEventArgs>(this.ftp_TransferProgressChanged1_1);
            // With this off, the library's normal certificate check applies to the implicit TLS
            // handshake.
            ftp1.Settings.SslAcceptAllCertificates = false;
            // Timeout is in milliseconds, so each blocking call may wait up to 10 seconds.
            ftp1.Timeout = 10000;
            AppendTextBox1(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " Connecting to DUMP -> IP=" + FTP1IP + " PORT=" + FTP1Port + "\r\n"));
            while (tryCount <= maxTryCount)
            {
                try
                {
                    // The IsConnected guard lets a retry after a failed login reuse the open
                    // connection and repeat only the login.
                    if (!ftp1.IsConnected) ftp1.Connect(FTP1IP, FTP1Port, SslMode.Implicit);
                    AppendTextBox1(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " Connected to DUMP.\r\n"));
                    // On a retry where the login already succeeded, this is skipped and only the
                    // later steps run again.
                    if (!ftp1.IsAuthenticated)
                        ftp1.Login(FTP1User, FTP1Pass);
                    AppendTextBox1(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " 230 User " + FTP1User + " logged in.\r\n"));
                    // Set only after login, so data connections opened on this session from then
                    // on are protected.
                    ftp1.SecureTransfers = true;
                    AppendTextBox1(string.Format("Current Directory: {0}", ftp1.GetCurrentDirectory() + "\r\n"));
                    // Leaves the loop after the first attempt that reaches this point.
                    break;
                }
                catch (Exception)
                {
                    // A fresh timestamp, because the failure may come well after the start time
                    // held in d.
                    var now = DateTime.Now;
                    AppendTextBox1(string.Format("{0}", now.ToString("T", CultureInfo.InvariantCulture) + " Cant Connect to DUMP \r\n"));
                    // True only on the second failure (tryCount 1), so Offline appears once, after
                    // both attempts fail; this text has no line break after it.
                    if (tryCount == maxTryCount)
                    {
                        AppendTextBox1((string.Format("{0}", now.ToString("T", CultureInfo.InvariantCulture) + " " + "Offline")));
                    }
                    tryCount++;
                }
            }
        }

        /// <summary>
        /// A second DUMP session, connected like FTP1_1.
        /// </summary>
        public void FTP0()
        {
            // Same two-attempt loop as FTP1, but it writes nothing to the text box unless both
            // attempts fail.
            int tryCount = 0;
            int maxTryCount = 1;
            ftp0 = new Ftp();
            // Separate log file, so FTP0 and FTP1 can both be open without writing to the same
            // file.
            ftp0.LogWriter = new FileLogWriter("C:\\1\\DUMP0.txt", LogLevel.Info);
            // Shares the DUMP progress handler with ftp1, so both sessions report through the same
            // method.
            ftp0.TransferProgressChanged += new EventHandler<FtpTransferProgressChangedEventArgs>(this.ftp_TransferProgressChanged1_1);
            ftp0.Settings.SslAcceptAllCertificates = false;
            ftp0.Timeout = 10000;
            while (tryCount <= maxTryCount)
            {
                try
                {
                    // Uses the same host, port and credentials as FTP1, giving a second login on
                    // the same server.
                    if (!ftp0.IsConnected) ftp0.Connect(FTP1IP, FTP1Port, SslMode.Implicit);
                    if (!ftp0.IsAuthenticated)
                        ftp0.Login(FTP1User, FTP1Pass);
                    ftp0.SecureTransfers = true;
                    break;
                }
                catch (Exception)
                {
                    var now = DateTime.Now;
                    // Only the final failure is reported, and it goes to the DUMP box as well.
                    if (tryCount == maxTryCount)
                    {
                        AppendTextBox1((string.Format("{0}", now.ToString("T", CultureInfo.InvariantCulture) + " " + "Offline")));
                    }
                    tryCount++;
                }
            }
        }

        public void FTP4()
        {
            int retryCount = 0;
            int retryCountLimit = 1;
            DateTime d = DateTime.Now;
            // Works on the existing ftp4 object; if the field is null, the next line throws before
            // the retry loop starts.
            Ftp session = ftp4;
            session.LogWriter = new FileLogWriter(@"C:\1\B0W.txt", LogLevel.Error);
            // Removing before adding keeps exactly one subscription when FTP4 is called again on
            // the same session; removing a handler that is not attached does nothing.
            session.TransferProgressChanged -= ftp_TransferProgressChanged4;
            session.TransferProgressChanged += ftp_TransferProgressChanged4;
            session.Timeout = 10000;

            AppendTextBox4(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " Connecting to B0W -> IP=" + FTP4IP + " PORT=" + FTP4Port + "\r\n"));

            // Two attempts: the catch raises retryCount and continues, and success falls through
            // to the break after the try.
            while (retryCount <= retryCountLimit)
            {
                try
                {
                    // Explicit mode opens a plain connection and then upgrades it to TLS.
                    if (!session.IsConnected) session.Connect(FTP4IP, FTP4Port, SslMode.Explicit);
                    AppendTextBox4(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " Connected to B0W.\r\n"));
                    // This line is written by the program itself, not read from the server's
                    // reply.
                    AppendTextBox4(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " 234 AUTH SSL successful.\r\n"));

                    // A failed login leaves the connection open, so the retry skips Connect and
                    // repeats only this step.
                    if (!session.IsAuthenticated) session.Login(FTP4User, FTP4Pass);
                    AppendTextBox4(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " 230 User " + FTP4User + " logged in.\r\n"));

                    // A missing home folder throws here and counts as a failed attempt, even
                    // though login worked.
                    session.ChangeDirectory(FTP4HomeFolder);
                    AppendTextBox4(string.Format("Current Directory: {0}", session.GetCurrentDirectory() + "\r\n"));

                }
                catch (Exception ex)
                {
                    DateTime f = DateTime.Now;
                    AppendTextBox4(string.Format("{0}", f.ToString("T", CultureInfo.InvariantCulture) + " Cant Connect to B0W \r\n"));
                    AppendTextBox4(string.Format("{0}", f.ToString("T", CultureInfo.InvariantCulture) + " Trying again....  \r\n"));

                    // Reached on the second failure only; the two lines above are written on every
                    // failure.
                    if (retryCount == retryCountLimit)
                    {
                        AppendTextBox4(string.Format("{0}", f.ToString("T", CultureInfo.InvariantCulture) + " Offline"));
                    }
                    retryCount++;
                    continue;
                }

                // Runs only when the try block finished without throwing.
                break;
            }
        }
        /// <summary>
        /// Logs one summary line per finished transfer; partial progress events are ignored by the
        /// first test.
        /// </summary>
        private void ftp_TransferProgressChanged4(object sender, FtpTransferProgressChangedEventArgs e)
        {
            // Returns on every state except End.
            if (e.TransferState != TransferProgressState.End) return;
            {
                var session = (Ftp)sender;
                // Guards against a session whose log writer was cleared after the handler was
                // attached.
                if (session.LogWriter == null) return;
                long duration = 0;
                // Skipping a zero rate avoids division by zero, and the duration then stays 0.
                if (e.BytesPerSecond > 0)
                    duration = e.BytesTransferred / e.BytesPerSecond;
                // Written at Error level because the session's FileLogWriter was created with an
                // Error threshold; a lower level would not reach the file.
                session.LogWriter.Write(LogLevel.Error, typeof(Ftp), 0, "Status", string.Format("File transfer succeeded. Transfered {0} bytes in {1} seconds.", e.BytesTransferred, duration));
            }
        }
        /// <summary>
        /// Same connect sequence as FTP4, using the NMD settings, the ftp5 session and its own log
        /// file and handler.
        /// </summary>
        public void FTP5()
        {
            int retryCount = 0;
            int retryCountLimit = 1;
            DateTime d = DateTime.Now;
            Ftp session = ftp5;
            session.LogWriter = new FileLogWriter(@"C:\1\NMD.txt", LogLevel.Error);
            // Removing first keeps one subscription across repeated calls.
            session.TransferProgressChanged -= ftp_TransferProgressChanged5;
            session.TransferProgressChanged += ftp_TransferProgressChanged5;
            session.Timeout = 10000;

            AppendTextBox5(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " Connecting to NMD -> IP=" + FTP5IP + " PORT=" + FTP5Port + "\r\n"));

            while (retryCount <= retryCountLimit)
            {
                try
                {
                    if (!session.IsConnected) session.Connect(FTP5IP, FTP5Port, SslMode.Explicit);
                    AppendTextBox5(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " Connected to NMD.\r\n"));
                    AppendTextBox5(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " 234 AUTH SSL successful.\r\n"));

                    if (!session.IsAuthenticated) session.Login(FTP5User, FTP5Pass);
                    AppendTextBox5(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " 230 User " + FTP5User + " logged in.\r\n"));

                    // A missing home folder fails the attempt, which counts toward the two-attempt
                    // limit.
                    session.ChangeDirectory(FTP5HomeFolder);
                    AppendTextBox5(string.Format("Current Directory: {0}", session.GetCurrentDirectory() + "\r\n"));

                }
                catch (Exception ex)
                {
                    DateTime f = DateTime.Now;
                    AppendTextBox5(string.Format("{0}", f.ToString("T", CultureInfo.InvariantCulture) + " Cant Connect to NMD \r\n"));
                    AppendTextBox5(string.Format("{0}", f.ToString("T", CultureInfo.InvariantCulture) + " Trying again....  \r\n"));

                    // Only the second failure adds Offline.
                    if (retryCount == retryCountLimit)
                    {
                        AppendTextBox5(string.Format("{0}", f.ToString("T", CultureInfo.InvariantCulture) + " Offline"));
                    }
                    retryCount++;
                    continue;
                }

                break;
            }
        }
        /// <summary>
        /// Same end-of-transfer log line as ftp_TransferProgressChanged4, written to the HOG, NMD
        /// or other session that raised it.
        /// </summary>
        private void ftp_TransferProgressChanged5(object sender, FtpTransferProgressChangedEventArgs e)
        {
            if (e.TransferState != TransferProgressState.End) return;
            {
                var session = (Ftp)sender;
                if (session.LogWriter == null) return;
                long duration = 0;
                // A zero rate leaves the duration at 0, so there is no division by zero.
                if (e.BytesPerSecond > 0)
                    duration = e.BytesTransferred / e.BytesPerSecond;
                session.LogWriter.Write(LogLevel.Error, typeof(Ftp), 0, "Status", string.Format("File transfer succeeded. Transfered {0} bytes in {1} seconds.", e.BytesTransferred, duration));
            }
        }
        /// <summary>
        /// Same sequence for HOG on ftp6, with output going to the sixth text box.
        /// </summary>
        public void FTP6()
        {
            int retryCount = 0;
            int retryCountLimit = 1;
            DateTime d = DateTime.Now;
            Ftp session = ftp6;
            session.LogWriter = new FileLogWriter(@"C:\1\HOG.txt", LogLevel.Error);
            // Detaching first stops a second FTP6 call from logging each transfer twice.
            session.TransferProgressChanged -= ftp_TransferProgressChanged6;
            session.TransferProgressChanged += ftp_TransferProgressChanged6;
            session.Timeout = 10000;

            AppendTextBox6(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " Connecting to HOG -> IP=" + FTP6IP + " PORT=" + FTP6Port + "\r\n"));

            while (retryCount <= retryCountLimit)
            {
                try
                {
                    if (!session.IsConnected) session.Connect(FTP6IP, FTP6Port, SslMode.Explicit);
                    AppendTextBox6(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " Connected to HOG.\r\n"));
                    AppendTextBox6(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " 234 AUTH SSL successful.\r\n"));

                    if (!session.IsAuthenticated) session.Login(FTP6User, FTP6Pass);
                    AppendTextBox6(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " 230 User " + FTP6User + " logged in.\r\n"));

                    session.ChangeDirectory(FTP6HomeFolder);
                    AppendTextBox6(string.Format("Current Directory: {0}", session.GetCurrentDirectory() + "\r\n"));

                }
                catch (Exception ex)
                {
                    DateTime f = DateTime.Now;
                    AppendTextBox6(string.Format("{0}", f.ToString("T", CultureInfo.InvariantCulture) + " Cant Connect to HOG \r\n"));
                    AppendTextBox6(string.Format("{0}", f.ToString("T", CultureInfo.InvariantCulture) + " Trying again....  \r\n"));

                    // The Offline line follows the "Trying again" line written in the same catch
                    // block.
                    if (retryCount == retryCountLimit)
                    {
                        AppendTextBox6(string.Format("{0}", f.ToString("T", CultureInfo.InvariantCulture) + " Offline"));
                    }
                    retryCount++;
                    continue;
                }

                break;
            }
        }
        /// <summary>
        /// Logs only the End state, writing whole seconds from integer division.
        /// </summary>
        private void ftp_TransferProgressChanged6(object sender, FtpTransferProgressChangedEventArgs e)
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
        /// <summary>
        /// Same sequence for CH on ftp7, logging to CH.txt.
        /// </summary>
        public void FTP7()
        {
            int retryCount = 0;
            int retryCountLimit = 1;
            DateTime d = DateTime.Now;
            Ftp session = ftp7;
            session.LogWriter = new FileLogWriter(@"C:\1\CH.txt", LogLevel.Error);
            // Detaching first keeps one subscription on ftp7.
            session.TransferProgressChanged -= ftp_TransferProgressChanged7;
            session.TransferProgressChanged += ftp_TransferProgressChanged7;
            session.Timeout = 10000;

            AppendTextBox7(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " Connecting to CH -> IP=" + FTP7IP + " PORT=" + FTP7Port + "\r\n"));

            while (retryCount <= retryCountLimit)
            {
                try
                {
                    if (!session.IsConnected) session.Connect(FTP7IP, FTP7Port, SslMode.Explicit);
                    AppendTextBox7(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " Connected to CH.\r\n"));
                    AppendTextBox7(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " 234 AUTH SSL successful.\r\n"));

                    if (!session.IsAuthenticated) session.Login(FTP7User, FTP7Pass);
                    AppendTextBox7(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " 230 User " + FTP7User + " logged in.\r\n"));

                    session.ChangeDirectory(FTP7HomeFolder);
                    AppendTextBox7(string.Format("Current Directory: {0}", session.GetCurrentDirectory() + "\r\n"));

                }
                catch (Exception ex)
                {
                    DateTime f = DateTime.Now;
                    AppendTextBox7(string.Format("{0}", f.ToString("T", CultureInfo.InvariantCulture) + " Cant Connect to CH \r\n"));
                    AppendTextBox7(string.Format("{0}", f.ToString("T", CultureInfo.InvariantCulture) + " Trying again....  \r\n"));

                    // Only the second failure adds Offline.
                    if (retryCount == retryCountLimit)
                    {
                        AppendTextBox7(string.Format("{0}", f.ToString("T", CultureInfo.InvariantCulture) + " Offline"));
                    }
                    retryCount++;
                    continue;
                }

                break;
            }
        }
        /// <summary>
        /// Same logging rule: only the End state, with duration left at 0 when the rate is 0.
        /// </summary>
        private void ftp_TransferProgressChanged7(object sender, FtpTransferProgressChangedEventArgs e)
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
        /// <summary>
        /// Same sequence for GY on ftp8, logging to GY.txt.
        /// </summary>
        public void FTP8()
        {
            int retryCount = 0;
            int retryCountLimit = 1;
            DateTime d = DateTime.Now;
            Ftp session = ftp8;
            session.LogWriter = new FileLogWriter(@"C:\1\GY.txt", LogLevel.Error);
            // Detaching first keeps one subscription on ftp8.
            session.TransferProgressChanged -= ftp_TransferProgressChanged8;
            session.TransferProgressChanged += ftp_TransferProgressChanged8;
            session.Timeout = 10000;

            AppendTextBox8(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " Connecting to GY -> IP=" + FTP8IP + " PORT=" + FTP8Port + "\r\n"));

            while (retryCount <= retryCountLimit)
            {
                try
                {
                    if (!session.IsConnected) session.Connect(FTP8IP, FTP8Port, SslMode.Explicit);
                    AppendTextBox8(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " Connected to GY.\r\n"));
                    AppendTextBox8(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " 234 AUTH SSL successful.\r\n"));

                    if (!session.IsAuthenticated) session.Login(FTP8User, FTP8Pass);
                    AppendTextBox8(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " 230 User " + FTP8User + " logged in.\r\n"));

                    session.ChangeDirectory(FTP8HomeFolder);
                    AppendTextBox8(string.Format("Current Directory: {0}", session.GetCurrentDirectory() + "\r\n"));

                }
                catch (Exception ex)
                {
                    DateTime f = DateTime.Now;
                    AppendTextBox8(string.Format("{0}", f.ToString("T", CultureInfo.InvariantCulture) + " Cant Connect to GY \r\n"));
                    AppendTextBox8(string.Format("{0}", f.ToString("T", CultureInfo.InvariantCulture) + " Trying again....  \r\n"));

                    // Only the second failure adds Offline.
                    if (retryCount == retryCountLimit)
                    {
                        AppendTextBox8(string.Format("{0}", f.ToString("T", CultureInfo.InvariantCulture) + " Offline"));
                    }
                    retryCount++;
                    continue;
                }

                break;
            }
        }
        /// <summary>
        /// Writes at Error level so the line passes the Error threshold of GY.txt.
        /// </summary>
        private void ftp_TransferProgressChanged8(object sender, FtpTransferProgressChangedEventArgs e)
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
        /// <summary>
        /// Same sequence for ALC on ftp9, logging to ALC.txt.
        /// </summary>
        public void FTP9()
        {
            int retryCount = 0;
            int retryCountLimit = 1;
            DateTime d = DateTime.Now;
            Ftp session = ftp9;
            session.LogWriter = new FileLogWriter(@"C:\1\ALC.txt", LogLevel.Error);
            // Detaching first keeps one subscription on ftp9.
            session.TransferProgressChanged -= ftp_TransferProgressChanged9;
            session.TransferProgressChanged += ftp_TransferProgressChanged9;
            session.Timeout = 10000;

            AppendTextBox9(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " Connecting to ALC -> IP=" + FTP9IP + " PORT=" + FTP9Port + "\r\n"));

            while (retryCount <= retryCountLimit)
            {
                try
                {
                    if (!session.IsConnected) session.Connect(FTP9IP, FTP9Port, SslMode.Explicit);
                    AppendTextBox9(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " Connected to ALC.\r\n"));
                    AppendTextBox9(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " 234 AUTH SSL successful.\r\n"));

                    if (!session.IsAuthenticated) session.Login(FTP9User, FTP9Pass);
                    AppendTextBox9(string.Format("{0}", d.ToString("T", CultureInfo.InvariantCulture) + " 230 User " + FTP9User + " logged in.\r\n"));

                    session.ChangeDirectory(FTP9HomeFolder);
                    AppendTextBox9(string.Format("Current Directory: {0}", session.GetCurrentDirectory() + "\r\n"));

                }
                catch (Exception ex)
                {
                    DateTime f = DateTime.Now;
                    AppendTextBox9(string.Format("{0}", f.ToString("T", CultureInfo.InvariantCulture) + " Cant Connect to ALC \r\n"));
                    AppendTextBox9(string.Format("{0}", f.ToString("T", CultureInfo.InvariantCulture) + " Trying again....  \r\n"));

                    // Only the second failure adds Offline.
                    if (retryCount == retryCountLimit)
                    {
                        AppendTextBox9(string.Format("{0}", f.ToString("T", CultureInfo.InvariantCulture) + " Offline"));
                    }
                    retryCount++;
                    continue;
                }

                break;
            }
        }
        /// <summary>
        /// Same end-of-transfer line, using truncated whole seconds.
        /// </summary>
        private void ftp_TransferProgressChanged9(object sender, FtpTransferProgressChangedEventArgs e)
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

        //FTP6_1 START
        public void FTP6_1()
        {
            // A second HOG login on ftp6_1 that writes nothing to any text box; failures show up
            // only as a session left unconnected or not logged in.
            int retryCount = 0;
            int retryCountLimit = 1;
            Ftp session = ftp6_1;
            // Its own log file, kept apart from HOG.txt, which ftp6 uses.
            session.LogWriter = new FileLogWriter(@"C:\1\HOG-PRE1.txt", LogLevel.Error);
            session.TransferProgressChanged -= ftp_TransferProgressChanged6_1;
            session.TransferProgressChanged += ftp_TransferProgressChanged6_1;
            session.Timeout = 10000;
            while (retryCount <= retryCountLimit)
            {
                try
                {
                    if (!session.IsConnected) session.Connect(FTP6IP, FTP6Port, SslMode.Explicit);
                    if (!session.IsAuthenticated) session.Login(FTP6User, FTP6Pass);
                    // Only starts the directory change and does not wait for it, so the break
                    // below runs as soon as the call returns, possibly before the folder is
                    // current.
                    session.ChangeDirectoryAsync(FTP6HomeFolder, null);
                }
                catch (Exception ex)
                {
                    // Counts only failures thrown by Connect, Login or the start of the async
                    // call; after two of them the method returns with no message.
                    retryCount++;
                    continue;
                }

                break;
            }
        }
        /// <summary>
        /// Same end-of-transfer log line as the other site handlers, written to HOG-PRE1.txt.
        /// </summary>
        private void ftp_TransferProgressChanged6_1(object sender, FtpTransferProgressChangedEventArgs e)
        {
            if (e.TransferState != TransferProgressState.End) return;
            {
                var session = (Ftp)sender;
                if (session.LogWriter == null) return;
                long duration = 0;
                // Integer division, so 900,000 bytes at 1,000,000 bytes per second logs 0 seconds.
                if (e.BytesPerSecond > 0)
                    duration = e.BytesTransferred / e.BytesPerSecond;
                session.LogWriter.Write(LogLevel.Error, typeof(Ftp), 0, "Status", string.Format("File transfer succeeded. Transfered {0} bytes in {1} seconds.", e.BytesTransferred, duration));
            }
        }
        //FTP6_1 END
    }
}
