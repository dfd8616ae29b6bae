/*
 * Firmware download view for one device that adds a connect request, a connected-state event and a
 * ConnectButt flag.
 */
using System;


namespace Zallevia.Scan.Firmware
{
    public interface ISingleDeviceFirmwareDownloaderGui : IFirmwareDownloaderGui
    {
        event EventHandler<StateEventArgs> IsConnected;
        event EventHandler<EventArgs> Connect;

        bool ConnectButt { get; set; }
    }
}
