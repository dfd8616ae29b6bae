/*
 * Turns text into enum type T through Enum.Parse; null or empty text gives default(T).
 */
using System;

namespace Zallevia.Common.ExtensionMethods
{
    public static class EnumExtensions
    {
        public static T ToEnum<T>(this string input)
        {
            if (!string.IsNullOrEmpty(input))
            {
                return (T)Enum.Parse(typeof(T), input);
            }

            return default(T);
        }
    }
}
