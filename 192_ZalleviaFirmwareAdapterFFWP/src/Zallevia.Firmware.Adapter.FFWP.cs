/*
 * Parses a binary firmware container from a stream into objects and formats release notes for
 * display. Header reads the container header, and each Image reads one image's header,
 * compatibility list and update-procedure block. The stream position is the only shared state:
 * every constructor reads from the current position and leaves the stream just past its own field.
 * Callers must therefore construct the pieces in the exact order of the binary layout. Numeric
 * fields go through StreamHelpers, and each length-prefixed field checks its size against the
 * bytes left in the stream before allocating.
 */
using Zallevia.Package.Adapter.Reader;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System;

namespace Zallevia.Firmware.Adapter.FFWP
{
    /// <summary>
    /// Container header, read in field order by the constructor; the stream ends up at offset
    /// HeaderSize when construction finishes.
    /// </summary>
    public class Header
    {
        public string FileIdentifier { get; set; }
        public uint Crc32 { get; set; }
        public HashTypedString Hash { get; set; }
        public SignatureTypedString Signature { get; set; }

        public System.Version Version { get; set; }

        public uint HeaderSize { get; set; }
        public uint ContainerSize { get; set; }
        public uint ImageCnt { get; set; }
        public DateTime ReleaseDate { get; set; }

        public long CrcStartByte { get; set; }

        public SizedString Description { get; set; }
        public SizedString History { get; set; }
        public SizedString Publisher { get; set; }
        public List<TLV> TlvList { get; set; }

        /// <summary>
        /// HeaderSize is compared with the absolute stream position, so the header must begin at
        /// stream offset 0 for the TLV loop and the final skip to work.
        /// </summary>
        public Header(Stream input)
        {
            TlvList = new List<TLV>();
            FileIdentifier = StreamHelpers.GetStringFromStream(input, 4, Encoding.ASCII);
            Crc32 = StreamHelpers.GetUIntFromStream(input);

            Hash = new HashTypedString(input);
            Signature = new SignatureTypedString(input);
            // Offset right after the signature, where the version field begins; it must be
            // captured before Version is read.
            CrcStartByte = input.Position;

            Version = GetVersion(input);
            HeaderSize = StreamHelpers.GetUIntFromStream(input);
            ContainerSize = StreamHelpers.GetUIntFromStream(input);
            ImageCnt = StreamHelpers.GetUIntFromStream(input);
            // An 8-byte signed count of Unix seconds becomes a UTC DateTime, and DateTimeOffset
            // throws ArgumentOutOfRangeException when the value is outside its range.
            ReleaseDate = DateTimeOffset.FromUnixTimeSeconds(StreamHelpers.GetLongFromStream(input)).UtcDateTime;

            Description = new SizedString(input);
            History = new SizedString(input);
            Publisher = new SizedString(input);

            // A do-while runs the padding check at least once, even when no TLV fits. A TLV needs
            // more than 8 bytes because its identifier and size alone take 8.
            do
            {
                // With HeaderSize 200, position 190 leaves 10 bytes, so a TLV is read; position
                // 197 leaves 3, which counts as padding and ends the loop.
                if (HeaderSize - input.Position > 8)
                {
                    var tlv = new TLV(input);
                    TlvList.Add(tlv);
                }
                else if (HeaderSize - input.Position > 3)
                {
                    // A remainder of 4 to 8 bytes cannot hold a TLV with data and is too long to
                    // be padding, so parsing stops.
                    throw new Exception("Remaining header size is to big for padding and too small for TLV");
                }
            } while (HeaderSize - input.Position > 8);

            // Moves from the current position to offset HeaderSize, stepping over 0 to 3 padding
            // bytes.
            input.Position += HeaderSize - input.Position;
        }

        /// <summary>
        /// Reads four bytes and ignores the first; bytes 00 02 05 01 give Version 2.5.1, with the
        /// last byte going into Version.Build.
        /// </summary>
        private Version GetVersion(Stream input)
        {
            var version = new byte[4];
            input.Read(version, 0, 4);
            var major = version[1];
            var minor = version[2];
            var patch = version[3];

            return new Version(major, minor, patch);
        }
    }

    /// <summary>
    /// Size counts its own 2-byte field and the 2-byte type, so Value holds Size minus 4 bytes.
    /// Casting allows type numbers that HashType does not name.
    /// </summary>
    public class HashTypedString
    {
        public enum HashType
        {
            NONE = 0
        }

