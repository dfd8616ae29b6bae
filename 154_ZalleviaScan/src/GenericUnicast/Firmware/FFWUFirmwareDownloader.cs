using System;
using Zallevia.Data;
using Zallevia.FirmwareInterfaces;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.GenericMulticast;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using Zallevia.Scan.GenericUnicast.Firmware.Data;

namespace Zallevia.Scan.GenericUnicast.Firmware
{
    /// <summary>
    /// Basis class for all Zallevia FFWU Firmware downloader.
    /// </summary>
    public abstract class FFWUFirmwareDownloader : IFFWUFirmwareDownloader, IDisposable
    {
        /// <summary>
        /// Key under which GetDeviceInformation reports the hardware type id.
        /// </summary>
        protected const string DeviceFamily = "device-family";
        protected const string DeviceEnvironmentApplicationId = "application.{0}.id";

        /// <summary>
        /// Downloads the firmware set with SetFirmware to the device; false (with LastError) when it fails.
        /// </summary>
        public abstract bool DownloadFirmware();

        /// <summary>
        /// Set only by SetInitialized, once device, firmware and scan handler are all present. It
        /// is never cleared again.
        /// </summary>
        protected bool Initialized { get; set; }

        /// <summary>
        /// Dictionary with device and its environement variables.
        /// Key is name of environment variable
        /// </summary>
        protected Dictionary<string, IOnlineWhitelistEnvironment> GlobalOnlineWhiteListEnvironment { get; private set; }

        /// <summary>
        /// Current phase of firmware update sequence.
        /// </summary>
        protected int Phase { get; set; }

        /// <summary>
        /// Device in use to upload firmware.
        /// </summary>
        protected ScanInformationVar Device { get; set; }

        /// <summary>
        /// Scan handler to upload firmware.
        /// </summary>
        protected IScanHandler ScanHandler { get; private set; }

        /// <summary>
        /// Firmware to load.
        /// </summary>
        protected IFirmwareRoot Firmware { get; set; }

        /// <summary>
        /// Serializes Dispose so cleanup runs once even if it is called concurrently.
        /// </summary>
        protected readonly object _lockObject = new object();

        /// <summary>
        /// Last device operation state from scan command differ signal
        /// </summary>
        protected ScanInformationVar.OperationState DeviceStateOfAScannedDevice { get; set; }

        /// <summary>
        /// WaiHandle / AutoResetEvent that signals the differ scan command reception
        /// </summary>
        protected AutoResetEvent DeviceScannedEvent { get; set; }

        /// <summary>
        /// Flag signaling the downloader is about to be disposed. 
        /// the run method uses this to exit its execution
        /// </summary>
        protected bool Disposing { get; set; }

        /// <summary>
        /// FirmwareDownloadProgressEvent to signalize the download progress
        /// </summary>
        public event EventHandler<FirmwareHandler.FirmwareEventArgs> FirmwareDownloadProgressEventHandler;

        /// <summary>
        /// Last error.
        /// </summary>
        public string LastError { get; protected set; }

        /// <summary>
        /// Checks if all parts for uploading a firmware are initialized, then sets the Initialized flag to accept async method calls.
        /// </summary>
        protected virtual void SetInitialized()
        {
            // Every setter calls this, so the order in which device, scan handler and firmware are
            // set does not matter.
            if (Device == null)
                return;
            if (Firmware == null)
                return;
            if (ScanHandler == null)
                return;
            Initialized = true;
        }

        /// <summary>
        /// Sets device for uploading a firmware.
        /// </summary>
        /// <param name="device">Device for upload.</param>
        public virtual void SetDevice(ScanInformationVar device)
        {
            // Setting the same reference again is a no-op and does not re-run initialization.
            if (device == Device)
                return;
            if (device == null)
                throw new ArgumentException(@"device must not be null!", nameof(device));

            Device = device;
            SetInitialized();
        }

        /// <summary>
        /// Sets scan handler for upload firmware.
        /// </summary>
        /// <param name="scanHandler">Scan handler for upload.</param>
        public void SetScanHandler(IScanHandler scanHandler)
        {
            if (scanHandler == ScanHandler)
                return;
            if (scanHandler == null)
                throw new ArgumentException(@"scanHandler must not be null!", nameof(scanHandler));

            ScanHandler = scanHandler;
            // The event is created once and reused; resetting it drops any signal left from a
            // previous scan handler.
            if (DeviceScannedEvent == null)
                DeviceScannedEvent = new AutoResetEvent(false);
            else
                DeviceScannedEvent.Reset();

            SetInitialized();
        }

        /// <summary>
        /// Sets firmware for upload.
        /// </summary>
        /// <param name="firmware">Firmware to upload.</param>
        public virtual void SetFirmware(IFirmwareRoot firmware)
        {
            if (firmware == Firmware)
                return;
            if (firmware == null)
                throw new ArgumentException(@"firmware must not be null!", nameof(firmware));

            Firmware = firmware;
            // The whitelist is rebuilt from the new firmware, which discards values read from the
            // device for the old one.
            InitializeGlobalWhiteListEnvironment();

            SetInitialized();
        }

