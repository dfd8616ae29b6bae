using System.Linq;

namespace Zallevia.Sys.Net
{
    /// <summary>
    /// Byte-array formatting used by IPAddress.ToString: each byte as a decimal number with the
    /// given prefix, joined by the separator (so "" and "." give dotted IPv4 text).
    /// </summary>
    internal static class Convert
    {
        public static string ToString(byte[] bytes, string prefix, string separator)
        {
            return string.Join(separator, bytes.Select(b => prefix + b.ToString()));
        }
    }
}
