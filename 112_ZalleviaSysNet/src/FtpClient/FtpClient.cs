// FTP client of Zallevia.Sys.Net.FtpClient: connect/login, passive data connections, size, rename, directories,
// listing, read/write streams, raw commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace Zallevia.Sys.Net.FtpClient
{
    public class FtpClient : IDisposable
    {
        private readonly object syncRoot = new object();
        private TcpClient control;
        private NetworkStream controlStream;
        private StreamReader controlReader;

        public FtpClient()
        {
            Port = 21;
            ConnectTimeout = 15000;
            ReadTimeout = 15000;
            DataConnectionReadTimeout = 15000;
            DataConnectionType = FtpDataConnectionType.PASV;
            EnableThreadSafeDataConnections = false;
            Encoding = Encoding.ASCII;
        }

        public string Host { get; set; }

        public int Port { get; set; }

        public NetworkCredential Credentials { get; set; }

        public int ConnectTimeout { get; set; }

        public int ReadTimeout { get; set; }

        public int DataConnectionReadTimeout { get; set; }

        public FtpDataConnectionType DataConnectionType { get; set; }

        public bool EnableThreadSafeDataConnections { get; set; }

        public Encoding Encoding { get; set; }

        /// <summary>
        /// Host without a port; a Host given as "name:port" (one colon) connects to that port instead of Port.
        /// </summary>
        private string HostName
        {
            get { var i = Host.IndexOf(':'); return i > 0 && i == Host.LastIndexOf(':') ? Host.Substring(0, i) : Host; }
        }

        private int HostPort
        {
            get { var i = Host.IndexOf(':'); int p; return i > 0 && i == Host.LastIndexOf(':') && int.TryParse(Host.Substring(i + 1), out p) ? p : Port; }
        }

        public bool IsConnected
        {
            get { return control != null && control.Connected; }
        }

        public void Connect()
        {
            lock (syncRoot)
            {
                if (IsConnected)
                    Disconnect();
                if (string.IsNullOrEmpty(Host))
                    throw new FtpException("No host has been specified");

                control = new TcpClient();
                var result = control.BeginConnect(HostName, HostPort, null, null);
                if (!result.AsyncWaitHandle.WaitOne(ConnectTimeout > 0 ? ConnectTimeout : System.Threading.Timeout.Infinite))
                {
                    control.Close();
                    control = null;
                    throw new TimeoutException(string.Format("Timed out trying to connect to {0}:{1}", Host, Port));
                }
                control.EndConnect(result);
                controlStream = control.GetStream();
                controlStream.ReadTimeout = ReadTimeout;
                controlReader = new StreamReader(controlStream, Encoding);

                var welcome = GetReply();
                if (!welcome.Success)
                    throw new FtpCommandException(welcome);

                if (Credentials != null)
                    Authenticate();

                var type = Execute("TYPE I");
                if (!type.Success)
                    throw new FtpCommandException(type);
            }
        }

        /// <summary>
        /// USER, then PASS when the server asks for it.
        /// </summary>
        protected virtual void Authenticate()
        {
            var reply = Execute("USER {0}", Credentials.UserName);
            if (!reply.Success)
                throw new FtpCommandException(reply);
            if (reply.Type == FtpResponseType.PositiveIntermediate)
            {
                reply = Execute("PASS {0}", Credentials.Password);
                if (!reply.Success)
                    throw new FtpCommandException(reply);
            }
        }

        public void Disconnect()
        {
            lock (syncRoot)
            {
                if (control == null)
                    return;
                try
                {
                    if (control.Connected)
                        Execute("QUIT");
                }
                catch (Exception)
                {
                }
                finally
                {
                    control.Close();
                    control = null;
                    controlStream = null;
                    controlReader = null;
                }
            }
        }

        public void Dispose()
        {
            Disconnect();
        }

        public FtpReply Execute(string command, params object[] args)
        {
            lock (syncRoot)
            {
                if (!IsConnected)
                    throw new FtpException("Not connected");
                var line = args != null && args.Length > 0 ? string.Format(command, args) : command;
                var bytes = Encoding.GetBytes(line + "\r\n");
                controlStream.Write(bytes, 0, bytes.Length);
                return GetReply();
            }
        }

        /// <summary>
        /// Reads one reply from the control connection (multi-line replies "123-...", "123 ..." included).
        /// </summary>
        public FtpReply GetReply()
        {
            lock (syncRoot)
            {
                if (!IsConnected)
                    throw new FtpException("Not connected");
                controlStream.ReadTimeout = ReadTimeout;
                var info = new StringBuilder();
                while (true)
                {
                    string line;
                    try
                    {
                        line = controlReader.ReadLine();
                    }
                    catch (IOException ex)
                    {
                        throw new TimeoutException("Timed out waiting for a server reply", ex);
                    }
                    if (line == null)
                        throw new FtpException("Connection closed by the server");
                    var m = Regex.Match(line, @"^(\d{3})([ -])(.*)$");
                    if (m.Success && m.Groups[2].Value == " ")
                        return new FtpReply { Code = m.Groups[1].Value, Message = m.Groups[3].Value, InfoMessages = info.ToString() };
                    info.AppendLine(line);
                }
            }
        }

        public string GetWorkingDirectory()
        {
            var reply = Execute("PWD");
            if (!reply.Success)
                throw new FtpCommandException(reply);
            var m = Regex.Match(reply.Message, "\"(.*)\"");
            return m.Success ? m.Groups[1].Value.Replace("\"\"", "\"") : reply.Message;
        }

        public void SetWorkingDirectory(string path)
        {
            var reply = Execute("CWD {0}", path);
            if (!reply.Success)
                throw new FtpCommandException(reply);
        }

        public virtual long GetFileSize(string path)
        {
            var reply = Execute("SIZE {0}", path);
            long size;
            if (!reply.Success || !long.TryParse(reply.Message.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out size))
                return -1;
            return size;
        }

        public bool FileExists(string path)
        {
            return Execute("SIZE {0}", path).Success;
        }

        public bool DirectoryExists(string path)
        {
            string pwd = GetWorkingDirectory();
            var reply = Execute("CWD {0}", path);
            if (!reply.Success)
                return false;
            Execute("CWD {0}", pwd);
            return true;
        }

        public void CreateDirectory(string path, bool force)
        {
            var normalized = path.Replace('\\', '/').TrimEnd('/');
            if (normalized.Length == 0 || DirectoryExists(normalized))
                return;
            if (force)
            {
                var slash = normalized.LastIndexOf('/');
                if (slash > 0)
                    CreateDirectory(normalized.Substring(0, slash), true);
            }
            var reply = Execute("MKD {0}", normalized);
            if (!reply.Success)
                throw new FtpCommandException(reply);
        }

        public void DeleteFile(string path)
        {
            var reply = Execute("DELE {0}", path);
            if (!reply.Success)
                throw new FtpCommandException(reply);
        }

        public void Rename(string path, string dest)
        {
            var reply = Execute("RNFR {0}", path);
            if (!reply.Success)
                throw new FtpCommandException(reply);
            reply = Execute("RNTO {0}", dest);
            if (!reply.Success)
                throw new FtpCommandException(reply);
        }

        /// <summary>
        /// Lists the working directory (MLSD-style "type=dir;... name" lines or UNIX "drwxr-xr-x ... name" lines).
        /// </summary>
        public FtpListItem[] GetListing()
        {
            return GetListing(null);
        }

        public FtpListItem[] GetListing(string path)
        {
            var items = new List<FtpListItem>();
            var basePath = path ?? GetWorkingDirectory();
            using (var stream = OpenDataStream(string.IsNullOrEmpty(path) ? "LIST" : "LIST " + path, 0))
            using (var reader = new StreamReader(stream, Encoding))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    var item = ParseListLine(line);
                    if (item == null)
                        continue;
                    item.FullName = basePath.TrimEnd('/') + "/" + item.Name;
                    items.Add(item);
                }
            }
            return items.ToArray();
        }

        private static FtpListItem ParseListLine(string line)
        {
            if (string.IsNullOrWhiteSpace(line))
                return null;
            var unix = Regex.Match(line, @"^([dl-])[rwxsStT-]{9}\s+\S+\s+\S+\s+\S+\s+(\d+)\s+\S+\s+\S+\s+\S+\s+(.+)$");
            if (unix.Success)
            {
                var type = unix.Groups[1].Value == "d" ? FtpFileSystemObjectType.Directory
                    : unix.Groups[1].Value == "l" ? FtpFileSystemObjectType.Link : FtpFileSystemObjectType.File;
                return new FtpListItem { Type = type, Size = long.Parse(unix.Groups[2].Value, CultureInfo.InvariantCulture), Name = unix.Groups[3].Value };
            }
            var dos = Regex.Match(line, @"^\S+\s+\S+\s+(<DIR>|\d+)\s+(.+)$");
            if (dos.Success)
            {
                var isDir = dos.Groups[1].Value == "<DIR>";
                return new FtpListItem { Type = isDir ? FtpFileSystemObjectType.Directory : FtpFileSystemObjectType.File, Size = isDir ? 0 : long.Parse(dos.Groups[1].Value, CultureInfo.InvariantCulture), Name = dos.Groups[2].Value };
            }
            return null;
        }

        protected virtual string GetReadCommandLine(string path)
        {
            return "RETR " + path;
        }

        protected virtual string GetWriteCommandLine(string path)
        {
            return "STOR " + path;
        }

        public Stream OpenRead(string path, FtpDataType type)
        {
            SetDataType(type);
            return OpenDataStream(GetReadCommandLine(path), 0);
        }

        public Stream OpenWrite(string path, FtpDataType type)
        {
            SetDataType(type);
            return OpenDataStream(GetWriteCommandLine(path), 0);
        }

        private void SetDataType(FtpDataType type)
        {
            var reply = Execute(type == FtpDataType.Binary ? "TYPE I" : "TYPE A");
            if (!reply.Success)
                throw new FtpCommandException(reply);
        }

        /// <summary>
        /// Opens a passive data connection, sends the command and returns the data stream;
        /// closing the stream reads the transfer's final reply.
        /// </summary>
        private Stream OpenDataStream(string command, long restart)
        {
            lock (syncRoot)
            {
                var reply = Execute("PASV");
                if (!reply.Success)
                    throw new FtpCommandException(reply);
                var m = Regex.Match(reply.Message, @"(\d+),(\d+),(\d+),(\d+),(\d+),(\d+)");
                if (!m.Success)
                    throw new FtpException("Malformed PASV response: " + reply.Message);
                var port = int.Parse(m.Groups[5].Value) * 256 + int.Parse(m.Groups[6].Value);
                // Like the control connection: the data connection goes to the host we are connected to.
                var data = new TcpClient();
                var result = data.BeginConnect(HostName, port, null, null);
                if (!result.AsyncWaitHandle.WaitOne(ConnectTimeout > 0 ? ConnectTimeout : System.Threading.Timeout.Infinite))
                {
                    data.Close();
                    throw new TimeoutException("Timed out opening the data connection");
                }
                data.EndConnect(result);
                reply = Execute(command);
                if (!reply.Success)
                {
                    data.Close();
                    throw new FtpCommandException(reply);
                }
                var stream = data.GetStream();
                stream.ReadTimeout = DataConnectionReadTimeout;
                return new FtpDataStream(this, data, stream);
            }
        }

        private sealed class FtpDataStream : Stream
        {
            private readonly FtpClient owner;
            private readonly TcpClient client;
            private readonly NetworkStream inner;
            private bool closed;

            public FtpDataStream(FtpClient owner, TcpClient client, NetworkStream inner)
            {
                this.owner = owner;
                this.client = client;
                this.inner = inner;
            }

            public override bool CanRead { get { return true; } }
            public override bool CanSeek { get { return false; } }
            public override bool CanWrite { get { return true; } }
            public override long Length { get { throw new NotSupportedException(); } }
            public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
            public override void Flush() { inner.Flush(); }
            public override int Read(byte[] buffer, int offset, int count) { return inner.Read(buffer, offset, count); }
            public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
            public override void SetLength(long value) { throw new NotSupportedException(); }
            public override void Write(byte[] buffer, int offset, int count) { inner.Write(buffer, offset, count); }

            protected override void Dispose(bool disposing)
            {
                if (!closed)
                {
                    closed = true;
                    inner.Close();
                    client.Close();
                    if (owner.IsConnected)
                    {
                        var reply = owner.GetReply();
                        if (!reply.Success)
                            throw new FtpCommandException(reply);
                    }
                }
                base.Dispose(disposing);
            }
        }
    }
}