        public virtual Dictionary<string, object> GetDeviceInformation(string language)
        {
            var deviceInformation = new Dictionary<string, object>();
            if (Device != null)
                deviceInformation.Add(DeviceFamily, Convert.ToString(Device.HardwareTypeId));
            // Throws NullReferenceException if no firmware has been set yet, since the dictionary
            // is only created in SetFirmware. Values not yet read from the device are reported as
            // "?".
            foreach (var item in GlobalOnlineWhiteListEnvironment)
                deviceInformation.Add(item.Key, item.Value.Value ?? "?");

            return deviceInformation;
        }

        /// <summary>
        /// Checks if the value of the environment variable (environmentVariableValue) matches the regular expression (regularExpressionMatch).
        /// </summary>
        /// <param name="environmentVariableValue">Value of the environment variable</param>
        /// <param name="regularExpressionMatch">The regular expression string to match</param>
        /// <param name="state">Result state</param>
        /// <param name="error">Error message</param>
        /// <returns></returns>
        public bool CheckRegularExpression(string environmentVariableValue, string regularExpressionMatch, out FirmwareLoadState state, out string error)
        {
            error = string.Empty;
            state = FirmwareLoadState.FirmwareFileMatch;

            bool regularExpressionMatched = false;

            try
            {
                // The expression is wrapped in a group and anchored, so it must match the whole
                // value; surrounding whitespace is allowed. For example, "1\.2" matches " 1.2 "
                // but not "11.2".
                Regex r = new Regex("^\\s*(" + regularExpressionMatch + ")\\s*$");
                Match m = r.Match(environmentVariableValue);
                regularExpressionMatched = m.Success;

                if (!regularExpressionMatched)
                {
                    error = @"Regular expression match failed!";
                    state = FirmwareLoadState.FirmwareFileMismatch;
                }
            }
            catch (ArgumentException ae) // .NET Framework 3.5 doesn't return null if the expression is illegal, but instead throws an Exception
            {
                error = ae.Message;
                state = FirmwareLoadState.EnvironmentVariableArgumentException;
            }
            return regularExpressionMatched;
        }

        /// <summary>
        /// Reads the value of an environment variable from the device.
        /// </summary>
        /// <param name="error">Error message</param>
        /// <returns>Value of the environment variable or null</returns>
        protected string ReadEnvironmentVarFromDevice(ScanInformationVar device, string environmentVariable, out FirmwareLoadState state, out string error)
        {
            // The state is FirmwareFileMatch exactly when a non-null value is returned.
            error = string.Empty;
            state = FirmwareLoadState.FirmwareFileMatch;

            string deviceEnvData = null;
            try
            {
                deviceEnvData = ScanHandler.GetEnvironmentVar(device, environmentVariable);
                if (deviceEnvData != null)
                {
                    return deviceEnvData;
                }
                error = @"Environment variable query failed!";
                state = FirmwareLoadState.EnvironmentVariableQueryFailed;
            }
            catch (ScanHandlerBaseException x)
            {
                state = GetLoadStateBasedOnScanHandlerError(x.Error);
                error = x.Message;
            }
            return null;
        }

