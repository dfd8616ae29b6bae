/*
 * Event data carrying the list of scanned device entries for a selection; it keeps the caller's
 * list reference.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.Scan
{
    public class DeviceSelectionEventArgs : EventArgs
    {
        public List<ScanInformationVar> Devices
        {
            get;
            private set;
        }

        public DeviceSelectionEventArgs(List<ScanInformationVar> devices)
        {
            Devices = devices;
        }
    }
}
