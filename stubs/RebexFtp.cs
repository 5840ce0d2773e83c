// Stand-in for the Rebex FTP library (served, but only with a paid licence key, so not used here).
// Only the members the FXP window calls, doing real FTP/FTPS work over a plain TcpClient + SslStream:
// explicit (AUTH TLS) and implicit TLS, passive data connections, MLSD/MLST listings and FXP
// (server to server, with SSCN when the data channel is encrypted). Certificates are validated
// unless Settings.SslAcceptAllCertificates is set.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Rebex.IO;

namespace Rebex
{
    public enum LogLevel { Debug, Info, Error }

    /// <summary>Appends the lines written at or above its level to a file.</summary>
    public class FileLogWriter
    {
        private readonly string path;
        private readonly LogLevel level;

        public FileLogWriter(string path, LogLevel level)
        {
            this.path = path;
            this.level = level;
        }

        public void Write(LogLevel level, Type objectType, int objectId, string area, string message)
        {
            if (level < this.level) return;
            lock (this)
                File.AppendAllText(path, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2}({3}) {4}: {5}\r\n",
                    DateTime.Now, level, objectType.Name, objectId, area, message));
        }
    }
}

namespace Rebex.IO
{
    public enum TransferProgressState { Transferring, End }
    public enum TraversalMode { NonRecursive, Recursive }
}

namespace Rebex.Net
{
    public enum SslMode { None, Explicit, Implicit }
    // An idle session is both Ready and Connected.
    public enum FtpState { Disconnected, Ready, Connected = Ready, Busy }
    public enum FtpExceptionStatus { ProtocolError, ConnectFailure, ConnectionClosed, Pending }
    public enum SocketSelectMode { SelectRead, SelectWrite }

    public class FtpException : Exception
    {
        public FtpExceptionStatus Status { get; }
        public FtpException(string message, FtpExceptionStatus status, Exception inner = null) : base(message, inner) { Status = status; }
    }

    public class FtpResponse
    {
        public int Code { get; }
        public string Raw { get; }
        public FtpResponse(int code, string raw) { Code = code; Raw = raw; }
    }

    /// <summary>
    /// Rebex's FtpItem also carries size, modification time and type flags such as IsDirectory;
    /// here an item has only a name and IsFile.
    /// </summary>
    public class FtpItem
    {
        public string Name { get; set; }
        public bool IsFile { get; set; }
    }

    public class FtpList : List<FtpItem> { }

    public class FtpSettings
    {
        public bool SslAcceptAllCertificates { get; set; }
    }

    public class FtpTransferProgressChangedEventArgs : EventArgs
    {
        public TransferProgressState TransferState { get; set; }
        public long BytesTransferred { get; set; }
        public long BytesPerSecond { get; set; }
    }

    public interface ISocket
    {
        int Timeout { get; }
        int Send(byte[] buffer, int offset, int count, SocketFlags flags);
        int Receive(byte[] buffer, int offset, int count, SocketFlags flags);
        bool Poll(int microSeconds, SocketSelectMode mode);
    }

    /// <summary>The session's control connection (TLS or plain), read through one buffer.</summary>
    public class TlsSocket : ISocket
    {
        private readonly TcpClient tcp;
        internal Stream Stream;
        private readonly byte[] pending = new byte[16384];
        private int pendingStart, pendingEnd;

        internal TlsSocket(TcpClient tcp) { this.tcp = tcp; Stream = tcp.GetStream(); }

        public int Timeout { get { return tcp.ReceiveTimeout; } }

        public int Send(byte[] buffer, int offset, int count, SocketFlags flags)
        {
            Stream.Write(buffer, offset, count);
            Stream.Flush();
            return count;
        }

