using System;

namespace Zallevia.Scan.Firmware
{
    /// <summary>
    /// Asks the subscriber for a yes/no state (is the device connected, is it the last device); false until answered.
    /// </summary>
    public class StateEventArgs : EventArgs
    {
        public bool State { get; set; }
    }
}
