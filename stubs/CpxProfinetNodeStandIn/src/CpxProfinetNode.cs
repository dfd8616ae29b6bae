// Stand-in for a CPX PROFINET bus node (CPX-FB33/34/35, CPX-FB43/44/45, CPX-E-PN, CTEU-PN,
// CPX-AP-I-PN) as the native firmware tool libraries reach it: a TCP line protocol on loopback
// (HELLO, CI <command>, DOWNLOAD <length> <flags> + image, STATUS) answered from the node's own state.
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace CpxProfinetNodeStandIn
{
    /// <summary>How the node answers the identification commands (they differ between the families).</summary>
    public enum NodeProfile
    {
        /// <summary>CPX-FBxx / CPX-E-PN: "DV" gives four fields, serial number bytes via "do6" and "DO&lt;n&gt;".</summary>
        CpxBusNode,
        /// <summary>CPX-AP-I-PN: "DV" gives three fields, module code and serial number via "dm0".</summary>
        CpxApI,
        /// <summary>CTEU-PN: "DV" gives three fields, serial number via "SJS0".</summary>
        Cteu
    }

    public class CpxProfinetNode : IDisposable
    {
        public const int DefaultPort = 8991;

        private readonly TcpListener _listener;
        private readonly Thread _thread;
        private readonly object _lock = new object();
        private volatile bool _running = true;
        private byte[] _pendingImage;
        private int _written;
        private int _state;

        /// <summary>Listens on the port given (0: a free one) and points the firmware tool library stand-in of this process at it.</summary>
        public CpxProfinetNode(string deviceType, NodeProfile profile, int port = 0)
        {
            DeviceType = deviceType;
            Profile = profile;
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            Environment.SetEnvironmentVariable("FMT_STANDIN_PORT", Port.ToString(CultureInfo.InvariantCulture));
            _thread = new Thread(Accept) { IsBackground = true, Name = "CPX PROFINET stand-in" };
            _thread.Start();
        }

        public int Port { get; }
        public string DeviceType { get; }
        public NodeProfile Profile { get; }
        public uint Revision { get; set; } = 2;
        public uint ModuleCode { get; set; } = 222;
        public uint SubModuleCode { get; set; } = 1;
        public string SoftwareRevision { get; set; } = "V1.0.0";
        public int HardwareRevision { get; set; } = 3;
        public string ProtocolName { get; set; } = "PROFINET IO";
        public int Slot { get; set; } = 0;
        public uint SerialNumber { get; set; } = 0x1A2B3C4D;

        /// <summary>Bytes written to the flash per STATUS query while a download runs.</summary>
        public int BytesPerStep { get; set; } = 64;

        /// <summary>The image taken by the last completed download.</summary>
        public byte[] FlashedImage { get; private set; }

        public int Connections { get; private set; }

        private void Accept()
        {
            while (_running)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                lock (_lock)
                    Connections++;
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                try
                {
                    string line;
                    while ((line = ReadLine(stream)) != null)
                    {
                        string answer;
                        lock (_lock)
                            answer = Execute(line, stream);
                        var bytes = Encoding.ASCII.GetBytes(answer + "\n");
                        stream.Write(bytes, 0, bytes.Length);
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        private static string ReadLine(Stream stream)
        {
            var builder = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) != -1)
            {
                if (b == '\n')
                    return builder.ToString();
                builder.Append((char)b);
            }
            return builder.Length > 0 ? builder.ToString() : null;
        }

        private string Execute(string line, Stream stream)
        {
            if (line == "HELLO")
                return string.Format(CultureInfo.InvariantCulture, "OK {0} {1} {2}", Revision, ModuleCode, SubModuleCode);
            if (line.StartsWith("CI ", StringComparison.Ordinal))
                return CiCommand(line.Substring(3));
            if (line.StartsWith("DOWNLOAD ", StringComparison.Ordinal))
                return Download(line, stream);
            if (line == "STATUS")
                return Status();
            return "ERR 3";
        }

        private string CiCommand(string command)
        {
            if (command == "DV")
            {
                switch (Profile)
                {
                    case NodeProfile.CpxBusNode:
                        return "OK " + DeviceType + ",SW:" + SoftwareRevision + ",HW:" + HardwareRevision + ",Protocol " + ProtocolName;
                    case NodeProfile.CpxApI:
                        return "OK SW:" + SoftwareRevision + ",HW:" + HardwareRevision + ",CPX-AP-PN";
                    default:
                        return "OK SW:" + SoftwareRevision + ",HW:" + HardwareRevision + "," + DeviceType;
                }
            }
            if (command == "do6")
                return "OK =" + Slot.ToString(CultureInfo.InvariantCulture);
            if (command.StartsWith("DO", StringComparison.Ordinal) && int.TryParse(command.Substring(2), out var address))
            {
                // Serial number bytes, most significant first, at 784 + 4 * slot.
                var index = address - (784 + 4 * Slot);
                if (index < 0 || index > 3)
                    return "OK =0";
                return "OK =" + ((SerialNumber >> (8 * (3 - index))) & 0xFF).ToString(CultureInfo.InvariantCulture);
            }
            if (command == "dm0")
                return "OK =" + ModuleCode.ToString(CultureInfo.InvariantCulture) + "," + SubModuleCode + ",0,0," + Revision + "," + SerialNumber.ToString("X8", CultureInfo.InvariantCulture);
            if (command == "SJS0")
                return "OK =" + SerialNumber.ToString(CultureInfo.InvariantCulture);
            return "ERR 72";
        }

        private string Download(string line, Stream stream)
        {
            var parts = line.Split(' ');
            var length = int.Parse(parts[1], CultureInfo.InvariantCulture);
            var image = new byte[length];
            var read = 0;
            while (read < length)
            {
                var n = stream.Read(image, read, length - read);
                if (n <= 0)
                    throw new IOException("Connection closed during download");
                read += n;
            }
            if (_state != 0)
                return "ERR 90";
            if (length == 0)
                return "ERR 64";
            _pendingImage = image;
            _written = 0;
            _state = 1;
            return "OK";
        }

        /// <summary>
        /// States: 1 erasing, 2 writing (advances BytesPerStep per query), 3 restarting, 0 idle.
        /// Answer: busy error state percent text.
        /// </summary>
        private string Status()
        {
            switch (_state)
            {
                case 1:
                    _state = 2;
                    return "1 0 1 100 erasing";
                case 2:
                    _written = Math.Min(_pendingImage.Length, _written + BytesPerStep);
                    var percent = (uint)(100L * _written / _pendingImage.Length);
                    if (_written == _pendingImage.Length)
                        _state = 3;
                    return "1 0 2 " + percent + " writing";
                case 3:
                    FlashedImage = _pendingImage;
                    _pendingImage = null;
                    _state = 0;
                    return "0 0 3 100 done";
                default:
                    return "0 0 0 0 idle";
            }
        }

        public void Dispose()
        {
            _running = false;
            _listener.Stop();
        }
    }

    public static class Program
    {
        /// <summary>
        /// Usage: CpxProfinetNodeStandIn.exe [deviceType=CPX-FB33] [profile=CpxBusNode|CpxApI|Cteu] [port=8991].
        /// The native stand-in libraries find the node through FMT_STANDIN_PORT (default 8991).
        /// </summary>
        public static int Main(string[] args)
        {
            var deviceType = args.Length > 0 ? args[0] : "CPX-FB33";
            var profile = args.Length > 1 ? (NodeProfile)Enum.Parse(typeof(NodeProfile), args[1]) : NodeProfile.CpxBusNode;
            var port = args.Length > 2 ? int.Parse(args[2], CultureInfo.InvariantCulture) : CpxProfinetNode.DefaultPort;
            using (var node = new CpxProfinetNode(deviceType, profile, port))
            {
                Console.WriteLine($"{deviceType} stand-in listening on 127.0.0.1:{node.Port} (TCP). Press Enter to stop.");
                Console.ReadLine();
            }
            return 0;
        }
    }
}
