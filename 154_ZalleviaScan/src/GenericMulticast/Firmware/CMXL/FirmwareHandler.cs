/*
 * Manages firmware for one CMXL device. It parses a firmware package through a loader and exposes
 * the package's version, date and notes. It also connects to the device and sends the package to
 * it. Connect and the download each run on a background thread, and both report their results
 * through OnProgress events rather than through return values. The updater holds the device
 * connection and is shared by the connection thread, the download worker and Disconnect. The
 * worker never connects by itself, so Connect has to run before a download.
 */
using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.GenericMulticast.Firmware.CMXL.FFWU;
using Zallevia.Scan.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;


namespace Zallevia.Scan.GenericMulticast.Firmware.CMXL
{
    /// <summary>
    /// Firmware handler for CMXL devices.
    /// </summary>
    public class FirmwareHandler : FirmwareHandlerBase
    {
        /// <summary>
        /// Starting and reset value of both description fields; it stays until a load succeeds.
        /// </summary>
        private const string NoDescriptionAvailable = "No description available.";
        /// <summary>
        /// Returned by the string getters while no firmware is loaded, in place of the cached field
        /// values.
        /// </summary>
        private const string NoFirmwareLoaded = "No firmware loaded, field not available";
        /// <summary>
        /// Background thread that runs ConnectionFunction; each call to Connect creates a new one.
        /// </summary>
        private Thread _connectionThread;

        /// <summary>
        /// Background thread that runs FirmwareDownloadWorker; each download start replaces it.
        /// </summary>
        private Thread _firmwareDownloadWorkerThread;
        /// <summary>
        /// Parses the package. The download worker reads this loader when it starts and again
        /// during verification, so a load in between changes what the worker sees.
        /// </summary>
        private readonly FFWUFirmwareLoader _firmwareLoader = new FFWUFirmwareLoader();
        /// <summary>
        /// These four fields cache the metadata of the last successful load. InnerLoadFirmware
        /// resets all of them before parsing, so a failed load shows no stale values.
        /// </summary>
        private string _shortReleaseDescription = NoDescriptionAvailable;
        private string _longReleaseDescription = NoDescriptionAvailable;
        private DateTime _releaseDate = DateTime.MinValue;
        private string _version = "unknown version";

        /// <summary>
        /// Owns the device connection. Connect opens it on the connection thread, Disconnect closes
        /// it, and the download worker sends the applications through it.
        /// </summary>
        private readonly CMXLUpdater _updater = new CMXLUpdater();

        /// <summary>
        /// Initializes a new instance of the <see cref="FirmwareHandler"/> class.
        /// </summary>
        /// <param name="firmwareFileExtension">The firmware file extension.</param>
        public FirmwareHandler ( string firmwareFileExtension )
                : base ( firmwareFileExtension )
        {
        }

        /// <summary>
        /// Gets a value indicating whether this instance [can load header only].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance [can load header only]; otherwise, <c>false</c>.
        /// </value>
        public override bool CanLoadHeaderOnly
        {
            // Always true, so callers may ask InnerLoadFirmware for a header-only load.
            get { return true; }
        }

        /// <summary>
        /// Gets the release description.
        /// </summary>
        /// <value>
        /// The release description.
        /// </value>
        public override string ShortReleaseDescription
        {
            // While nothing is loaded, the getter returns the NoFirmwareLoaded text instead of the
            // cached field.
            get { return IsFirmwareLoaded ? _shortReleaseDescription : NoFirmwareLoaded; }
        }

        /// <summary>
        /// Gets the long release description.
        /// </summary>
        /// <value>
        /// The long release description.
        /// </value>
        public override string LongReleaseDescription
        {
            // This field is filled from the same release notes as the short description, so both
            // getters return the same text.
            get { return IsFirmwareLoaded ? _longReleaseDescription : NoFirmwareLoaded; }
        }

        /// <summary>
        /// Gets the release date.
        /// </summary>
        public override DateTime ReleaseDate
        {
            // DateTime.MinValue stands for "no date" here; it is also the value the field is reset
            // to.
            get { return IsFirmwareLoaded ? _releaseDate : DateTime.MinValue; }
        }

