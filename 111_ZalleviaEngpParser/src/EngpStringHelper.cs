/*
 * ASCII helpers for ENGP strings, whose wire form ends with a single null character.
 */
using System;
using System.Text;

namespace Zallevia.Engp.Parser
{
    /// <summary>
    /// Helpers to make it easier to work with ENGP strings.
    /// </summary>
    public static class EngpStringHelper
    {
        public const char StringTerminationChar = '\0';

        /// <summary>
        /// Encoding.ASCII turns characters outside ASCII into '?'.
        /// </summary>
        public static byte[] GetBytes(string stringToConvert)
        {
            return Encoding.ASCII.GetBytes(stringToConvert);
        }
        /// <summary>
        /// Adds the terminator only when it is missing, so repeated calls never double it. An empty
        /// string becomes just the terminator.
        /// </summary>
        public static string GetNullTerminatedEngpString(string rawString)
        {
            if (!rawString.EndsWith(StringTerminationChar.ToString()))
            {
                rawString = $"{rawString}{StringTerminationChar}";
            }

            return rawString;
        }

    }
}
