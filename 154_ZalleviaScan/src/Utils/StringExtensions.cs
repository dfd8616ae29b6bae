namespace Zallevia.Scan
{
    /// <summary>
    /// The instance form of string.IsNullOrEmpty the CIX firmware handler calls.
    /// </summary>
    internal static class StringExtensions
    {
        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }
    }
}
