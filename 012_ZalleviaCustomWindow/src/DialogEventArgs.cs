using System;
using System.Windows;
using Zallevia.DialogService;

namespace Zallevia.CustomWindow
{
    /// <summary>
    /// The dialog that opens: the custom dialog shown (null for message and password dialogs) and the window it is shown
    /// in (for an overlay the main window).
    /// </summary>
    public class DialogEventArgs : EventArgs
    {
        public DialogEventArgs(ICustomDialog customDialog, Window dialogWindow)
        {
            CustomDialog = customDialog;
            DialogWindow = dialogWindow;
        }

        public ICustomDialog CustomDialog { get; }

        public Window DialogWindow { get; }
    }
}
