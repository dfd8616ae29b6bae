/*
 * Identifies the active window of a Windows Forms application and reads its caption. ActiveWindow
 * prefers the focused form and falls back to the main window given to the base class;
 * ActiveWindowText reads a Control's text directly, otherwise resolving the handle on the
 * dispatcher.
 */
using System;
using System.Windows.Forms;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.Forms
{
    public class FormsViewInfo: ViewInfoBase
    {
        public FormsViewInfo(object mainWindow) : base(mainWindow)
        {
        }

        public override Object ActiveWindow
        {
            get
            {
                return Form.ActiveForm ?? MainWindow;
            }
        }
        public override string ActiveWindowText
        {
            get
            {
                if (ActiveWindow is Control)
                    return (ActiveWindow as Control).Text;

                Control result = null;
                string controlText=string.Empty;
                // Runs synchronously on the dispatcher; a non-window object or an unknown handle
                // yields an empty string.
                SystemInstances.Dispatcher.Invoke(new VoidMethodInvoker(() => {
                    var window = ActiveWindow as IWin32Window;
                    result = window != null ? Control.FromHandle(window.Handle) : null;
                    controlText =result == null ? string.Empty : result.Text;
                }));
                return controlText;
            }

        }

    }
}
