/*
 * Removes every '\0' character, not only trailing ones: "A\0B\0" becomes "AB"; a null input
 * throws.
 */
namespace Zallevia.Engp.Services
{
    internal static class StringHelper
    {
        public static string GetStringWithoutNullTermination(string rawString)
        {
            var nullTerminationChar = '\0';
            return rawString.Replace(nullTerminationChar.ToString(), "");
        }
    }
}