        public int Receive(byte[] buffer, int offset, int count, SocketFlags flags)
        {
            if (pendingStart == pendingEnd)
            {
                pendingStart = 0;
                pendingEnd = Stream.Read(pending, 0, pending.Length);
                if (pendingEnd <= 0) { pendingEnd = 0; return 0; }
            }
            int n = Math.Min(count, pendingEnd - pendingStart);
            Array.Copy(pending, pendingStart, buffer, offset, n);
            pendingStart += n;
            return n;
        }

        public bool Poll(int microSeconds, SocketSelectMode mode)
        {
            if (mode == SocketSelectMode.SelectRead && pendingStart != pendingEnd) return true;
            return tcp.Client.Poll(microSeconds, mode == SocketSelectMode.SelectRead ? SelectMode.SelectRead : SelectMode.SelectWrite);
        }

        internal string ReadLine()
        {
            var line = new StringBuilder();
            var one = new byte[1];
            while (Receive(one, 0, 1, SocketFlags.None) == 1)
            {
                if (one[0] == '\n') return line.ToString().TrimEnd('\r');
                line.Append((char)one[0]);
            }
            Close();
            throw new FtpException("Connection closed by the server.", FtpExceptionStatus.ConnectionClosed);
        }

        internal bool Closed { get; private set; }

        internal void Close() { Closed = true; tcp.Close(); }
    }

    public class Ftp
    {
        private TlsSocket control;
        private string host;
        private bool secureTransfers;
        private int busy;
        private readonly object sync = new object();

        public int Timeout { get; set; } = 60000;
        public FtpSettings Settings { get; } = new FtpSettings();
        public Rebex.FileLogWriter LogWriter { get; set; }
        public bool IsAuthenticated { get; private set; }
        public TlsSocket TlsSocket { get { return control; } }
        public event EventHandler<FtpTransferProgressChangedEventArgs> TransferProgressChanged;

        public bool IsConnected { get { var c = control; return c != null && !c.Closed; } }

        public FtpState State
        {
            get { return !IsConnected ? FtpState.Disconnected : busy > 0 ? FtpState.Busy : FtpState.Ready; }
        }

        /// <summary>PROT P on the data channel (PROT C when false).</summary>
        public bool SecureTransfers
        {
            get { return secureTransfers; }
            set { secureTransfers = value; if (IsAuthenticated) Run(() => SetProtection(this, value)); }
        }

        public void Connect(string serverName, int serverPort, SslMode security)
        {
            var tcp = new TcpClient();
            try
            {
                if (!tcp.ConnectAsync(serverName, serverPort).Wait(Timeout))
                    throw new TimeoutException("Connection to " + serverName + " timed out.");
            }
            catch (Exception ex)
            {
                tcp.Close();
                throw new FtpException("Cannot connect to " + serverName + ":" + serverPort + ".", FtpExceptionStatus.ConnectFailure, ex);
            }
            tcp.ReceiveTimeout = tcp.SendTimeout = Timeout;
            host = serverName;
            IsAuthenticated = false;
            control = new TlsSocket(tcp);
            Run(() =>
            {
                if (security == SslMode.Implicit) control.Stream = StartTls(tcp.GetStream());
                Expect(Read(), 220);
                if (security == SslMode.Explicit)
                {
                    Expect(Command("AUTH TLS"), 234);
                    control.Stream = StartTls(tcp.GetStream());
                }
            });
        }

        public void Login(string userName, string password)
        {
            Run(() =>
            {
                var reply = Command("USER " + userName);
                if (reply.Code == 331) reply = Command("PASS " + password);
                Expect(reply, 230);
                IsAuthenticated = true;
                if (control.Stream is SslStream) Command("PBSZ 0");
                if (secureTransfers) SetProtection(this, true);
            });
        }

        public void Disconnect()
        {
            var c = control;
            if (c == null) return;
            try { lock (sync) { Send("QUIT"); } } catch (Exception) { }
            c.Close();
            IsAuthenticated = false;
        }

        public void SendCommand(string command) { Run(() => Send(command)); }

        public FtpResponse ReadResponse() { return Run(() => Read()); }

