using System;
using System.Text;

namespace Zallevia.Scan.Net.Data
{
    /// <summary>
    /// Every public method takes the same static lock, so all calls into this class run one at a
    /// time across threads.
    /// </summary>
    public class Base
    {
        private static readonly object lockObject = new object();

        public Base()
        {
        }

        //*************************************************************************
        //*** Erweiterung Daten für Senden
        //*************************************************************************
        #region Daten für Senden

        /// <summary>
        /// Calculates size of a structure in bytes.
        /// Size can be used for Deserialisation.
        /// </summary>
        /// <param name="data">structure to calculate size of</param>
        /// <returns>size of structure</returns>
        private static int Length(object data)
        {
            // This is the unmanaged, marshalled size, which can differ from the managed size when
            // the type has marshalling attributes or padding.
            return System.Runtime.InteropServices.Marshal.SizeOf(data);
        }

        /// <summary>
        /// Convert integer to Char
        /// </summary>
        /// <param name="value">value</param>
        /// <returns>converted char</returns>
        private static char HexChar(int value)
        {
            // Only the low four bits are used, so callers can pass a shifted value without masking
            // it first. For example, 0x3A gives 'A'.
            value &= 0x0f;
            if (value < 0 || value > 9)
                return (char)(0x41 + (value - 0x0a));
            else
                return (char)(0x30 + value);
        }

        /// <summary>
        /// Serialisation of data
        /// </summary>
        /// <param name="data">data for serialisation (e.g. a struct)</param>
        /// <param name="destination">destination array</param>
        /// <param name="startIndex">index in destination array (start index)</param>
        /// <returns>length of data in byte stream</returns>
        public static int Copy(object data, byte[] destination, int startIndex)
        {
            // The result is cut to the room left in destination. For example, 8 serialized bytes
            // at startIndex 6 of a 10-byte array copy only 4 bytes and return 4.
            lock (lockObject)
            {
                // Null data gives a null buffer here, so the Length access below throws.
                byte[] buf = GetData(data);

                int len = destination.Length - startIndex > buf.Length ? buf.Length : destination.Length - startIndex;

                // Daten kopieren
                System.Buffer.BlockCopy(buf, 0, destination, startIndex, len);

                return len;
            }
        }

        /// <summary>
        /// Serialisation of data
        /// </summary>
        /// <param name="data">data to serialize (e.g. a struct)</param>
        /// <returns>serialized data (Byte-array)</returns>
        public static byte[] GetData(object data)
        {
            lock (lockObject)
            {
                // A null input gives null, not an empty array.
                if (data == null)
                    return null;

                // Byte arrays are returned as the same instance and are not copied, so changes
                // through the result affect the caller's array.
                if (data.GetType() == typeof(byte[]))
                    return data as byte[];

                // Größe der Daten holen
                int size = Length(data);

                // Daten in Arrays/Puffer serialisieren
                IntPtr p = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(size);
                // The unmanaged block must be freed after the copy. If StructureToPtr or Copy
                // throws, the FreeCoTaskMem below is not reached.
                System.Runtime.InteropServices.Marshal.StructureToPtr(data, p, false);

                byte[] buf = new byte[size];
                System.Runtime.InteropServices.Marshal.Copy(p, buf, 0, size);

                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(p);

                return buf;
            }
        }

        #endregion

        //*************************************************************************
        //*** Erweiterung Daten für das Lesen
        //*************************************************************************
        #region Daten für Empfangen

        /// <summary>
        /// Deserialisation of data
        /// </summary>
        /// <param name="data">data as bytes</param>
        /// <param name="dataType">struct to fit data in</param>
        /// <returns>deserialized data (struct)</returns>
        public static object GetObject(byte[] data, Type dataType)
        {
            lock (lockObject)
            {
                // Size comes from the target type's marshalled layout, not from the received data.
                int size = System.Runtime.InteropServices.Marshal.SizeOf(dataType);

                // A short buffer is clamped so that Marshal.Copy never reads past the end of data.
                int count = data.Length < size ? data.Length : size;

                IntPtr p = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(size);
                System.Runtime.InteropServices.Marshal.Copy(new byte[size], 0, p, size);
                System.Runtime.InteropServices.Marshal.Copy(data, 0, p, count);

                object result = System.Runtime.InteropServices.Marshal.PtrToStructure(p, dataType);

                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(p);

                return result;
            }
        }

        #endregion



