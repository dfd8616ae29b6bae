/*
 * The handler loads a firmware package through a loader and exposes its release data. It connects
 * to a device by IP address on a background thread, checks that the package matches the device,
 * and then writes the application and bootloader images on a second background thread.
 * InnerLoadFirmware fills the release fields and, on a full load, the extracted blob filenames and
 * their checksums, which the download worker later reads. Progress from the updater and from each
 * step of the handler is raised as progress events carrying an overall and a sub value. A download
 * only starts after IsFirmwareCompatible passes, so it needs both a loaded file and a connected
 * updater.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Diagnostics;
using Zallevia.Common.Translation;
using Zallevia.Data;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Interfaces;
using System.Collections.ObjectModel;

namespace Zallevia.Scan.GenericMulticast.Firmware.VEMD
{
    /// <summary>
    /// Firmware handler that keeps loader and updater state between the load, connect and download
    /// calls, which the base class drives through the overridden members.
    /// </summary>
    public class FirmwareHandler : FirmwareHandlerBase
    {
        /// <summary>
        /// Placeholder for the release descriptions until a load replaces them.
        /// </summary>
        private const string NoDescriptionAvailable = "No description available.";
        /// <summary>
        /// Returned by the release getters while IsFirmwareLoaded is false.
        /// </summary>
        private const string NoFirmwareLoaded = "No firmware loaded, field not available";
        /// <summary>
        /// Checksums parsed from hexadecimal strings during a full load and passed to
        /// VerifyFirmware after each image is written.
        /// </summary>
        private uint _appFirmwareCrc;
        private uint _fblFirmwareCrc;
        /// <summary>
        /// Set on each Connect call; nothing shown joins this thread.
        /// </summary>
        private Thread _connectionThread;
        private Thread _firmwareDownloadWorkerThread;
        private readonly FFWUFirmwareLoader _firmwareLoader = new FFWUFirmwareLoader();
        private string _shortReleaseDescription = NoDescriptionAvailable;
        private string _longReleaseDescription = NoDescriptionAvailable;
        private DateTime _releaseDate = DateTime.MinValue;
        private string _version = "unknown version";
        /// <summary>
        /// An empty filename means the package has no blob of that type, and the download worker
        /// then skips that image.
        /// </summary>
        private string _encodedAppBlobFilename = string.Empty;
        private string _encodedFblBlobFilename = string.Empty;
        /// <summary>
        /// Shared by the connect thread and the download worker; IsFirmwareCompatible uses its
        /// connection state and device identity.
        /// </summary>
        readonly VEMDUpdater _updater = new VEMDUpdater();

        public FirmwareHandler(string firmwareFileExtension) : base(firmwareFileExtension)
        {
            // Subscribed once in the constructor, so updater progress during connect and download
            // reaches this handler's listeners; no unsubscription appears in this class.
            _updater.UpdateProgress += ForwardUpdateProgress;
        }
        
        /// <summary>
        /// Wraps the updater's progress values with the current Device into cancel-capable handler
        /// arguments, writes a debug trace and raises OnProgress.
        /// </summary>
        private void ForwardUpdateProgress(object sender, UpdaterProgressEventArgs progressEventArgs)
        {
            var fhpc = new FirmwareHandlerProgressCancelEventArgs(Device,
                progressEventArgs.Progress, progressEventArgs.SubProgress,
                progressEventArgs.ActionMessage, progressEventArgs.DeviceAction);
            Debug.WriteLine($"{progressEventArgs.Progress}, {progressEventArgs.SubProgress}, {progressEventArgs.ActionMessage}, {progressEventArgs.DeviceAction.ToString()}");
            OnProgress(fhpc);
        }

        #region Firmware methods
        /// <summary>
        /// A header-only load fills the release fields but leaves the blob filenames and checksums
        /// as they were.
        /// </summary>
        public override bool CanLoadHeaderOnly => true;

        /// <summary>
        /// Each release getter falls back to a placeholder while no firmware is loaded, whatever
        /// the cached field holds.
        /// </summary>
        public override string ShortReleaseDescription => IsFirmwareLoaded ? _shortReleaseDescription : NoFirmwareLoaded;

        public override string LongReleaseDescription => IsFirmwareLoaded ? _longReleaseDescription : NoFirmwareLoaded;

        public override DateTime ReleaseDate => IsFirmwareLoaded ? _releaseDate : DateTime.MinValue;

        public override string Version => IsFirmwareLoaded ? _version : NoFirmwareLoaded;


        /// <summary>
        /// Keys are translated into the requested language; each value falls back to an "unknown"
        /// text when Device is null.
        /// </summary>
        public override Dictionary<string, object> GetDeviceInformation(string language)
        {
            var result = new Dictionary<string, object>
            {
                {Translate(language, "Devicename"),  Device?.DisplayName() ?? "unknown DeviceName"},
                {Translate(language, "MAC"),  Device?.MAC.ToUpperInvariant() ?? "unknown MAC"},
                {Translate(language, "DeviceType"),  Device?.DeviceType ?? "unknown DeviceType"},
                {Translate(language, "Firmware"),  Device?.AppVersion ?? "unknown App- FirmwareHeaderOnly- Version"},
                {Translate(language, "Partnumber"),  Device?.PartNumber ?? "unknown PartNumber"},
                {Translate(language, "ProductKey"), Device?.ProductKey ?? "unknown ProductKey"},
                {Translate(language, "NOC"), Device?.NOC ?? "unknown NOC"}
            };

            return result;
        }

        protected override void InnerLoadFirmware(DataReader fwData, bool headerOnly)
        {
            // Release fields are reset first, so a missing or failed load does not report the
            // previous package's data.
            _shortReleaseDescription = NoDescriptionAvailable;
            _longReleaseDescription = NoDescriptionAvailable;
            _releaseDate = DateTime.MinValue;
            _version = "unknown version";

            // A missing source only sets the NotFound state and leaves Data and the blob fields
            // untouched.
            if (null == fwData || !fwData.DataSourceExists)
                this.FirmwareFileLoadState = FirmwareLoadState.FirmwareFileNotFound;
            else
            {
                // The state is set to loaded before the attempt and is lowered below if the loader
                // fails or throws.
                FirmwareFileLoadState = FirmwareLoadState.FirmwareFileLoaded;
                try
                {
                    // Data is assigned before loading so the loader reads it and the failure paths
                    // can dispose it.
                    Data = fwData;
                    var ret = _firmwareLoader.Load(Data, headerOnly);
                    if (!ret)
                    {
                        // On a failed load the data is released and cleared from Data.
                        Data.Dispose();
                        Data = null;
                        FirmwareFileLoadState = FirmwareLoadState.FirmwareFileNotLoaded;
                        // Keeps the loader's own error text for callers that read LastError.
                        LastError = _firmwareLoader.LastError;
                    }
                }
                catch (Exception ex)
                {
                    LastError = ex.Message;
                    // With a service provider the message is translated with Data.Name as its
                    // parameter; otherwise the English fallback text is prefixed to the exception
                    // message.
                    LastError = ServiceProvider == null
                        ? "Error occured while trying to load the firmware file." + Environment.NewLine + LastError
                        : ServiceProvider.TransTable.Translate("ErrorFirmwareFileLoaded",
                            Data.Name,
                            "Error occured while trying to load the firmware file." + Environment.NewLine + LastError);
                    // A thrown exception is reported as OtherLoadingError, distinct from the
                    // FirmwareFileNotLoaded state of a load that returned false.
                    FirmwareFileLoadState = FirmwareLoadState.OtherLoadingError;
                    Data.Dispose();
                    Data = null;
                }

                // Data is disposed and set to null on a failed load, so this guard stops the
                // release fields below from being read from the loader after a failure.
                if (Data is null) return;

                // Notes are read in CurrentLanguage here, while TryGetFirmwareInformation reads
                // them in the language it is given.
                _shortReleaseDescription = _firmwareLoader.GetReleaseNotes(CurrentLanguage);
                _longReleaseDescription = _firmwareLoader.GetReleaseNotes(CurrentLanguage);
                _releaseDate = _firmwareLoader.GetReleaseDate();
                _version = _firmwareLoader.GetVersion();
                if (!headerOnly)
                {
                    // Filenames are cleared before each full load, so a later full load takes the
                    // blob filenames and checksums of its own package.
                    _encodedAppBlobFilename = string.Empty;
                    _encodedFblBlobFilename = string.Empty;
                    if (_encodedAppBlobFilename == string.Empty)
                    {
                        _encodedAppBlobFilename = _firmwareLoader.GetExtractedApplicationFilename(FFWUFirmwareLoader.BlobType.APP_FIRMWARE);
                        if (_encodedAppBlobFilename != string.Empty)
                        {
                            // The checksum string is parsed as base 16, so "1A2B" becomes 6699.
                            // This runs outside the try block, so a non-hex string or one above
                            // FFFFFFFF raises out of the method.
                            _appFirmwareCrc = Convert.ToUInt32(_firmwareLoader.GetBlobCrc(FFWUFirmwareLoader.BlobType.APP_FIRMWARE), 16);
                        }
                    }

                    if (_encodedFblBlobFilename == string.Empty)
                    {
                        _encodedFblBlobFilename = _firmwareLoader.GetExtractedApplicationFilename(FFWUFirmwareLoader.BlobType.FBL_FIRMWARE);
                        if (_encodedFblBlobFilename != string.Empty)
                        {
                            _fblFirmwareCrc = Convert.ToUInt32(_firmwareLoader.GetBlobCrc(FFWUFirmwareLoader.BlobType.FBL_FIRMWARE), 16);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds to the caller's dictionary, so keys already present make Add throw; a fresh
        /// dictionary is expected. Release notes come straight from the loader, and the method
        /// returns true whenever it does not throw.
        /// </summary>
        public override bool TryGetFirmwareInformation(Dictionary<string, object> informations, out DateTime releaseDate, out string shortReleaseInformation,
                                        out string longReleaseInformation, string language)
        {
            releaseDate = ReleaseDate;
            shortReleaseInformation = _firmwareLoader.GetReleaseNotes(language);
            longReleaseInformation = _firmwareLoader.GetReleaseNotes(language);
            informations.Add("Firmware Version", Version);
            // Invariant culture keeps the date text independent of the machine locale.
            informations.Add("Creation Date", ReleaseDate.ToString(CultureInfo.InvariantCulture));
            // Every loader environment entry is copied with an "Env-" prefix, so "prod-id" appears
            // as "Env-prod-id".
            foreach (var item in _firmwareLoader.GetEnvironment())
            {
                informations.Add("Env-" + item.Key, item.Value);
            }

            return true;
        }


        #endregion

        #region Device-Base methods

        /// <summary>
        /// Returns as soon as the thread starts; the connection result arrives only through
        /// progress events and messages.
        /// </summary>
        public override void Connect()
        {
            base.Connect();
            // A background thread does not keep the process alive if the application exits during
            // a connection attempt.
            _connectionThread = new Thread(ConnectionFunction) { IsBackground = true };
            _connectionThread.Start();
            if (ConsoleMode) Console.Write(ServiceProvider.TransTable.Translate("ConnectingToDevice") + $" {Device.DeviceName} ({Device.IPAddress}) ");
        }

        /// <summary>
        /// The base class disconnects first, then the updater closes its own connection.
        /// </summary>
        public override void Disconnect()
        {
            base.Disconnect();
            _updater.Disconnect();
        }

        /// <summary>
        /// Runs a paced progress loop, then connects and authenticates. The final block reports
        /// success or failure from the connected flag, which stays false on connection error,
        /// authentication failure or exception.
        /// </summary>
        private void ConnectionFunction()
        {
            bool connected;
            try
            {
                double overallProgress = 0;
                var ip = Device.IPAddress;
                OnProgress(new FirmwareHandlerProgressCancelEventArgs(Device, overallProgress, 0, ServiceProvider.TransTable.Translate("ConnectingToDevice"), DeviceActions.BeginConnection));
                Debug.WriteLine($"{overallProgress}, {0}, {ServiceProvider.TransTable.Translate("ConnectingToDevice")}, {DeviceActions.BeginConnection.ToString()}");
                // Ten steps of 200 ms give about two seconds before the connection attempt. The
                // reported value 1/count rises from 0.1 at count 10 to 0.111 at count 9 and
                // reaches 1.0 at count 1.
                var count = 10;
                while (count > 0)
                {
                    Debug.WriteLine($"{1.0 / (double)count}, {1.0 / (double)count}, {ServiceProvider.TransTable.Translate("ConnectingToDevice")}, {DeviceActions.Connecting.ToString()}");
                    OnProgress(new FirmwareHandlerProgressCancelEventArgs(Device, 1.0 / (double)count, 1.0 / (double)count, ServiceProvider.TransTable.Translate("ConnectingToDevice"), DeviceActions.Connecting));
                    Thread.Sleep(200);
                    count--;
                }

                // The updater receives the address as a string.
                connected = _updater.TryConnectToApplication(ip.ToString());
                if (!connected)
                {
                    // Here connected stays false, so the final block raises a second error event
                    // and message after this one.
                    OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, "ERROR: Connection error.", DeviceActions.CheckNotOK));
                    SystemInstances.MessageService.DisplayMessage(Silent,
                        "ERROR: Connection error.",
                        SystemInstances.ViewInfo.ActiveWindowText, MsgBoxButtons.OK, MsgBoxIcon.Information);
                }
                else
                {
                    var auth = _updater.Authenticate();
                    connected = auth;
                    if (auth)
                    {
                        OnProgress(new FirmwareHandlerProgressCancelEventArgs(Device, 1.0, 1.0, ServiceProvider.TransTable.Translate("ConnectedWithDevice"), DeviceActions.Connected));
                    }
                    else
                    {
                        // An authentication failure sets connected to false, so the error
                        // message below is shown instead of the success message.
                        OnProgress(new FirmwareHandlerProgressCancelEventArgs(Device, 1.0, 1.0, ServiceProvider.TransTable.Translate("ConnectionError"), DeviceActions.CheckNotOK));
                    }
                }
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                connected = false;
                OnProgress(new FirmwareHandlerProgressCancelEventArgs(Device, 1.0, 1.0, ServiceProvider.TransTable.Translate("ConnectionError"), DeviceActions.CheckNotOK));
            }

            if (connected)
            {
                var message = ServiceProvider.TransTable.Translate("SuccessfullyConnected", Device.DisplayName());

                // Silent is combined with DownloadImmediatly, so the success message is passed
                // with the silent setting when an immediate download follows.
                SystemInstances.MessageService.DisplayMessage(Silent || DownloadImmediatly,
                    message,
                    SystemInstances.ViewInfo.ActiveWindowText, MsgBoxButtons.OK, MsgBoxIcon.Information);
                OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, ServiceProvider.TransTable.Translate("ConnectedWithDevice"), DeviceActions.CheckOK));
            }
            else
            {
                // The "ERROR" argument is passed as a parameter to the translated connection error
                // text.
                var error = ServiceProvider.TransTable.Translate("ConnectionError", "ERROR");
                OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, error, DeviceActions.CheckNotOK));
                SystemInstances.MessageService.DisplayMessage(Silent,
                    error,
                    SystemInstances.ViewInfo.ActiveWindowText, MsgBoxButtons.OK, MsgBoxIcon.Information);
            }
        }

        #endregion

        #region ensure firmware-device match

        /// <summary>
        /// Checks run in order: loaded file, live updater connection, product ID, hardware
        /// revision. The first failure sets LastError and returns false.
        /// </summary>
        public override bool IsFirmwareCompatible()
        {
            if (Data is null || !Data.DataSourceExists)
            {
                LastError = "Firmware File not loaded.";
                return false;
            }

            if (!_updater.IsConnected())
            {
                LastError = "Device is not connected.";
                return false;
            }


            ReadOnlyDictionary<string, string> env = _firmwareLoader.GetEnvironment();
            var productIdFromDevice = _updater.GetProductId();
            // The device bytes are decoded with Encoding.Default. The "prod-id" entry is used as a
            // regular expression, and a missing entry makes the indexer throw. IsMatch searches
            // the whole text, so an unanchored pattern "AB" also matches "XABY".
            var productIdFromDeviceStr = Encoding.Default.GetString(productIdFromDevice);
            if (!Regex.IsMatch(productIdFromDeviceStr, env["prod-id"]))
            {
                LastError = "Product ID mismatch.";
                return false;
            }

            var hwRevFromDevice = _updater.GetHardwareRev();
            var hwRevFromDeviceStr = Encoding.Default.GetString(hwRevFromDevice);
            // The hardware revision follows the same rule, with the "hw-rev" entry as the pattern.
            if (!Regex.IsMatch(hwRevFromDeviceStr, env["hw-rev"]))
            {
                LastError = "Hardware revision mismatch.";
                return false;
            }

            return true;
        }
        #endregion

        #region Download

        /// <summary>
        /// Returns true without asking when there is no Device or when the warning is turned off.
        /// Otherwise it returns true only for a Yes answer to the reboot warning, whose default
        /// button is No. In console mode the final argument passed is Yes instead of No.
        /// </summary>
        public override bool BeforeDownload(bool showDownloadWarning)
        {
            if (Device != null)
            {
                if (!showDownloadWarning)
                    return true;

                // The warning text depends on DownloadImmediatly and names the device with its MAC
                // in brackets.
                return SystemInstances.MessageService.DisplayMessage(Silent, 
                           ServiceProvider.TransTable.Translate(DownloadImmediatly ? "FirmwareDownloadImmediatelyRebootsDevice" : "FirmwareDownloadRebootsDevice", Device.DeviceName + " (" + Device.MAC + ")"),
                           SystemInstances.ViewInfo.ActiveWindowText, MsgBoxButtons.YesNo, MsgBoxIcon.Exclamation, MsgBoxDefaultButton.Button2, ConsoleMode ? DialogViewResult.Yes : DialogViewResult.No) == DialogViewResult.Yes;
            }

            return true;
        }

        /// <summary>
        /// Returns false only when compatibility fails. Once the worker starts it returns true, and
        /// the real outcome arrives through progress events and messages from the worker.
        /// </summary>
        protected override bool InnerDownloadFirmware()
        {
            if (!IsFirmwareCompatible()) return false;
            try
            {
                _firmwareDownloadWorkerThread = new Thread(FirmwareDownloadWorker) { IsBackground = true };
                _firmwareDownloadWorkerThread.Start();
            }
            catch (Exception)
            {
                // Joins a worker that is still running before clearing the field, so the next
                // download call starts from an empty reference.
                if (_firmwareDownloadWorkerThread != null && _firmwareDownloadWorkerThread.IsAlive)
                {
                    _firmwareDownloadWorkerThread.Join();
                    _firmwareDownloadWorkerThread = null;
                }
            }

            return true;
        }

        /// <summary>
        /// Sequence: unlock, write and verify the application image, write and verify the
        /// bootloader image, mark the update successful, then confirm the device reports the loaded
        /// version. Any failed step reports through ConcludeFailingDownload and ends the worker
        /// without disconnecting.
        /// </summary>
        private void FirmwareDownloadWorker()
        {
            FirmwareDownloadWorkerProgressEvent(DeviceActions.StartFirmwareDownload, 0.1, 1.0, "Unlocking device ...");
            if (!_updater.UnlockDevice())
            {
                ConcludeFailingDownload("Failed to unlock the device ...");
                return;
            }

            FirmwareDownloadWorkerProgressEvent(DeviceActions.FirmwareDownload, 0.1, 1.0, "Device unlocked. Start downloading ...");
            // Waits three seconds after unlocking before the first image is written.
            Thread.Sleep(3000);

            // The application image is written before the bootloader image, and each is skipped
            // when its filename is empty.
            if (_encodedAppBlobFilename != string.Empty)
            {
                FirmwareDownloadWorkerProgressEvent(DeviceActions.FirmwareDownload, 0.3, 1.0, "Application firmware found. Prepare download ...");
                if (!_updater.DownloadFirmware(_encodedAppBlobFilename, FFWUFirmwareLoader.BlobType.APP_FIRMWARE, out var error))
                {
                    ConcludeFailingDownload(error);
                    return;
                }
                FirmwareDownloadWorkerProgressEvent(DeviceActions.FirmwareDownload, 0.5, 1.0, "Verifying application firmware ...");
                // Compares against the checksum parsed during the full load.
                if (!_updater.VerifyFirmware(_appFirmwareCrc))
                {
                    ConcludeFailingDownload("Application firmware verification failed!");
                    return;
                }

            }

            if (_encodedFblBlobFilename != string.Empty)
            {
                FirmwareDownloadWorkerProgressEvent(DeviceActions.FirmwareDownload, 0.6, 1.0, "Bootloader firmware found. Prepare download...");
                if (!_updater.DownloadFirmware(_encodedFblBlobFilename, FFWUFirmwareLoader.BlobType.FBL_FIRMWARE, out var error))
                {
                    ConcludeFailingDownload(error);
                    return;
                }
                FirmwareDownloadWorkerProgressEvent(DeviceActions.FirmwareDownload, 0.7, 1.0, "Verifying bootloader firmware ...");
                if (!_updater.VerifyFirmware(_fblFirmwareCrc))
                {
                    ConcludeFailingDownload("Bootloader firmware verification failed!");
                    return;
                }

            }

            // Overall progress rises in fixed steps, 0.1 through 1.0, while the sub value stays at
            // 1.0 for every step.
            FirmwareDownloadWorkerProgressEvent(DeviceActions.FirmwareDownload, 0.8, 1.0, "Rebooting device to apply updates ...");
            Thread.Sleep(1000);
            // When marking the update as successful fails, the worker reports an error and stops.
            if (!_updater.MarkFirmwareUpdateSuccessful())
            {
                ConcludeFailingDownload("Marking the firmware update as successful failed!");
                return;
            }
            FirmwareDownloadWorkerProgressEvent(DeviceActions.FirmwareDownload, 0.9, 1.0, "Verifying if device is updated ...");
            // Passes the device address and the version read at load time, so the check is against
            // the package that was loaded.
            if (!_updater.VerifyDeviceOK(Device.IPAddress.ToString(), _version))
            {
                ConcludeFailingDownload("Firmware update failed!");
                return;
            }
            FirmwareDownloadWorkerProgressEvent(DeviceActions.EndFirmwareDownload, 1.0, 1.0, "Firmware update finished successfully!");
            // Only the success path closes the updater connection here.
            _updater.Disconnect();
            if (ConsoleMode) Console.WriteLine();
            SystemInstances.MessageService.DisplayMessage(Silent, ServiceProvider.TransTable.Translate("DownloadSuccessfulWithParamReboot", Device.DisplayName()), "Information",
                MsgBoxButtons.OK, MsgBoxIcon.Information, DialogViewResult.Yes);
        }

        /// <summary>
        /// Raises an ErrorDownloading event at full progress, ends the console line, and shows the
        /// translated failure message with the error text as its parameter.
        /// </summary>
        private void ConcludeFailingDownload(string errorMessage)
        {
            FirmwareDownloadWorkerProgressEvent(DeviceActions.ErrorDownloading, 1.0, 1.0, errorMessage);
            if (ConsoleMode) Console.WriteLine();
            SystemInstances.MessageService.DisplayMessage(Silent, ServiceProvider.TransTable.Translate("DownloadFailedWithParam", errorMessage), "Error", MsgBoxButtons.OK, MsgBoxIcon.Error, DialogViewResult.Yes);
        }

        /// <summary>
        /// Shared by every worker step, so each progress report is also written to the debug output
        /// in the same form.
        /// </summary>
        private void FirmwareDownloadWorkerProgressEvent(DeviceActions action, double overallProgress, double subProgress, string fwDownloadText)
        {
            var fhpc = new FirmwareHandlerProgressCancelEventArgs(Device, overallProgress, subProgress, fwDownloadText, action);
            Debug.WriteLine($"{overallProgress}, {subProgress}, {fwDownloadText}, {action.ToString()}");
            OnProgress(fhpc);
        }

        #endregion
    }

    /// <summary>
    /// Carries the updater's progress: Progress is the overall value, SubProgress the value within
    /// the current step, and DeviceAction the step being reported.
    /// </summary>
    internal class UpdaterProgressEventArgs : EventArgs
    {
        public double Progress;
        public double SubProgress;
        public string ActionMessage;
        public DeviceActions DeviceAction;
    }
}