        /// <summary>
        /// Covert ScanHandlerBaseError into corresponding load state
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        protected FirmwareLoadState GetLoadStateBasedOnScanHandlerError(ScanHandlerBaseError error)
        {
            FirmwareLoadState result;
            switch (error)
            {
                case ScanHandlerBaseError.CommandExecutionError:
                    result = FirmwareLoadState.CommandExecutionError;
                    break;
                case ScanHandlerBaseError.CommandTimeOutError:
                    result = FirmwareLoadState.CommandExecutionTimeOutError;
                    break;
                default:
                    result = FirmwareLoadState.OtherLoadingError;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Checks if firmware can be loaded onto the device according to environment variables
        /// </summary>
        /// <param name="error">Error message (set only if firmware is not compatible</param>
        /// <returns>Returns the resulting firmware load state</returns>
        protected virtual int IsFirmwareCompatible(out string error, Dictionary<string, IOnlineWhitelistEnvironment> whiteListEnvironment)
        {
            error = string.Empty;
            FirmwareLoadState loadState = FirmwareLoadState.FirmwareFileMatch;
            foreach (System.Collections.Generic.KeyValuePair<string, IOnlineWhitelistEnvironment> item in whiteListEnvironment)
            {
                string environmentVariable = item.Key;
                string regularExpressionMatch = item.Value.Match;
                string errorMessageIfAny;
                FirmwareLoadState loadStateIfAny;
                string environmentVariableValue = ReadEnvironmentVarFromDevice(Device, environmentVariable, out loadStateIfAny, out errorMessageIfAny);
                if (loadStateIfAny != FirmwareLoadState.FirmwareFileMatch)
                {
                    error = errorMessageIfAny;
                    loadState = loadStateIfAny;

                    if (loadState == FirmwareLoadState.CommandExecutionTimeOutError)
                        break;
                }
                // A failed read returns null, so no regex check is made and the earlier error
                // stays.
                if (environmentVariableValue != null)
                {
                    whiteListEnvironment[environmentVariable].Value = environmentVariableValue;

                    if (!CheckRegularExpression(environmentVariableValue, regularExpressionMatch, out loadStateIfAny, out errorMessageIfAny))
                    {
                        error = errorMessageIfAny;
                        loadState = loadStateIfAny;
                    }
                }
            }
            return (int)loadState;
        }

        /// <summary>
        /// Checks if the firmware is compatible to the device.
        /// </summary>
        /// <param name="error">Error message</param>
        /// <returns>Result of firmware check</returns>
        public virtual int IsFirmwareCompatible(out string error)
        {
            // Requires device, firmware and scan handler to be set first.
            if (!Initialized)
                throw new System.Data.ConstraintException(@"Initialize was not called.");
            return IsFirmwareCompatible(out error, GlobalOnlineWhiteListEnvironment);
        }

        /// <summary>
        /// Disposing downloader
        /// </summary>
        public virtual void Dispose()
        {
            lock (_lockObject)
            {
                if (Disposing)
                    return;
                Disposing = true;
                // Disposing the event means a later SetScanHandler would reset a disposed handle;
                // the Disposing flag tells running code to stop.
                DeviceScannedEvent?.Dispose();
                ScanHandler?.Stop();
            }
        }

        /// <summary>
        /// Initialize the global environment variables (application firmware). given by classes extended this abstract class
        /// </summary>
        private void InitializeGlobalWhiteListEnvironment()
        {
            if (GlobalOnlineWhiteListEnvironment == null)
                GlobalOnlineWhiteListEnvironment = new Dictionary<string, IOnlineWhitelistEnvironment>();
            else
                GlobalOnlineWhiteListEnvironment.Clear();

            if (Firmware == null)
                return;
            // Each firmware key becomes one environment variable to read. Duplicate keys cannot
            // occur as the source is key/value pairs; Add would throw otherwise.
            foreach (System.Collections.Generic.KeyValuePair<string, string> item in Firmware.GetGlobalWhitelistEnvironment())
            {
                GlobalOnlineWhiteListEnvironment.Add(item.Key,
                    new OnlineWhitelistEnvironment()
                    {
                        Key = item.Key,
                        Match = item.Value
                    });
            }
        }

        /// <summary>
        /// Here are the command handling of the differ scan that will be used for check -ing on firmware fully downloaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        // ReSharper disable once UnusedParameter.Local
        protected void ScanHandlerDeviceScanCommandHandling(object sender, ScannedDeviceEventArgs args)
        {
            // Scans of other devices are ignored; the event wakes any waiter after recording the
            // state.
            if (!args.Device.IsSameDevice(Device))
                return;
            DeviceStateOfAScannedDevice = args.Device.State;
            DeviceScannedEvent?.Set();
        }

        /// <summary>
        /// Firmware download progress event to signalize the progress via Firmware Core
        /// </summary>
        /// <param name="eventType">Type of event. Use PhaseStarted and PhaseFinished for this downloader</param>
        /// <param name="progressStep">Progress in % of the sub-phase</param>
        /// <param name="overallProgressStep">Combined progress in % of all phases</param>
        /// <param name="additionalProgressInfo">Additional info meant for debugging</param>
        protected void OnFirmwareDownloadSequenceProgress(ItemTypes eventType, double progressStep, double overallProgressStep, string additionalProgressInfo = "")
        {
            System.Diagnostics.Debug.WriteLine(
                $"FFWUFirmwareDownLoader ({GetHashCode()} - {DateTime.Now} - {eventType} ({additionalProgressInfo})");
            FirmwareDownloadProgressEventHandler?.Invoke(this, new FirmwareHandler.FirmwareEventArgs(eventType, progressStep, overallProgressStep, additionalProgressInfo));
        }

        protected void LogInfo(string method, string message)
        {
            GenericUnicastLogger.Log(MessageType.Information, GetType().Namespace, method, message);
        }

        /// <summary>
        /// Post download progress percent and calculates overall progress based on phase.
        /// </summary>
        /// <param name="phase">Update phase/ reset state</param>
        /// <param name="progress">current progress of actual firmware update phase </param>
        protected void PostFirmwareDownloadProgress(ScanHandlerContainer.StartupState phase, double progress)
        {
            double overallProgress = 0;
            string additionalInfo = "";
            switch (phase)
            {
                case ScanHandlerContainer.StartupState.None: //pre boot phase
                    additionalInfo = "pre boot phase";
                    overallProgress = 0;
                    break;

                case ScanHandlerContainer.StartupState.FirmwareUpdate: //bootloader phase
                    additionalInfo = "bootloader phase";
                    overallProgress = 0.25;
                    break;

                case ScanHandlerContainer.StartupState.Starting: //startup phase
                    additionalInfo = "startup phase";
                    overallProgress = 0.50;
                    break;

                case ScanHandlerContainer.StartupState.Initializing: // initializing phase
                    additionalInfo = "initializing phase";
                    overallProgress = 0.75;
                    break;
            }
            OnFirmwareDownloadSequenceProgress(ItemTypes.DownloadProgressUpdate, progress, overallProgress + (0.25 * progress), additionalInfo);
        }
    }
}
