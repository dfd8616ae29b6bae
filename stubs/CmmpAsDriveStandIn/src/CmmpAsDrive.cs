// Stand-in for a CMMP-AS servo drive on its MTX/UDP service port (8802): answers the MTX object
// commands (OR/OW/ON/OX/OI), the CAN object commands (?IIIISS / =IIIISS:V), BOOT?, SAVE!, RESET!
// and the firmware download commands FWDS/FWDT/FWDE/FWDC from a small state of its own; on its parameter text channel
// also the boot loader's service mode that takes S-record firmware (AnswerBootLoader).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace CmmpAsDriveStandIn
{
    /// <summary>
    /// A CMMP-AS drive: identity objects, a parameter database of four sections (base parameters,
    /// position set, cam header, cam data), parameter values that live in RAM until SAVE! and are
    /// reloaded from the saved copy by RESET!, and a boot loader that takes S-record firmware.
    /// </summary>
    public class CmmpAsDrive : IDisposable
    {
        public const int DefaultPort = 8802;

        // Parameter database objects (component 1).
        private const int KoPrmType = 0x10020;
        private const int KoPrmVersion = 0x10021;
        private const int KoPrmPtr = 0x10022;
        private const int KoPrmKoNr = 0x10023;
        private const int KoRs232 = 0x10010;
        // Position set record selector.
        private const int KoPositionSelect = 0x0555;

        private readonly object _lock = new object();
        private readonly UdpClient _udp;
        private readonly Thread _thread;
        private volatile bool _running = true;

        // RAM values, the saved copy and the limits of every known object (key: component << 16 | index).
        private Dictionary<long, long> _values = new Dictionary<long, long>();
        private Dictionary<long, long> _saved = new Dictionary<long, long>();
        private readonly Dictionary<long, long> _maximum = new Dictionary<long, long>();
        // Objects whose value depends on a selector object (array cells, position set records).
        private readonly Dictionary<long, long> _selectorOf = new Dictionary<long, long>();
        private readonly Dictionary<int, List<long>> _database = new Dictionary<int, List<long>>();
        private readonly Dictionary<int, long> _databaseVersion = new Dictionary<int, long>();
        private readonly Dictionary<string, string> _canStrings = new Dictionary<string, string>();

        private string _state = "APPLICATION";
        private DateTime _bootedAt = DateTime.MinValue;
        private string _downloadS0;
        private readonly List<string> _downloadRecords = new List<string>();

        public CmmpAsDrive(IPAddress address, int port = DefaultPort)
        {
            SetUp();
            _udp = new UdpClient(new IPEndPoint(address, port));
            Port = ((IPEndPoint)_udp.Client.LocalEndPoint).Port;
            _thread = new Thread(Serve) { IsBackground = true, Name = "CMMP-AS stand-in" };
            _thread.Start();
        }

        public int Port { get; }

        /// <summary>Number of datagrams answered or taken.</summary>
        public int Requests { get; private set; }

        /// <summary>Firmware version as the drive reports it (objects 734, 733, 732).</summary>
        public string FirmwareVersion
        {
            get
            {
                lock (_lock)
                {
                    long v = Get(734), c = Get(733), r = Get(732);
                    return string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}.{3}.{4}", v >> 16, v & 0xFFFF, c, r >> 16, r & 0xFFFF);
                }
            }
        }

        /// <summary>Number of S-records taken by the last firmware download.</summary>
        public int FlashedRecords { get; private set; }

        public long GetValue(int component, int index, long selector = -1)
        {
            lock (_lock)
                return Get(Key(component, index), selector);
        }

        public void SetValue(int component, int index, long value, long selector = -1)
        {
            lock (_lock)
                _values[Slot(Key(component, index), selector)] = value;
        }

        private void SetUp()
        {
            // Identity: device type 0x2005 (CMMP-AS family 0x10), order number, hardware 3.2, firmware 4.0.1501.1.2.
            _values[781] = 0x2005;
            _values[728] = 1501325;
            _values[730] = 0x00030002;
            _values[734] = 0x00040000;
            _values[733] = 1501;
            _values[732] = 0x00010002;
            _canStrings["100800"] = "CMMP-AS-C2-3A-M3";
            _values[Key(0, 0x1018) << 8 | 2] = 0x2005;

            // Base parameters: three plain objects, one array object (selector 0x0200, cells 0x0201/0x0202, two cells from index 0).
            _database[0x10] = new List<long> { 0x0100, 0x0101, 0x00010102, 0x10000200, 0x03010000, 0x0201, 0x0202 };
            // Position set: two objects per record, record chosen by 0x0555.
            _database[0x80] = new List<long> { 0x0300, 0x0301 };
            _database[0x90] = new List<long> { 0x0400 };
            _database[0xA0] = new List<long>();
            _databaseVersion[0x10] = 0x00010003;
            _databaseVersion[0x80] = 0x00010001;
            _databaseVersion[0x90] = 0x00020000;
            _databaseVersion[0xA0] = 0x00020000;
            _selectorOf[0x0201] = 0x0200;
            _selectorOf[0x0202] = 0x0200;
            _selectorOf[0x0300] = KoPositionSelect;
            _selectorOf[0x0301] = KoPositionSelect;

            _values[0x0100] = 1000;
            _values[0x0101] = 2000;
            _values[0x00010102] = 3;
            _values[0x0400] = 0x40;
            _values[0x0200] = 0;
            _values[KoPositionSelect] = 0;
            _saved = new Dictionary<long, long>(_values);
        }

        private static long Key(int component, int index)
        {
            return ((long)component << 16) | (uint)index;
        }

        private long Slot(long key, long selector = -1)
        {
            if (!_selectorOf.TryGetValue(key, out var selectorKey))
                return key;
            if (selector < 0)
                selector = _values.TryGetValue(selectorKey, out var s) ? s : 0;
            return key | ((selector + 1) << 32);
        }

        private long Get(long key, long selector = -1)
        {
            return _values.TryGetValue(Slot(key, selector), out var value) ? value : 0;
        }

        private void Serve()
        {
            while (_running)
            {
                IPEndPoint remote = null;
                byte[] datagram;
                try
                {
                    datagram = _udp.Receive(ref remote);
                }
                catch (SocketException)
                {
                    continue;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }

                var text = Encoding.ASCII.GetString(datagram);
                // Header: four hex digits package id, "MTX", five spaces, "0000", four spaces; command up to CR.
                var match = Regex.Match(text, @"^(?<Id>[0-9a-fA-F]{4})MTX {5}[0-9a-fA-F ]{4} {4}(?<Command>[^\r]*)");
                if (!match.Success)
                    continue;
                string answer;
                lock (_lock)
                {
                    Requests++;
                    answer = Execute(match.Groups["Command"].Value);
                }
                // Package id FFFF marks a command that wants no answer.
                if (answer == null || match.Groups["Id"].Value.ToUpperInvariant() == "FFFF")
                    continue;
                var reply = Encoding.ASCII.GetBytes(match.Groups["Id"].Value + "MTX     0000    " + answer + "\r");
                try
                {
                    _udp.Send(reply, reply.Length, remote);
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
            }
        }

        private string Execute(string command)
        {
            if (_state == "RESTARTING")
            {
                // A restarting drive does not answer for a moment.
                if (DateTime.Now - _bootedAt < TimeSpan.FromMilliseconds(300))
                    return null;
                _state = "APPLICATION";
            }

            if (command == "BOOT?")
                return _state == "BOOT" ? "BOOTLOADER" : _state;
            if (command == "SAVE!")
            {
                _saved = new Dictionary<long, long>(_values);
                return "DONE";
            }
            if (command == "RESET!")
            {
                Restart();
                return null;
            }
            if (command.StartsWith("FWD", StringComparison.Ordinal))
                return FirmwareDownload(command);
            if (command.StartsWith("?", StringComparison.Ordinal) || command.StartsWith("=", StringComparison.Ordinal))
                return CanObject(command);
            if (command.Length > 2 && command[0] == 'O')
                return MtxObject(command);
            return "ERR!";
        }

        private void Restart()
        {
            _values = new Dictionary<long, long>(_saved);
            _state = "RESTARTING";
            _bootedAt = DateTime.Now;
        }

        private string MtxObject(string command)
        {
            var prefix = command.Substring(0, 2);
            var parts = command.Substring(3).Split(':');
            int component = 0;
            int i = 0;
            if (parts.Length > 1 && parts[0].Length < 4)
                component = int.Parse(parts[i++], CultureInfo.InvariantCulture);
            var index = int.Parse(parts[i++], NumberStyles.AllowHexSpecifier);
            var key = Key(component, index);

            switch (prefix)
            {
                case "OW":
                    var value = long.Parse(parts[i], NumberStyles.AllowHexSpecifier);
                    return Write(key, value, prefix);
                case "OR":
                case "OI":
                    if (!Known(key))
                        return Error(prefix, 0x0004);
                    return Answer(index, Read(key));
                case "ON":
                    return Known(key) ? Answer(index, 0) : Error(prefix, 0x0004);
                case "OX":
                    if (!Known(key))
                        return Error(prefix, 0x0004);
                    return Answer(index, Maximum(key));
                default:
                    return "ERR!";
            }
        }

        private bool Known(long key)
        {
            return key == KoPrmKoNr || key == KoPrmVersion || key == KoPrmPtr || _values.ContainsKey(Slot(key))
                   || _selectorOf.ContainsKey(key) || _database.Values.Any(list => list.Any(ko => (ko & 0x00FFFFFF) == key));
        }

        private long Maximum(long key)
        {
            if (key == KoPrmPtr)
            {
                // The pointer runs over the selected section: 0 .. count - 1 (an empty section still has entry 0).
                var section = SelectedSection();
                return Math.Max(0, section.Count - 1);
            }
            return _maximum.TryGetValue(key, out var max) ? max : 0xFFFFFFFF;
        }

        private List<long> SelectedSection()
        {
            var type = (int)Get(KoPrmType);
            return _database.TryGetValue(type, out var list) ? list : new List<long>();
        }

        private long Read(long key)
        {
            if (key == KoPrmVersion)
                return _databaseVersion.TryGetValue((int)Get(KoPrmType), out var version) ? version : 0;
            if (key == KoPrmKoNr)
            {
                var section = SelectedSection();
                var pointer = (int)Get(KoPrmPtr);
                // Past the end: an entry marked invalid (bit 31).
                return pointer < section.Count ? section[pointer] : 0x80000000;
            }
            return Get(key);
        }

        private string Write(long key, long value, string prefix)
        {
            if (key == KoPrmType && !_database.ContainsKey((int)value))
                return Error(prefix, 0x0006);
            if (key == KoPrmPtr && value > Maximum(KoPrmPtr))
                return Error(prefix, 0x0006);
            if (key == KoRs232 && value != 7)
                return Error(prefix, 0x0006);
            _values[Slot(key)] = value;
            return "OK!";
        }

        private static string Answer(int index, long value)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0:X4}:{1:X8}", index, value & 0xFFFFFFFF);
        }

        private static string Error(string prefix, int code)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}:{1:X8}", prefix, code);
        }

        /// <summary>
        /// Answers one CAN object telegram of the parameter text channel (the serial PAR protocol, here over TCP):
        /// "?IIIISS" reads, "=IIIISS:VALUE" writes. A telegram that ends in ":CS" (two hex digits, the byte sum of what
        /// precedes them) is answered with ":CS" as well; one without it gets the two checksum digits appended directly
        /// while the drive sends checksums (ChecksumAnswers), else none. A telegram with a wrong checksum gets "CHK-ERR".
        /// </summary>
        public string AnswerParTelegram(string telegram)
        {
            lock (_lock)
            {
                Requests++;
                bool withColon = telegram.Length > 3 && telegram[telegram.Length - 3] == ':' &&
                                 Regex.IsMatch(telegram.Substring(telegram.Length - 2), "^[0-9A-Fa-f]{2}$");
                string payload = telegram;
                if (withColon)
                {
                    payload = telegram.Substring(0, telegram.Length - 3);
                    if (ByteSum(telegram.Substring(0, telegram.Length - 2)) != int.Parse(telegram.Substring(telegram.Length - 2), NumberStyles.AllowHexSpecifier))
                        return "CHK-ERR";
                }
                bool canTelegram = payload.Length >= 7 && (payload[0] == '?' || payload[0] == '=') &&
                                   Regex.IsMatch(payload.Substring(1, 6), "^[0-9A-Fa-f]{6}$");
                // The drive's own commands (MTX objects OR/OW/..., BOOT?, SAVE!, RESET!, the firmware download FWD*) are
                // taken on the text channel as on the service port.
                if (!canTelegram && !IsDriveCommand(payload))
                    return "ERR!";
                string answer;
                try
                {
                    answer = canTelegram ? CanObject(payload) : Execute(payload) ?? string.Empty;
                }
                catch (FormatException)
                {
                    return "ERR!";
                }
                // the drive's own commands are answered as on the service port (without a checksum)
                if (answer == "ERR!" || !canTelegram)
                    return answer;
                if (withColon)
                    return answer + ":" + ByteSum(answer + ":").ToString("X2", CultureInfo.InvariantCulture);
                return ChecksumAnswers ? answer + ByteSum(answer).ToString("X2", CultureInfo.InvariantCulture) : answer;
            }
        }

        private static bool IsDriveCommand(string command)
        {
            return command == "BOOT?" || command == "SAVE!" || command == "RESET!" || command.StartsWith("FWD", StringComparison.Ordinal) ||
                   Regex.IsMatch(command, "^O[RWNXI]:");
        }

        private static bool IsHex(string text)
        {
            if (text.Length == 0 || text.Length > 16) return false;
            foreach (char c in text)
                if (!Uri.IsHexDigit(c)) return false;
            return true;
        }

        /// <summary>
        /// Takes the CAN objects of a list (the object table of another drive family, e.g. the CMMX plug-ins' channel
        /// file): one object a line, "IIIISS VALUE" with index and subindex in hex and the value in hex, or
        /// "IIIISS 'TEXT'" for a text object; '#' starts a comment.
        /// </summary>
        public void LoadCanObjects(string file)
        {
            lock (_lock)
            {
                foreach (string raw in System.IO.File.ReadAllLines(file))
                {
                    string line = raw.Trim();
                    if (line.Length == 0 || line[0] == '#') continue;
                    int space = line.IndexOf(' ');
                    string address = (space < 0 ? line : line.Substring(0, space)).ToUpperInvariant();
                    string value = space < 0 ? "0" : line.Substring(space + 1).Trim();
                    // the value ends at its closing quote (a text) or at the first blank; a comment may follow
                    if (value.StartsWith("'") && value.IndexOf('\'', 1) > 0) value = value.Substring(0, value.IndexOf('\'', 1) + 1);
                    else if (value.IndexOf(' ') > 0) value = value.Substring(0, value.IndexOf(' '));
                    int index = int.Parse(address.Substring(0, 4), NumberStyles.AllowHexSpecifier);
                    int sub = int.Parse(address.Substring(4, 2), NumberStyles.AllowHexSpecifier);
                    long key = Key(0, index) << 8 | (uint)sub;
                    if (value.Length >= 2 && value[0] == '\'' && value[value.Length - 1] == '\'')
                    {
                        _values.Remove(key);
                        _canStrings[address] = value.Substring(1, value.Length - 2);
                    }
                    else
                    {
                        _canStrings.Remove(address);
                        _values[key] = long.Parse(value, NumberStyles.AllowHexSpecifier);
                    }
                }
                _saved = new Dictionary<long, long>(_values);
            }
        }

        /// <summary>Takes one CAN object of a list line ("IIIISS VALUE" or "IIIISS 'TEXT'").</summary>
        public void LoadCanObjectLine(string line)
        {
            string file = System.IO.Path.GetTempFileName();
            try
            {
                System.IO.File.WriteAllText(file, line + Environment.NewLine);
                LoadCanObjects(file);
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }

        /// <summary>The value of a CAN object (index, subindex) as the parameter text channel gives it (hex or text); null if unknown.</summary>
        public string GetCanObject(int index, int subIndex)
        {
            lock (_lock)
            {
                string address = index.ToString("X4", CultureInfo.InvariantCulture) + subIndex.ToString("X2", CultureInfo.InvariantCulture);
                if (_canStrings.TryGetValue(address, out var text)) return text;
                return _values.TryGetValue(Key(0, index) << 8 | (uint)subIndex, out var value)
                    ? (value & 0xFFFFFFFF).ToString("X8", CultureInfo.InvariantCulture) : null;
            }
        }

        /// <summary>Whether answers to telegrams without a checksum carry one (the drive's checksum setting).</summary>
        public bool ChecksumAnswers { get; set; } = true;

        private static int ByteSum(string text)
        {
            int sum = 0;
            foreach (char c in text)
                sum = (sum + (byte)c) & 0xFF;
            return sum;
        }

        private string CanObject(string command)
        {
            var address = command.Substring(1, 6).ToUpperInvariant();
            var index = int.Parse(address.Substring(0, 4), NumberStyles.AllowHexSpecifier);
            var sub = int.Parse(address.Substring(4, 2), NumberStyles.AllowHexSpecifier);
            var key = Key(0, index) << 8 | (uint)sub;
            if (command[0] == '=')
            {
                var valueText = command.Substring(8);
                if (IsHex(valueText))
                {
                    _canStrings.Remove(address);
                    _values[key] = long.Parse(valueText, NumberStyles.AllowHexSpecifier);
                }
                else
                {
                    // a text object (a VString: names, and numbers with a fraction): kept as it is written
                    _values.Remove(key);
                    _canStrings[address] = valueText;
                }
                return "=" + address + ":" + valueText;
            }
            if (_canStrings.TryGetValue(address, out var text))
                return "=" + address + ":" + text;
            return _values.TryGetValue(key, out var value) ? "=" + address + ":" + (value & 0xFFFFFFFF).ToString("X8", CultureInfo.InvariantCulture) : "ERR!";
        }

        private string FirmwareDownload(string command)
        {
            var colon = command.IndexOf(':');
            var name = colon < 0 ? command : command.Substring(0, colon);
            var data = colon < 0 ? string.Empty : command.Substring(colon + 1);
            switch (name)
            {
                case "FWDS":
                    if (!data.StartsWith("S0", StringComparison.Ordinal) || !RecordIsValid(data))
                        return "FWDERR:0001";
                    _state = "BOOT";
                    _downloadS0 = data;
                    _downloadRecords.Clear();
                    return "OK!";
                case "FWDT":
                    if (_state != "BOOT")
                        return "FWDERR:0002";
                    // Records come as <4 hex digits length><record>, several per packet.
                    var position = 0;
                    while (position < data.Length)
                    {
                        var length = int.Parse(data.Substring(position, 4), NumberStyles.AllowHexSpecifier);
                        var record = data.Substring(position + 4, length);
                        if (!RecordIsValid(record))
                            return "FWDERR:0003";
                        _downloadRecords.Add(record);
                        position += 4 + length;
                    }
                    return "OK!";
                case "FWDE":
                    if (_state != "BOOT")
                        return "FWDERR:0002";
                    Flash();
                    Restart();
                    return "OK!";
                case "FWDC":
                    _downloadRecords.Clear();
                    _state = "SERVICE";
                    return "OK!";
                default:
                    return "FWDERR:00FF";
            }
        }

        /// <summary>
        /// "Flashing": the new firmware identity comes from the S0 header fields (version, application number, release).
        /// It goes into the version objects 734, 733, 732 and into the CAN objects the plug-ins read it from, where the
        /// drive holds them: the identity object 100A (text, as FirmwareVersion) and the CMMX objects 2F21 (version),
        /// 2F22 (release), 2F23 (application number).
        /// </summary>
        private void Flash()
        {
            long version = long.Parse(_downloadS0.Substring(52, 8), NumberStyles.AllowHexSpecifier);
            long application = long.Parse(_downloadS0.Substring(60, 8), NumberStyles.AllowHexSpecifier);
            long release = long.Parse(_downloadS0.Substring(68, 8), NumberStyles.AllowHexSpecifier);
            _values[734] = _saved[734] = version;
            _values[733] = _saved[733] = application;
            _values[732] = _saved[732] = release;
            foreach (var cmmx in new[] { Tuple.Create(0x2F21, version), Tuple.Create(0x2F22, release), Tuple.Create(0x2F23, application) })
            {
                long key = Key(0, cmmx.Item1) << 8;
                if (_values.ContainsKey(key))
                    _values[key] = _saved[key] = cmmx.Item2;
            }
            if (_canStrings.ContainsKey("100A00"))
                _canStrings["100A00"] = FirmwareVersion;
            FlashedRecords = _downloadRecords.Count;
        }

        // The boot loader on the parameter text channel: null (the application answers), WAITING after RESET!, SERVICE.
        private string _parBootLoader;

        /// <summary>
        /// The boot loader's dialogue on the parameter text channel (the CMMX firmware download): RESET! restarts the drive,
        /// whose boot loader answers "Waiting..." and takes "service"; in service mode BOOT? answers SERVICE, "b" + baud rate
        /// is taken, and every valid S-record is acknowledged with '*' (another answer: '?'); the end record (S7/S8/S9)
        /// flashes the firmware (its version from the S0 header) and restarts the application. Null for a line the
        /// application answers (AnswerParTelegram); else the answer as it is sent (no CR after '*').
        /// </summary>
        public string AnswerBootLoader(string line)
        {
            lock (_lock)
            {
                if (line == "RESET!")
                {
                    Requests++;
                    Restart();
                    _parBootLoader = "WAITING";
                    return "Waiting...\r";
                }
                if (line == "service" && _parBootLoader == "WAITING")
                {
                    _parBootLoader = "SERVICE";
                    _downloadS0 = null;
                    _downloadRecords.Clear();
                    return string.Empty;
                }
                if (line == "BOOT?")
                    return (_parBootLoader == "SERVICE" ? "SERVICE" : "APPLICATION") + "\r";
                if (_parBootLoader != "SERVICE")
                {
                    _parBootLoader = null;
                    return null;
                }
                if (line.Length > 1 && line[0] == 'b' && line.Substring(1).All(char.IsDigit))
                    return string.Empty;
                if (!RecordIsValid(line) || (_downloadS0 == null && !line.StartsWith("S0", StringComparison.Ordinal)))
                    return "?";
                if (line.StartsWith("S0", StringComparison.Ordinal))
                    _downloadS0 = line;
                else
                    _downloadRecords.Add(line);
                if (line[1] == '7' || line[1] == '8' || line[1] == '9')
                {
                    Flash();
                    _parBootLoader = null;
                }
                return "*";
            }
        }

        /// <summary>
        /// An S-record: "S" type digit, hex byte pairs, last pair the ones' complement of the sum of the others.
        /// </summary>
        private static bool RecordIsValid(string record)
        {
            if (record.Length < 6 || record[0] != 'S' || record.Length % 2 != 0)
                return false;
            var sum = 0;
            for (var i = 2; i < record.Length - 2; i += 2)
            {
                if (!int.TryParse(record.Substring(i, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out var b))
                    return false;
                sum += b;
            }
            return int.TryParse(record.Substring(record.Length - 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out var checksum)
                   && checksum == (~sum & 0xFF);
        }

        public void Dispose()
        {
            _running = false;
            _udp.Close();
        }
    }

    public static class Program
    {
        /// <summary>
        /// Usage: CmmpAsDriveStandIn.exe [address=127.0.0.1] [port=8802] [parPort] [--objects FILE]; runs until Enter is
        /// pressed. With a third argument the parameter text channel (CAN object telegrams, CR-terminated) listens on that
        /// TCP port; --objects loads CAN objects from a list (e.g. cmmx-objects.txt, the objects of the CMMX plug-ins).
        /// </summary>
        public static int Main(string[] args)
        {
            // --objects FILE (anywhere): the CAN objects of a list (LoadCanObjects)
            string objectsFile = null;
            var positional = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--objects" && i + 1 < args.Length) objectsFile = args[++i];
                else positional.Add(args[i]);
            }
            args = positional.ToArray();
            var address = IPAddress.Parse(args.Length > 0 ? args[0] : "127.0.0.1");
            if (!IPAddress.IsLoopback(address))
            {
                Console.Error.WriteLine("The stand-in listens on loopback addresses only.");
                return 1;
            }
            var port = args.Length > 1 ? int.Parse(args[1], CultureInfo.InvariantCulture) : CmmpAsDrive.DefaultPort;
            using (var drive = new CmmpAsDrive(address, port))
            using (var par = args.Length > 2 ? new ParTextServer(drive, address, int.Parse(args[2], CultureInfo.InvariantCulture)) : null)
            {
                if (objectsFile != null)
                {
                    drive.LoadCanObjects(objectsFile);
                    Console.WriteLine("CAN objects of " + objectsFile + " loaded.");
                }
                Console.WriteLine($"CMMP-AS stand-in listening on {address}:{drive.Port} (UDP)" +
                                  (par != null ? $" and {address}:{par.Port} (TCP, parameter text channel)" : "") + ". Press Enter to stop.");
                Console.ReadLine();
            }
            return 0;
        }
    }
}
