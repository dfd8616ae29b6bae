/*
 * Removes every trailing NUL character, so "ab\0\0" becomes "ab", while NULs inside the text stay.
 */
namespace Zallevia.Engp.Workflows
{
    internal static class StringHelper
    {
        public static string GetStringWithoutNullTermination(string rawString)
        {
            return rawString.TrimEnd('\0');
        }
    }
}