        /// <summary>
        /// Gets the version.
        /// </summary>
        /// <value>
        /// The version.
        /// </value>
        public override string Version
        {
            // The cached version is exposed only after a successful load; before that the getter
            // returns NoFirmwareLoaded.
            get { return IsFirmwareLoaded ? _version : NoFirmwareLoaded; }
        }

        /// <summary>
        /// Gets the device information.
        /// </summary>
        /// <param name="language">The language.</param>
        /// <returns></returns>
        public override Dictionary<string, object> GetDeviceInformation(string language)
        {
            // The keys are translated into the requested language. Each value falls back to a
            // fixed "unknown ..." text when Device is null. The collection initializer calls Add,
            // so two names that translate to the same text would throw ArgumentException.
            var result = new Dictionary<string, object>
                         {
                             {Translate(language, "Devicename"), Device?.DisplayName() ?? "unknown DeviceName"},

                             {Translate(language, "MAC"), Device?.MAC.ToUpperInvariant() ?? "unknown MAC"},

                             {Translate(language, "DeviceType"), Device?.DeviceType ?? "unknown DeviceType"},

                             {Translate(language, "Firmware"), Device?.AppVersion ?? "unknown App- FirmwareHeaderOnly- Version"},

                             {Translate(language, "Partnumber"), Device?.PartNumber ?? "unknown PartNumber"},

                             {Translate(language, "ProductKey"), Device?.ProductKey ?? "unknown ProductKey"},

                             {Translate(language, "NOC"), Device?.NOC ?? "unknown NOC"}
                          };

            return result;
        }

        /// <summary>
        /// Inners the load firmware.
        /// </summary>
        /// <param name="headerOnly">if set to <c>true</c> only the "header" part of the firmware file will be loaded.</param>
        /// <param name="fwData">firmware file data</param>
        protected override void InnerLoadFirmware(Zallevia.Data.DataReader fwData, bool headerOnly)
        {
            // The fields are reset first, so every early return below leaves the defaults rather
            // than values from a previous file.
            _shortReleaseDescription = NoDescriptionAvailable;
            _longReleaseDescription = NoDescriptionAvailable;
            _releaseDate = DateTime.MinValue;
            _version = "unknown version";

            // A null or nonexistent source clears Data and reports FirmwareFileNotFound without
            // calling the loader.
            if (fwData == null || !fwData.DataSourceExists)
            {
                Data = null;
                FirmwareFileLoadState = FirmwareLoadState.FirmwareFileNotFound;
                return;
            }
            // The state is set to loaded in advance; both failure paths below overwrite it.
            FirmwareFileLoadState = FirmwareLoadState.FirmwareFileLoaded;
            try
            {
                // Data is assigned before parsing, so every failure must clear it again; the null
                // check after the catch depends on that.
                Data = fwData;
                // A false result means the loader reported a failure, with its message in the
                // loader's LastError. Exceptions are handled by the catch below.
                var cmxlfw = _firmwareLoader.Load(Data, headerOnly);
                if (!cmxlfw)
                {
                    Data = null;
                    FirmwareFileLoadState = FirmwareLoadState.FirmwareFileNotLoaded;
                    LastError = _firmwareLoader.LastError;
                    return;
                }
            }
            catch (Exception ex)
            {
                Data = null;
                LastError = ex.Message;
                // The raw message is wrapped with a fixed English lead line. With a service
                // provider, the translated ErrorFirmwareFileLoaded text replaces it, and the file
                // data and this text are passed as arguments.
                var err = "Error occured while trying to load the firmware file." + System.Environment.NewLine + LastError;

                LastError = ServiceProvider == null
                                ? err
                                : ServiceProvider.TransTable.Translate("ErrorFirmwareFileLoaded", fwData, err);

                FirmwareFileLoadState = FirmwareLoadState.OtherLoadingError;
            }
            // Both a false result and an exception leave Data null, so the metadata is read only
            // after a successful parse.
            if (Data == null)
                return;

            // The cached notes use CurrentLanguage, while TryGetFirmwareInformation asks the
            // loader for the caller's language.
            _shortReleaseDescription = _firmwareLoader.GetReleaseNotes(CurrentLanguage);
            _longReleaseDescription = _firmwareLoader.GetReleaseNotes(CurrentLanguage);
            _releaseDate = _firmwareLoader.GetReleaseDate();
            _version = _firmwareLoader.GetVersion();
        }