        public void ChangeDirectory(string path) { Run(() => Expect(Command("CWD " + path), 250)); }

        public Task ChangeDirectoryAsync(string path, object state) { return Task.Run(() => ChangeDirectory(path)); }

        public string GetCurrentDirectory() { return Run(() => Quoted(Expect(Command("PWD"), 257))); }

        public string CreateDirectory(string path) { return Run(() => Quoted(Expect(Command("MKD " + path), 257))); }

        public void DeleteFile(string path) { Run(() => Expect(Command("DELE " + path), 250)); }

        public bool DirectoryExists(string path) { return Run(() => Facts(path)).Contains("type=dir;"); }

        public bool FileExists(string path) { return Run(() => Facts(path)).Contains("type=file;"); }

        public long GetFileLength(string path)
        {
            return Run(() =>
            {
                Command("TYPE I");
                return long.Parse(Expect(Command("SIZE " + path), 213).Raw.Substring(4).Trim());
            });
        }

        public FtpList GetList() { return Run(() => List("")); }

        public void Delete(string path, TraversalMode mode)
        {
            Run(() =>
            {
                if (mode == TraversalMode.Recursive)
                    foreach (var item in List(path))
                    {
                        if (item.IsFile) Expect(Command("DELE " + path + "/" + item.Name), 250);
                        else Delete(path + "/" + item.Name, mode);
                    }
                Expect(Command("RMD " + path), 250);
            });
        }

        /// <summary>
        /// FXP: the destination listens (PASV), this server connects to it (PORT) and sends the file
        /// (RETR before STOR). With an encrypted data channel this side takes the TLS client role (SSCN).
        /// </summary>
        public void CopyToAnotherServer(Ftp destination, string sourcePath, string destinationPath)
        {
            var start = DateTime.Now;
            long length = Run(() => destination.Run(() =>
            {
                SetProtection(destination, secureTransfers);
                if (secureTransfers) Expect(Command("SSCN ON"), 200);
                try
                {
                    Command("TYPE I");
                    destination.Command("TYPE I");
                    var pasv = destination.Expect(destination.Command("PASV"), 227).Raw;
                    int open = pasv.IndexOf('('), close = pasv.IndexOf(')');
                    Expect(Command("PORT " + pasv.Substring(open + 1, close - open - 1)), 200);
                    Send("RETR " + sourcePath);
                    destination.Send("STOR " + destinationPath);
                    var sent = Final(Expect(Read(), 150, 125));
                    var stored = destination.Final(destination.Expect(destination.Read(), 150, 125));
                    Expect(sent, 226, 250);
                    destination.Expect(stored, 226, 250);
                }
                finally
                {
                    if (secureTransfers) Command("SSCN OFF");
                    SetProtection(destination, destination.secureTransfers);
                }
                return long.Parse(destination.Expect(destination.Command("SIZE " + destinationPath), 213).Raw.Substring(4).Trim());
            }));
            double seconds = Math.Max((DateTime.Now - start).TotalSeconds, 0.001);
            foreach (var state in new[] { TransferProgressState.Transferring, TransferProgressState.End })
            {
                var e = new FtpTransferProgressChangedEventArgs { TransferState = state, BytesTransferred = length, BytesPerSecond = (long)(length / seconds) };
                TransferProgressChanged?.Invoke(this, e);
                destination.TransferProgressChanged?.Invoke(destination, e);
            }
        }

        // One operation at a time on a session; State reads Busy meanwhile. A socket or TLS failure
        // means the connection is gone.
        private T Run<T>(Func<T> operation)
        {
            var c = control;
            if (c == null || c.Closed) throw new FtpException("Not connected.", FtpExceptionStatus.ConnectionClosed);
            lock (sync)
            {
                busy++;
                try { return operation(); }
                catch (Exception ex) when (!(ex is FtpException))
                {
                    c.Close();
                    throw new FtpException(ex.Message, FtpExceptionStatus.ConnectionClosed, ex);
                }
                finally { busy--; }
            }
        }

