using System;
using System.Diagnostics;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;


namespace Zallevia.Scan.Firmware
{
    /// <summary>
    /// FirmwareDownloadManager for multiple devices downloaded one after another.
    /// </summary>
    public class MultipleDeviceSerialFirmwareDownloadManager : FirmwareDownloadManager
    {
        private readonly ScanInformationVarList originalDevices;
        private ScanInformationVarList devices;

        /// <summary>
        /// Initializes a new instance of the <see cref="MultipleDeviceSerialFirmwareDownloadManager"/> class.
        /// </summary>
        /// <param name="scanInformationVarList">The scan information vars.</param>
        /// <param name="firmwareDownloaderGUI">The firmware downloader GUI.</param>
        /// <param name="firmwareHandler">The firmware handler.</param>
        /// <param name="serviceProvider">The serive provider</param>
        public MultipleDeviceSerialFirmwareDownloadManager(ScanInformationVarList scanInformationVarList,
            IFirmwareDownloaderGui firmwareDownloaderGUI, IFirmwareHandler firmwareHandler, IEditorServiceProvider serviceProvider)
            : base(firmwareDownloaderGUI, firmwareHandler, serviceProvider, false)
        {
            Title = string.Format("{0}{1}",
                firmwareHandler.DeviceType != null ?
                string.Format("{0} ", firmwareHandler.DeviceType) : string.Empty,
                ServiceProvider != null ?
                ServiceProvider.TransTable.Translate("Firmware downloader") : "Firmware downloader");
            // The original list is kept so a new firmware file can be retried on every device, not
            // only the failed ones.
            originalDevices = scanInformationVarList;
            devices = scanInformationVarList;
            ((IMultipleDeviceFirmwareDownloaderGui)FirmwareDownloaderGUI).StopDownload += StopDownload;
            ((IMultipleDeviceFirmwareDownloaderGui)FirmwareDownloaderGUI).IsLastDevice += LastDevice;
        }

        /// <summary>
        /// Handles the <see cref="IFirmwareHandler.StartConnection"/> event of the <see cref="IFirmwareHandler"/> objects.
        /// </summary>
        /// <param name="firmwareHandler">The firmwareHandler.</param>
        /// <param name="e">The event args</param>
        protected override void ConnectionStarted(IFirmwareHandler firmwareHandler, FirmwareHandlerProgressEventArgs e)
        {
            base.ConnectionStarted(firmwareHandler, e);
            FirmwareDownloaderGUI.SetGuiDeviceTypeInformation(null, firmwareHandler.GetDeviceInformation(ServiceProvider.TransTable.CurrentLanguageName));
        }

        /// <summary>
        /// Handles the <see cref="IFirmwareHandler"/> objects.
        /// </summary>
        /// <param name="firmwareHandler">The firmwareHandler.</param>
        /// <param name="e">The event args</param>
        protected override void ConnectionFinished(IFirmwareHandler firmwareHandler, FirmwareHandlerProgressEventArgs e)
        {
            // Handlers stay attached between devices of one run and are detached only after the
            // last device, so intermediate events keep arriving.
            if (firmwareHandler.LastDevice)
            {
                DetachFirmwareConnectionHandler(firmwareHandler);
                SetFailedDevices();
            }
        }

        /// <summary>
        /// Handles the <see cref="IFirmwareHandler"/> objects.
        /// </summary>
        /// <param name="firmwareHandler">The firmwareHandler.</param>
        protected override void OnFirmwareFileChanged(IFirmwareHandler firmwareHandler)
        {
            base.OnFirmwareFileChanged(firmwareHandler);
            // A different firmware file invalidates the failed-device list, so the next download
            // covers all devices again.
            devices = originalDevices;
        }

        /// <summary>
        /// Handles the <see cref="IFirmwareHandler"/>.
        /// </summary>
        /// <param name="firmwareHandler">The firmwareHandler.</param>
        /// <param name="e">The event args</param>
        protected override void OnFirmwareDownloadFinished(IFirmwareHandler firmwareHandler, FirmwareHandlerProgressEventArgs e)
        {
            // GUI errors are swallowed so that the handler detach and the failed-device
            // bookkeeping below still run.
            try
            {
                System.Diagnostics.Debug.WriteLine(String.Format("MultipleDeviceFirmwareDownloadManager: EndFirmwareDownload - {0} (LastDevice:{1})", e.Device.DeviceName, Convert.ToString(firmwareHandler.LastDevice)));
                FirmwareDownloaderGUI.EndFirmwareDownload(e.Device, e.ActionMessage, e.Action == DeviceActions.EndFirmwareDownload);
            }
            catch (Exception){}
            if (firmwareHandler.LastDevice)
            {
                DetachFirmwareDownloadProgressHandler(firmwareHandler);
                SetFailedDevices();
            }
        }

