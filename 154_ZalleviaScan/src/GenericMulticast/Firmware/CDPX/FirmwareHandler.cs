/*
 * Loads a zipped firmware package for one device, checks it against the versions the device
 * reports, and pushes its components to the device over an FTP dialect, turning the client's
 * per-file events into one overall progress value. InnerLoadFirmware reads the package
 * description, extracts the rest into a per-instance temp folder and hands the component table to
 * ftpClient. Connect subscribes ConnectionProgress, which decides compatibility once connected.
 * InnerDownloadFirmware then uploads that folder, and DownloadProgress reports each phase and, on
 * the final event, reboots the device and shows the result. Dispose disconnects and removes the
 * temp folder.
 */
using Zallevia.Data;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.GenericMulticast.Firmware;
using Zallevia.Scan.GenericMulticast.Firmware.CDPX;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.TaltetoMulticast.Firmware;
using Zallevia.Scan.Net.FTP;
using Zallevia.Sys.Persistance;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Threading;

namespace Zallevia.Scan.GenericMulticast.Firmware.CDPX
{
    public class FirmwareHandler : FirmwareHandlerBase
    {
        /// <summary>
        /// Name of the description entry at the root of the package zip; the same file is deleted
        /// from the extracted folder after a load, so it is not uploaded with the components.
        /// </summary>
        internal const string FirmwareDescription = @"FirmwareDescription.xml";
        private const string FtpUser = "<ftp-user>";
        private const string FtpPwd = "<ftp-password>";
        /// <summary>
        /// Created once per handler and kept for its lifetime; its Components table is replaced on
        /// each successful load and cleared when a description is invalid.
        /// </summary>
        private readonly FtpClient ftpClient;
        /// <summary>
        /// An empty string marks that no temp folder has been created yet; TempFirmwareDirectory,
        /// ClearTempPath and Dispose all test for this value.
        /// </summary>
        private string tempFirmwareDirectory;
        /// <summary>
        /// Parsed package description, null whenever no valid package is loaded;
        /// IsFirmwareCompatible and TryGetFirmwareInformation test it directly.
        /// </summary>
        private FirmwareDescriptionWrapper firmware;
        /// <summary>
        /// File index whose heading was last printed in console mode; it is set to -1 before each
        /// upload so the first event always prints a heading.
        /// </summary>
        private int currentFileToDownload;
        /// <summary>
        /// State of the last progress event that was passed on, used by DownloadProgress to drop
        /// near-duplicate events; reset at the start of each upload.
        /// </summary>
        private int PreviousCurrentFile;
        private string PreviousScheme;
        private double PreviousProgress;
        /// <summary>
        /// File count from the last event that was not a read-back (ftp) event, which read-back
        /// events borrow; it is not reset between uploads.
        /// </summary>
        private int PreviousFileCount;

        public override Guid ID
        {
            get
            {
                return new Guid("{B9F68E2B-3743-4F4F-9D5D-0708AEBE7772}");
            }
        }

        /// <summary>
        /// Points at the temp root itself, not at the per-instance folder.
        /// </summary>
        internal static string FirmwareDescriptionPath
        {
            get
            {
                return Path.Combine(System.IO.Path.GetTempPath(), FirmwareDescription);
            }
        }

        internal string TempFirmwareDirectory
        {
            get
            {
                // The folder is created lazily on first access under a new GUID name inside the
                // temp CDPX folder, so separate handler instances never share extracted files;
                // later accesses return the same path.
                if (tempFirmwareDirectory == String.Empty)
                {
                    string path = Path.Combine(Path.GetTempPath(), @"CDPX");
                    if (!Directory.Exists(path))
                        Directory.CreateDirectory(path);

                    tempFirmwareDirectory = Path.Combine(path, Guid.NewGuid().ToString());
                    if(!Directory.Exists(tempFirmwareDirectory))
                        Directory.CreateDirectory(tempFirmwareDirectory);
                }
                return tempFirmwareDirectory;
            }
        }

        public override bool AbortConnectingAllowed
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The temp folder is not created here but on first use of TempFirmwareDirectory.
        /// </summary>
        public FirmwareHandler(string firmwareFileExtension)
            : base(firmwareFileExtension)
        {
            firmware = null;
            ftpClient = new FtpClient();
            tempFirmwareDirectory = String.Empty;
        }

        public override string ShortReleaseDescription
        {
            get { return IsFirmwareLoaded ? firmware.Description : String.Empty; }
        }

        public override string LongReleaseDescription
        {
            get { return IsFirmwareLoaded ? firmware.Description : String.Empty; }
        }

