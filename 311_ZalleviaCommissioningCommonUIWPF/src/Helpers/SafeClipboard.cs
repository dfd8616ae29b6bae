using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;

namespace Zallevia.Commissioning.Common.UI.WPF.Helpers
{
    // The dedicated parameter list copy of the data model module UI (321) and the copy-address adorner of the plug-in
    // essentials (331) write text to the clipboard with it.

    /// <summary>
    /// Writes to the clipboard, trying again while another process holds it open.
    /// </summary>
    public static class SafeClipboard
    {
        private const int Attempts = 10;

        /// <summary>Sets the text; false when the clipboard stayed busy.</summary>
        public static bool SetText(string text, TextDataFormat format = TextDataFormat.UnicodeText)
        {
            for (var attempt = 0; attempt < Attempts; attempt++)
            {
                try
                {
                    Clipboard.SetText(text, format);
                    return true;
                }
                catch (ExternalException)
                {
                    // CLIPBRD_E_CANT_OPEN: another process has the clipboard open.
                    Thread.Sleep(10);
                }
            }

            return false;
        }
    }
}
