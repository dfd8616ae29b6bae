/*
 * Prepares strings for ENGP by encoding them as ASCII bytes and making sure they end with a NUL
 * terminator.
 */
namespace Zallevia.Engp.Contract
{
    using System.Text;

    /// <summary>
    ///     Provides helper methods for ENGP to process strings.
    /// </summary>
    public static class EngpStringHelper
    {
        public const char StringTerminationChar = '\0';

        public static byte[] GetBytes(string stringToConvert)
        {
            return Encoding.ASCII.GetBytes(stringToConvert);
        }

        public static string GetNullTerminatedEngpString(string rawString)
        {
            // A string that already ends in NUL is returned unchanged, so repeated calls never add
            // a second terminator; rawString must not be null.
            if (!rawString.EndsWith(StringTerminationChar.ToString()))
            {
                rawString = $"{rawString}{StringTerminationChar}";
            }

            return rawString;
        }
    }
}