        public override DateTime ReleaseDate
        {
            get { return IsFirmwareLoaded ? firmware.Date : DateTime.MinValue; }
        }

        public override string Version
        {
            get
            {
                try
                {
                    return IsFirmwareLoaded ? firmware.Version : null;
                }
                catch (Exception)
                {
                    return new Version(0, 0, 0, 0).ToString();
                }
            }
        }


        public override Dictionary<string, object> GetDeviceInformation(string language)
        {
            // Keys are translated into the requested language; when no device is set, every value
            // is an empty string rather than an error.
            ScanInformationVar si = Device;
            Dictionary<string, object> informations = new Dictionary<string, object> 
                                                    {
                                                        { Translate(language, "Devicename"), si != null ? si.DisplayName() : string.Empty }, 
                                                        { Translate(language, "MAC"), si != null ? si.MAC.ToUpperInvariant() : string.Empty }, 
                                                        { Translate(language, "DeviceType"), si != null ? si.DeviceType : string.Empty }
                                                    };
            return informations;
        }

        protected override void OnDeviceTypeSet()
        {
            // Reloads the package last used for the new device type, if one is recorded, passing
            // false as the header-only flag.
            string file = GetLastAccessedFirmwareFile(DeviceType);
            if (!String.IsNullOrEmpty(file))
            {
                LoadFirmware(new FileDataReader(file), false);
            }
        }

        public override void Connect()
        {
            base.Connect();

            // Subscribed before connecting so the first connection event is not missed;
            // ConnectionProgress removes itself on the final event, so repeated Connect calls do
            // not stack handlers once each attempt has finished.
            ftpClient.ConnectionProgress += ConnectionProgress;

            // The timeout comes from the stored FirmwareDownloader/FTP ConnectTimeout setting,
            // falling back to 5 when nothing is stored, and is passed on unchanged to
            // ftpClient.Connect.
            Setting setting = new Setting(Path.Combine(@"FirmwareDownloader", @"FTP"), @"ConnectTimeout", typeof(int), true) { DefaultValue = 5 };
            StorageManager.LoadValue(setting);
            OnProgress(new FirmwareHandlerProgressCancelEventArgs(Device, 0, 0, ServiceProvider.TransTable.Translate("ConnectingToDevice"), DeviceActions.BeginConnection));
            ftpClient.Connect(Device.IPAddress.ToString(), FtpUser, FtpPwd, setting.GetIntValue());

            if (ConsoleMode)
            {
                Console.WriteLine();
                Console.Write(ServiceProvider.TransTable.Translate("ConnectingToDevice"));
            }
        }

        public override void ConnectWithoutRebootSync()
        {
            ConnectSync();
        }

        public override bool TryGetFirmwareInformation(Dictionary<String, Object> informations, out DateTime releaseDate, out String shortReleaseInformation, out String longReleaseInformation, String language)
        {
            // The out values are assigned before the null check, so callers get them even when
            // false is returned.
            releaseDate = ReleaseDate;
            shortReleaseInformation = ShortReleaseDescription;
            longReleaseInformation = LongReleaseDescription;
            if (firmware == null)
                return false;
            // Uses Add, so the caller's dictionary must not already hold these keys or any
            // component name, or Dictionary throws ArgumentException; each component is keyed by
            // its name with its version as the value.
            informations.Add(@"SupportedDeviceTypes", firmware.GetSupportedTypes());
            informations.Add(@"UnsupportedDeviceTypes", firmware.GetUnsupportedTypes());

            foreach (var component in firmware.Components.Values)
                informations.Add(component.Name, component.Version);

            return true;
        }

        public override bool IsFirmwareCompatible()
        {
            // Checks run cheapest first: a missing package or an unsupported device type fails
            // outright, and the disable flag then skips every version check.
            if (firmware == null) return false;
            if(!firmware.IsCompatible(Device.DeviceType)) return false;
            if (DisableFirmwareCheckOnDownload) return true;

            // If versions cannot be read from the device, the package is treated as incompatible
            // rather than unchecked.
            if (!DeviceType.IsGetVersionsPossible(Device)) 
                return false;

            Dictionary<string, string> versions = ScanHandler.RetrieveVersions(Device);
            // Components the device did not report are skipped, and only the three named ones are
            // compared; all other components pass.
            foreach (Component component in firmware.Components.Values)
            {
                if(!versions.ContainsKey(component.Name))
                    continue;

                switch (component.Name)
                {
                    case @"Main OS":
                    case @"Config OS":
                        // The package is rejected when the first 11 characters differ; anything
                        // after that prefix is ignored. Boot uses an 8-character prefix instead.
                        if (component.Version.Substring(0,11) != versions[component.Name].Substring(0,11))
                            return false;
                        break;
                    case @"Boot":
                        if (component.Version.Substring(0, 8) != versions[component.Name].Substring(0, 8))
                            return false;
                        break;
                    default:
                        break;
                }
            }

            // A package also fails when any of its unsupported types appears among the device's
            // reported version values (values, not keys).
            foreach (string type in firmware.UnsupportedTypes)
                if (versions.ContainsValue(type))
                    return false;
            return true;
        }