        /// <summary>
        /// Handles a user change of the permission to continue for the further devices
        /// in a "multiple device" configuration.
        /// The remaining devices will be collected and displayed for the next decission.
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e"></param>
        private void StopDownload(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The handler learns about the stop through this flag and the cancel call. Both the
            // Stop and the Continue click raise this event; Cancel is true for Stop and false for
            // Continue, which clears the flag again and cancels nothing.
            ActiveFirmwareHandler.StopMultipleDeviceFirmwareDownload = e.Cancel;
            if (e.Cancel)
                CancelConnection(ActiveFirmwareHandler);
        }

        /// <summary>
        /// Reports whether the firmware handler is at the last device.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LastDevice(object sender, StateEventArgs e)
        {
            e.State = ActiveFirmwareHandler.LastDevice;
        }

        /// <summary>
        /// Load the fimrware and dowload.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Zallevia.Scan.Firmware.FirmwareHandler"/> instance containing the event data of the firmware file.\n
        /// e.Data contains the full file path to the firmware file.</param>
        protected override void DownloadFirmware(object sender, FirmwareInformationEventArgs e)
        {
            base.DownloadFirmware(sender, e);
            // The list is empty when the last run left no failed devices, so there is nothing left
            // to download.
            if (devices.Count == 0)
            {
                //all device updated
                FirmwareDownloaderGUI.ShowMessageBox(Title, ServiceProvider.TransTable.Translate("DevicesUpToDate"),
                    Zallevia.Scan.Interfaces.MsgBoxButtons.OK, Zallevia.Scan.Interfaces.MsgBoxIcon.Information);
            }
            else if (IsFirmwareLoaded(ActiveFirmwareHandler, e))
                Download(new ScanInformationVarList(devices), e);
        }

        /// <summary>
        /// Determines whether firmware handler is connecting.
        /// </summary>
        protected override bool IsConnecting()
        {
            return ActiveFirmwareHandler.IsConnecting;
        }

        /// <summary>
        /// Determines whether firmware handler is downloading.
        /// </summary>
        protected override bool IsDownloading()
        {
            return ActiveFirmwareHandler.IsDownloading;
        }

        /// <summary>
        /// Sets the failed devices.
        /// </summary>
        private void SetFailedDevices()
        {
            ((IMultipleDeviceFirmwareDownloaderGui)FirmwareDownloaderGUI).SetDevicesStateToFailed(ActiveFirmwareHandler.FailedDevices);
            // The next download retries only the devices that failed. The list is cloned so the
            // handler can reuse its own.
            devices = new ScanInformationVarList(ActiveFirmwareHandler.FailedDevices);
        }

        /// <summary>
        /// Download firmware to the passed devices.
        /// </summary>
        /// <param name="scanInformationVarList">The scan information vars.</param>
        /// <param name="e">The downloadFirmwareInformation.</param>
        private void Download(ScanInformationVarList scanInformationVarList, FirmwareInformationEventArgs e)
        {
            if (scanInformationVarList == null || scanInformationVarList.Count == 0)
                return;
            try
            {
                AttachFirmwareConnectionHandler(ActiveFirmwareHandler);
                AttachFirmwareDownloadProgressHandler(ActiveFirmwareHandler);
                string filepath;
                // When the serial download does not start, handlers are detached right away,
                // because no finish event will arrive to detach them.
                if (!(ActiveFirmwareHandler.DownloadFirmwareSerial(scanInformationVarList, out filepath)))
                {
                    DetachFirmwareConnectionHandler(ActiveFirmwareHandler);
                    DetachFirmwareDownloadProgressHandler(ActiveFirmwareHandler);
                }
            }
            catch (Exception)
            {
                // Any exception while starting also detaches both handlers, so a later attempt
                // does not attach them twice.
                DetachFirmwareConnectionHandler(ActiveFirmwareHandler);
                DetachFirmwareDownloadProgressHandler(ActiveFirmwareHandler);
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Releases all resources used by this <see cref="T:System.ComponentModel.Component"/>.
        /// </summary>
        public override void Dispose()
        {
            // Only StopDownload is unsubscribed here; IsLastDevice stays attached to the dialog.
            base.Dispose();
            ((IMultipleDeviceFirmwareDownloaderGui)FirmwareDownloaderGUI).StopDownload -= StopDownload;
        }

        #endregion IDisposable Members
    }
}
