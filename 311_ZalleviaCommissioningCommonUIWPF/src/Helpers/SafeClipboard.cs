using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;

namespace Zallevia.Commissioning.Common.UI.WPF.Helpers
{
    // Declared nowhere in the checkout; written from its callers (copy of a parameter address, copy of a dedicated
    // parameter list): the clipboard text is set without letting a clipboard held by another program throw.

    /// <summary>
    /// Sets clipboard text; a clipboard that is busy is tried again a few times.
    /// </summary>
    public static class SafeClipboard
    {
        private const int Attempts = 5;

        /// <summary>
        /// Puts the text on the clipboard; false when the clipboard stayed busy.
        /// </summary>
        public static bool SetText(string text, TextDataFormat format = TextDataFormat.UnicodeText)
        {
            for (var attempt = 1; ; attempt++)
            {
                try
                {
                    Clipboard.SetText(text ?? string.Empty, format);
                    return true;
                }
                catch (ExternalException) when (attempt < Attempts)
                {
                    Thread.Sleep(50);
                }
                catch (ExternalException)
                {
                    return false;
                }
            }
        }
    }
}
