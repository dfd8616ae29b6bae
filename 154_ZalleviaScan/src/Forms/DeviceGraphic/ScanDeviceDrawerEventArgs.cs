/*
 * Event data that pairs a mouse event with a list of selected scan devices. Both values are set
 * once in the constructor and cannot be changed afterwards, because the setters are private.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Zallevia.Scan.Forms.DeviceGraphic
{
    public class ScanDeviceDrawerEventArgs : EventArgs
    {
        private List<ScanInformationVar> selectedDevices=null;

        private MouseEventArgs args=null;

        public List<ScanInformationVar> SelectedDevices
        {
            get => selectedDevices;
            private set => selectedDevices = value;
        }

        public MouseEventArgs Args
        {
            get => args;
            private set => args = value;
        }

        /// <summary>
        /// The list is stored by reference, so later changes the caller makes to it show through
        /// SelectedDevices. Either argument may be null.
        /// </summary>
        public ScanDeviceDrawerEventArgs(MouseEventArgs args, List<ScanInformationVar> selectedDevices)
        {
            SelectedDevices = selectedDevices;
            Args = args;
        }
    }
}
