using System;
using System.Windows.Forms;

namespace Zallevia.Scan.Forms
{
    /// <summary>
    /// Converts the message box enums of the backup/boot download interfaces (ShowMessageBox*) to those of Windows Forms and back;
    /// the members carry the same names (Asterix is Asterisk).
    /// </summary>
    public static class MessageBoxEnumerationWrapper
    {
        public static MessageBoxButtons GetWindowsFormsMessageBoxButton(ShowMessageBoxButton button)
        {
            return (MessageBoxButtons)Enum.Parse(typeof(MessageBoxButtons), button.ToString());
        }

        public static MessageBoxIcon GetWindowsFormsMessageBoxIcon(ShowMessageBoxIcon icon)
        {
            return icon == ShowMessageBoxIcon.Asterix ? MessageBoxIcon.Asterisk : (MessageBoxIcon)Enum.Parse(typeof(MessageBoxIcon), icon.ToString());
        }

        public static ShowMessageBoxDialogResult GetShowMessageBoxDialogResult(DialogResult result)
        {
            return (ShowMessageBoxDialogResult)Enum.Parse(typeof(ShowMessageBoxDialogResult), result.ToString());
        }
    }
}
