/*
 * Carries a mouse event together with the scan devices selected when it happened, both fixed at
 * construction.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.Scan.Forms
{
    public class ScanDeviceDrawerEventArgs:EventArgs
    {
        public List<ScanInformationVar> SelectedDevices { get; private set; }
        public System.Windows.Forms.MouseEventArgs Args { get; private set; }

        public ScanDeviceDrawerEventArgs(System.Windows.Forms.MouseEventArgs args, List<ScanInformationVar> selectedDevices)
        {
            SelectedDevices = selectedDevices;
            Args = args;
        }
    }
}
