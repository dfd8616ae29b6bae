/*
 * Wraps string.Replace so that an empty search string returns the text unchanged instead of
 * throwing ArgumentException.
 */
using System;

namespace Zallevia.Tool.Drives.CommonLibBase
{
    public static class StringExtension
    {
        public static string ReplaceEx(this string text, string oldValue, string newValue)
        {
            if (oldValue == String.Empty)
                return text;
            else
                return text.Replace(oldValue, newValue);
        }
    }
}
