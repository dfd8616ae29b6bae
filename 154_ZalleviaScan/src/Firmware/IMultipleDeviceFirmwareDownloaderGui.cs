/*
 * Firmware download view for several devices at once. Initialize receives the device list. The
 * view reports the last-device state and stop requests, and takes overall progress and per-device
 * state changes.
 */
using System;


namespace Zallevia.Scan.Firmware
{
    public interface IMultipleDeviceFirmwareDownloaderGui : IFirmwareDownloaderGui
    {
        event EventHandler<StateEventArgs> IsLastDevice;

        void Initialize(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, ScanInformationVarList scanInformationVarList, Zallevia.Scan.Interfaces.DialogStartPosition startPosition);

        /// <summary>
        /// StopDownload carries CancelEventArgs, so a handler can set Cancel to turn the stop
        /// request down.
        /// </summary>
        event EventHandler<System.ComponentModel.CancelEventArgs> StopDownload;

        void SetDevicesStateToFailed(ScanInformationVarList devices);
        void SetDevicesStateToVirgin(ScanInformationVarList devices);

        void SetOverallProgress(double progress);
    }
}
