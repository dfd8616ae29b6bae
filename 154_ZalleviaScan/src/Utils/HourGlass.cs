/*
 * Switches the application-wide wait cursor and, when a form is active, sends it message 0x20
 * through user32 SendMessage, marshalled to the form's thread when needed.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Zallevia.Scan.Utils
{
    public class HourGlass
    {
        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);
        
        public static bool UseWaitCursor
        {
            get
            {
                return Application.UseWaitCursor;
            }
            set
            {
                // Setting the current value does nothing, so no message is sent.
                if (value == Application.UseWaitCursor)
                    return;

                Application.UseWaitCursor = value;
                Form f = Form.ActiveForm;

                MethodInvoker mi1 =
                    delegate
                    {
                        HourGlass.SendMessage(f.Handle, 0x20, f.Handle, new IntPtr(1));
                    };

                if (f != null)
                {                    
                    // BeginInvoke queues the send without waiting for it; on the form's own thread
                    // the message is sent directly.
                    if (f.InvokeRequired)
                        f.BeginInvoke(mi1);
                    else
                        SendMessage(f.Handle, 0x20, f.Handle, new IntPtr(1));
                }
            }
        }
    }
}
