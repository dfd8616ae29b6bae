/*
 * Button flags combined with bitwise OR; OK is zero, so it means no other button bit.
 */
using System;
using System.Windows.Forms;

namespace Zallevia.Common.Forms
{
    [Flags]
    internal enum MessageBoxExButtons
    {
        OK = 0,
        Cancel = 1,
        Yes = 2,
        No = 4,
        Abort = 8,
        Retry = 16,
        Ignore = 32,
    }

}