        protected override void InnerLoadFirmware(DataReader fwData, bool headerOnly)
        {
            // Cleared first, so every early return below leaves nothing loaded.
            firmware = null;
            Data = null;
            if (!fwData.DataSourceExists)
            {
                // LastError falls back to an untranslated English text when no ServiceProvider is
                // set; the same pattern repeats for the other errors.
                FirmwareFileLoadState = FirmwareLoadState.FirmwareFileNotFound;
                LastError = (ServiceProvider == null)
                    ? string.Format("Firmware file '{0}' not found!", fwData)
                    : ServiceProvider.TransTable.Translate("FileNotFound", fwData.Name);
                return;
            }
            using (Stream stream = fwData.CreateStream())
            {
                using (ZipArchive archive = new ZipArchive(stream))
                {
                    ZipArchiveEntry fwDescription = archive.GetEntry(FirmwareDescription);
                    if (fwDescription != null)
                    {
                        using (Stream fwStream = fwDescription.Open())
                        {
                            firmware = new FirmwareDescriptionWrapper(fwStream);
                        }

                        if (firmware.IsValid)
                        {
                            // The folder is emptied first because ExtractToDirectory throws when a
                            // target file already exists, which would happen on a second load in
                            // the same instance.
                            ClearTempPath();
                            try
                            {
                                archive.ExtractToDirectory(TempFirmwareDirectory);
                            }
                            catch (Exception ex)
                            {
                                // Extraction errors are reported with the raw exception message
                                // and leave no package loaded.
                                FirmwareFileLoadState = FirmwareLoadState.OtherLoadingError;
                                LastError = @"Error when extracting '" + fwData.Name + @"': " + ex.Message;
                                firmware = null;
                                return;
                            }
                            // The component table lets the FTP client size each upload and find
                            // the checksums used for read-back.
                            ftpClient.Components = firmware.Components;
                            Data = fwData;
                            // The description was extracted along with the components; deleting it
                            // leaves only component files in the folder that InnerDownloadFirmware
                            // uploads.
                            File.Delete(Path.Combine(TempFirmwareDirectory, FirmwareDescription));
                            FirmwareFileLoadState = FirmwareLoadState.FirmwareFileLoaded;
                        }
                        else
                        {
                            // An invalid description also clears the FTP client's component table,
                            // so upload sizes fall back to the base client's lookup.
                            ftpClient.Components = null;
                            FirmwareFileLoadState = FirmwareLoadState.OtherLoadingError;
                            LastError = (ServiceProvider == null)
                                ? string.Format("Firmware file '{0}' not valid!", fwData)
                                : ServiceProvider.TransTable.Translate("ErrorFirmwareFileLoaded", fwData, "Firmware not valid!");
                            Data = null;
                            firmware = null;
                        }
                    }
                    else
                    {
                        // Without a description entry, the archive is rejected without extracting
                        // anything.
                        FirmwareFileLoadState = FirmwareLoadState.OtherLoadingError;
                        LastError = (ServiceProvider == null)
                            ? string.Format("Firmware file '{0}' not valid!", fwData)
                            : ServiceProvider.TransTable.Translate("ErrorFirmwareFileLoaded", fwData,
                                                                   ServiceProvider.TransTable.Translate(
                                                                       "FirmwareNotValidZipContainer"));
                    }
                }
            }
        }

        protected override bool InnerDownloadFirmware()
        {
            // Any answer other than Yes skips the upload, yet the method still returns true.
            DialogViewResult result = SystemInstances.MessageService.DisplayMessage(
                Silent || DownloadImmediatly,
                DeviceType.GetMessageBeforeFirmwareDownload(ServiceProvider.TransTable, Data.Name, Device.DisplayName()),
                SystemInstances.ViewInfo.ActiveWindowText, MsgBoxButtons.YesNo, DeviceType.GetFirmwareDownloadMessageIcon(),
                MsgBoxDefaultButton.Button2, DialogViewResult.Yes);
            if (result == DialogViewResult.Yes)
            {
                OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, @"Starting download", DeviceActions.StartFirmwareDownload));

