// Stand-in for a device's FTP server (backup/restore and file transfer): serves a folder of its own on 127.0.0.1,
// with one user/password, passive data connections only.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ScanDeviceStandIn
{
    public class FtpServer : IDisposable
    {
        private readonly TcpListener listener;
        private readonly string root;
        private readonly string user;
        private readonly string password;
        private volatile bool stop;

        public FtpServer(string root, int port, string user, string password)
        {
            this.root = Path.GetFullPath(root);
            Directory.CreateDirectory(this.root);
            this.user = user;
            this.password = password;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(AcceptLoop) { IsBackground = true, Name = "FtpServer" }.Start();
        }

        public int Port { get; private set; }

        public string Root { get { return root; } }

        private void AcceptLoop()
        {
            while (!stop)
            {
                try
                {
                    var client = listener.AcceptTcpClient();
                    new Thread(() => Session(client)) { IsBackground = true }.Start();
                }
                catch (Exception)
                {
                    if (stop) return;
                }
            }
        }

        private string Map(string cwd, string path)
        {
            var virt = string.IsNullOrEmpty(path) ? cwd : path.Replace('\\', '/');
            if (!virt.StartsWith("/"))
                virt = cwd.TrimEnd('/') + "/" + virt;
            var parts = new System.Collections.Generic.List<string>();
            foreach (var p in virt.Split('/'))
            {
                if (p.Length == 0 || p == ".") continue;
                if (p == "..") { if (parts.Count > 0) parts.RemoveAt(parts.Count - 1); continue; }
                parts.Add(p);
            }
            return "/" + string.Join("/", parts);
        }

        private string Local(string virt)
        {
            return Path.Combine(root, virt.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
        }

        private void Session(TcpClient client)
        {
            using (client)
            {
                var stream = client.GetStream();
                var reader = new StreamReader(stream, Encoding.ASCII);
                var writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                string cwd = "/";
                bool loggedIn = false;
                string pendingUser = null;
                string renameFrom = null;
                TcpListener passive = null;
                writer.WriteLine("220 Stand-in device FTP ready");
                string line;
                try
                {
                    while ((line = reader.ReadLine()) != null)
                    {
                        var space = line.IndexOf(' ');
                        var cmd = (space < 0 ? line : line.Substring(0, space)).ToUpperInvariant();
                        var arg = space < 0 ? string.Empty : line.Substring(space + 1);
                        if (cmd == "USER") { pendingUser = arg; writer.WriteLine("331 Password required"); continue; }
                        if (cmd == "PASS")
                        {
                            loggedIn = pendingUser == user && arg == password;
                            writer.WriteLine(loggedIn ? "230 Logged in" : "530 Login incorrect");
                            continue;
                        }
                        if (cmd == "QUIT") { writer.WriteLine("221 Bye"); return; }
                        if (!loggedIn) { writer.WriteLine("530 Not logged in"); continue; }
                        switch (cmd)
                        {
                            case "SYST": writer.WriteLine("215 UNIX Type: L8"); break;
                            case "NOOP": writer.WriteLine("200 OK"); break;
                            case "TYPE": writer.WriteLine("200 Type set to " + arg); break;
                            case "PWD": writer.WriteLine("257 \"" + cwd + "\" is the current directory"); break;
                            case "CWD":
                                {
                                    var target = Map(cwd, arg);
                                    if (Directory.Exists(Local(target))) { cwd = target; writer.WriteLine("250 OK"); }
                                    else writer.WriteLine("550 No such directory");
                                    break;
                                }
                            case "CDUP": cwd = Map(cwd, ".."); writer.WriteLine("250 OK"); break;
                            case "MKD":
                                {
                                    var target = Map(cwd, arg);
                                    if (Directory.Exists(Local(target))) { writer.WriteLine("550 Exists"); break; }
                                    Directory.CreateDirectory(Local(target));
                                    writer.WriteLine("257 \"" + target + "\" created");
                                    break;
                                }
                            case "DELE":
                                {
                                    var f = Local(Map(cwd, arg));
                                    if (File.Exists(f)) { File.Delete(f); writer.WriteLine("250 Deleted"); }
                                    else writer.WriteLine("550 No such file");
                                    break;
                                }
                            case "SIZE":
                                {
                                    var f = Local(Map(cwd, arg));
                                    if (File.Exists(f)) writer.WriteLine("213 " + new FileInfo(f).Length.ToString(CultureInfo.InvariantCulture));
                                    else writer.WriteLine("550 No such file");
                                    break;
                                }
                            case "RNFR":
                                {
                                    var f = Local(Map(cwd, arg));
                                    if (File.Exists(f) || Directory.Exists(f)) { renameFrom = f; writer.WriteLine("350 Ready for RNTO"); }
                                    else writer.WriteLine("550 No such file");
                                    break;
                                }
                            case "RNTO":
                                {
                                    if (renameFrom == null) { writer.WriteLine("503 RNFR first"); break; }
                                    var to = Local(Map(cwd, arg));
                                    if (File.Exists(renameFrom)) File.Move(renameFrom, to); else Directory.Move(renameFrom, to);
                                    renameFrom = null;
                                    writer.WriteLine("250 Renamed");
                                    break;
                                }
                            case "PASV":
                                {
                                    passive?.Stop();
                                    passive = new TcpListener(IPAddress.Loopback, 0);
                                    passive.Start();
                                    var p = ((IPEndPoint)passive.LocalEndpoint).Port;
                                    writer.WriteLine(string.Format("227 Entering Passive Mode (127,0,0,1,{0},{1})", p / 256, p % 256));
                                    break;
                                }
                            case "LIST":
                            case "NLST":
                            case "RETR":
                            case "STOR":
                                {
                                    if (passive == null) { writer.WriteLine("425 Use PASV first"); break; }
                                    var path = cmd == "LIST" || cmd == "NLST" ? Map(cwd, arg.StartsWith("-") ? string.Empty : arg) : Map(cwd, arg);
                                    var local = Local(path);
                                    if (cmd == "RETR" && !File.Exists(local)) { writer.WriteLine("550 No such file"); passive.Stop(); passive = null; break; }
                                    if ((cmd == "LIST" || cmd == "NLST") && !Directory.Exists(local)) { writer.WriteLine("550 No such directory"); passive.Stop(); passive = null; break; }
                                    writer.WriteLine("150 Opening data connection");
                                    using (var data = passive.AcceptTcpClient())
                                    using (var ds = data.GetStream())
                                    {
                                        if (cmd == "RETR")
                                            using (var fs = File.OpenRead(local)) fs.CopyTo(ds);
                                        else if (cmd == "STOR")
                                            using (var fs = File.Create(local)) ds.CopyTo(fs);
                                        else
                                        {
                                            var sb = new StringBuilder();
                                            foreach (var d in new DirectoryInfo(local).GetDirectories().OrderBy(x => x.Name))
                                                sb.Append(cmd == "NLST" ? d.Name + "\r\n" : string.Format(CultureInfo.InvariantCulture, "drwxr-xr-x 1 owner group {0} Jan 01 00:00 {1}\r\n", 0, d.Name));
                                            foreach (var f in new DirectoryInfo(local).GetFiles().OrderBy(x => x.Name))
                                                sb.Append(cmd == "NLST" ? f.Name + "\r\n" : string.Format(CultureInfo.InvariantCulture, "-rw-r--r-- 1 owner group {0} Jan 01 00:00 {1}\r\n", f.Length, f.Name));
                                            var bytes = Encoding.ASCII.GetBytes(sb.ToString());
                                            ds.Write(bytes, 0, bytes.Length);
                                        }
                                    }
                                    passive.Stop();
                                    passive = null;
                                    writer.WriteLine("226 Transfer complete");
                                    break;
                                }
                            default:
                                writer.WriteLine("502 Command not implemented");
                                break;
                        }
                    }
                }
                catch (IOException)
                {
                }
                finally
                {
                    passive?.Stop();
                }
            }
        }

        public void Dispose()
        {
            stop = true;
            listener.Stop();
        }
    }
}
