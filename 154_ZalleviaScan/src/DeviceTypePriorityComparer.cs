using System.Collections.Generic;

namespace Zallevia.Scan
{
    /// <summary>
    /// Orders device types by the priority of their scan handler: a lower IScanHandler.Priority comes first (as when two
    /// handlers report the same device); device types without a handler come last.
    /// </summary>
    public class DeviceTypePriorityComparer : IComparer<IDeviceType>
    {
        public int Compare(IDeviceType x, IDeviceType y)
        {
            int px = x != null && x.ScanHandler != null ? x.ScanHandler.Priority : int.MaxValue;
            int py = y != null && y.ScanHandler != null ? y.ScanHandler.Priority : int.MaxValue;
            return px.CompareTo(py);
        }
    }
}