                // The progress state is reset so the first event of this upload is never throttled
                // against the previous run; the handler is removed before it is added, so repeated
                // downloads subscribe it only once.
                PreviousCurrentFile = 0;
                PreviousScheme = String.Empty;
                PreviousProgress = 0.0;
                ftpClient.Progress -= DownloadProgress;
                ftpClient.Progress += DownloadProgress;
                currentFileToDownload = -1;
                // Uploads the whole extracted folder; completion, reboot and result messages are
                // handled in DownloadProgress, not here.
                ftpClient.UploadDirectory(TempFirmwareDirectory,
                                          Device.IPAddress.ToString(), FtpUser, FtpPwd, true, false);
            }
            return true;
        }

        public override void Dispose(bool disposing)
        {
            // The FTP connection is closed on every dispose path before the temp folder is
            // handled.
            if (ftpClient.Connected)
                ftpClient.Disconnect();

            // Without a created temp folder there is nothing to remove.
            if (tempFirmwareDirectory == String.Empty)
            {
                base.Dispose(disposing);
                return;
            }
            // ClearTempPath empties the folder so that the non-recursive Directory.Delete below
            // can succeed; if a file could not be removed, Delete throws, the exception is
            // swallowed and the folder stays. base.Dispose runs on every path.
            ClearTempPath();
            if (!Directory.Exists(tempFirmwareDirectory))
            {
                base.Dispose(disposing);
                return;
            }
            try
            {
                Directory.Delete(tempFirmwareDirectory);
            }
            catch (Exception)
            {

            }
            base.Dispose(disposing);
        }

        private void ClearTempPath()
        {
            // Empties but keeps the per-instance folder, and does nothing when the folder was
            // never created or is already gone; each entry is deleted on its own with errors
            // ignored, so one locked file does not stop the rest.
            if (tempFirmwareDirectory == String.Empty)
                return;
            if (!Directory.Exists(tempFirmwareDirectory))
                return;
            foreach (string dir in Directory.GetDirectories(tempFirmwareDirectory))
            {
                try
                {
                    Directory.Delete(dir, true);
                }
                catch (Exception)
                {

                }
            }
            foreach (string file in Directory.GetFiles(tempFirmwareDirectory))
            {
                try
                {
                    File.Delete(file);
                }
                catch (Exception)
                {

                }
            }
        }

        void DownloadProgress(object sender, FtpClientUpDownloadEventArgs args)
        {
            // HostFileName carries the phase as a prefix before the first colon: flash, ftp
            // (read-back) and test (hash) come from the CDPX FtpClient, and anything else is
            // treated as the plain upload.
            string[] tokens = args.HostFileName.Split(new[] { ':' });
            string scheme = tokens[0];

            bool finished = args.Finished;
            int currentFile = args.CurrentFile;
            int fileCount = args.FileCount;
            // Read-back events have the finished flag forced off and take the counters of the last
            // upload event, so the read-back cannot end the run and stays within its own file's
            // slice.
            if (scheme == @"ftp")
            {
                finished = false;
                currentFile = PreviousCurrentFile;
                fileCount = PreviousFileCount;
            }
            else
                PreviousFileCount = fileCount;

            // Drops events that advance by less than 0.009 within the same file and phase: from
            // 0.500, an event at 0.505 is dropped and one at 0.510 is passed. Finished events, a
            // new file or phase, and equal or falling progress always pass.
            if (!finished && currentFile == PreviousCurrentFile && scheme == PreviousScheme && args.Progress - PreviousProgress < 0.009 && args.Progress > PreviousProgress)
                return;
            PreviousCurrentFile = currentFile;
            PreviousScheme = scheme;
            PreviousProgress = args.Progress;

            // Each file is given 1/fileCount of the overall range, split in tenths: upload and
            // flash 0.3 each, verify 0.3, hash 0.1. For example, with 2 files, flashing file 2 at
            // Progress 0.5 gives 1/2 + (1.5/2/10)*3 = 0.725.
            double dpr = currentFile - 1;
            dpr /= fileCount;
            
            // The component name is the second '/'-separated segment after the last colon; for
            // example, 'flash:/Main OS' splits into '' and 'Main OS', giving 'Main OS'.
            string component = tokens[tokens.Length - 1].Split(new[] { '/' })[1];
            string actItem = @"Downloading component: " + component;
            switch (scheme)
            {
                case @"flash":
                    actItem = "Flashing component: " + component;
                    dpr +=
                        ((args.Progress + 1) / fileCount / 10) * 3.0;
                    break;
                case @"ftp":
                    actItem = "Verifying component: " + component;
                    dpr +=
                        ((args.Progress + 2) / fileCount / 10) * 3.0;
                    break;
                case @"test":
                    actItem = "Hashing component: " + component;
                    dpr +=
                        ((args.Progress + 9) / fileCount / 10);
                    break;
                default:
                    dpr += ((args.Progress + 0) / fileCount / 10) * 3.0;
                    break;
            }

            if (!finished)
            {
                if (ConsoleMode)
                {
                    // In console mode, the first event of each file prints its heading instead of
                    // a progress bar; later events of the same file update the bar.
                    if(currentFile != currentFileToDownload)
                    {
                        Console.WriteLine();
                        Console.WriteLine(actItem);
                        currentFileToDownload = currentFile;
                    }
                    else
                    {
                        WriteProgressToConsole(dpr, args.Progress, false);    
                    }
                }
                OnProgress(new FirmwareHandlerProgressEventArgs(Device, dpr, args.Progress, actItem, DeviceActions.FirmwareDownload));
            }
            else
            {
                // Only the final event triggers the device reboot, whether or not the upload
                // succeeded; the short pause comes before the reboot command is sent.
                OnProgress(new FirmwareHandlerProgressEventArgs(Device, 1, 1, actItem, DeviceActions.FirmwareDownload));

                Thread.Sleep(100);
                ftpClient.Reboot();

                string message;
                MsgBoxIcon img;
                if (args.Successful)
                {
                    message = ServiceProvider.TransTable.Translate("DownloadSuccessfulWithParamReboot", Device.DisplayName());
                    img = MsgBoxIcon.Information;
                }
                else
                {
                    message = ServiceProvider.TransTable.Translate("DownloadFailedWithParam", ftpClient.GetLastError());
                    img = MsgBoxIcon.Error;
                }
                if(ConsoleMode) WriteProgressToConsole(1.0, 1.0, false);
                SystemInstances.MessageService.DisplayMessage(Silent, message, SystemInstances.ViewInfo.ActiveWindowText, MsgBoxButtons.OK, img);
                OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, message, args.Successful ? DeviceActions.DownloadSuccessful : DeviceActions.DownloadNotSuccessful));
            }
            // Sleep(0) gives up the rest of the time slice after each handled event.
            Thread.Sleep(0);
        }

        private void ConnectionProgress(Object sender, FtpClientConnectionProgressEventArgs args)
        {
            if (!args.Finished)
            {
                // Intermediate events are forwarded as cancellable progress, and the listener's
                // Cancel value is copied back onto the FTP client's event args.
                FirmwareHandlerProgressCancelEventArgs fargs = new FirmwareHandlerProgressCancelEventArgs(Device, args.Progress, args.Progress, ServiceProvider.TransTable.Translate("ConnectingToDevice"), DeviceActions.Connecting);
                OnProgress(fargs);
                args.Cancel = fargs.Cancel;
                Console.Write(@".");
            }
            else
            {
                if(ConsoleMode) Console.WriteLine();
                if (args.Connected)
                {
                    // Compatibility is decided only once connected, because IsFirmwareCompatible
                    // may query the device's versions.
                    FirmwareFileLoadState = IsFirmwareCompatible() ? FirmwareLoadState.FirmwareOk : FirmwareLoadState.FirmwareNotPossibleWithCurrentConfiguration;
                    OnProgress(new FirmwareHandlerProgressEventArgs(Device, 1, 1, ServiceProvider.TransTable.Translate("ConnectedWithDevice"), DeviceActions.Connected));

                    string msg = ServiceProvider.TransTable.Translate("SuccessfullyConnected", Device.DisplayName());
                    SystemInstances.MessageService.DisplayMessage(Silent || DownloadImmediatly, msg,
                                                          SystemInstances.ViewInfo.ActiveWindowText, MsgBoxButtons.OK,
                                                          MsgBoxIcon.Information);
                    OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, ServiceProvider.TransTable.Translate("ConnectedWithDevice"), DeviceActions.CheckOK));
                }
                else
                {
                    string msg = ServiceProvider.TransTable.Translate("ConnectionError", ftpClient.GetLastError());
                    OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, msg, DeviceActions.NotConnected));
                    SystemInstances.MessageService.DisplayMessage(Silent, msg, SystemInstances.ViewInfo.ActiveWindowText, MsgBoxButtons.OK, MsgBoxIcon.Information);
                }
                // Unsubscribed on the final event, whether or not the connection succeeded, so the
                // next Connect can subscribe again without duplicates.
                ftpClient.ConnectionProgress -= ConnectionProgress;
            }
        }
    }
}