        //*************************************************************************
        /// <summary>
        /// Copies a string to a byte array.
        /// The remainder of the byte array is filled with zeros.
        /// </summary>
        /// <param name="source">string to be copied</param>
        /// <param name="destination">resulting byteArray</param>
        public static void Copy(string source, byte[] destination)
        {
            lock (lockObject)
            {

                // The whole destination is zeroed first, so a short string leaves a
                // zero-terminated, zero-padded field.
                int i;
                // Fuellen mit Nullen ...
                for (i = 0; i < destination.Length; i++)
                    destination[i] = 0;

                // Bestimmen Anzahl der zu kopierenden Zeichen
                int cnt = source.Length < destination.Length ? source.Length : destination.Length;

                // ASCII Werte uebergeben
                for (i = 0; i < cnt; i++)
                    destination[i] = System.Convert.ToByte(source[i]);

            }
        }
        //*************************************************************************
        /// <summary>
        /// Converts an IP Address to byte[]
        /// </summary>
        /// <returns>IP address as byte[]</returns>
        public static byte[] ConvertIPAddress(string ipAddress)
        {
            lock (lockObject)
            {
                try
                {
                    // An IPv4 text gives 4 bytes and an IPv6 text gives 16 bytes.
                    return System.Net.IPAddress.Parse(ipAddress).GetAddressBytes();
                }
                catch (Exception)
                {
                    // Null or unparsable text gives four zero bytes instead of throwing.
                    return new byte[4];
                }
            }
        }
        //*************************************************************************
        /// <summary>
        /// Converts an IP address from byte[] representation
        /// </summary>
        /// <returns>IP address in string format</returns>
        public static string ConvertIPAddress(byte[] ipAddress)
        {
            lock (lockObject)
            {
                try
                {
                    return Base.Convert(ipAddress, "", ".");
                }
                catch (Exception)
                {
                    return "0.0.0.0";
                }
            }
        }
        //*************************************************************************
        /// <summary>
        /// Converts an IPv4 address to its long representation
        /// </summary>
        /// <returns>IP address as long, 0 if not an IPv4 address</returns>
        public static long ConvertIPAddress(System.Net.IPAddress ipAddress)
        {
            lock (lockObject)
            {
                if (ipAddress == null)
                    return 0;

                // Only IPv4 addresses are converted, and every other family gives 0.
                if (ipAddress.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork) // IPv4
                    return 0;

                byte[] buffer = ipAddress.GetAddressBytes();

                if (buffer.Length != 4) // IPv4
                    return 0;

                return buffer[0] + ((long)buffer[1] << 8) + ((long)buffer[2] << 16) + ((long)buffer[3] << 24);
            }
        }
        //*************************************************************************
        /// <summary>
        /// converts a byte array to a string
        /// source is converted till terminator is found (terminator will not be returned)
        /// </summary>
        public static string Convert(byte[] source, byte terminator)
        {
            lock (lockObject)
            {
                if (source == null || source.Length == 0)
                    return string.Empty;

                // Without a terminator, the whole array is converted.
                int endpoint = source.Length;

                for (int i = 0; i < source.Length; i++)
                    if (source[i] == terminator)
                    {
                        endpoint = i;
                        break;
                    }

                // Bytes above 127 do not round-trip through ASCII decoding.
                return System.Text.Encoding.ASCII.GetString(source, 0, endpoint);
            }
        }

        /// <summary>
        /// convert complete byte array in a string
        /// </summary>
        public static string Convert(byte[] source)
        {
            lock (lockObject)
            {
                if (source == null || source.Length == 0)
                    return string.Empty;

                return System.Text.Encoding.ASCII.GetString(source);
            }
        }
        //*************************************************************************
        /// <summary>
        /// converts a byte array to a string
        /// </summary>
        public static string Convert(byte[] source, string format, string seperator)
        {
            lock (lockObject)
            {
                System.Text.StringBuilder bldr = new System.Text.StringBuilder(100);

                for (int i = 0; i < source.Length; i++)
                    bldr.Append(source[i].ToString(format)).Append(seperator);

                // The trailing separator after the last byte is removed from the result.
                return bldr.ToString(0, bldr.Length - seperator.Length);
            }
        }



        /// <summary>
        /// provides a hex dump in format similar to "hexdump -C"
        /// </summary>
        public static string HexDump(byte[] bytes)
        {
            lock (lockObject)
            {
                if (bytes == null)
                    return "<null>";

                int bytesLength = bytes.Length;

                // Each 16-byte row takes 78 characters. For example, 20 bytes take 2 rows, so the
                // capacity is 156.
                System.Text.StringBuilder result
                  = new System.Text.StringBuilder((bytesLength + 15) / 16 * 78);

                // One reusable row buffer: 8 offset digits, hex pairs from column 11, ASCII text
                // in columns 60 to 75, then CR LF.
                char[] line = new char[78];

                for (int i = 0; i < 75; i++) line[i] = ' ';

                line[76] = '\r';
                line[77] = '\n';

                for (int i = 0; i < bytesLength; i += 16)
                {
                    // The offset is printed as eight hex digits, taking four bits per digit from
                    // the most significant end.
                    line[0] = HexChar(i >> 28);
                    line[1] = HexChar(i >> 24);
                    line[2] = HexChar(i >> 20);
                    line[3] = HexChar(i >> 16);
                    line[4] = HexChar(i >> 12);
                    line[5] = HexChar(i >> 8);
                    line[6] = HexChar(i >> 4);
                    line[7] = HexChar(i);

                    int pos = 11;
                    int cpos = 60;
                    for (int j = 0; j < 16; j++)
                    {
                        // Past the end of the data, the hex and text columns are blanked so that
                        // the reused row shows no bytes from the previous row.
                        if ((i + j) >= bytesLength)
                        {
                            line[pos] = ' ';
                            line[pos + 1] = ' ';
                            line[cpos] = ' ';
                        }
                        else
                        {
                            byte c = bytes[i + j];
                            line[pos] = HexChar(c >> 4);
                            line[pos + 1] = HexChar(c);
                            // Control bytes below 32 are shown as a middle dot so the text column
                            // stays readable.
                            line[cpos] = (char)(c > 31 ? (char)c : '·');
                        }
                        // An extra space after the eighth byte splits the hex area into two groups
                        // of eight.
                        pos += (j == 7) ? 4 : 3;
                        cpos++;
                    }

                    result.Append(line);
                }

                // The trailing CR LF of the last row is removed.
                return result.ToString().Substring(0, Math.Max(0, result.ToString().Length - 2));
            }
        }
    }
}
