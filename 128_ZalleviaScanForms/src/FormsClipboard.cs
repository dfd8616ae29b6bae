using System.Windows.Forms;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.Forms
{
    /// <summary>
    /// Puts text on the Windows Forms clipboard.
    /// </summary>
    public class FormsClipboard : IClipboard
    {
        public void SetText(string text)
        {
            if (string.IsNullOrEmpty(text))
                Clipboard.Clear();
            else
                Clipboard.SetText(text);
        }
    }
}
