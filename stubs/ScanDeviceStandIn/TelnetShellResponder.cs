// Stand-in for a controller's Telnet shell (CPX-CEC/CECC style, used around FTP backup/restore): login with one user/password,
// then a small shell on 127.0.0.1 over the same folder the FTP stand-in serves (device path "/x/y" = root/x/y).
// State of its own: the running processes (plclinux runs at start; startftp starts vsftpd).
// Commands: pidof, killall, startftp, stopftp, /ffx/codesys/start, test -f F && echo "1" || echo "0", dd if=A of=B [...].
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace ScanDeviceStandIn
{
    public class TelnetShellResponder : IDisposable
    {
        private readonly TcpListener listener;
        private readonly string root;
        private readonly string user;
        private readonly string password;
        private readonly string prompt;
        private readonly Dictionary<string, int> processes = new Dictionary<string, int>();
        private int nextPid = 100;
        private volatile bool stop;

        public TelnetShellResponder(string root, int port, string user, string password, string prompt = "# ")
        {
            this.root = Path.GetFullPath(root);
            this.user = user;
            this.password = password;
            this.prompt = prompt;
            Start("plclinux");
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(AcceptLoop) { IsBackground = true, Name = "TelnetShell" }.Start();
        }

        public int Port { get; private set; }

        /// <summary>Every command line the shell received, in order.</summary>
        public List<string> Commands { get; } = new List<string>();

        public bool IsRunning(string process)
        {
            lock (processes) return processes.ContainsKey(process);
        }

        private void Start(string process)
        {
            lock (processes)
                if (!processes.ContainsKey(process))
                    processes[process] = nextPid++;
        }

        private string Local(string devicePath)
        {
            return Path.Combine(root, devicePath.Trim('"').TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
        }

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

        private static string ReadLine(Stream stream)
        {
            var line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0 && b != '\n')
                if (b != '\r' && b < 128) line.Append((char)b);
            return b < 0 && line.Length == 0 ? null : line.ToString();
        }

        private void Session(TcpClient client)
        {
            using (client)
            {
                var stream = client.GetStream();
                Action<string> write = text => { var bytes = Encoding.ASCII.GetBytes(text); stream.Write(bytes, 0, bytes.Length); };
                try
                {
                    while (true)
                    {
                        write("login: ");
                        var name = ReadLine(stream);
                        if (name == null) return;
                        write("Password: ");
                        var pwd = ReadLine(stream);
                        if (pwd == null) return;
                        if (name == user && pwd == password) break;
                        write("Login incorrect\r\n");
                    }
                    write(prompt);
                    string line;
                    while ((line = ReadLine(stream)) != null)
                    {
                        line = line.Trim();
                        if (line == "exit") return;
                        lock (Commands) Commands.Add(line);
                        var output = Execute(line);
                        write((output.Length > 0 ? output + "\r\n" : string.Empty) + prompt);
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        private string Execute(string line)
        {
            Match m;
            if ((m = Regex.Match(line, @"^pidof (\S+)$")).Success)
                lock (processes) return processes.TryGetValue(m.Groups[1].Value, out int pid) ? pid.ToString() : string.Empty;
            if ((m = Regex.Match(line, @"^killall (\S+)$")).Success)
                lock (processes) return processes.Remove(m.Groups[1].Value) ? string.Empty : "killall: " + m.Groups[1].Value + ": no process killed";
            if (line == "startftp") { Start("vsftpd"); return string.Empty; }
            if (line == "stopftp") { lock (processes) processes.Remove("vsftpd"); return string.Empty; }
            if (line == "/ffx/codesys/start") { Start("plclinux"); return string.Empty; }
            if ((m = Regex.Match(line, @"^test -f (\S+) && echo ""?1""? \|\| echo ""?0""?$")).Success)
                return File.Exists(Local(m.Groups[1].Value)) ? "1" : "0";
            if ((m = Regex.Match(line, @"^dd if=(\S+) of=(\S+)")).Success)
            {
                var from = Local(m.Groups[1].Value);
                if (!File.Exists(from)) return "dd: " + m.Groups[1].Value + ": No such file or directory";
                var to = Local(m.Groups[2].Value);
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(from, to, true);
                return "records in\r\nrecords out";
            }
            return "sh: " + line.Split(' ')[0] + ": not found";
        }

        public void Dispose()
        {
            stop = true;
            listener.Stop();
        }
    }
}
