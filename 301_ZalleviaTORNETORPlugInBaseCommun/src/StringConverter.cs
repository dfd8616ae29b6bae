// The FEDP messages convert the fixed-size String16/32/64 fields with it; the CMMO plug-ins check texts for the 7-bit
// ASCII code page with it.
using System;
using System.Text;

namespace Zallevia.TORNETOR.PlugInBase.Communication.FedpRules
{
    /// <summary>FEDP strings are fixed-size ASCII fields, filled up with zero bytes.</summary>
    public static class StringConverter
    {
        /// <summary>The text up to the first zero byte.</summary>
        public static string ConvertBytesToString(byte[] bytes)
        {
            int length = Array.IndexOf(bytes, (byte)0);
            return Encoding.ASCII.GetString(bytes, 0, length < 0 ? bytes.Length : length);
        }

        /// <summary>A field of size bytes: the text (cut to the size) and zero bytes after it.</summary>
        public static byte[] ConvertStringToBytes(int size, string text)
        {
            var field = new byte[size];
            byte[] bytes = Encoding.ASCII.GetBytes(text ?? string.Empty);
            Array.Copy(bytes, field, Math.Min(size, bytes.Length));
            return field;
        }

        /// <summary>Whether the text holds characters outside the 7-bit ASCII code page (which the fields cannot carry).</summary>
        public static bool ContainsInvalidCharacters(string text)
        {
            foreach (char c in text ?? string.Empty)
            {
                if (c > 127) return true;
            }
            return false;
        }
    }
}