        private void Run(Action operation) { Run(() => { operation(); return 0; }); }

        private static void SetProtection(Ftp session, bool secure)
        {
            if (session.control.Stream is SslStream) session.Expect(session.Command(secure ? "PROT P" : "PROT C"), 200);
        }

        private SslStream StartTls(Stream inner)
        {
            var ssl = Settings.SslAcceptAllCertificates
                ? new SslStream(inner, false, (s, c, ch, errors) => true)
                : new SslStream(inner, false);
            ssl.AuthenticateAsClient(host);
            return ssl;
        }

        private void Send(string command)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(command + "\r\n");
            control.Send(bytes, 0, bytes.Length, SocketFlags.None);
        }

        private FtpResponse Read()
        {
            string line = control.ReadLine(), raw = line;
            if (line.Length > 3 && line[3] == '-')
                while (!(line.Length > 3 && line.StartsWith(raw.Substring(0, 3)) && line[3] == ' '))
                {
                    line = control.ReadLine();
                    raw += "\r\n" + line;
                }
            int code;
            int.TryParse(raw.Substring(0, Math.Min(3, raw.Length)), out code);
            return new FtpResponse(code, raw + "\r\n");
        }

        private FtpResponse Command(string command)
        {
            Send(command);
            return Read();
        }

        private FtpResponse Expect(FtpResponse reply, params int[] codes)
        {
            if (Array.IndexOf(codes, reply.Code) < 0)
                throw new FtpException(reply.Raw.Trim(), FtpExceptionStatus.ProtocolError);
            return reply;
        }

        // Reads on to the final reply when the first one was preliminary (1xx).
        private FtpResponse Final(FtpResponse reply) { return reply.Code < 200 ? Read() : reply; }

        private static string Quoted(FtpResponse reply)
        {
            int open = reply.Raw.IndexOf('"'), close = reply.Raw.LastIndexOf('"');
            return close > open ? reply.Raw.Substring(open + 1, close - open - 1).Replace("\"\"", "\"") : reply.Raw.Substring(4).Trim();
        }

        // MLST facts of one path ("" when it does not exist).
        private string Facts(string path)
        {
            var reply = Command("MLST " + path);
            if (reply.Code != 250) return "";
            var lines = reply.Raw.Split('\n');
            return lines.Length > 1 ? lines[1].Trim().ToLowerInvariant() : "";
        }

        /// <summary>
        /// Lists only with MLSD over a passive data connection, so a server without MLSD gives a
        /// protocol error. Rebex's GetList also reads LIST output.
        /// </summary>
        private FtpList List(string path)
        {
            Command("TYPE A");
            var pasv = Expect(Command("PASV"), 227).Raw;
            int open = pasv.IndexOf('('), close = pasv.IndexOf(')');
            var p = pasv.Substring(open + 1, close - open - 1).Split(',');
            var data = new TcpClient();
            data.Connect(string.Join(".", p, 0, 4), int.Parse(p[4]) * 256 + int.Parse(p[5]));
            data.ReceiveTimeout = Timeout;
            var list = new FtpList();
            try
            {
                Expect(Command(path == "" ? "MLSD" : "MLSD " + path), 150, 125);
                Stream stream = data.GetStream();
                if (secureTransfers && control.Stream is SslStream) stream = StartTls(stream);
                using (var reader = new StreamReader(stream, Encoding.UTF8))
                    for (string line; (line = reader.ReadLine()) != null;)
                    {
                        int space = line.IndexOf(' ');
                        var facts = line.Substring(0, space).ToLowerInvariant();
                        if (facts.Contains("type=file;") || facts.Contains("type=dir;"))
                            list.Add(new FtpItem { Name = line.Substring(space + 1), IsFile = facts.Contains("type=file;") });
                    }
            }
            finally { data.Close(); }
            Expect(Read(), 226, 250);
            return list;
        }
    }
}