        /// <summary>
        /// Tries to get firmware information.
        /// </summary>
        /// <param name="informations">The device informations.</param>
        /// <param name="releaseDate">The release date.</param>
        /// <param name="shortReleaseInformation">The short description.</param>
        /// <param name="longReleaseInformation">The change log.</param>
        /// <param name="language">The language in which the informations ought to be retreived.</param>
        /// <returns>
        /// 	<c>true</c> if firmware information retrieval succeeded, otherwise, <c>false</c>.
        /// </returns>
        public override bool TryGetFirmwareInformation ( Dictionary<string, object> informations, out DateTime releaseDate, out string shortReleaseInformation, out string longReleaseInformation, string language )
        {
            // The release date comes from the property, but the notes are read from the loader in
            // the given language on each call instead of from the cached fields.
            releaseDate = ReleaseDate;
            shortReleaseInformation = _firmwareLoader.GetReleaseNotes( language );
            longReleaseInformation = _firmwareLoader.GetReleaseNotes( language );

            // Dictionary.Add throws on a duplicate key, so the caller must pass a dictionary
            // without these keys.
            informations.Add("Firmware Version", Version);
            // The invariant culture keeps this text independent of the user's locale. Before any
            // load the value is DateTime.MinValue.
            informations.Add("Creation Date", ReleaseDate.ToString(CultureInfo.InvariantCulture));

            // Each whitelist entry becomes an Env-prefixed key. For example, key "model" with
            // match "x1" adds "Env-model" = "x1".
            foreach ( var environment in _firmwareLoader.GetEnvironment())
            {
                informations.Add("Env-" + environment.Key, environment.Value);
            }

            // Returns true on every path that finishes; errors surface as exceptions instead.
            return true;  
        }

        /// <summary>
        /// Connects to the device.
        /// </summary>
        public override void Connect()
        {
            // The base connection work runs first, on the caller's thread.
            base.Connect();

            // A background thread keeps the caller from blocking during the connection wait and
            // does not keep the process alive on exit.
            _connectionThread = new Thread(ConnectionFunction)
                {
                    IsBackground = true
                };

            _connectionThread.Start();

            // In console mode only the start is printed here; the result arrives later through the
            // connection thread's progress events and messages.
            if (ConsoleMode)
            {
                Console.Write(ServiceProvider.TransTable.Translate("ConnectingToDevice") + $" {Device.DeviceName} ({Device.IPAddress}) ");
            }
        }

        /// <summary>
        /// Disconnects from the device.
        /// </summary>
        public override void Disconnect()
        {
            // The base cleanup runs first, then the updater's device connection is closed.
            base.Disconnect();
            _updater.Disconnect();
        }

