using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Zallevia.Scan.Net.Utils
{
    /// <summary>
    /// Small telnet client for the device shells: logs in (answers "login:" and "Password:" prompts), then sends one
    /// command at a time and returns its output up to the next shell prompt. Telnet option requests are refused.
    /// The host may be given as "host:port" (default port 23).
    /// </summary>
    public class Telnet : IDisposable
    {
        private const byte Iac = 255, Dont = 254, Do = 253, Wont = 252, Will = 251, Sb = 250, Se = 240;

        private TcpClient client;
        private NetworkStream stream;
        private string[] prompts = new string[0];
        private int timeout = 5000;

        public bool Connected
        {
            get { return client != null && client.Connected; }
        }

        /// <summary>
        /// Connects and logs in; the session is ready when one of the prompts appears. Timeout in milliseconds.
        /// </summary>
        public void Login(string hostname, string user, string pwd, string[] shellPrompts, uint timeoutMilliseconds)
        {
            Close();
            timeout = timeoutMilliseconds > 0 ? (int)timeoutMilliseconds : 5000;
            prompts = shellPrompts ?? new string[0];
            string host = hostname;
            int port = 23;
            int colon = hostname.LastIndexOf(':');
            if (colon > 0 && hostname.IndexOf(':') == colon)
            {
                host = hostname.Substring(0, colon);
                port = int.Parse(hostname.Substring(colon + 1));
            }
            client = new TcpClient();
            if (!client.ConnectAsync(host, port).Wait(timeout))
            {
                Close();
                throw new IOException("Telnet connection to " + hostname + " timed out.");
            }
            stream = client.GetStream();

            bool timedOut;
            string response = ReadUntil(new[] { "login:", "Login:" }, out timedOut);
            if (!timedOut)
            {
                Write(user + "\r\n");
                response = ReadUntil(Combine(new[] { "Password:", "password:" }, prompts), out timedOut);
                if (!timedOut && response.IndexOf("assword:", StringComparison.Ordinal) >= 0)
                {
                    Write(pwd + "\r\n");
                    response = ReadUntil(Combine(new[] { "Login incorrect", "incorrect" }, prompts), out timedOut);
                }
            }
            if (timedOut || response.IndexOf("incorrect", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                Close();
                throw new IOException("Telnet login to " + hostname + " failed.");
            }
        }

        public void Login(string hostname, string user, string pwd, string[] shellPrompts, int timeoutMilliseconds)
        {
            Login(hostname, user, pwd, shellPrompts, (uint)Math.Max(0, timeoutMilliseconds));
        }

        public string SendCommand(string command)
        {
            bool timedOut;
            return SendCommand(command, out timedOut);
        }

        /// <summary>
        /// Sends the command and returns what the device printed before the next prompt (the echoed command removed).
        /// </summary>
        public string SendCommand(string command, out bool timedOut)
        {
            if (!Connected)
                throw new InvalidOperationException("Telnet session is not connected.");
            Write(command + "\r\n");
            string output = ReadUntil(prompts, out timedOut);
            foreach (string prompt in prompts)
            {
                if (output.EndsWith(prompt, StringComparison.Ordinal))
                {
                    output = output.Substring(0, output.Length - prompt.Length);
                    break;
                }
            }
            int echo = output.IndexOf(command, StringComparison.Ordinal);
            if (echo >= 0)
                output = output.Substring(echo + command.Length);
            return output.Trim('\r', '\n', ' ');
        }

        public bool IsProcessRunning(string processName)
        {
            bool timedOut;
            return IsProcessRunning(processName, out timedOut);
        }

        /// <summary>
        /// True when a process of that name runs on the device (asked with pidof).
        /// </summary>
        public bool IsProcessRunning(string processName, out bool timedOut)
        {
            string output = SendCommand("pidof " + processName, out timedOut);
            foreach (string word in output.Split(new[] { ' ', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int pid;
                if (int.TryParse(word, out pid))
                    return true;
            }
            return false;
        }

        public void Close()
        {
            if (stream != null)
                stream.Dispose();
            if (client != null)
                client.Close();
            stream = null;
            client = null;
        }

        public void Dispose()
        {
            Close();
        }

        private void Write(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        private string ReadUntil(string[] endings, out bool timedOut)
        {
            StringBuilder received = new StringBuilder();
            DateTime end = DateTime.Now.AddMilliseconds(timeout);
            timedOut = false;
            while (true)
            {
                string current = received.ToString().TrimEnd(' ');
                foreach (string ending in endings)
                {
                    if (ending.Length > 0 && current.EndsWith(ending.TrimEnd(' '), StringComparison.Ordinal))
                        return received.ToString();
                }
                if (DateTime.Now > end)
                {
                    timedOut = true;
                    return received.ToString();
                }
                if (!stream.DataAvailable)
                {
                    Thread.Sleep(10);
                    continue;
                }
                int nextByte = stream.ReadByte();
                if (nextByte < 0)
                {
                    timedOut = true;
                    return received.ToString();
                }
                if (nextByte == Iac)
                    Negotiate();
                else if (nextByte != 0)
                    received.Append((char)nextByte);
            }
        }

        private void Negotiate()
        {
            int verb = stream.ReadByte();
            if (verb == Sb)
            {
                int previous = 0, current;
                while ((current = stream.ReadByte()) >= 0 && !(previous == Iac && current == Se))
                    previous = current;
                return;
            }
            int option = stream.ReadByte();
            if (verb == Do)
                stream.Write(new[] { Iac, Wont, (byte)option }, 0, 3);
            else if (verb == Will)
                stream.Write(new[] { Iac, Dont, (byte)option }, 0, 3);
        }

        private static string[] Combine(string[] first, string[] second)
        {
            string[] all = new string[first.Length + second.Length];
            first.CopyTo(all, 0);
            second.CopyTo(all, first.Length);
            return all;
        }
    }
}
