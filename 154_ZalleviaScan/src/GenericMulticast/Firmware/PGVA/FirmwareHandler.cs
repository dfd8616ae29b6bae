/*
 * Drives firmware updates for one device. A package read through FFWUFirmwareLoader supplies the
 * release details, two extracted blob files and their CRCs, and a PGVAUpdater does the work on the
 * device side. Connecting and downloading each run on a background thread and report only through
 * OnProgress; updater progress is passed on as FirmwareDownload events. A download needs a prior
 * full (not header-only) load, which sets the blob paths and CRCs, and a live updater connection,
 * which IsFirmwareCompatible checks. The worker writes and verifies the web resources first, then
 * unlocks the device, switches it to bootloader mode, reconnects, and writes and verifies the
 * application.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading;
using System.Net;
using Zallevia.Data;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Interfaces;
using System.Text.RegularExpressions;
using System.Linq;
using Zallevia.Common.Translation;
using Zallevia.Scan.Net;
using log4net;
using System.Net.NetworkInformation;
using System.Globalization;

namespace Zallevia.Scan.GenericMulticast.Firmware.PGVA
{
    /// <summary>
    /// Dispose deletes the blob files named by the last full load.
    /// </summary>
    public class FirmwareHandler : FirmwareHandlerBase
    {
        private const string NoDescriptionAvailable = "No description available.";
        private const string NoFirmwareLoaded = "No firmware loaded, field not available";

        /// <summary>
        /// CRCs of the two blobs, parsed from the package's hex strings on a full load and compared
        /// by the updater after each blob is written back.
        /// </summary>
        private uint _appFirmwareCrc;
        private uint _webResourcesCrc;
        /// <summary>
        /// Both threads are background threads, so neither keeps the process alive on exit.
        /// </summary>
        private Thread _connectionThread;
        private Thread _firmwareDownloadWorkerThread;

        private readonly FFWUFirmwareLoader _firmwareLoader = new FFWUFirmwareLoader();

        /// <summary>
        /// Reset to these defaults at the start of each InnerLoadFirmware call, and filled from the
        /// loader only when Data is set after the load.
        /// </summary>
        private string _shortReleaseDescription = NoDescriptionAvailable;
        private string _longReleaseDescription = NoDescriptionAvailable;
        private DateTime _releaseDate = DateTime.MinValue;
        private string _version = "unknown version";

        /// <summary>
        /// Paths of the extracted base64 blob files; the updater decodes them chunk by chunk during
        /// a download, and Dispose deletes them.
        /// </summary>
        string _encodedAppBlobFilename = string.Empty;
        string _encodedWebResourcesBlobFilename = string.Empty;
        /// <summary>
        /// Typed as the base class, so the download steps below use only LTUpdaterBase's abstract
        /// members.
        /// </summary>
        private readonly LTUpdaterBase _updater = new PGVAUpdater();

        public FirmwareHandler(string firmwareFileExtension) : base(firmwareFileExtension)
        {
            // Every updater progress report becomes a FirmwareDownload progress event of this
            // handler; this is how chunk-level download and verify progress reaches OnProgress
            // listeners.
            _updater.UpdateProgress += ForwardUpdateProgress;
        }

        /// <summary>
        /// A header-only load fills the release details below but leaves the blob paths and CRCs as
        /// the last full load set them.
        /// </summary>
        public override bool CanLoadHeaderOnly => true;

        /// <summary>
        /// Each release property returns a placeholder instead of the stored value while no
        /// firmware is loaded; ReleaseDate uses DateTime.MinValue.
        /// </summary>
        public override string ShortReleaseDescription => IsFirmwareLoaded ? _shortReleaseDescription : NoFirmwareLoaded;

        public override string LongReleaseDescription => IsFirmwareLoaded ? _longReleaseDescription : NoFirmwareLoaded;

        public override DateTime ReleaseDate => IsFirmwareLoaded ? _releaseDate : DateTime.MinValue;

        public override string Version => IsFirmwareLoaded ? _version : NoFirmwareLoaded;

        /// <summary>
        /// Keys are translated into the requested language, and each value falls back to an
        /// "unknown ..." text when no device is set.
        /// </summary>
        public override Dictionary<string, object> GetDeviceInformation(string language)
        {
            var deviceInformations = new Dictionary<string, object>
            {
                { Translate(language, "Devicename"), Device?.DisplayName() ?? "unknown DeviceName" },
                { Translate(language, "MAC"),        Device?.MAC.ToUpperInvariant() ?? "unknown MAC"},
                { Translate(language, "DeviceType"),  Device?.DeviceType ?? "unknown DeviceType" },
                { Translate(language, "Firmware"),   Device?.AppVersion ?? "unknown App- FirmwareHeaderOnly- Version" },
                { Translate(language, "Partnumber"), Device?.PartNumber ?? "unknown PartNumber"},
                { Translate(language, "ProductKey"), Device?.ProductKey ?? "unknown ProductKey"},
                { Translate(language, "NOC"),        Device?.NOC ?? "unknown NOC"},
            };
            return deviceInformations;
        }

        /// <summary>
        /// Loads a package, or only its header. On success fwData becomes Data; a false result or
        /// an exception records LastError and the matching load state.
        /// </summary>
        protected override void InnerLoadFirmware(DataReader fwData, bool headerOnly)
        {
            _shortReleaseDescription = NoDescriptionAvailable;
            _longReleaseDescription = NoDescriptionAvailable;
            _releaseDate = DateTime.MinValue;
            _version = "unknown version";

            try
            {
                bool isLoaded = _firmwareLoader.Load(fwData, headerOnly);
                if (isLoaded)
                {
                    // Firmware loaded successfully
                    Data = fwData;
                    FirmwareFileLoadState = FirmwareLoadState.FirmwareFileLoaded;
                }
                else
                {
                    // Unable to load firmware
                    FirmwareFileLoadState = FirmwareLoadState.FirmwareFileNotLoaded;
                    LastError = _firmwareLoader.LastError;
                }
            }
            catch (Exception ex)
            {
                Data = null;     
                LastError = ex.Message;
                string msg = "Error occured while trying to load the firmware file." + Environment.NewLine + LastError;
                // Without a ServiceProvider the untranslated message is kept; otherwise the
                // translation receives the file name and the message as arguments.
                LastError = ServiceProvider == null ? msg : ServiceProvider.TransTable.Translate("ErrorFirmwareFileLoaded", fwData.Name, msg);
                FirmwareFileLoadState = FirmwareLoadState.OtherLoadingError;
                return;
            }

            if (Data == null)
                return;

            // Release details are read in the language that is current at load time;
            // TryGetFirmwareInformation reads the notes again for a requested language.
            _shortReleaseDescription = _firmwareLoader.GetReleaseNotes(CurrentLanguage);
            _longReleaseDescription = _firmwareLoader.GetReleaseNotes(CurrentLanguage);
            _releaseDate = _firmwareLoader.GetReleaseDate();
            _version = _firmwareLoader.GetVersion();

            // Blob paths and CRCs are used only by the download worker and Dispose, so header-only
            // loads leave them unchanged.
            if (!headerOnly)
            {
                // Each full load takes the blobs of its own package, not those of an earlier one.
                _encodedAppBlobFilename = string.Empty;
                _encodedWebResourcesBlobFilename = string.Empty;
                if (_encodedAppBlobFilename == string.Empty)
                {
                    _encodedAppBlobFilename = _firmwareLoader.GetExtractedApplicationFilename(FFWUFirmwareLoader.BlobType.APP_FIRMWARE);
                }
                if (_encodedWebResourcesBlobFilename == string.Empty)
                {
                    _encodedWebResourcesBlobFilename = _firmwareLoader.GetExtractedApplicationFilename(FFWUFirmwareLoader.BlobType.WEB_RESOURCES);
                }

                // The loader gives each CRC as a hex string that is parsed in base 16. For
                // example, "1A2B3C4D" becomes 0x1A2B3C4D, the value VerifyBinaryImage later
                // compares with the CRC-32 read back from the device.
                _appFirmwareCrc = Convert.ToUInt32(_firmwareLoader.GetBlobCrc(FFWUFirmwareLoader.BlobType.APP_FIRMWARE), 16);
                _webResourcesCrc = Convert.ToUInt32(_firmwareLoader.GetBlobCrc(FFWUFirmwareLoader.BlobType.WEB_RESOURCES), 16);
            }
        }
        /// <summary>
        /// Adds the version, the creation date and every package environment entry (with an "Env-"
        /// prefix) to informations. Dictionary.Add throws if any of these keys is already present,
        /// so the caller must pass a dictionary without them. Always returns true.
        /// </summary>
        public override bool TryGetFirmwareInformation(Dictionary<string, object> informations, out DateTime releaseDate, out string shortReleaseInformation, out string longReleaseInformation, string language)
        {
            releaseDate = ReleaseDate;
            shortReleaseInformation = _firmwareLoader.GetReleaseNotes(language);
            longReleaseInformation = _firmwareLoader.GetReleaseNotes(language);
            informations.Add("Firmware Version", Version);
            // Invariant culture keeps the date text independent of the machine's regional
            // settings.
            informations.Add("Creation Date", ReleaseDate.ToString(CultureInfo.InvariantCulture));
            foreach (var element in _firmwareLoader.GetEnvironment())
            {
                informations.Add("Env-" + element.Key, element.Value);
            }
            return true;
        }

        /// <summary>
        /// base.Connect runs first. The connection work then moves to a background thread, so
        /// Connect returns at once; the outcome arrives only as progress events and a message box.
        /// </summary>
        public override void Connect()
        {
            base.Connect();
            _connectionThread = new Thread(ConnectionFunction) { IsBackground = true };
            _connectionThread.Start();
            if (ConsoleMode)
                Console.Write(ServiceProvider.TransTable.Translate("ConnectingToDevice") + string.Format(" {0} ({1}) ", Device.DeviceName, Device.IPAddress));
        }

        public override void Disconnect()
        {
            base.Disconnect();
            _updater.Disconnect();
        }

        /// <summary>
        /// Runs on the connection thread. It shows about two seconds of timed progress, then opens
        /// a Modbus connection to the application and calls Authenticate, which on PGVAUpdater
        /// selects maintenance mode.
        /// </summary>
        private void ConnectionFunction()
        {
            bool connectOk;
            try
            {
                double prg = 0;
                IPAddress deviceIP = Device.IPAddress;

                // Display connecting progress
                OnProgress(new FirmwareHandlerProgressCancelEventArgs(Device, prg, 0.0, ServiceProvider.TransTable.Translate("ConnectingToDevice"), DeviceActions.BeginConnection));
                // Ten ticks of 200 ms. Progress is 1/counter, so it climbs 0.1, 0.11, 0.125 ...
                // 0.5, 1.0.
                int connectingCounter = 10;
                while (connectingCounter > 0)
                {
                    OnProgress(new FirmwareHandlerProgressCancelEventArgs(Device, 1.0 / connectingCounter, 1.0 / connectingCounter, ServiceProvider.TransTable.Translate("ConnectingToDevice"), DeviceActions.Connecting));
                    Thread.Sleep(200);
                    connectingCounter--;
                }

                connectOk = _updater.TryConnectToApplication(deviceIP.ToString());
                // connectOk ends true only when both the connection and Authenticate succeed,
                // while the Connected or ConnectionError event depends on authOk alone.
                bool authOk = _updater.Authenticate();
                connectOk = connectOk && authOk;

                if (authOk)
                {
                    // Set 100 % and display connected message
                    OnProgress(new FirmwareHandlerProgressCancelEventArgs(Device, 1, 1, ServiceProvider.TransTable.Translate("ConnectedWithDevice"), DeviceActions.Connected));
                }
                else
                {
                    // Set 100 %
                    OnProgress(new FirmwareHandlerProgressCancelEventArgs(Device, 1, 1, ServiceProvider.TransTable.Translate("ConnectionError"), DeviceActions.CheckNotOK));
                }
            }
            catch (Exception ex)
            {
                // Any exception while connecting or authenticating counts as a failed connection,
                // and its message is kept in LastError.
                LastError = ex.Message;
                connectOk = false;
                OnProgress(new FirmwareHandlerProgressCancelEventArgs(Device, 1, 1, ServiceProvider.TransTable.Translate("ConnectionError"), DeviceActions.CheckNotOK));
            }

            if (connectOk)
            {
                // Display message box
                string connectedText = ServiceProvider.TransTable.Translate("SuccessfullyConnected", Device.DisplayName());
                // Silent || DownloadImmediatly is passed as the first argument here, while the
                // error box below passes only Silent.
                SystemInstances.MessageService.DisplayMessage(Silent || DownloadImmediatly, connectedText, SystemInstances.ViewInfo.ActiveWindowText, MsgBoxButtons.OK,
                    MsgBoxIcon.Information, DialogViewResult.OK);
                OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0.0, 0.0, ServiceProvider.TransTable.Translate("ConnectedWithDevice"), DeviceActions.CheckOK));
            }
            else
            {
                string errorText = ServiceProvider.TransTable.Translate("ConnectionError", "ERROR");
                OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0.0, 0.0, errorText, DeviceActions.CheckNotOK));

                // Display message box
                SystemInstances.MessageService.DisplayMessage(Silent, errorText, SystemInstances.ViewInfo.ActiveWindowText, MsgBoxButtons.OK,
                    MsgBoxIcon.Information, DialogViewResult.OK);
            }
        }

        /// <summary>
        /// Needs a loaded package and a live updater connection. It then matches the device's
        /// product ID and hardware revision against the package environment.
        /// </summary>
        public override bool IsFirmwareCompatible()
        {
            if (Data == null)
            {
                LastError = "Firmware File not loaded.";
                return false;
            }

            if (!_updater.IsConnected())
            {
                LastError = "Device is not connected.";
                return false;
            }

            ReadOnlyDictionary<string, string> environment = _firmwareLoader.GetEnvironment();

            // The "prod-id" and "hw-rev" entries are regular expressions matched against the
            // decimal values. Regex.IsMatch finds a match anywhere unless the pattern is anchored,
            // so pattern "1" accepts ID 12 while "^1$" does not. A missing key makes the indexer
            // throw KeyNotFoundException.
            if (!Regex.IsMatch(_updater.GetProductId().ToString(), environment["prod-id"]))
            {
                LastError = "Product ID mismatch.";
                return false;
            }

            if (!Regex.IsMatch(_updater.GetHardwareRev().ToString(), environment["hw-rev"]))
            {
                LastError = "Hardware revision mismatch.";
                return false;
            }

            return true;
        }

        /// <summary>
        /// When a device type is set, the last firmware file used for that type, if one is
        /// recorded, is reloaded with a full load so the blob paths and CRCs are ready.
        /// </summary>
        protected override void OnDeviceTypeSet()
        {
            string firmwareFileName = GetLastAccessedFirmwareFile(DeviceType);
            if (string.IsNullOrEmpty(firmwareFileName))
                return;
            LoadFirmware(new FileDataReader(firmwareFileName), false);
        }

        /// <summary>
        /// Returns true without asking when no device is set or no warning is wanted. Otherwise
        /// only a Yes answer to the reboot warning allows the download, and No is the default
        /// button.
        /// </summary>
        public override bool BeforeDownload(bool showDownloadWarning)
        {
            if (Device != null)
            {
                if (!showDownloadWarning) return true;
                DialogViewResult result = SystemInstances.MessageService.DisplayMessage(Silent, ServiceProvider.TransTable.Translate(DownloadImmediatly ? "FirmwareDownloadImmediatelyRebootsDevice" : "FirmwareDownloadRebootsDevice",
                Device.DeviceName + " (" + Device.MAC + ")"),
                    SystemInstances.ViewInfo.ActiveWindowText, MsgBoxButtons.YesNo, MsgBoxIcon.Warning, MsgBoxDefaultButton.Button2, ConsoleMode ? DialogViewResult.Yes : DialogViewResult.No);
                return result == DialogViewResult.Yes;
            }
            return true;
        }

        /// <summary>
        /// Checks compatibility, then starts the worker on a background thread and returns true at
        /// once. The download's success or failure is reported only through progress events and
        /// LastError.
        /// </summary>
        protected override bool InnerDownloadFirmware()
        {
            if (!IsFirmwareCompatible())
                return false;
            try
            {
                // Exceptions inside the worker are caught on the worker thread and turned into an
                // ErrorDownloading event, with LastError set.
                _firmwareDownloadWorkerThread = new Thread(() =>
                {
                    try
                    {
                        FirmwareDownloadWorker();
                    }
                    catch (Exception ex)
                    {
                        LastError = ex.Message;
                        FirmwareDownloadWorkerProgressEvent(DeviceActions.ErrorDownloading, 1, 1, ex.Message);
                    }
                }) { IsBackground = true };
                _firmwareDownloadWorkerThread.Start();

            }
            catch (Exception)
            {
                if (_firmwareDownloadWorkerThread != null && _firmwareDownloadWorkerThread.IsAlive)
                {
                    _firmwareDownloadWorkerThread.Join();
                    _firmwareDownloadWorkerThread = null;
                }
            }
            return true;
        }

        /// <summary>
        /// The order matters. Web resources are written and verified over the current application
        /// connection. The device is then unlocked and put into bootloader mode, which drops the
        /// connection, and only after reconnecting is the application written and verified. Each
        /// Verify call relies on the size recorded by the Download call just before it. Any failed
        /// check stops the sequence with an ErrorDownloading event, so no later step runs.
        /// </summary>
        void FirmwareDownloadWorker()
        {
            FirmwareDownloadWorkerProgressEvent(DeviceActions.StartFirmwareDownload, 0, 0, "Starting web resources download ...");
            _updater.DownloadWebResources(_encodedWebResourcesBlobFilename);
            bool verifyWebResourceResult = _updater.VerifyWebResources(_webResourcesCrc);
            if (!verifyWebResourceResult)
            {
                FirmwareDownloadWorkerProgressEvent(DeviceActions.ErrorDownloading, 1, 1, "Web resources verification failed ...");
                return;
            }
            // The success mark is written only after the read-back CRC matches.
            _updater.MarkWebResourcesUpdateSuccessful();

            // Unlock the device so the firmware can be downloaded
            bool unlockOk = _updater.UnlockDevice();
            if (!unlockOk)
            {
                FirmwareDownloadWorkerProgressEvent(DeviceActions.ErrorDownloading, 1, 1, "Failed to unlock the device ...");
                return;
            }


            // EnterBootloaderMode closes the Modbus connection and waits about three seconds, so
            // the device must be reached again at the same IP.
            _updater.EnterBootloaderMode();
            IPAddress deviceIP = Device.IPAddress;
            bool tryConnectResult = _updater.TryConnectToBootloader(deviceIP.ToString());
            if (!tryConnectResult)
            {
                FirmwareDownloadWorkerProgressEvent(DeviceActions.ErrorDownloading, 1, 1, "Failed to enter bootloader mode ...");
                return;
            }

            _updater.DownloadFirmware(_encodedAppBlobFilename);

            bool verifyResult = _updater.VerifyFirmware(_appFirmwareCrc);
            if (!verifyResult)
            {
                FirmwareDownloadWorkerProgressEvent(DeviceActions.ErrorDownloading, 1, 1, "Firmware verification failed ...");
                return;
            }

            _updater.MarkFirmwareUpdateSuccessful();

            FirmwareDownloadWorkerProgressEvent(DeviceActions.EndFirmwareDownload, 1, 1, "Firmware download finished successfully ...");

            // Uses the same first argument as the connected message box.
            string successText = ServiceProvider.TransTable.Translate("DownloadSuccessfulWithParam", Device.DisplayName());
            SystemInstances.MessageService.DisplayMessage(Silent || DownloadImmediatly, successText, SystemInstances.ViewInfo.ActiveWindowText, MsgBoxButtons.OK,
                MsgBoxIcon.Information, DialogViewResult.OK);
        }

        /// <summary>
        /// Wraps one worker status step in a cancelable progress event for this handler's device.
        /// </summary>
        void FirmwareDownloadWorkerProgressEvent(DeviceActions action, double overallProgress, double subProgress, string fwDownloadText)
        {
            FirmwareHandlerProgressCancelEventArgs e = new FirmwareHandlerProgressCancelEventArgs(Device, overallProgress, subProgress, fwDownloadText, action);
            OnProgress(e);
        }

        /// <summary>
        /// Copies the updater's progress, sub-progress and message into a FirmwareDownload event.
        /// progress is already the overall fraction computed by LTUpdaterBase.OnUpdateProgress.
        /// </summary>
        private void ForwardUpdateProgress(object sender, UpdaterProgressEventArgs progressEventArgs)
        {
            var progressArgs = new FirmwareHandlerProgressCancelEventArgs(Device, progressEventArgs.progress, progressEventArgs.subProgress,
                                                                        progressEventArgs.actionMessage, DeviceActions.FirmwareDownload);
            OnProgress(progressArgs);
        }

        /// <summary>
        /// Deletes each extracted blob file that still exists and clears its stored path.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (File.Exists(_encodedAppBlobFilename))
            {
                File.Delete(_encodedAppBlobFilename);
                _encodedAppBlobFilename = string.Empty;
            }

            if (File.Exists(_encodedWebResourcesBlobFilename))
            {
                File.Delete(_encodedWebResourcesBlobFilename);
                _encodedWebResourcesBlobFilename = string.Empty;
            }
        }
    }
}
