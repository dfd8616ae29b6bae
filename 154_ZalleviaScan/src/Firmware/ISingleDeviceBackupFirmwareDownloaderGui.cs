/*
 * Firmware download view that combines a backup step with the download for one device. It exposes
 * credentials, an option selection and an FTP browser. Start and OptionSelectionChanged report
 * user input, and sequence start and end notifications frame a run.
 */
using System;
using Zallevia.Scan.Backup;


namespace Zallevia.Scan.Firmware
{
    public interface ISingleDeviceBackupFirmwareDownloaderGui : IFirmwareDownloaderGui
    {
        event EventHandler<EventArgs> Start;
        event EventHandler<EventArgs> OptionSelectionChanged;

        /// <summary>
        /// OptionSelection is read-only here; the view owns it and announces changes through
        /// OptionSelectionChanged.
        /// </summary>
        int OptionSelection { get; }
        string User { get; set; }
        string Password { get; set; }
        IFtpBrowserGui FtpBrowserGui { get; }

        void AddLogMessage(string message);
        void OnSequenceStart();
        void OnSequenceEnd();

        void Initialize(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, ScanInformationVar scanInformation);
    }
}
