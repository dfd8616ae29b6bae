namespace Zallevia.Commissioning.Common.Extensions
{
    // After the same-named class of Zallevia.Tool.Common.Extensions, with the member the commissioning code calls.

    /// <summary>
    /// Useful extensions for the string class.
    /// </summary>
    public static class StringExtension
    {
        /// <summary>
        /// Replaces all occurrences of oldValue with newValue; a null or empty oldValue returns the text unchanged.
        /// </summary>
        public static string ReplaceEx(this string text, string oldValue, string newValue)
        {
            if (string.IsNullOrEmpty(oldValue))
                return text;

            return text?.Replace(oldValue, newValue);
        }
    }
}
