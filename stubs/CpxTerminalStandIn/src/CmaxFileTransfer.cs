// Stand-in for a CPX terminal (device): the CMAX module's file transfer protocol, its trace and its boot loader, as the
// CMAX plug-in speaks them through the terminal's CI console (294: Classes/Comm, FileDownloadCommunicationMethod,
// FileUploadCommunicationMethod, FileTransferStatusResponse, StuffHandler, ChecksumGenerator; 167: the trace rules).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace CpxTerminalStandIn
{
    /// <summary>
    /// The file transfer of one CMAX module, in the order the plug-in sends it:
    /// <list type="bullet">
    /// <item>"F": the transfer running: "RN" (none), else "B", D or U, the file number (two decimal digits), the sizes
    /// (uncompressed, sent: five hex digits each), the CRC32 (eight) and the next block (five).</item>
    /// <item>"&lt;type&gt;FD&lt;file&gt;&lt;size&gt;&lt;sent size&gt;&lt;CRC&gt;" starts a download ("R"); each
    /// "D&lt;27 characters&gt;&lt;sum&gt;" block is answered "B" and the next block's number; "S" after the last block
    /// ends it: the data are unstuffed with the replacement table, expanded (Huffman, the stand-in codec
    /// libcompression.so), checked against the CRC and kept as the file ("R", else an error).</item>
    /// <item>"&lt;type&gt;FU&lt;file&gt;" starts an upload: "B", the sizes and the CRC; "U" (the next block) or
    /// "U&lt;block&gt;" gives a block of 27 characters and its sum (the last one padded with '0'), "E" the last block
    /// again, "S" ends the upload.</item>
    /// <item>"C" cancels the transfer running.</item>
    /// </list>
    /// The substitution file (6) travels as it is: 256 table entries of two hex digits, the replacement table of the
    /// other files (an inverted byte the table marks is sent as '\' and its replacement); "0RT" answers 1 once it came
    /// (0 before), "0TC&lt;text&gt;" echoes the text of the line's character test. The firmware (12) is kept without
    /// its CRC checked (the header's CRC is the one of its firmware data, the file's flash data go before them).
    /// </summary>
    public class CmaxFileTransfer
    {
        public const int BlockSize = 27;
        public const int SubstitutionFile = 6, TraceConfigurationFile = 9, TraceDataFile = 10, FirmwareFile = 12;

        [DllImport("libcompression.so", CallingConvention = CallingConvention.Cdecl)]
        private static extern int Huffman_Compress(byte[] bufferIn, [Out] byte[] bufferOut, uint inSize);

        [DllImport("libcompression.so", CallingConvention = CallingConvention.Cdecl)]
        private static extern void Huffman_Uncompress(byte[] bufferIn, [Out] byte[] bufferOut, int inSize, int outSize);

        /// <summary>The files the module holds, by file number.</summary>
        public readonly Dictionary<int, byte[]> Files = new Dictionary<int, byte[]>();

        /// <summary>The replacement table of the substitution file (null until it came).</summary>
        public byte[] ReplacementTable;

        // the transfer running: 'D' (download), 'U' (upload) or none
        char direction;
        int file, size, nextBlock;
        uint crc;
        byte[] sent;
        bool blockAsked;
        string lastBlock;

        /// <summary>The answer to a file transfer command, or null for another command.</summary>
        public string Answer(string payload)
        {
            if (payload == "F") return Status();
            if (payload == "0RT") return "R" + (ReplacementTable != null ? "1" : "0");
            if (payload.StartsWith("0TC")) return "R" + payload.Substring(3);
            if (payload.Length == 3 + 2 + 5 + 5 + 8 && payload.Substring(1, 2) == "FD") return StartDownload(payload.Substring(3));
            if (payload.Length == 3 + 2 && payload.Substring(1, 2) == "FU") return StartUpload(int.Parse(payload.Substring(3), CultureInfo.InvariantCulture));
            if (direction == 'D' && payload.Length == 1 + BlockSize + 2 && payload[0] == 'D') return Block(payload.Substring(1));
            if (direction == 'U' && (payload == "U" || (payload.Length == 6 && payload[0] == 'U'))) return Upload(payload.Length == 1 ? nextBlock : int.Parse(payload.Substring(1), NumberStyles.HexNumber));
            if (direction == 'U' && payload == "E" && lastBlock != null) return lastBlock;
            if (direction != '\0' && payload == "S") return Finish();
            return null;
        }

        /// <summary>Cancels the transfer running.</summary>
        public void Cancel()
        {
            direction = '\0';
            sent = null;
            lastBlock = null;
        }

        string Status()
        {
            if (direction == '\0') return "RN";
            int sentSize = sent != null ? sent.Length : 0;
            return string.Format(CultureInfo.InvariantCulture, "B{0}{1:d2}{2:X5}{3:X5}{4:X8}{5:X5}", direction, file, size, sentSize, crc, nextBlock);
        }

        string StartDownload(string header)
        {
            if (direction != '\0') return "E10.01:File transfer running";
            file = int.Parse(header.Substring(0, 2), CultureInfo.InvariantCulture);
            size = int.Parse(header.Substring(2, 5), NumberStyles.HexNumber);
            sent = new byte[int.Parse(header.Substring(7, 5), NumberStyles.HexNumber)];
            crc = uint.Parse(header.Substring(12, 8), NumberStyles.HexNumber);
            nextBlock = 0;
            direction = 'D';
            return "R";
        }

        string Block(string block)
        {
            int sum = 0;
            for (int i = 0; i < BlockSize; i++) sum += block[i];
            // a block with a wrong sum is not taken: the plug-in sees the block number unchanged
            if ((sum & 0xFF).ToString("X2") == block.Substring(BlockSize) && nextBlock * BlockSize < sent.Length)
            {
                int offset = nextBlock * BlockSize, count = Math.Min(BlockSize, sent.Length - offset);
                for (int i = 0; i < count; i++) sent[offset + i] = (byte)block[i];
                nextBlock++;
            }
            return string.Format(CultureInfo.InvariantCulture, "B{0:X5}", nextBlock);
        }

        string Finish()
        {
            if (direction == 'U')
            {
                // the upload's first status read (before any block) repeats the answer to FU
                if (!blockAsked) return UploadHeader();
                Cancel();
                return "R";
            }
            if (nextBlock * BlockSize < sent.Length) return string.Format(CultureInfo.InvariantCulture, "B{0:X5}", nextBlock);
            byte[] data = sent;
            int fileNumber = file;
            uint expected = crc;
            Cancel();
            if (fileNumber != SubstitutionFile)
            {
                byte[] compressed = Unstuff(data, ReplacementTable ?? NoReplacements());
                data = new byte[size];
                Huffman_Uncompress(compressed, data, compressed.Length, data.Length);
            }
            // the error codes of the stand-in's file transfer are this build's choice (the plug-in reports the text)
            if (fileNumber != FirmwareFile && Crc32(data) != expected) return "E10.03:File checksum wrong";
            Files[fileNumber] = data;
            if (fileNumber == SubstitutionFile) ReplacementTable = ParseTable(data);
            return "R";
        }

        string StartUpload(int fileNumber)
        {
            if (direction != '\0') return "E10.01:File transfer running";
            byte[] data;
            if (!Files.TryGetValue(fileNumber, out data)) return "E10.04:No such file";
            // the same buffer size the plug-in gives the codec
            var compressed = new byte[data.Length > 1000 ? data.Length : data.Length + 200];
            int length = Huffman_Compress(data, compressed, (uint)data.Length);
            if (length < 0) return "E10.04:File not compressible";
            Array.Resize(ref compressed, length);
            file = fileNumber;
            size = data.Length;
            crc = Crc32(data);
            sent = Stuff(compressed, ReplacementTable ?? NoReplacements());
            nextBlock = 0;
            blockAsked = false;
            lastBlock = null;
            direction = 'U';
            return UploadHeader();
        }

        string UploadHeader()
        {
            return string.Format(CultureInfo.InvariantCulture, "B{0:X5}{1:X5}{2:X8}", size, sent.Length, crc);
        }

        string Upload(int block)
        {
            blockAsked = true;
            var text = new StringBuilder("B");
            int sum = 0;
            for (int i = 0; i < BlockSize; i++)
            {
                int at = block * BlockSize + i;
                char c = at < sent.Length ? (char)sent[at] : '0';
                text.Append(c);
                sum += c;
            }
            text.Append((sum & 0xFF).ToString("X2"));
            nextBlock = block + 1;
            return lastBlock = text.ToString();
        }

        /// <summary>The table of no replacement (every entry 0x14).</summary>
        static byte[] NoReplacements()
        {
            var table = new byte[256];
            for (int i = 0; i < table.Length; i++) table[i] = 0x14;
            return table;
        }

        static byte[] ParseTable(byte[] hex)
        {
            var table = new byte[256];
            for (int i = 0; i < table.Length && 2 * i + 1 < hex.Length; i++)
                table[i] = byte.Parse(Encoding.ASCII.GetString(hex, 2 * i, 2), NumberStyles.HexNumber);
            return table;
        }

        /// <summary>Every byte inverted; one the table marks (entry not 0x14) sent as '\' and its replacement.</summary>
        public static byte[] Stuff(byte[] data, byte[] table)
        {
            var stuffed = new List<byte>(data.Length * 2);
            foreach (byte b in data)
            {
                byte inverted = (byte)(255 - b);
                if (table[inverted] != 0x14) { stuffed.Add((byte)'\\'); stuffed.Add(table[inverted]); }
                else stuffed.Add(inverted);
            }
            return stuffed.ToArray();
        }

        public static byte[] Unstuff(byte[] data, byte[] table)
        {
            var plain = new List<byte>(data.Length);
            for (int i = 0; i < data.Length; i++)
            {
                byte b = data[i];
                if (b == '\\' && i + 1 < data.Length && data[i + 1] != '\\')
                {
                    int original = Array.IndexOf(table, data[i + 1]);
                    b = (byte)(original < 0 ? 0 : original);
                    i++;
                }
                plain.Add((byte)(255 - b));
            }
            return plain.ToArray();
        }

        /// <summary>CRC-32 (reflected, polynomial 0xEDB88320, as the plug-in's ChecksumGenerator).</summary>
        public static uint Crc32(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return crc ^ 0xFFFFFFFF;
        }
    }

    /// <summary>
    /// The CMAX module's trace ("&lt;axis&gt;TR&lt;n&gt;"): 2 takes the trace configuration downloaded before (file 9,
    /// version 3 or 4 as the plug-in writes it: type, trigger value, times, down sampling, the variables' ids and
    /// information) and answers its result (0 done, 1 unknown version, 2 no or too short a file, 4 no variables);
    /// 1 starts the measurement (status 1, waiting for the stop), which ends at the next status read (3: status 5,
    /// measurement finished) and leaves the trace data (file 10, version 3) for the upload; 0 (stop) ends it at once, 4
    /// (abort) drops it (status 0). The data hold <see cref="Blocks"/> samples of every variable, variable n (from 0) of
    /// sample k holding k * (n + 1), each in the type the plug-in's trace list gives the variable (CMAXVarsT): the
    /// status signals (14) muint32, the controller's test signals (from 100) float32, the other signals sint16, all
    /// big-endian, as the rest.
    /// </summary>
    public class CmaxTrace
    {
        /// <summary>The samples a measurement records (this build's choice).</summary>
        public const int Blocks = 100;
        const ushort StatusSignals = 14, FirstTestSignal = 100;

        static int Width(ushort id)
        {
            return id == StatusSignals || id >= FirstTestSignal ? 4 : 2;
        }

        byte type, downSample;
        ushort startCondition;
        readonly List<KeyValuePair<ushort, uint>> variables = new List<KeyValuePair<ushort, uint>>();
        bool configured;

        /// <summary>The answer to a trace command (the status kept in the module), or null for another command.</summary>
        public string Answer(StandInModule m, string payload)
        {
            if (payload.Length != 4 || (payload[0] != '1' && payload[0] != '2') || payload.Substring(1, 2) != "TR") return null;
            switch (payload[3])
            {
                case '2': return "R" + Configure(m.FileTransfer);
                case '1':
                    if (!configured) return "E10.02:Trace not configured";
                    m.TraceStatus = 1;
                    return "R";
                case '3':
                    if (m.TraceStatus == 1) Finish(m);
                    return "R" + m.TraceStatus;
                case '0':
                    if (m.TraceStatus == 1) Finish(m);
                    return "R";
                case '4':
                    m.TraceStatus = 0;
                    return "R";
            }
            return null;
        }

        int Configure(CmaxFileTransfer files)
        {
            byte[] data;
            configured = false;
            if (!files.Files.TryGetValue(CmaxFileTransfer.TraceConfigurationFile, out data) || data.Length < 11) return 2;
            int count, headerLength = data[1];
            type = data[2];
            if (data[0] == 3)
            {
                startCondition = (ushort)(data[3] << 8 | data[4]);
                downSample = data[9];
                count = data[10];
            }
            else if (data[0] == 4 && data.Length >= 22)
            {
                startCondition = (ushort)(data[6] << 8 | data[7]);
                downSample = data[16];
                count = data[17];
            }
            else return 1;
            if (count == 0) return 4;
            if (data.Length < headerLength + 6 * count) return 2;
            variables.Clear();
            for (int i = 0; i < count; i++)
            {
                int at = headerLength + 6 * i;
                variables.Add(new KeyValuePair<ushort, uint>((ushort)(data[at] << 8 | data[at + 1]),
                    (uint)(data[at + 2] << 24 | data[at + 3] << 16 | data[at + 4] << 8 | data[at + 5])));
            }
            configured = true;
            return 0;
        }

        void Finish(StandInModule m)
        {
            m.TraceStatus = 5;
            var stream = new MemoryStream();
            var w = new BinaryWriter(stream);
            Action<ushort> u16 = v => { w.Write((byte)(v >> 8)); w.Write((byte)v); };
            Action<uint> u32 = v => { u16((ushort)(v >> 16)); u16((ushort)v); };
            w.Write((byte)3);                       // version
            w.Write((byte)20);                      // header length
            w.Write(type);
            w.Write((byte)0);                       // information
            u16(startCondition);
            u16(0);                                 // first and last block recorded
            u16(Blocks - 1);
            u16(0);                                 // blocks of the start and the stop trigger
            u16(Blocks - 1);
            w.Write(downSample);
            w.Write((byte)1);                       // sample rate
            w.Write((byte)variables.Count);
            u16(Blocks);
            int blockLength = 0;
            foreach (var variable in variables) blockLength += Width(variable.Key);
            w.Write((byte)blockLength);
            foreach (var variable in variables)
            {
                u16(variable.Key);
                u32(0);                             // offset 0.0f
                u32(0x3F800000);                    // scale 1.0f
                u32(variable.Value);
            }
            for (uint k = 0; k < Blocks; k++)
            {
                for (int n = 0; n < variables.Count; n++)
                {
                    uint value = k * (uint)(n + 1);
                    ushort id = variables[n].Key;
                    if (id == StatusSignals) u32(value);
                    else if (id >= FirstTestSignal) w.Write(BitConverter.GetBytes((float)value).Reverse().ToArray());
                    else u16((ushort)value);
                }
            }
            w.Flush();
            m.FileTransfer.Files[CmaxFileTransfer.TraceDataFile] = stream.ToArray();
        }
    }
}