        /// <summary>
        /// Connections the function.
        /// </summary>
        private void ConnectionFunction()
        {
            // Set from the updater's connection state, or to false on any exception; it decides
            // which message and final event follow.
            bool success = true;

            try
            {
                double overallProgress = 0;
                var ipAddress = Device.IPAddress;
                OnProgress(
                    new FirmwareHandlerProgressCancelEventArgs(Device, overallProgress, 0,
                          ServiceProvider.TransTable.Translate("ConnectingToDevice"),
                          DeviceActions.BeginConnection));

                // The connection is started only once; the loop below only waits and reports
                // progress, it does not retry.
                _updater.Connect(ipAddress.ToString());
                // Ten steps of 200 ms give about two seconds before the state is read. The
                // reported progress is 1/connectAttempts: 1/10 = 0.1 first, then 1/9 ≈ 0.11, and
                // so on up to 1/1 = 1.0 in the last step.
                int connectAttempts = 10;
                while (connectAttempts > 0)
                {
                    OnProgress(
                        new FirmwareHandlerProgressCancelEventArgs(Device, 1.0 / connectAttempts, 1.0 / connectAttempts,
                              ServiceProvider.TransTable.Translate("ConnectingToDevice"),
                              DeviceActions.Connecting));
                    Thread.Sleep(200);
                    connectAttempts--;
                }
 
                // The connection state is read only once, after the full wait, so a connection
                // that takes longer than the wait counts as failed.
                success = _updater.isConnected;

                if (success)
                {
                    OnProgress(
                        new FirmwareHandlerProgressCancelEventArgs(Device, 1.0, 1.0,
                              ServiceProvider.TransTable.Translate("ConnectedWithDevice"),
                              DeviceActions.Connected));
                }
                else
                {
                    OnProgress(
                        new FirmwareHandlerProgressCancelEventArgs(Device, 1.0, 1.0,
                              ServiceProvider.TransTable.Translate("ConnectionError"),
                              DeviceActions.CheckNotOK));
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown by the updater, ends as a failed connection
                // with its message kept in LastError.
                LastError = ex.Message;
                success = false;
                OnProgress(
                    new FirmwareHandlerProgressCancelEventArgs(Device, 1.0, 1.0,
                          ServiceProvider.TransTable.Translate("ConnectionError"),
                          DeviceActions.CheckNotOK));
            }

            // Runs after the try block for both outcomes and sends a second event and a message
            // for each.
            if (success)
            {
                var text = ServiceProvider.TransTable.Translate("SuccessfullyConnected", Device.DisplayName());
                // The first argument suppresses the dialog. On success it is true in silent mode
                // or when DownloadImmediatly is set; on failure only Silent applies.
                SystemInstances.MessageService.DisplayMessage
                    (Silent || DownloadImmediatly,
                         text, SystemInstances.ViewInfo.ActiveWindowText,
                         MsgBoxButtons.OK, MsgBoxIcon.Information, DialogViewResult.OK);
                // This second event uses the non-cancel event args with CheckOK, following the
                // Connected event sent inside the try block.
                OnProgress(
                    new FirmwareHandlerProgressEventArgs(Device, 0, 0,
                          ServiceProvider.TransTable.Translate("ConnectedWithDevice"),
                          DeviceActions.CheckOK));

            }
            else
            {
                var text = ServiceProvider.TransTable.Translate("ConnectionError", "ERROR");
                OnProgress(
                    new FirmwareHandlerProgressEventArgs(Device, 0, 0,
                          text,
                          DeviceActions.CheckNotOK));
                SystemInstances.MessageService.DisplayMessage(Silent, text, SystemInstances.ViewInfo.ActiveWindowText,
                                                                       MsgBoxButtons.OK, MsgBoxIcon.Information, DialogViewResult.OK);
            }
        }

        /// <summary>
        /// Determines whether [is firmware compatible].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is firmware compatible]; otherwise, <c>false</c>.
        /// </returns>
        public override bool IsFirmwareCompatible()
        {
            // Compatible only means a package is loaded; no device or version comparison is made.
            if (Data == null)
            {
                LastError = "Firmware File not loaded.";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Befores the download.
        /// </summary>
        /// <param name="showDownloadWarning">if set to <c>true</c> a warning message will be shown, or not otherwise.</param>
        /// <returns>
        /// 	<c>true</c> if download can start, <c>false</c> otherwise.
        /// </returns>
        public override bool BeforeDownload(bool showDownloadWarning)
        {
            // Without a device there is nothing to warn about, and the download may proceed.
            if (Device != null)
            {
                // With no warning requested the result is true. Otherwise a Yes/No dialog, whose
                // default button is No, must be answered Yes. The text key depends on
                // DownloadImmediatly and names the device with its MAC. The last argument is Yes
                // in console mode and No otherwise.
                return 
                    !showDownloadWarning 
                        ? true 
                        : SystemInstances.MessageService.DisplayMessage(Silent,
                                   ServiceProvider.TransTable.Translate(
                                             DownloadImmediatly
                                                 ? "FirmwareDownloadImmediatlyRebootsDevice"
                                                 : "FirmwareDownloadRebootsDevice",
                                             Device.DeviceName + " (" + Device.MAC + ")"),
                                   SystemInstances.ViewInfo.ActiveWindowText,
                                   MsgBoxButtons.YesNo, MsgBoxIcon.Warning, MsgBoxDefaultButton.Button2,
                                   ConsoleMode?DialogViewResult.Yes: DialogViewResult.No) == DialogViewResult.Yes;
            }
            return true;
        }

        /// <summary>
        /// Inners the download firmware.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is firmware compatible]; otherwise, <c>false</c>.
        /// </returns>
        protected override bool InnerDownloadFirmware()
        {
            // Checked before the thread starts, so an unloaded package returns false with
            // LastError set.
            if (!IsFirmwareCompatible()) return false;

            try
            {
                // The worker runs asynchronously. The true result below only means it was started;
                // the outcome comes from its progress events.
                _firmwareDownloadWorkerThread = new Thread(FirmwareDownloadWorker)
                    {
                        IsBackground = true
                    };

                _firmwareDownloadWorkerThread.Start();
            }
            catch (Exception)
            {
                // If starting failed while the thread is alive, the method waits for the thread to
                // end and then drops the reference.
                if (_firmwareDownloadWorkerThread != null && _firmwareDownloadWorkerThread.IsAlive)
                {
                    _firmwareDownloadWorkerThread.Join();
                    _firmwareDownloadWorkerThread = null;
                }
            }

            return true;
        }

        /// <summary>
        /// Firmwares the download worker.
        /// </summary>
        private void FirmwareDownloadWorker()
        {
            try
            {
                FirmwareDownloadWorkerProgressEvent(DeviceActions.StartFirmwareDownload, 0.0, 0.0,
                    "Starting device update ...");
                // The applications to send are taken from the loaded package through the updater.
                var applications = _updater.GetFFWUApplications(_firmwareLoader);

                // A header-only load leaves no applications; the device is then left untouched.
                if (applications.Count == 0)
                    throw new InvalidOperationException("No firmware applications loaded.");
                // The downloads fill overall progress from 0 to 0.6 in equal steps. With three
                // applications, subStep is 1/3, overall progress reaches 0.2, 0.4 and 0.6, and sub
                // progress reaches 1/3, 2/3 and 1.
                double subStep = 1.0 / applications.Count;
                double subProgress = 0.0;
                foreach (var app in applications)
                {
                    // Each application is sent in list order before any installation starts.
                    _updater.DownloadFFWU(app);
                    subProgress += subStep;
                    FirmwareDownloadWorkerProgressEvent(DeviceActions.FirmwareDownload,
                                                        subProgress * 0.6, subProgress,
                                                        "Download firmware ...");
                }

                FirmwareDownloadWorkerProgressEvent(DeviceActions.FirmwareDownload,
                                                        0.7, 1.0,
                                                        "Installing firmware ...");
                // Installation starts only after every application has been sent. The fixed stages
                // that follow report 0.7, 0.8 and 0.9 overall.
                _updater.StartInplaceUpdate();

                FirmwareDownloadWorkerProgressEvent(DeviceActions.FirmwareDownload,
                                                        0.8, 1.0,
                                                        "Reboot device ...");
                // Verification runs only after this wait returns.
                _updater.WaitForReboot(20000);

                FirmwareDownloadWorkerProgressEvent(DeviceActions.FirmwareDownload,
                                                        0.9, 1.0,
                                                        "Verify firmware ...");
                // A return value of 0 counts as a verified update; any other value reports
                // ErrorDownloading.
                if (_updater.VerifyUpdate(_firmwareLoader)==0)
                   FirmwareDownloadWorkerProgressEvent(DeviceActions.EndFirmwareDownload,
                        1.0, 1.0,
                        "Update successfully finished");
                else
                    FirmwareDownloadWorkerProgressEvent(DeviceActions.ErrorDownloading,
                        1.0, 1.0,
                        "firmware download failed ...");
            }
            catch
            {
                // Any exception, including the empty-application case above, ends as
                // ErrorDownloading with the same text; the exception itself is discarded.
                FirmwareDownloadWorkerProgressEvent(DeviceActions.ErrorDownloading, 1.0, 1.0, "firmware download failed ...");
            }
        }


        /// <summary>
        /// Downloads the firmware progress event.
        /// </summary>
        /// <param name="action">The device action.</param>
        /// <param name="overallProgress">The overall progress.</param>
        /// <param name="subProgress">The sub progress.</param>
        /// <param name="fwDownloadText">The fw download text.</param>
        private void FirmwareDownloadWorkerProgressEvent(DeviceActions action, double overallProgress, double subProgress,
                                                         string fwDownloadText)
        {
            // Every worker stage uses the cancelable event args with the current Device.
            var eventArgs = new FirmwareHandlerProgressCancelEventArgs(Device, overallProgress, subProgress,
                                                                          fwDownloadText, action );

            OnProgress(eventArgs);
        }
    }
}
