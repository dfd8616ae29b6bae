/*
 * Defines the online firmware update dialog. It raises events for an update check, file download,
 * firmware file browsing and favorite changes. The caller feeds it device items, running state and
 * per-file download progress, and reads back the checked files.
 */
using System;
using System.Collections.Generic;
using Zallevia.EditorSDK;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.Services.InternetUpdate
{

    /// <summary>
    /// Receives the device type and whether it is marked as a favorite.
    /// </summary>
    public delegate void NotifyDeviceFavoriteHandler(IDeviceType deviceType, bool isFavorite);


    public interface IInternetDeviceFirmwareUpdateGui : IDialogView, IEditorService
    {
        event EventHandler<EventArgs> DownloadFiles;

        event EventHandler<EventArgs> UpdateCheck;

        event EventHandler<FirmwareInformationEventArgs> OnFirmwareFileBrowse;

        List<string> FileExtensions { get; set; }

        bool CheckOnOpen { get; set; }

        void ShowDeviceItems(List<InternetDeviceFirmwareUpdateManager.DeviceItem> deviceItems, bool finalized);

        List<IFileInformationBase> GetCheckedFirmwareFiles();


        void SetFileDownloadStarted();

        void SetFileDownloadProgress(IFileInformationBase firmwareFile, double progress);

        /// <summary>
        /// Reports one file's result, with finishedAll telling the view whether it was the last.
        /// </summary>
        void SetFileDownloadFinished(IFileInformationBase firmwareFile, bool succeded, bool finishedAll);


        void UpdateCheckRunning(bool running);

        event NotifyDeviceFavoriteHandler OnFavoriteChanged;
    }
}
