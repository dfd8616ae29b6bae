using System;
using System.Windows.Forms;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.DeviceTool
{
    /// <summary>
    /// Shows messages in Windows Forms message boxes (silent calls answer with the given default) and writes
    /// progress text to the console.
    /// </summary>
    public class FormsMessageService : IMessageService
    {
        public DialogViewResult DisplayMessage(bool silent, string message, string caption, MsgBoxButtons buttons, MsgBoxIcon icon, MsgBoxDefaultButton defaultButton, DialogViewResult defaultDialogResult)
        {
            if (silent)
                return defaultDialogResult;
            // The MsgBox* and DialogViewResult values follow the Windows Forms enums one to one.
            DialogResult result = MessageBox.Show(message, caption, (MessageBoxButtons)buttons, (MessageBoxIcon)icon, (MessageBoxDefaultButton)defaultButton);
            return (DialogViewResult)(int)result;
        }

        public DialogViewResult DisplayMessage(string message, string caption, MsgBoxButtons buttons, MsgBoxIcon icon, MsgBoxDefaultButton defaultButton)
        {
            return DisplayMessage(false, message, caption, buttons, icon, defaultButton, DialogViewResult.None);
        }

        public DialogViewResult DisplayMessage(bool silent, string message, string caption, MsgBoxButtons buttons, MsgBoxIcon icon, DialogViewResult defaultDialogResult)
        {
            return DisplayMessage(silent, message, caption, buttons, icon, MsgBoxDefaultButton.Button1, defaultDialogResult);
        }

        public DialogViewResult DisplayMessage(string message, string caption, MsgBoxButtons buttons, MsgBoxIcon icon)
        {
            return DisplayMessage(false, message, caption, buttons, icon, MsgBoxDefaultButton.Button1, DialogViewResult.None);
        }

        public DialogViewResult DisplayMessage(string message, string caption, MsgBoxButtons buttons)
        {
            return DisplayMessage(message, caption, buttons, MsgBoxIcon.None);
        }

        public DialogViewResult DisplayMessage(string message)
        {
            return DisplayMessage(message, string.Empty);
        }

        public DialogViewResult DisplayMessage(string message, string caption)
        {
            return DisplayMessage(message, caption, MsgBoxButtons.OK);
        }

        public void WriteLine()
        {
            Console.WriteLine();
        }

        public void WriteLine(string message)
        {
            Console.WriteLine(message);
        }

        public void Write(string message)
        {
            Console.Write(message);
        }

        public int CursorLeft
        {
            get { return Console.IsOutputRedirected ? 0 : Console.CursorLeft; }
            set { if (!Console.IsOutputRedirected) Console.CursorLeft = value; }
        }
    }
}
