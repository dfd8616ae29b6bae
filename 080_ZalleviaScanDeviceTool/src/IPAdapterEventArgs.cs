using System;

namespace Zallevia.Scan.DeviceTool
{
    /// <summary>
    /// Event data of a change of the IP addresses of the network adapters.
    /// </summary>
    public class IPAdapterEventArgs : EventArgs
    {
    }
}