        public ushort Size { get; set; }
        public HashType Type { get; set; }
        public byte[] Value { get; set; }

        public HashTypedString(Stream input)
        {
            Size = StreamHelpers.GetUShortFromStream(input);
            Type = (HashType)StreamHelpers.GetUShortFromStream(input);
            // A Size below 4 would make the value length negative, so it is rejected, as is any
            // value longer than the data left in the stream.
            if (Size < 4 || Size - 4 > input.Length - input.Position)
            {
                throw new InvalidDataException("Hash size does not match the remaining stream data");
            }
            // For example, Size 36 yields a 32-byte Value.
            var value = new byte[Size - 4];
            input.Read(value, 0, value.Length);
            Value = value;
        }
    }

    public class SignatureTypedString
    {
        public enum SignatureType
        {
            NONE,
            DEPRECATED,
            SHA2_256_SHA1_RSA_2048_,
        }

        public ushort Size { get; set; }
        public SignatureType Type { get; set; }
        public byte[] Value { get; set; }

        /// <summary>
        /// Same layout as HashTypedString: a 2-byte size that includes the 4 prefix bytes, a 2-byte
        /// type, then Size minus 4 value bytes.
        /// </summary>
        public SignatureTypedString(Stream input)
        {
            Size = StreamHelpers.GetUShortFromStream(input);
            Type = (SignatureType)StreamHelpers.GetUShortFromStream(input);
            if (Size < 4 || Size - 4 > input.Length - input.Position)
            {
                throw new InvalidDataException("Signature size does not match the remaining stream data");
            }
            var value = new byte[Size - 4];
            input.Read(value, 0, value.Length);
            Value = value;
        }
    }

    /// <summary>
    /// The image header's ImageSize is the full length of one image, measured from the image's
    /// first byte.
    /// </summary>
    public class Image
    {
        public ImageHeader Header { get; set; }

        public CompatibilityList CompatibilityList { get; set; }

        public UpdateProcedureInfo UpdateProcedureInfo { get; set; }

        public uint Offset { get; set; }

        public long Length { get; set; }

        public long StartByte { get; set; }

        public Image(Stream input)
        {
            StartByte = input.Position;
            Header = new ImageHeader(input);

            Length = Header.ImageSize;

            CompatibilityList = new CompatibilityList(input);

            UpdateProcedureInfo = new UpdateProcedureInfo(input);

            // Jumping to StartByte plus Length skips any image data after the parsed parts, so the
            // next image starts exactly where this one ends.
            input.Position = StartByte + Length;
        }
    }

    public class ImageHeader
    {
        public string ImageIdentifier { get; set; }
        public SignatureTypedString Signature { get; set; }
        public Version Version { get; set; }
        public uint HeaderSize { get; set; }
        public uint ImageSize { get; set; }
        public uint BlobCnt { get; set; }
        public SizedString Description { get; set; }
        public SizedString History { get; set; }
        public List<TLV> TlvList { get; set; }

        /// <summary>
        /// Layout: 4-byte ASCII identifier, signature, image size, a reserved uint, header size, a
        /// 2-byte blob count, a reserved ushort, version, two sized strings, then TLVs. Unlike the
        /// container header, there is no CRC or hash.
        /// </summary>
        public ImageHeader(Stream input)
        {
            // HeaderSize is counted from this start offset, so this header can sit anywhere in the
            // stream.
            var startPostion = input.Position;
            TlvList = new List<TLV>();
            ImageIdentifier = StreamHelpers.GetStringFromStream(input, 4, Encoding.ASCII);
            Signature = new SignatureTypedString(input);
            ImageSize = StreamHelpers.GetUIntFromStream(input);
            StreamHelpers.GetUIntFromStream(input); //Reserved
            HeaderSize = StreamHelpers.GetUIntFromStream(input);
            BlobCnt = StreamHelpers.GetUShortFromStream(input);
            StreamHelpers.GetUShortFromStream(input); //Reserved
            Version = GetVersion(input);

            Description = new SizedString(input);
            History = new SizedString(input);
            // Same rule as the container header: a TLV is read only when more than 8 header bytes
            // remain, a remainder of 4 to 8 throws, and 0 to 3 is padding.
            do
            {
                if (HeaderSize - (input.Position - startPostion) > 8)
                {
                    var tlv = new TLV(input);
                    TlvList.Add(tlv);
                }
                else if (HeaderSize - (input.Position - startPostion) > 3)
                {
                    throw new Exception("Remaining header size is to big for padding and too small for TLV");
                }
            } while (HeaderSize - (input.Position - startPostion) > 8);

            // Leaves the stream at startPostion plus HeaderSize, where the compatibility list
            // follows.
            input.Position += HeaderSize - (input.Position - startPostion);
        }

