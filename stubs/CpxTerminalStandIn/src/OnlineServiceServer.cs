// Stand-in for a CPX terminal (device): the CODESYS controller it belongs to, as the IDE stand-in's online device reaches
// it (TCP, loopback only; framing of stubs/_3S.CoDeSys.Core/Online.cs: each message preceded by its int32 length;
// request = int32 group, int32 service, int32 tag count, tags (int32 id, int32 length, bytes); reply = int32 tag count
// and the tags). Service group 991 passes a CI command to the terminal (tag 0: uint32 module type, uint32 instance,
// ASCII command, zero padded; reply tag 0: "=" and the answer; a command the terminal leaves unanswered gets no tag). Service group 0x14, service 1 reads the controller's
// diagnosis log (tag 0: uint32 index; reply tag 0: the 429-byte message, or nothing after the last).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace CpxTerminalStandIn
{
    public class OnlineServiceServer : IDisposable
    {
        public const int CiServiceGroup = 991;
        public const int DiagnosisServiceGroup = 0x14;
        public const int MessageSize = 429;

        readonly CpxTerminal terminal;
        readonly TcpListener listener;
        readonly Thread thread;
        volatile bool stopping;

        public OnlineServiceServer(CpxTerminal terminal, string address, int port)
        {
            IPAddress ip = IPAddress.Parse(address);
            if (!IPAddress.IsLoopback(ip)) throw new ArgumentException("The stand-in listens on a loopback address only: " + address);
            this.terminal = terminal;
            listener = new TcpListener(ip, port);
            listener.Start();
            thread = new Thread(Run) { IsBackground = true, Name = "CpxTerminalStandIn online services" };
            thread.Start();
        }

        public IPEndPoint LocalEndPoint { get { return (IPEndPoint)listener.LocalEndpoint; } }

        void Run()
        {
            while (!stopping)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                new Thread(() => Serve(client)) { IsBackground = true, Name = "CpxTerminalStandIn online client" }.Start();
            }
        }

        void Serve(TcpClient client)
        {
            using (client)
            {
                var stream = client.GetStream();
                try
                {
                    while (!stopping)
                    {
                        byte[] length = ReadExactly(stream, 4);
                        if (length == null) return;
                        var request = new BinaryReader(new MemoryStream(ReadExactly(stream, BitConverter.ToInt32(length, 0))));
                        int group = request.ReadInt32(), service = request.ReadInt32(), count = request.ReadInt32();
                        var tags = new Dictionary<int, byte[]>();
                        for (int i = 0; i < count; i++)
                        {
                            int id = request.ReadInt32();
                            tags[id] = request.ReadBytes(request.ReadInt32());
                        }
                        byte[] reply = Answer(group, service, tags);
                        var answer = new MemoryStream();
                        var writer = new BinaryWriter(answer);
                        writer.Write(reply == null ? 0 : 1);
                        if (reply != null)
                        {
                            writer.Write(0);
                            writer.Write(reply.Length);
                            writer.Write(reply);
                        }
                        byte[] bytes = answer.ToArray();
                        stream.Write(BitConverter.GetBytes(bytes.Length), 0, 4);
                        stream.Write(bytes, 0, bytes.Length);
                    }
                }
                catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is EndOfStreamException) { }
            }
        }

        /// <summary>The content of reply tag 0, or null for a reply without tags.</summary>
        byte[] Answer(int group, int service, Dictionary<int, byte[]> tags)
        {
            byte[] data;
            if (!tags.TryGetValue(0, out data)) return null;
            if (group == CiServiceGroup && data.Length >= 8)
            {
                // the controller drives one terminal: the request of any module type and instance (the terminal, or one
                // of its modules; the CI command names the module itself) goes to it
                string reply = terminal.Answer(Encoding.ASCII.GetString(data, 8, data.Length - 8).TrimEnd('\0'));
                return reply == null ? null : Encoding.ASCII.GetBytes("=" + reply);
            }
            if (group == DiagnosisServiceGroup && service == 1 && data.Length >= 4)
            {
                var log = terminal.DiagnosisLog();
                int index = (int)BitConverter.ToUInt32(data, 0);
                return index < log.Count ? Message(index, log) : new byte[0];
            }
            return null;
        }

        /// <summary>Index, count, message id, related id, classification (5 error, 6 error gone), uptime, application, error number, text.</summary>
        byte[] Message(int index, List<Tuple<int, int, uint, bool>> log)
        {
            var entry = log[index];
            var message = new byte[MessageSize];
            BitConverter.GetBytes((uint)index).CopyTo(message, 0);
            BitConverter.GetBytes((uint)log.Count).CopyTo(message, 4);
            BitConverter.GetBytes((uint)(index + 1)).CopyTo(message, 8);
            message[16] = (byte)(entry.Item4 ? 5 : 6);
            BitConverter.GetBytes(entry.Item3).CopyTo(message, 17);
            Encoding.ASCII.GetBytes("Application").CopyTo(message, 21);
            BitConverter.GetBytes((ushort)entry.Item2).CopyTo(message, 53);
            string module = entry.Item1 < terminal.Modules.Count ? terminal.Modules[entry.Item1].ShortText : "?";
            byte[] text = Encoding.ASCII.GetBytes(string.Format("Module {0} ({1}): error {2}", entry.Item1, module, entry.Item2));
            Array.Copy(text, 0, message, 55, Math.Min(text.Length, 374));
            return message;
        }

        static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0)
                {
                    if (read == 0) return null;
                    throw new EndOfStreamException();
                }
                read += n;
            }
            return buffer;
        }

        public void Dispose()
        {
            stopping = true;
            listener.Stop();
            thread.Join(2000);
        }
    }
}
