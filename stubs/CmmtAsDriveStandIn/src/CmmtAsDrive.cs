// Written for this build from its callers: stand-in for a CMMT-AS-style servo drive that speaks the drives' binary
// protocol BIN 1.0 (part 061, SynchronousBinaryClient) over TCP on loopback and answers from its own parameter table.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace CmmtAsDriveStandIn
{
    /// <summary>
    /// A drive on TCP port 7507 (the port the client uses). Requests are a zero-terminated ASCII prefix followed by data:
    /// the essential requests (GETENGPINFO, GETBUFFERSIZE, GETDEVICEDESCRIPTIONINFO, GETDEVICEDESCRIPTION, GETDEVICEINFO)
    /// carry no data; method calls carry the prefix "BIN/1.0" and a 22-byte header (state, acknowledge, message id,
    /// content length, axis, method id, indexer, block count; little endian) and the content. Each answer goes out in one
    /// write, since the client reads until no more data are waiting.
    /// Methods: M0.1 read parameters, M0.3 write parameters, M0.2 / M0.4 read / write parameter arrays (the elements are
    /// the parameters with list indexer 0, 1, ...), M0.1001 connection id, M0.9010 login, M0.9011 logout, M0.570 save
    /// parameter set (a copy of the parameter table kept under the slot), M0.571 remove parameter set, M0.11241-11246 read
    /// and write files (start, blocks, end) by file type and slot, M0.960 execute the firmware update of a slot; every
    /// other method answers its return code OK only.
    /// Axis 1 (master control, power stage, motions; a motion needs the power stage, the power stage the master control),
    /// diagnosis (M0.1120 current, M0.10050 history, M0.1121 / M0.1122 acknowledge), trace (M0.34 / M0.35 / M0.55) and
    /// autotuning (M1.10121 / M1.860): see CmmtAsDrive.Axis.cs.
    /// Files: type 0 the parameter file of a slot (the saved parameter set as table lines "axis.id.indexer.listIndexer
    /// hex value"; writing one sets the parameters it names), type 2 the device description, types 1 (firmware) and 5
    /// (tool data) kept as written, type 6 the drive's licence file: it can be read, a licence written to the drive is
    /// refused (access denied).
    /// Parameters are addressed by axis, id, indexer and list indexer and hold the raw little-endian bytes of their value.
    /// </summary>
    public partial class CmmtAsDrive : IDisposable
    {
        public const int DefaultPort = 7507;
        public const string Protocol = "BIN/1.0";

        public const ushort ReturnOk = 0, ReturnDataNotAvailable = 1001, ReturnAccessDenied = 1004, ReturnInvalidValueLength = 1005,
            ReturnSlotEmpty = 2001, ReturnFileNotValid = 2005, ReturnInvalidIndexRequest = 3004;
        public const ushort FileParameterSet = 0, FileFirmware = 1, FileDeviceDescription = 2, FileToolData = 5, FileLicense = 6;
        private const byte StateReply = 2, AckOk = 0, AckInvalidLength = 3;
        private const int HeaderSize = 22;

        private readonly object sync = new object();
        private readonly Dictionary<Tuple<ushort, uint, ushort, ushort>, byte[]> parameters = new Dictionary<Tuple<ushort, uint, ushort, ushort>, byte[]>();
        // the text (CHAR array) parameters: read past their end, the drive answers an invalid index, other arrays have no data there
        private readonly HashSet<Tuple<ushort, uint, ushort>> strings = new HashSet<Tuple<ushort, uint, ushort>>();
        private readonly TcpListener listener;
        private readonly Thread thread;
        private readonly List<TcpClient> clients = new List<TcpClient>();
        private volatile bool running = true;
        private uint nextConnectionId = 1;
        private byte[] deviceDescription = new byte[0];
        private readonly Dictionary<ushort, Dictionary<Tuple<ushort, uint, ushort, ushort>, byte[]>> parameterSets =
            new Dictionary<ushort, Dictionary<Tuple<ushort, uint, ushort, ushort>, byte[]>>();
        private readonly Dictionary<Tuple<ushort, ushort>, byte[]> files = new Dictionary<Tuple<ushort, ushort>, byte[]>();
        private readonly Dictionary<Tuple<ushort, ushort>, byte[]> pendingWrites = new Dictionary<Tuple<ushort, ushort>, byte[]>();
        private readonly List<string> methodCalls = new List<string>();

        public CmmtAsDrive(IPAddress address, int port = DefaultPort)
        {
            if (!IPAddress.IsLoopback(address)) throw new ArgumentException("The stand-in listens on loopback addresses only.");
            listener = new TcpListener(address, port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            thread = new Thread(AcceptLoop) { IsBackground = true, Name = "CmmtAsDriveStandIn" };
            thread.Start();
        }

        /// <summary>
        /// A loopback address of this process's own, 127.a.b.host with a.b from the process id: the client's port is fixed,
        /// so test runs in several processes at once (the solution's test run) reach each their own drives.
        /// </summary>
        public static string LoopbackAddress(byte host)
        {
            var id = System.Diagnostics.Process.GetCurrentProcess().Id;
            return string.Format(CultureInfo.InvariantCulture, "127.{0}.{1}.{2}", (id >> 8) & 0xFF, id & 0xFF, host);
        }

        public uint BufferSize { get; set; } = 1024;
        public string NocCode { get; set; } = "CMMT-AS-C2-3A-PN-S1";
        public string PartNumber { get; set; } = "5340819";
        public string CompressionFormat { get; set; } = "RAW";
        public string FormatVersion { get; set; } = "1.0";
        public ushort Role { get; set; } = 0x1E;
        public uint SessionTimeToLiveInS { get; set; } = 600;
        public string LoggedInUser { get; private set; }
        public int LoginCount { get; private set; }
        public int LastSavedSlot { get; private set; } = -1;
        public int UpdatedFirmwareSlot { get; private set; } = -1;

        /// <summary>The methods the drive was called with, in order ("M{axis}.{id}.{indexer}").</summary>
        public IReadOnlyList<string> MethodCalls
        {
            get { lock (sync) return methodCalls.ToList(); }
        }

        /// <summary>The drive's licence file (file type 6), which a client can read but not replace.</summary>
        public byte[] LicenseFile
        {
            get { lock (sync) return files.TryGetValue(Tuple.Create(FileLicense, (ushort)0), out var data) ? data : null; }
            set { lock (sync) files[Tuple.Create(FileLicense, (ushort)0)] = value; }
        }

        /// <summary>A file the drive holds (firmware, tool data, licence) by type and slot; null when the slot is empty.</summary>
        public byte[] GetFile(ushort fileType, ushort slot)
        {
            lock (sync) return files.TryGetValue(Tuple.Create(fileType, slot), out var data) ? data : null;
        }

        public bool HasParameterSet(ushort slot)
        {
            lock (sync) return parameterSets.ContainsKey(slot);
        }

        /// <summary>Device description served by GETDEVICEDESCRIPTION (empty: a drive without file system).</summary>
        public byte[] DeviceDescription
        {
            get { lock (sync) return deviceDescription; }
            set { lock (sync) deviceDescription = value ?? new byte[0]; }
        }

        public void SetParameter(ushort axis, uint id, ushort indexer, ushort listIndexer, byte[] value)
        {
            lock (sync) Store(Tuple.Create(axis, id, indexer, listIndexer), value);
        }

        /// <summary>A text parameter of the given length (CHAR array, filled with zeros after the text).</summary>
        public void SetString(ushort axis, uint id, ushort indexer, string value, ushort length)
        {
            lock (sync)
            {
                strings.Add(Tuple.Create(axis, id, indexer));
                for (ushort i = 0; i < length; i++)
                    Store(Tuple.Create(axis, id, indexer, i), new[] { i < value.Length ? (byte)value[i] : (byte)0 });
            }
        }

        public byte[] GetParameter(ushort axis, uint id, ushort indexer, ushort listIndexer)
        {
            lock (sync) return parameters.TryGetValue(Tuple.Create(axis, id, indexer, listIndexer), out var value) ? value : null;
        }

        /// <summary>
        /// Reads a parameter table: one parameter a line, "axis.id.indexer.listIndexer type value" with the types
        /// u8 s8 u16 s16 u32 s32 u64 s64 f32 f64 bool hex, and char[N] for a text parameter of N characters (a character
        /// per list index from the line's on, zeros after the text); '#' starts a comment.
        /// </summary>
        public void LoadTable(string path)
        {
            lock (sync)
            {
                foreach (var entry in ParseTable(File.ReadAllText(path), strings))
                {
                    Store(entry.Key, entry.Value);
                }
            }
        }

        public static byte[] Encode(string type, string text)
        {
            var c = CultureInfo.InvariantCulture;
            switch (type)
            {
                case "u8": return new[] { byte.Parse(text, c) };
                case "s8": return new[] { (byte)sbyte.Parse(text, c) };
                case "u16": return BitConverter.GetBytes(ushort.Parse(text, c));
                case "s16": return BitConverter.GetBytes(short.Parse(text, c));
                case "u32": return BitConverter.GetBytes(uint.Parse(text, c));
                case "s32": return BitConverter.GetBytes(int.Parse(text, c));
                case "u64": return BitConverter.GetBytes(ulong.Parse(text, c));
                case "s64": return BitConverter.GetBytes(long.Parse(text, c));
                case "f32": return BitConverter.GetBytes(float.Parse(text, c));
                case "f64": return BitConverter.GetBytes(double.Parse(text, c));
                case "bool": return new[] { (byte)(bool.Parse(text) ? 1 : 0) };
                case "hex": return Enumerable.Range(0, text.Length / 2).Select(i => Convert.ToByte(text.Substring(i * 2, 2), 16)).ToArray();
                default: throw new FormatException("Unknown type " + type);
            }
        }

        private void AcceptLoop()
        {
            while (running)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                client.NoDelay = true;
                lock (sync) clients.Add(client);
                new Thread(() => Serve(client)) { IsBackground = true, Name = "CmmtAsDriveStandIn client" }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            var descriptionOffset = 0;
            try
            {
                using (client)
                {
                    var stream = client.GetStream();
                    while (running)
                    {
                        var prefix = ReadPrefix(stream);
                        if (prefix == null) return;
                        byte[] answer;
                        if (prefix == Protocol)
                        {
                            var header = ReadExactly(stream, HeaderSize);
                            if (header == null) return;
                            var length = BitConverter.ToUInt32(header, 6);
                            var content = ReadExactly(stream, (int)length);
                            if (content == null) return;
                            answer = AnswerMethod(header, content);
                        }
                        else
                        {
                            string text;
                            byte[] data = null;
                            switch (prefix)
                            {
                                case "GETENGPINFO": text = "GETENGPINFO;" + Protocol; break;
                                case "GETBUFFERSIZE": text = "GETBUFFERSIZE;" + BufferSize.ToString(CultureInfo.InvariantCulture); break;
                                case "GETDEVICEINFO": text = "GETDEVICEINFO;NOCCODE/" + NocCode + ";PARTNUMBER/" + PartNumber; break;
                                case "GETDEVICEDESCRIPTIONINFO":
                                    descriptionOffset = 0;
                                    text = "GETDEVICEDESCRIPTIONINFO;" + CompressionFormat + ";" + FormatVersion + ";" + DeviceDescription.Length.ToString(CultureInfo.InvariantCulture);
                                    break;
                                case "GETDEVICEDESCRIPTION":
                                    text = "GETDEVICEDESCRIPTION";
                                    var description = DeviceDescription;
                                    var chunk = Math.Max(0, Math.Min((int)BufferSize - text.Length - 1, description.Length - descriptionOffset));
                                    data = new byte[chunk];
                                    Buffer.BlockCopy(description, descriptionOffset, data, 0, chunk);
                                    descriptionOffset += chunk;
                                    break;
                                default: text = "ERROR;UNKNOWN"; break;
                            }
                            var bytes = Encoding.ASCII.GetBytes(text);
                            answer = new byte[bytes.Length + 1 + (data?.Length ?? 0)];
                            Buffer.BlockCopy(bytes, 0, answer, 0, bytes.Length);
                            if (data != null) Buffer.BlockCopy(data, 0, answer, bytes.Length + 1, data.Length);
                        }
                        stream.Write(answer, 0, answer.Length);
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is SocketException) { }
            finally
            {
                lock (sync) clients.Remove(client);
            }
        }

        private byte[] AnswerMethod(byte[] header, byte[] content)
        {
            var axis = BitConverter.ToUInt16(header, 10);
            var methodId = BitConverter.ToUInt32(header, 12);
            var blockCount = BitConverter.ToUInt32(header, 18);
            lock (sync) methodCalls.Add("M" + axis + "." + methodId + "." + BitConverter.ToUInt16(header, 16));
            var ack = AckOk;
            var output = new MemoryStream();
            var writer = new BinaryWriter(output);
            try
            {
                var reader = new BinaryReader(new MemoryStream(content));
                if (AnswerDiagnosisTraceOrAutotuning(axis, methodId, reader, writer)) { }
                else switch (axis == 0 ? methodId : uint.MaxValue)
                {
                    case 1: // read parameters
                        for (var i = 0; i < blockCount; i++)
                        {
                            var key = Tuple.Create(reader.ReadUInt16(), reader.ReadUInt32(), reader.ReadUInt16(), reader.ReadUInt16());
                            byte[] value;
                            lock (sync) parameters.TryGetValue(key, out value);
                            writer.Write(value != null ? ReturnOk : ReturnDataNotAvailable);
                            WriteAddress(writer, key);
                            writer.Write((uint)(value?.Length ?? 0));
                            if (value != null) writer.Write(value);
                        }
                        break;
                    case 3: // write parameters
                        for (var i = 0; i < blockCount; i++)
                        {
                            var key = Tuple.Create(reader.ReadUInt16(), reader.ReadUInt32(), reader.ReadUInt16(), reader.ReadUInt16());
                            var value = reader.ReadBytes((int)reader.ReadUInt32());
                            ushort code;
                            lock (sync)
                            {
                                parameters.TryGetValue(key, out var old);
                                code = old == null ? ReturnDataNotAvailable : old.Length != value.Length ? ReturnInvalidValueLength : ReturnOk;
                                if (code == ReturnOk) Store(key, value);
                            }
                            writer.Write(code);
                            WriteAddress(writer, key);
                            writer.Write((uint)(code == ReturnOk ? value.Length : 0));
                            if (code == ReturnOk) writer.Write(value);
                        }
                        break;
                    case 1001: // connection id
                        writer.Write(ReturnOk);
                        lock (sync) writer.Write(nextConnectionId++);
                        break;
                    case 9010: // login: password hash, user name length (with its terminator), user name
                        reader.ReadUInt32();
                        var nameLength = (int)reader.ReadUInt32();
                        LoggedInUser = nameLength > 0 ? Encoding.UTF8.GetString(reader.ReadBytes(nameLength)).TrimEnd('\0') : string.Empty;
                        LoginCount++;
                        writer.Write(ReturnOk);
                        writer.Write(Role);
                        writer.Write(SessionTimeToLiveInS);
                        break;
                    case 9011: // logout
                        LoggedInUser = null;
                        writer.Write(ReturnOk);
                        break;
                    case 570: // save parameter set: keeps a copy of the table under the slot, answers the slot
                        var slot = reader.ReadUInt16();
                        lock (sync) parameterSets[slot] = new Dictionary<Tuple<ushort, uint, ushort, ushort>, byte[]>(parameters);
                        LastSavedSlot = slot;
                        writer.Write(ReturnOk);
                        writer.Write(slot);
                        break;
                    case 571: // remove parameter set
                        var removeSlot = reader.ReadUInt16();
                        bool removed;
                        lock (sync) removed = parameterSets.Remove(removeSlot);
                        writer.Write(removed ? ReturnOk : ReturnSlotEmpty);
                        writer.Write(removeSlot);
                        break;
                    case 2: // read parameter array: axis, id, indexer, start index, max count
                        {
                            var axisId = reader.ReadUInt16();
                            var id = reader.ReadUInt32();
                            var indexer = reader.ReadUInt16();
                            var start = reader.ReadUInt16();
                            var maxCount = reader.ReadUInt16();
                            var values = new List<byte[]>();
                            bool known;
                            lock (sync)
                            {
                                for (var i = start; i < start + maxCount && parameters.TryGetValue(Tuple.Create(axisId, id, indexer, (ushort)i), out var element); i++)
                                {
                                    values.Add(element);
                                }
                                known = strings.Contains(Tuple.Create(axisId, id, indexer));
                            }

                            // past the end of a text (a string read to its end) the index is out of bounds
                            writer.Write(values.Count > 0 ? ReturnOk : known ? ReturnInvalidIndexRequest : ReturnDataNotAvailable);
                            writer.Write(axisId);
                            writer.Write(id);
                            writer.Write(indexer);
                            writer.Write(start);
                            writer.Write((ushort)values.Count);
                            writer.Write((uint)values.Sum(v => v.Length));
                            values.ForEach(writer.Write);
                        }
                        break;
                    case 4: // write parameter array: axis, id, indexer, start index, count, value length, values
                        {
                            var axisId = reader.ReadUInt16();
                            var id = reader.ReadUInt32();
                            var indexer = reader.ReadUInt16();
                            var start = reader.ReadUInt16();
                            var count = reader.ReadUInt16();
                            var data = reader.ReadBytes((int)reader.ReadUInt32());
                            var code = ReturnOk;
                            lock (sync)
                            {
                                var size = count == 0 ? 0 : data.Length / count;
                                for (var i = 0; i < count && code == ReturnOk; i++)
                                {
                                    var key = Tuple.Create(axisId, id, indexer, (ushort)(start + i));
                                    code = !parameters.TryGetValue(key, out var old) ? ReturnDataNotAvailable : old.Length != size ? ReturnInvalidValueLength : ReturnOk;
                                }

                                for (var i = 0; i < count && code == ReturnOk; i++)
                                {
                                    Store(Tuple.Create(axisId, id, indexer, (ushort)(start + i)), data.Skip(i * size).Take(size).ToArray());
                                }
                            }

                            writer.Write(code);
                            writer.Write(axisId);
                            writer.Write(id);
                            writer.Write(indexer);
                            writer.Write(start);
                            writer.Write(count);
                        }
                        break;
                    case 11241: // read file start: type, slot; answers the file size
                        {
                            var type = reader.ReadUInt16();
                            var fileSlot = reader.ReadUInt16();
                            var file = ReadFile(type, fileSlot);
                            writer.Write(file != null ? ReturnOk : ReturnSlotEmpty);
                            writer.Write(type);
                            writer.Write(fileSlot);
                            writer.Write((uint)(file?.Length ?? 0));
                        }
                        break;
                    case 11242: // read file block: type, slot, offset, max length
                        {
                            var type = reader.ReadUInt16();
                            var fileSlot = reader.ReadUInt16();
                            var offset = reader.ReadUInt32();
                            var maxLength = reader.ReadUInt32();
                            var file = ReadFile(type, fileSlot);
                            var block = file == null || offset > file.Length ? new byte[0] : file.Skip((int)offset).Take((int)maxLength).ToArray();
                            writer.Write(file != null ? ReturnOk : ReturnSlotEmpty);
                            writer.Write(type);
                            writer.Write(fileSlot);
                            writer.Write(offset);
                            writer.Write((uint)block.Length);
                            writer.Write(block);
                        }
                        break;
                    case 11243: // read file end
                    case 11246: // write file end: the written file takes effect
                        {
                            var type = reader.ReadUInt16();
                            var fileSlot = reader.ReadUInt16();
                            var code = methodId == 11246 ? CompleteWrite(type, fileSlot) : ReturnOk;
                            writer.Write(code);
                            writer.Write(type);
                            writer.Write(fileSlot);
                        }
                        break;
                    case 11244: // write file start: type, slot, size; a licence is refused
                        {
                            var type = reader.ReadUInt16();
                            var fileSlot = reader.ReadUInt16();
                            var size = reader.ReadUInt32();
                            var code = type == FileLicense ? ReturnAccessDenied : ReturnOk;
                            if (code == ReturnOk)
                            {
                                lock (sync) pendingWrites[Tuple.Create(type, fileSlot)] = new byte[size];
                            }

                            writer.Write(code);
                            writer.Write(type);
                            writer.Write(fileSlot);
                        }
                        break;
                    case 11245: // write file block: type, slot, offset, length, data
                        {
                            var type = reader.ReadUInt16();
                            var fileSlot = reader.ReadUInt16();
                            var offset = reader.ReadUInt32();
                            var data = reader.ReadBytes((int)reader.ReadUInt32());
                            ushort code;
                            lock (sync)
                            {
                                code = pendingWrites.TryGetValue(Tuple.Create(type, fileSlot), out var target) && offset + data.Length <= target.Length
                                    ? ReturnOk
                                    : ReturnAccessDenied;
                                if (code == ReturnOk)
                                {
                                    Buffer.BlockCopy(data, 0, target, (int)offset, data.Length);
                                }
                            }

                            writer.Write(code);
                            writer.Write(type);
                            writer.Write(fileSlot);
                        }
                        break;
                    case 960: // execute firmware update of the firmware written to the slot
                        {
                            var firmwareSlot = reader.ReadUInt16();
                            var firmware = GetFile(FileFirmware, firmwareSlot);
                            if (firmware != null)
                            {
                                UpdatedFirmwareSlot = firmwareSlot;
                            }

                            writer.Write(firmware != null ? ReturnOk : ReturnSlotEmpty);
                            writer.Write(firmwareSlot);
                        }
                        break;
                    default:
                        writer.Write(ReturnOk);
                        break;
                }
            }
            catch (EndOfStreamException)
            {
                ack = AckInvalidLength;
                output.SetLength(0);
            }
            writer.Flush();
            var body = output.ToArray();
            var prefix = Encoding.ASCII.GetBytes(Protocol);
            var answer = new byte[prefix.Length + 1 + HeaderSize + body.Length];
            Buffer.BlockCopy(prefix, 0, answer, 0, prefix.Length);
            var h = prefix.Length + 1;
            answer[h] = StateReply;
            answer[h + 1] = ack;
            Buffer.BlockCopy(header, 2, answer, h + 2, 4); // message id
            Buffer.BlockCopy(BitConverter.GetBytes((uint)body.Length), 0, answer, h + 6, 4);
            Buffer.BlockCopy(header, 10, answer, h + 10, 12); // axis, method id, indexer, block count
            Buffer.BlockCopy(body, 0, answer, h + HeaderSize, body.Length);
            return answer;
        }

        /// <summary>The file of a type and slot as the drive holds it; null when the slot is empty.</summary>
        private byte[] ReadFile(ushort type, ushort slot)
        {
            lock (sync)
            {
                switch (type)
                {
                    case FileParameterSet:
                        return parameterSets.TryGetValue(slot, out var set) ? Encoding.ASCII.GetBytes(FormatTable(set)) : null;
                    case FileDeviceDescription:
                        return deviceDescription.Length > 0 ? deviceDescription : null;
                    default:
                        return files.TryGetValue(Tuple.Create(type, slot), out var data) ? data : null;
                }
            }
        }

        /// <summary>Takes a completely written file: a parameter file sets its parameters, a description replaces the drive's.</summary>
        private ushort CompleteWrite(ushort type, ushort slot)
        {
            lock (sync)
            {
                var key = Tuple.Create(type, slot);
                if (!pendingWrites.TryGetValue(key, out var data))
                {
                    return ReturnAccessDenied;
                }

                pendingWrites.Remove(key);
                switch (type)
                {
                    case FileParameterSet:
                        try
                        {
                            foreach (var entry in ParseTable(Encoding.ASCII.GetString(data), strings))
                            {
                                Store(entry.Key, entry.Value);
                            }
                        }
                        catch (FormatException)
                        {
                            return ReturnFileNotValid;
                        }

                        parameterSets[slot] = new Dictionary<Tuple<ushort, uint, ushort, ushort>, byte[]>(parameters);
                        return ReturnOk;
                    case FileDeviceDescription:
                        deviceDescription = data;
                        return ReturnOk;
                    default:
                        files[key] = data;
                        return ReturnOk;
                }
            }
        }

        private static string FormatTable(Dictionary<Tuple<ushort, uint, ushort, ushort>, byte[]> table)
        {
            var text = new StringBuilder();
            foreach (var entry in table.OrderBy(e => e.Key.Item1).ThenBy(e => e.Key.Item2).ThenBy(e => e.Key.Item3).ThenBy(e => e.Key.Item4))
            {
                text.AppendFormat(CultureInfo.InvariantCulture, "{0}.{1}.{2}.{3} hex {4}\n", entry.Key.Item1, entry.Key.Item2, entry.Key.Item3, entry.Key.Item4,
                    string.Concat(entry.Value.Select(b => b.ToString("X2", CultureInfo.InvariantCulture))));
            }

            return text.ToString();
        }

        /// <summary>The table's parameters; the addresses of its text parameters go to texts.</summary>
        private static IEnumerable<KeyValuePair<Tuple<ushort, uint, ushort, ushort>, byte[]>> ParseTable(string text, ICollection<Tuple<ushort, uint, ushort>> texts)
        {
            foreach (var raw in text.Split('\n'))
            {
                var line = raw.Split('#')[0].Trim();
                if (line.Length == 0) continue;
                var parts = line.Split(new[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
                var address = parts[0].Split('.');
                if (parts.Length < 3 || address.Length != 4) throw new FormatException("Not a parameter line: " + line);
                var key = Tuple.Create(ushort.Parse(address[0]), uint.Parse(address[1]), ushort.Parse(address[2]), ushort.Parse(address[3]));
                if (!parts[1].StartsWith("char[", StringComparison.Ordinal) || !parts[1].EndsWith("]", StringComparison.Ordinal))
                {
                    yield return new KeyValuePair<Tuple<ushort, uint, ushort, ushort>, byte[]>(key, Encode(parts[1], parts[2]));
                    continue;
                }

                var length = ushort.Parse(parts[1].Substring(5, parts[1].Length - 6), CultureInfo.InvariantCulture);
                texts.Add(Tuple.Create(key.Item1, key.Item2, key.Item3));
                for (var i = 0; i < length; i++)
                {
                    yield return new KeyValuePair<Tuple<ushort, uint, ushort, ushort>, byte[]>(
                        Tuple.Create(key.Item1, key.Item2, key.Item3, (ushort)(key.Item4 + i)), new[] { i < parts[2].Length ? (byte)parts[2][i] : (byte)0 });
                }
            }
        }

        private static void WriteAddress(BinaryWriter writer, Tuple<ushort, uint, ushort, ushort> key)
        {
            writer.Write(key.Item1);
            writer.Write(key.Item2);
            writer.Write(key.Item3);
            writer.Write(key.Item4);
        }

        private static string ReadPrefix(Stream stream)
        {
            var text = new StringBuilder();
            while (true)
            {
                var b = stream.ReadByte();
                if (b < 0) return null;
                if (b == 0) return text.ToString();
                text.Append((char)b);
            }
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            var read = 0;
            while (read < count)
            {
                var n = stream.Read(buffer, read, count - read);
                if (n <= 0) return null;
                read += n;
            }
            return buffer;
        }

        public void Dispose()
        {
            running = false;
            listener.Stop();
            lock (sync)
            {
                foreach (var client in clients) client.Close();
                clients.Clear();
            }
            thread.Join(1000);
        }

        /// <summary>Start: CmmtAsDriveStandIn.exe [loopback address] [parameter table file] [device description file]</summary>
        public static int Main(string[] args)
        {
            var address = IPAddress.Parse(args.Length > 0 ? args[0] : "127.0.0.1");
            if (!IPAddress.IsLoopback(address))
            {
                Console.Error.WriteLine("The stand-in listens on loopback addresses only.");
                return 1;
            }
            using (var drive = new CmmtAsDrive(address))
            {
                if (args.Length > 1) drive.LoadTable(args[1]);
                if (args.Length > 2) drive.DeviceDescription = File.ReadAllBytes(args[2]);
                Console.WriteLine("CMMT-AS drive stand-in on {0}:{1}; Enter ends it.", address, DefaultPort);
                Console.ReadLine();
            }
            return 0;
        }
    }
}
