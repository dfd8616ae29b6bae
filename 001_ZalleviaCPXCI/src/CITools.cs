using System;
using System.Linq;

namespace Zallevia.CPX.CI
{
    public static class CITools
    {
        /// <summary>
        /// Prüft, ob der eingegebene Byte-Array nur aus 0 besteht
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public static bool TraceEntryIsEmpty(byte[] values)
        {
            // Also true for an empty array, since All over no elements returns true.
            return values.All(x => x == 0);
        }

        /// <summary>
        /// Versucht die eingegebenen Bytes in einen Globalen Trace-Eintrag umzuwandeln
        /// </summary>
        /// <param name="values"></param>
        /// <param name="entry"></param>
        /// <returns></returns>
        public static bool TryParseTraceEntryGlobal(byte[] values, out CITraceEntryGlobal entry)
        {
            entry = new CITraceEntryGlobal();

            // Every trace entry is exactly 10 bytes; any other length is rejected before indexing.
            if (values.Length != 10) return false;

            // A global entry is marked by byte 5 being zero and byte 6 being 63; module and
            // channel entries need a non-zero byte 5.
            if (values[5] == 0 && values[6] == 63)
            {
                // Bytes 0 to 3 are days, hours, minutes and seconds, and the low 7 bits of byte 4
                // count tens of milliseconds, e.g. byte 4 = 0x85 gives 50 ms. Out-of-range values
                // make TimeSpan roll over into the next unit.
                entry.Date = new TimeSpan(values[0], values[1], values[2], values[3], 10 * (values[4] & 0x7F));
                // The top bit of byte 4 is a flag and must be masked off from the millisecond
                // count above.
                entry.FirstAfterPowerOn = (values[4] & 0x80) > 0;
                // System start is reported only when byte 7 is 1 and the error number is 0.
                entry.SystemStart = values[7] == 1 && values[8] == 0;
                entry.ErrorNumber = values[8];
                return true;
            }
            return false;
        }

        /// <summary>
        /// Versucht die eingegebenen Bytes in einen Modul Trace-Eintrag umzuwandeln
        /// </summary>
        /// <param name="values"></param>
        /// <param name="entry"></param>
        /// <returns></returns>
        public static bool TryParseTraceEntryModule(byte[] values, out CITraceEntryModule entry)
        {
            entry = new CITraceEntryModule();

            if (values.Length != 10) return false;

            // Bit 0x40 of byte 7 separates module entries (set) from channel entries (clear), so
            // exactly one of the two parsers accepts an entry with non-zero byte 5.
            if (values[5] != 0 && (values[7] & 0x40) > 0)
            {
                entry.Date = new TimeSpan(values[0], values[1], values[2], values[3], 10 * (values[4] & 0x7F));
                entry.FirstAfterPowerOn = (values[4] & 0x80) > 0;
                entry.ModuleCode = values[5];
                entry.ModuleNumber = values[6];
                entry.ErrorNumber = values[8];
                return true;
            }
            return false;
        }

        /// <summary>
        /// Versucht die eingegebenen Bytes in einen Kanal Trace-Eintrag umzuwandeln
        /// </summary>
        /// <param name="values"></param>
        /// <param name="entry"></param>
        /// <returns></returns>
        public static bool TryParseTraceEntryChannel(byte[] values, out CITraceEntryChannel entry)
        {
            entry = new CITraceEntryChannel();

            if (values.Length != 10) return false;

            if (values[5] != 0 && (values[7] & 0x40) == 0)
            {
                entry.Date = new TimeSpan(values[0], values[1], values[2], values[3], 10 * (values[4] & 0x7F));
                entry.FirstAfterPowerOn = (values[4] & 0x80) > 0;
                entry.ModuleCode = values[5];
                entry.ModuleNumber = values[6];
                // Byte 7 packs the channel number into its low 6 bits (0 to 63), the
                // module/channel marker into 0x40 and the direction into 0x80.
                entry.ChannelNumber = values[7] & 0x3F;
                // The top bit set means an input channel (E), clear means an output channel (A).
                entry.ChannelType = (values[7] & 0x80) > 0 ? CIChannelType.E : CIChannelType.A;
                entry.ErrorNumber = values[8];
                entry.FollowingAffectedChannels = values[9];
                return true;
            }
            return false;
        }

