namespace Zallevia.ToolSuite.SDK.Clipboard
{
    /// <summary>
    /// Clipboard access by data type (the suite's copy and paste workflows); the clipboard format is the type's full name.
    /// </summary>
    public static class ClipboardManagerExtensions
    {
        public static void CopyToClipboard<T>(this IClipboardManager clipboardManager, T data)
        {
            clipboardManager.CopyToClipboard(data, typeof(T).FullName);
        }

        public static bool ContainsData<T>(this IClipboardManager clipboardManager)
        {
            return clipboardManager.ContainsData(typeof(T).FullName);
        }

        /// <summary>The data of that type, or the type's default when the clipboard holds none.</summary>
        public static T PasteFromClipboard<T>(this IClipboardManager clipboardManager)
        {
            return clipboardManager.PasteFromClipboard(typeof(T).FullName) is T data ? data : default(T);
        }
    }
}
