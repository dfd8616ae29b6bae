/*
 * Contract for the firmware download dialog and the device stages it shows. DeviceActions lists
 * the connecting and downloading stages. The view raises Load, Initialized, Closing and the load,
 * download and add firmware events. The presenter answers by pushing device, firmware, progress
 * and log information back through the Set methods and the per-stage callbacks such as Connecting
 * or EndFirmwareDownload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.Firmware
{
    /// <summary>
    /// The first eleven members take the implicit values 0 to 10 in declaration order, so inserting
    /// one shifts every later number and every alias that points at it.
    /// </summary>
    public enum DeviceActions 
    {
        Idle,                    //Device has nothing to do with this dialog
        BeginConnection,
        Connecting,
        NotConnected,
        Connected,
        CheckNotOK,
        CheckOK,
        StartFirmwareDownload,
        FirmwareDownload,
        ErrorDownloading,
        EndFirmwareDownload,
        // Names the CDPX firmware handler reports.
        DownloadSuccessful = EndFirmwareDownload,
        DownloadNotSuccessful = ErrorDownloading,
        Finished = EndFirmwareDownload,
        NotFinished = ErrorDownloading
    }

    /// <summary>
    /// The view is driven through its callbacks; it reports user actions only through its events
    /// and returns a DialogViewResult only from ShowMessageBox.
    /// </summary>
    public interface IFirmwareDownloaderGui: IDialogView
    {
        IFirmwareInformation SelectedInfo { get; set; }

        event EventHandler<EventArgs> Load;
        event EventHandler<CancelEventArgs> Closing;

        Zallevia.Scan.Interfaces.DialogViewResult ShowMessageBox(
            string title, 
            string message, 
            Zallevia.Scan.Interfaces.MsgBoxButtons messageBoxButton, 
            Zallevia.Scan.Interfaces.MsgBoxIcon messageBoxIcon
            );

        /// <summary>
        /// SetProgress carries two progress values, overall and sub-step, plus an action text and
        /// extra info for one device.
        /// </summary>
        void SetProgress(ScanInformationVar device, string actionText, double progress, double subprogress, string additionalInfo);

        event EventHandler<EventArgs> Initialized;

        void SetFirmwareFileExtensions(List<string> firmwareFileExtensions);
        void SetGuiDeviceTypeInformation(ScanInformationVar device, Dictionary<string, object> deviceInfo);
        void SetGuiFirmwareInformation(Dictionary<string, object> informations, DateTime releaseDate, string shortReleaseInformation, string longReleaseInformation);
        void SetGuiFirmwareInformationList(List<IFirmwareInformation> firmwareInfos, IFirmwareInformation selectedFirmwareFile);

        object GetWindow();

        void SetTitle(string title);

        event EventHandler<FirmwareInformationEventArgs> LoadFirmwareFile;
        event EventHandler<FirmwareInformationEventArgs> DownloadFirmware;
        event EventHandler<FirmwareInformationEventArgs> AddFirmware;

        /// <summary>
        /// Download stage callbacks; EndFirmwareDownload passes a success flag, so one call covers
        /// both outcomes.
        /// </summary>
        void BeforeFirmwareDownload(ScanInformationVar device, string text);
        void FirmwareDownload(ScanInformationVar device, string text);
        void EndFirmwareDownload(ScanInformationVar device, string text, bool success);

        /// <summary>
        /// Connection stage callbacks; NotConnected adds a checkFailed flag to tell a failed check
        /// apart from a plain failure.
        /// </summary>
        void Connecting(ScanInformationVar device, string text);
        void ConnectionCanceled(ScanInformationVar device, string text);
        void Connected(ScanInformationVar device, string text);
        void NotConnected(ScanInformationVar device, string text, bool checkFailed);

        void SetDeviceFirmwareVersion(ScanInformationVar scanInformationVar, string firmwareVersion);

        void AddLogMessage(string message);
    }
}