        private Version GetVersion(Stream input)
        {
            var version = new byte[4];
            input.Read(version, 0, 4);
            var major = version[1];
            var minor = version[2];
            var patch = version[3];

            return new Version(major, minor, patch);
        }
    }

    /// <summary>
    /// Holds one note text plus a map from type code to hardware revisions. ToString prints one
    /// paragraph per map entry.
    /// </summary>
    public class ImageReleaseNotes
    {
        public string Text { get; set; }
        public Dictionary<string, List<string>> OrderCodeHwRevsList { get; }

        private System.Globalization.CultureInfo _language;

        public ImageReleaseNotes(string text, System.Globalization.CultureInfo language)
        {
            _language = language;
            Text = text;
            OrderCodeHwRevsList = new Dictionary<string, List<string>>();
        }

        public ImageReleaseNotes(string text, Dictionary<string, List<string>> orderCodeHwRevsList)
        {
            Text = text;
            OrderCodeHwRevsList = orderCodeHwRevsList;
        }

        /// <summary>
        /// Each entry repeats the same Text after its joined revision list, and the type-code keys
        /// are not printed. For example, revisions 1 and 2 produce "For devices with hardware
        /// revision 1, 2:".
        /// </summary>
        public override string ToString()
        {
            string tmp = string.Empty;
            foreach(var kvp in OrderCodeHwRevsList)
            {
                // Only German gets its own template; English and every other language use the
                // English text.
                switch(_language.TwoLetterISOLanguageName)
                {
                    case "en":
                        tmp += string.Format("For devices with hardware revision {0}:\n{1}\n\n", string.Join(", ", kvp.Value), Text);
                        break;
                    case "de":
                        tmp += string.Format("Für Geräte mit Hardware-Revision {0}:\n{1}\n\n", string.Join(", ", kvp.Value), Text);
                        break;
                    default:
                        tmp += string.Format("For devices with hardware revision {0}:\n{1}\n\n", string.Join(", ", kvp.Value), Text);
                        break;
                }
            }
            return tmp;
        }
    }

    /// <summary>
    /// Collects release notes per image and joins their ToString output in the order they were
    /// added.
    /// </summary>
    public class ReleaseNotes
    {
        private readonly Dictionary<string, List<ProductIdentifier>> _deviceFamilyDictionary;
        private List<ImageReleaseNotes> _releaseNotes = new List<ImageReleaseNotes>();

        public ReleaseNotes(Dictionary<string, List<ProductIdentifier>> deviceFamilyDictionary)
        {
            _deviceFamilyDictionary = deviceFamilyDictionary;
        }

        /// <summary>
        /// Each module code is mapped to a type code, and hardware revisions are merged per type
        /// code. For example, modules A [1,2] and B [2,3] sharing type code X give X: [1,2,3].
        /// </summary>
        public void AddReleaseNote(string text, Dictionary<string, List<string>> moduleCodeHwRevDictionary, System.Globalization.CultureInfo language)
        {
            var newEntry = new ImageReleaseNotes(text, language);
            foreach(var kvp in moduleCodeHwRevDictionary)
            {
                List<string> hwRefList;
                // The dictionary indexer throws KeyNotFoundException for an unknown module code.
                // First throws InvalidOperationException when the family list is empty, and only
                // the first entry's TypeCode is used.
                var typeCode = _deviceFamilyDictionary[kvp.Key].First().TypeCode;
                // Revisions already in the list are skipped, so no revision appears twice under
                // one type code.
                if(newEntry.OrderCodeHwRevsList.TryGetValue(typeCode, out hwRefList))
                {
                    foreach(var item in kvp.Value.Where(hwRef => !hwRefList.Contains(hwRef)))
                    {
                        hwRefList.Add(item);
                    }
                }
                else
                {
                    // The caller's list object is stored here, so later merges add their revisions
                    // to that same list.
                    newEntry.OrderCodeHwRevsList.Add(typeCode, kvp.Value);                                        
                }
            }
            _releaseNotes.Add(newEntry);
        }

