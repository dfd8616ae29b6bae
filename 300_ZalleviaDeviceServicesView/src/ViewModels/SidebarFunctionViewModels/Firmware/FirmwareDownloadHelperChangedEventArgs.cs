/*
 * Event data pairing a FirmwareDownloadHelper with a FirmwareDownloadHelperChangedAction, both
 * fixed at construction and exposed read-only to handlers of a helper change.
 */
using System;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Firmware
{
    public class FirmwareDownloadHelperChangedEventArgs : EventArgs
    {
        public FirmwareDownloadHelperChangedEventArgs(FirmwareDownloadHelper helper, FirmwareDownloadHelperChangedAction action)
        {
            FirmwareDownloadHelper = helper;
            Action = action;
        }

        public FirmwareDownloadHelper FirmwareDownloadHelper { get; }

        public FirmwareDownloadHelperChangedAction Action { get; }
    }
}
