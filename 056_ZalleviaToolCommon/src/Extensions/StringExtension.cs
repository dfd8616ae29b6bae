namespace Zallevia.Tool.Common.Extensions
{
    /// <summary>
    /// Useful extensions for the string class.
    /// </summary>
    public static class StringExtension
    {
        /// <summary>
        /// Replaces all occurrences of oldValue with newValue.
        /// </summary>
        /// <param name="text">The text to parse.</param>
        /// <param name="oldValue">The old value of the parsed text.</param>
        /// <param name="newValue">The new value for the changed text.</param>
        /// <returns>Returns the replaced text.</returns>
        public static string ReplaceEx(this string text, string oldValue, string newValue)
        {
            // A null or empty oldValue returns the text unchanged instead of throwing.
            if (string.IsNullOrEmpty(oldValue))
                return text;

            // A null text returns null.
            return text?.Replace(oldValue, newValue);
        }
    }
}