        /// <summary>
        /// Versucht einen ulong Wert zu parsen. Können mehr als 64 Byte ankommen, so werden mehrere Werte durch Commas getrennt
        /// </summary>
        /// <param name="src"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool TryParseValue(string src, out ulong value)
        {
            value = 0;
            // Wide values come as comma-separated 16-bit words, least significant first, e.g.
            // "1,2" yields 1 + (2 << 16) = 131073.
            if (src.Contains(','))
            {
                try
                {
                    // Empty parts are dropped, so "1,,2" is read as two words, not three.
                    var ones = src.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Select(x => ulong.Parse(x)).ToArray();
                    for (int i = 0; i < ones.Length; i++)
                    {
                        // Words are ORed, not masked, so a part above 65535 spills into the next
                        // word's bits; from the fifth part on the shift reaches 64 or more, and C#
                        // masks a ulong shift count to its low 6 bits.
                        value |= (ones[i] << (i * 16));
                    }
                    return true;
                }
                catch
                {
                }
                // Any unparsable part makes the whole value fail; value may already hold partly
                // combined bits at that point.
                return false;
            }
            // Without a comma the whole string must be a single decimal ulong.
            return ulong.TryParse(src, out value);
        }

        /// <summary>
        /// Reverse of TryParseValue: writes the value as decimal 16-bit words, least significant
        /// first, as many as size bits need.
        /// </summary>
        public static string UnParseValue(ulong value, int size)
        {
            // Keeps only the lowest size bits, e.g. size 12 keeps 0xFFF. size must be 1 to 64; C#
            // masks the shift count, so size 0 shifts by 64 and keeps every bit.
            value &= (ulong.MaxValue >> (64 - size));
            string res = (value & 0xFFFFul).ToString();

            // Up to 16 bits one word is sent; 17 to 32 gives two words, e.g. 0x12345 with size 20
            // becomes "9029,1".
            if (size <= 16) return res;
            res += "," + ((value & 0xFFFF0000ul) >> 16).ToString();

            if (size <= 32) return res; 
            res += "," + ((value & 0xFFFF00000000ul) >> 32).ToString();

            if (size <= 48) return res; 
            res += "," + ((value & 0xFFFF000000000000ul) >> 48).ToString();

            return res;
        }

        /// <summary>
        /// Versucht einen bool Wert zu parsen. Prüft also, ob ein "1" oder eine "0" in der Eingabe zu finden ist.
        /// </summary>
        /// <param name="src"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool TryParseBool(string src, out bool value)
        {
            value = false;
            // Only exactly "0" or "1" is accepted; whitespace or "true" fails.
            if (src == "0" || src == "1")
            {
                value = (src == "1");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Verfires ob das Ergbnis eines CI Befehls Erfolgreich war
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public static bool CheckResult(string result)
        {
            // An empty reply counts as success as well as "OK".
            return (result == "OK" || result == "");
        }

        /// <summary>
        /// Copies the first array elements into the given variables in order; the array must have
        /// at least as many elements as targets, otherwise IndexOutOfRangeException is thrown.
        /// </summary>
        public static void CopyValues<T>(this T[] array, ref T t0)
        {
            t0 = array[0];
        }

        public static void CopyValues<T>(this T[] array, ref T t0, ref T t1)
        {
            array.CopyValues(ref t0); 
            t1 = array[1];
        }

        public static void CopyValues<T>(this T[] array, ref T t0, ref T t1, ref T t2)
        {
            array.CopyValues(ref t0, ref t1); 
            t2 = array[2];
        }

        public static void CopyValues<T>(this T[] array, ref T t0, ref T t1, ref T t2, ref T t3)
        {
            array.CopyValues(ref t0, ref t1, ref t2); 
            t3 = array[3];
        }

        public static void CopyValues<T>(this T[] array, ref T t0, ref T t1, ref T t2, ref T t3, ref T t4)
        {
            array.CopyValues(ref t0, ref t1, ref t2, ref t3); 
            t4 = array[4];
        }
    }
}