        public override string ToString()
        {
            string tmp = string.Empty;
            foreach (var entry in _releaseNotes)
            {
                tmp += entry.ToString();
            }
            return tmp;
        }
    }

    public class SizedString
    {
        public uint Size { get; set; }
        public string Value { get; set; }

        /// <summary>
        /// A 4-byte byte count followed by that many UTF-8 bytes. Size counts bytes, not
        /// characters.
        /// </summary>
        public SizedString(Stream input)
        {
            Size = StreamHelpers.GetUIntFromStream(input);
            Value = StreamHelpers.GetStringFromStream(input, Size, Encoding.UTF8);
        }
    }

    /// <summary>
    /// Each reader fills a fixed-size buffer and converts it with BitConverter, which uses the
    /// machine's byte order.
    /// </summary>
    internal class StreamHelpers
    {
        internal static uint GetUIntFromStream(Stream input)
        {
            var buffer = new byte[sizeof(uint)];
            input.Read(buffer, 0, buffer.Length);
            return BitConverter.ToUInt32(buffer, 0);
        }

        internal static ulong GetULongFromStream(Stream input)
        {
            var buffer = new byte[sizeof(ulong)];
            input.Read(buffer, 0, buffer.Length);
            return BitConverter.ToUInt64(buffer, 0);
        }

        internal static long GetLongFromStream(Stream input)
        {
            var buffer = new byte[sizeof(long)];
            input.Read(buffer, 0, buffer.Length);
            return BitConverter.ToInt64(buffer, 0);
        }

        internal static ushort GetUShortFromStream(Stream input)
        {
            var buffer = new byte[sizeof(ushort)];
            input.Read(buffer, 0, buffer.Length);
            return BitConverter.ToUInt16(buffer, 0);
        }

        /// <summary>
        /// The length is checked against the remaining bytes before the buffer is allocated, so a
        /// corrupt length throws InvalidDataException instead of allocating a large buffer.
        /// </summary>
        internal static string GetStringFromStream(Stream input, uint length, Encoding encoding)
        {
            if (length > input.Length - input.Position)
            {
                throw new InvalidDataException("String length exceeds the remaining stream data");
            }
            var buffer = new byte[length];
            input.Read(buffer, 0, buffer.Length);
            // Trim removes NUL characters from both ends, so a NUL-padded fixed-width field such
            // as a 4-byte identifier can come back shorter.
            return encoding.GetString(buffer, 0, buffer.Length).Trim('\0');
        }
    }

    /// <summary>
    /// Identifier, size and data; the record takes 8 plus Size bytes in the stream.
    /// </summary>
    public class TLV
    {
        public string Identifier { get; set; }
        public uint Size { get; set; }
        public byte[] Data { get; set; }

        public TLV(Stream input)
        {
            Identifier = StreamHelpers.GetStringFromStream(input, 4, Encoding.ASCII);
            Size = StreamHelpers.GetUIntFromStream(input);
            if (Size > input.Length - input.Position)
            {
                throw new InvalidDataException("TLV size exceeds the remaining stream data");
            }
            var data = new byte[Size];
            input.Read(data, 0, data.Length);
            Data = data;
        }
    }

    /// <summary>
    /// A 2-byte length followed by that many data bytes, so the data can be at most 65535 bytes
    /// even though Length is a uint.
    /// </summary>
    public class UpdateProcedureInfo
    {
        public uint Length { get; set; }
        public byte[] UpdateProcedureData { get; set; }

        public UpdateProcedureInfo(Stream input)
        {
            var startPostion = input.Position;
            Length = StreamHelpers.GetUShortFromStream(input);
            UpdateProcedureData = new byte[Length];
            input.Read(UpdateProcedureData, 0, UpdateProcedureData.Length);
            // If Read returned fewer bytes than requested, this still moves the stream to
            // startPostion plus 2 plus Length. After a full read it adds zero.
            input.Position += Length + 2 - (input.Position - startPostion); //Add Length and the 2 Byte of the UInt16 length field.
        }
    }
}
