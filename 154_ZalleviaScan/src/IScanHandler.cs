/*
 * Contract for one protocol's scanner and its device operations. Scan(timeout) and Stop control a
 * search, and DeviceScanned, Command and Progress deliver results and feedback. Device operations
 * take a ScanInformationVar from a scan. The long Backup, Restore, UploadFiles and DownloadFiles
 * overloads return lists through out parameters named for the files left unsaved, unrestored or
 * not transferred. Type filter and factory are settable, so a handler can be pointed at a
 * different set of device types.
 */
using System;
using Zallevia.Scan.Firmware;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using Zallevia.Data;
using Zallevia.EditorSDK;
using Zallevia.Scan.Communication;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;
using Zallevia.Scan.Services;


namespace Zallevia.Scan
{
    /// <summary>
    /// scan handler definition
    /// </summary>
    public interface IScanHandler : IEditorService, IDisposable
    {
        /// <summary>
        /// All three event types are delegates nested in ScanHandlerContainer, so subscribers must
        /// match those signatures.
        /// </summary>
        event ScanHandlerContainer.ScannedDeviceDelegate DeviceScanned;
        event ScanHandlerContainer.CommandDelegate Command;
        event ScanHandlerContainer.ProgressDelegate Progress;

        /// <summary>
        /// These switches are set-only, so they cannot be read back through this interface;
        /// EnableCyclicDiagnose has no counterpart in IDeviceType.
        /// </summary>
        bool EnableDiagnose { set; }
        bool EnableCyclicDiagnose { set; }
        bool EnableTestMode { set; }
        bool EnableBackup { set; }
        bool EnableFirmwareDownload { set; }
        bool EnableIPAddressSetting { set; }
        bool EnableTelnetSession { set; }
        bool EnableBootProjectDownload { set; }
        bool EnableFileUpload { set; }
        bool EnableFileDownload { set; }
        bool EnableIdentification { set; }
        bool EnableGetVersions { set;}
        bool EnableReadFile { set; }
        bool EnableHomePageLaunch { set; }
        bool EnableReboot { set; }
        bool FastScan { get; }
        int Priority { get; }
        int CommunicationTimeout { get; set; }
        IDeviceTypeFilter DeviceTypeFilter { get; set; }
        IDeviceTypeFactory DeviceTypeFactory { get; set; }
        bool Enable { get; set; }
        List<IFeature> Features { get; }

        bool ConsoleMode { get; set; }

        String ProtocolName { get; }

        bool InProgress { get; }
        IPAddress SelectedDeviceIPAddress { get; set; }
        bool DisableFirmwareCheckOnDownload { get; set; }

        void BootProjectDownload(ScanInformationVar scanInfoVar, bool connectable);

        void Backup(ScanInformationVar scanInformationVar, bool connectable);

        void Restore(ScanInformationVar scanInformationVar, bool connectable);

        void Reboot(ScanInformationVar scanInformationVar);

        void Identify(ScanInformationVar scanInformationVar, int mode);

        Dictionary<String, String> RetrieveVersions(ScanInformationVar scanInformationVar);

        void DiagnoseOverview(ScanInformationVar scanInformationVar);

        /// <summary>
        /// selection defaults to DiagnoseSelection.All and upTime to 0; C# writes optional defaults
        /// into each call site, so changing them here reaches callers only once they are
        /// recompiled.
        /// </summary>
        List<DiagnosisDetailResponse> Diagnose(ScanInformationVar scanInformationVar, DeviceType.DiagnoseSelection selection = DeviceType.DiagnoseSelection.All, Int32 upTime = 0);

        void DiagnoseClear(ScanInformationVar scanInformationVar);

        void GetVersions(ScanInformationVar scanInformationVar);

        void SetTestMode(ScanInformationVar scanInformationVar, int mode, string parameters);

        /// <summary>
        /// This restore overload returns notRestoredFiles and availableData, which groups
        /// ServiceFile lists by BackupSelection; selectedData is the same BackupSelection type.
        /// </summary>
        void Restore(IBackupService service, ScanInformationVar scanInformationVar, string user, string pwd, uint timeout, string restoreFilePath, out List<ServiceFile> notRestoredFiles, DeviceType.BackupSelection selectedData, out Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData, bool reboot);

        /// <summary>
        /// The backup overload takes a file name, target directory and input file list, and returns
        /// unsavedFiles plus the same BackupSelection-keyed availableData.
        /// </summary>
        void Backup(IBackupService service, ScanInformationVar scanInformationVar, string user, string pwd, uint timeout, string backupFileName, string backupDirectory, List<ServiceFile> files, out List<ServiceFile> unsavedFiles, DeviceType.BackupSelection selectedData, out Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData);

        void UploadFiles(ScanInformationVar scanInformationVar, string user, string pwd, uint timeout, List<ServiceFile> files, out List<ServiceFile> notDownloadedFiles);

        void DownloadFiles(ScanInformationVar scanInformationVar, string user, string pwd, uint timeout, bool reboot, List<ServiceFile> files, out List<ServiceFile> notDownloadedFiles);
        /// <summary>
        /// Progress and errors are reported through delegate types declared on FirmwareHandlerBase,
        /// passed as callbacks rather than subscribed as events.
        /// </summary>
        void WriteApplication(ScanInformationVar scanInformationVar, DataReader data, FirmwareHandlerBase.ProgressDelegate progress, FirmwareHandlerBase.ErrorDelegate error);
        void SendFirmwareDownloadCommand(ScanInformationVar scanInformationVar);
        String GetEnvironmentVar(ScanInformationVar scanInformationVar, String var);
        void Scan(int timeout);
        void Stop();

        Type GetSupportedScanInformation();

        /// <summary>
        /// reboot defaults to true; like all C# optional values, the default is fixed into each
        /// caller when it is compiled.
        /// </summary>
        void UpdateNetWorkProperties(ScanInformationVar scanInfoVar, int timeout, bool reboot = true);

        /// <summary>
        /// Messages is a non-generic ArrayList, so entries come back as object and need a cast.
        /// </summary>
        ArrayList Messages { get; }

        ScanHandlerContainer.StartupState StartupStateCheck { get; set; }

        bool EnableDebugConsoleOutput { get; set; }
        bool BeforeConnectForFirmwareDownload(ScanInformationVar scanInformationVar);
    }
}
