/*
 * Writes the applications of one firmware to a device one after another, then reboots the device
 * and follows it through its startup phases. DownloadFirmware matches the firmware's application
 * identifiers against the ids the device reports, starts the first write and returns. Each
 * finished, successful WriteApplication command then arrives in
 * ScanHandlerWriteApplicationCommandHandling, which starts the next write. When no writes are
 * left, the device is rebooted. WorkUpPostFirmwareDownloadPhases then polls it with scans under
 * the device type's timeouts, and GetNextPhase moves it through None, FirmwareUpdate, Starting and
 * Initializing. Results are reported through progress events and LastError.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using Zallevia.Data;
using Zallevia.Scan.GenericUnicast.Firmware.Data;
using FirmwareInterfaces = Zallevia.FirmwareInterfaces;
using static System.Diagnostics.Debug;
using System.Diagnostics;
using System.Linq;
using Zallevia.Scan.Utils;

namespace Zallevia.Scan.GenericUnicast.Firmware
{
    public class FFWUFirmwareDownloaderV1 : FFWUFirmwareDownloader
    {
        /// <summary>
        /// Files for the current firmware in write order. applicationsWritten indexes the next file
        /// and is also the number already completed.
        /// </summary>
        List<DataReader> applicationsToWrite;
        int applicationsWritten;

        /// <summary>
        /// The firmware of the current DownloadFirmware call; it lets SetInitialized succeed even
        /// when nothing was set through SetFirmware.
        /// </summary>
        IFirmware FirmwareToDownload { get; set; }

        /// <summary>
        /// Only ever sets Initialized to true; when a requirement is missing it leaves the previous
        /// value unchanged.
        /// </summary>
        protected override void SetInitialized()
        {
            if (Device == null || ScanHandler == null) return;

            //Initialized muss so auch möglich sein, wenn ich den Firmwaredownload durchführen will.
            if (Firmware == null && FirmwareToDownload == null) return;
             Initialized = true;
        }

        public override void SetFirmware(IFirmwareRoot firmware)
        {
            // Exact type check, so subclasses of FirmwareV1 are rejected.
            if (firmware.GetType() != typeof(FirmwareV1))
            {
                throw new ArgumentException("firmware must not be of type Data.FirmwareV1!", "firmware");
            }

            base.SetFirmware(firmware);
        }

        public override bool DownloadFirmware()
        {
            // The cast holds for firmware set through SetFirmware, which accepts only FirmwareV1.
            return DownloadFirmware((FirmwareV1)Firmware);
        }

        public override void Dispose()
        {
            // If already disposing, or if there is no scan handler, it returns before
            // base.Dispose. Otherwise the Command handler is detached under the lock, and
            // base.Dispose runs outside it.
            lock (_lockObject)
            {
                if (Disposing) return;
                if (ScanHandler == null) return;
                Debug.WriteLine($"Detach ScanHandlerWriteApplicationCommandHandling {GetHashCode()} - {DateTime.Now}");
                ScanHandler.Command -= ScanHandlerWriteApplicationCommandHandling;
            }

            base.Dispose();
        }

        /// <summary>
        /// Returns true once the first write has started, not when writing is done. It returns
        /// false if no firmware application has an identifier the device reports. It throws
        /// ConstraintException when the device, the scan handler or a firmware is missing.
        /// </summary>
        internal bool DownloadFirmware(IFirmware firmware)
        {
            FirmwareToDownload = firmware;
            SetInitialized();

            if (!Initialized) throw new ConstraintException("This instance is not correctly initialized for downloading to a device.");

            var availableApplicationIndices = GetApplicationIndicesFromDevice(Device);
            applicationsToWrite = GetDataObjectContainerToWrite(firmware, availableApplicationIndices);
            applicationsWritten = 0;

            Debug.WriteLine($"Attach ScanHandlerWriteApplicationCommandHandling {GetHashCode()} - {DateTime.Now}");
            // Attached before the first write so that write's completion is not missed; detached
            // again when nothing could be written.
            ScanHandler.Command += ScanHandlerWriteApplicationCommandHandling;

            if (!WriteApplication())
            {
                Debug.WriteLine($"Detach ScanHandlerWriteApplicationCommandHandling {GetHashCode()} - {DateTime.Now}");
                ScanHandler.Command -= ScanHandlerWriteApplicationCommandHandling;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Either starts writing the next file and returns true, or, when none are left, disposes
        /// the firmware, clears the list and returns false. The write runs asynchronously, and its
        /// completion comes back through the Command event.
        /// </summary>
        bool WriteApplication()
        {
            if (applicationsToWrite.Count == 0 || applicationsToWrite.Count == applicationsWritten)
            {
                GenericUnicastLogger.Log(MessageType.Info, GetType().Namespace, MethodBase.GetCurrentMethod().Name, "No more applications to download", null);
                FirmwareToDownload?.Dispose();
                applicationsToWrite.Clear();
                return false;
            }

            var applicationToWrite = applicationsToWrite[applicationsWritten];
            
            GenericUnicastLogger.Log(MessageType.Info, GetType().Namespace, MethodBase.GetCurrentMethod().Name, $"Application ({applicationsWritten}) will be written.", null);

            // Overall progress is (written + progress) / count. E.g. with four files and the
            // second at 0.5: 1/4 + 0.5/4 = 0.375.
            ScanHandler.WriteApplication(Device, applicationToWrite,
                progress => OnFirmwareDownloadSequenceProgress(FirmwareInterfaces.ItemTypes.ApplicationDataWritingAndReading, progress, (double)applicationsWritten / applicationsToWrite.Count + progress / applicationsToWrite.Count),
                error =>
                {
                    // A write error only sets LastError and raises ErrorOccured. The chain stops
                    // because the Command handler counts only successful commands.
                    LastError = "WriteApplication.WritingFlash caused an error: " + error;
                    OnFirmwareDownloadSequenceProgress(FirmwareInterfaces.ItemTypes.ErrorOccured, 0, 0);
                });

            return true;
        }

        /// <summary>
        /// Probes slots 0 to 15 for an application id and maps each numeric id to the first slot
        /// that reports it. Empty, non-numeric and repeated values are skipped.
        /// </summary>
        Dictionary<int, int> GetApplicationIndicesFromDevice(ScanInformationVar device)
        {
            var applicationIdToIndexMap = new Dictionary<int, int>();

            for (var i = 0; i < 16; i++)
            {
                int applicationId;
                var environmentKey = string.Format(DeviceEnvironmentApplicationId, i);
                var environmentValue = ScanHandler.GetEnvironmentVar(device, environmentKey);

                if (!string.IsNullOrEmpty(environmentValue) 
                    && int.TryParse(environmentValue, out applicationId) 
                    && !applicationIdToIndexMap.ContainsKey(applicationId))
                {
                    applicationIdToIndexMap.Add(applicationId, i);
                }
            }

            return applicationIdToIndexMap;
        }

        /// <summary>
        /// For each firmware application, the first of its identifiers that the device reports
        /// picks the slot whose data file is queued. Applications with no such identifier are left
        /// out, and the order follows GetApplications.
        /// </summary>
        List<DataReader> GetDataObjectContainerToWrite(IFirmware firmware, Dictionary<int, int> applicationIdToIndexMapping)
        {
            var objectsToWrite = new List<DataReader>();

            foreach (var application in firmware.GetApplications())
            {
                foreach (var firmwareApplicationId in application.GetIdentifiers())
                {
                    if (applicationIdToIndexMapping.ContainsKey((int)firmwareApplicationId))
                    {
                        var applicationIndex = applicationIdToIndexMapping[(int)firmwareApplicationId];
                        objectsToWrite.Add(new FileDataReader(application.GetApplicationDataAsFile(applicationIndex), System.IO.File.Delete));
                        // Stops at the first match, so each application is added at most once.
                        break;
                    }
                }
            }

            return objectsToWrite;
        }

        /// <summary>
        /// Advances the startup phase from the state of the last scanned device. startUpState is
        /// the phase at which the check stops. E.g. in None with a device in FwUpdate, it returns
        /// Finished if startUpState is FirmwareUpdate, and FirmwareUpdate otherwise. Any
        /// combination not listed keeps the current phase.
        /// </summary>
        ScanHandlerContainer.StartupState GetNextPhase(
            ScanHandlerContainer.StartupState currentPhase,
            ScanInformationVar.OperationState deviceState,
            ScanHandlerContainer.StartupState startUpState)
        {
            switch (currentPhase)
            {
                case ScanHandlerContainer.StartupState.None:
                    switch (deviceState)
                    {
                        case ScanInformationVar.OperationState.FwUpdate: return startUpState == ScanHandlerContainer.StartupState.FirmwareUpdate ? ScanHandlerContainer.StartupState.Finished : ScanHandlerContainer.StartupState.FirmwareUpdate;
                        case ScanInformationVar.OperationState.Starting: return startUpState == ScanHandlerContainer.StartupState.Starting ? ScanHandlerContainer.StartupState.Finished : ScanHandlerContainer.StartupState.Initializing;
                        case ScanInformationVar.OperationState.Operational: return ScanHandlerContainer.StartupState.Finished;
                    }
                    break;

                case ScanHandlerContainer.StartupState.FirmwareUpdate:
                    switch (deviceState)
                    {
                        // Changing is also the value left when no device answered the scan, so
                        // losing the device during the bootloader phase counts as moving to
                        // Starting.
                        case ScanInformationVar.OperationState.Changing: return ScanHandlerContainer.StartupState.Starting;
                        case ScanInformationVar.OperationState.Starting: return startUpState == ScanHandlerContainer.StartupState.Starting ? ScanHandlerContainer.StartupState.Finished : ScanHandlerContainer.StartupState.Initializing;
                        case ScanInformationVar.OperationState.Operational: return ScanHandlerContainer.StartupState.Finished;
                    }
                    break;

                case ScanHandlerContainer.StartupState.Starting:
                    switch (deviceState)
                    {
                        case ScanInformationVar.OperationState.Starting: return startUpState == ScanHandlerContainer.StartupState.Starting ? ScanHandlerContainer.StartupState.Finished : ScanHandlerContainer.StartupState.Initializing;
                        case ScanInformationVar.OperationState.Operational: return ScanHandlerContainer.StartupState.Finished;
                    }
                    break;

                case ScanHandlerContainer.StartupState.Initializing:
                    switch (deviceState)
                    {
                        case ScanInformationVar.OperationState.Operational: return ScanHandlerContainer.StartupState.Finished;
                    }
                    break;
            }
            return currentPhase;
        }


        /// <summary>
        /// Hook for subclasses, called on each poll before the scan with the current phase and a
        /// scan counter that starts at 0; it does nothing here.
        /// </summary>
        protected virtual void WorkUpPostFirmwareDownloadPhasesBeforeDeviceScanning(ScanHandlerContainer.StartupState phase, int scanCount)
        {
            
        }

        /// <summary>
        /// Returns an empty string for Finished and any other phase not listed.
        /// </summary>
        private string GetLogInfoMessageBasedOnPhase(ScanHandlerContainer.StartupState phase)
        {
            switch (phase)
            {
                case ScanHandlerContainer.StartupState.None:
                    return "StartupState.None: Pre-Boot phase - waiting for device reboot.";
                case ScanHandlerContainer.StartupState.FirmwareUpdate:
                    return "StartupState.FirmwareUpdate: Bootloader phase - waiting for device scan.";
                case ScanHandlerContainer.StartupState.Starting:
                    return "StartupState.Starting: Startup phase - waiting for device scan.";
                case ScanHandlerContainer.StartupState.Initializing:
                    return "StartupState.Starting: Startup phase - waiting for device scan.";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Polls the device repeatedly, sleeping 500 ms and then waiting up to 1000 ms for a scan
        /// answer. It stops when the phase moves past the entry phase, when the object is
        /// disposing, or when the progress timer started with timeout * 1000 expires. It returns
        /// the phase reached, or -1 if the bootloader phase ended with the device still in
        /// FwUpdate.
        /// </summary>
        int WorkUpPostFirmwareDownloadPhases(int phase, double timeout)
        {
            // The entry phase; phase itself is updated from each scan and compared against it.
            var startupState = (ScanHandlerContainer.StartupState)phase;
            ScanHandler.DeviceScanned += ScanHandlerDeviceScanCommandHandling;

            LogInfo(MethodBase.GetCurrentMethod().Name, GetLogInfoMessageBasedOnPhase((ScanHandlerContainer.StartupState)phase));

            var progressTimer = new ProgressTimer();
            progressTimer.Start(timeout * 1000);

            var scanCount = 0;
            while (!progressTimer.Expired)
            {
                // Compares the enum's integer values, so a StartupState value larger than the
                // entry phase counts as progress.
                if (Disposing || phase > (int) startupState)
                {
                    PostFirmwareDownloadProgress(startupState, 1.0);
                    break;
                }

                PostFirmwareDownloadProgress(startupState, progressTimer.Progress);
                System.Threading.Thread.Sleep(500);

                DeviceStateOfAScannedDevice = ScanInformationVar.OperationState.Changing; //reset to default value for "no device was scanned"
                WorkUpPostFirmwareDownloadPhasesBeforeDeviceScanning((ScanHandlerContainer.StartupState)phase, scanCount++);

                // Reset before the scan so only an answer to this scan releases the wait. Without
                // an answer the device state stays at Changing.
                DeviceScannedEvent.Reset();
                ScanHandler.Scan(1);
                DeviceScannedEvent.WaitOne(1000);

                // The scan handler's StartupStateCheck is the phase at which GetNextPhase reports
                // Finished.
                phase = (int) GetNextPhase(startupState, DeviceStateOfAScannedDevice, ScanHandler.StartupStateCheck);

                LogInfo(MethodBase.GetCurrentMethod().Name, $"Phase '{(ScanHandlerContainer.StartupState)phase}' - DeviceState:'{DeviceStateOfAScannedDevice}', StartupStateCheck:'{ScanHandler.StartupStateCheck}' => next phase: {phase}");
            }
            progressTimer.Stop();

            // GetNextPhase keeps FirmwareUpdate while the device reports FwUpdate. This branch is
            // therefore reached when the loop ended, by timeout or disposing, with the device
            // still in the bootloader.
            if(startupState == ScanHandlerContainer.StartupState.FirmwareUpdate && DeviceStateOfAScannedDevice == ScanInformationVar.OperationState.FwUpdate)
            {
                OnFirmwareDownloadSequenceProgress(FirmwareInterfaces.ItemTypes.BootloaderTimeout, 1.0, 1.0);
                ScanHandler.Stop();
                LogInfo(MethodBase.GetCurrentMethod().Name, $"Timeout, we are still in bootloader phase (e.g. bootloader update) - device state '{DeviceStateOfAScannedDevice}' => stopping scanHandler.");
                phase = -1;
            }

            // Each call attaches and detaches this handler itself.
            ScanHandler.DeviceScanned -= ScanHandlerDeviceScanCommandHandling;

            return phase;
        }

        /// <summary>
        /// Handles Command events; only a finished, successful WriteApplication counts, and the
        /// next file is then written. After the last file it reboots the device. If the device type
        /// gives timeouts and a startup check is set, it then follows the phases, blocking the
        /// thread that raised the event.
        /// </summary>
        private void ScanHandlerWriteApplicationCommandHandling(object sender, CommandEventArgs args)
        {
            if (args.Command != Commands.WriteApplication) return;
            if (!args.Finished || !args.Succeded) return;

            applicationsWritten++;

            if (WriteApplication()) return;

            // All applications written so far - reboot and wait until the device is rebooted
            LogInfo(MethodBase.GetCurrentMethod().Name, "All applications written => rebooting the device");
            ScanHandler.Reboot(Device);

            UpdateTimeouts fwUpdateTimeouts = Device.DeviceTypeAttached.GetUpdateTimeouts(Device);

            // Without timeouts or a startup check, the download is reported Finished right after
            // the reboot.
            if (fwUpdateTimeouts == null || ScanHandler.StartupStateCheck == ScanHandlerContainer.StartupState.None)
            {
                Debug.WriteLine($"Detach ScanHandlerWriteApplicationCommandHandling {GetHashCode()} - {DateTime.Now}");
                ScanHandler.Command -= ScanHandlerWriteApplicationCommandHandling;
                OnFirmwareDownloadSequenceProgress(FirmwareInterfaces.ItemTypes.Finished, 1, 1);
            }
            else
            {
                // device is rebooting - wait until we can scan it again
                Phase = WorkUpPostFirmwareDownloadPhases((int)ScanHandlerContainer.StartupState.None, fwUpdateTimeouts.PreBootloaderTimeout);

                // device is in bootloader mode - wait until we can scan it again or device state of device changes to operational
                if (Phase == (int) ScanHandlerContainer.StartupState.FirmwareUpdate)
                {
                    Phase = WorkUpPostFirmwareDownloadPhases((int)ScanHandlerContainer.StartupState.FirmwareUpdate, fwUpdateTimeouts.BootloaderTimeout);
                    if (Phase == -1) //-1 is a exception sequence and will return before
                    {
                        // BootloaderTimeout was already raised and the scan handler stopped inside
                        // WorkUpPostFirmwareDownloadPhases, so only the handler is detached here.
                        ScanHandler.Command -= ScanHandlerWriteApplicationCommandHandling;
                        return;
                    }
                }

                // device is in application mode & is starting up - wait until we can scan it again or until startup timeout
                if (Phase == (int)ScanHandlerContainer.StartupState.Starting) Phase = WorkUpPostFirmwareDownloadPhases((int)ScanHandlerContainer.StartupState.Starting, fwUpdateTimeouts.StartupTimeout);
                // Each phase is entered only if the previous call ended in it, so a device that is
                // already Finished skips the rest.
                if (Phase == (int)ScanHandlerContainer.StartupState.Initializing) Phase = WorkUpPostFirmwareDownloadPhases((int)ScanHandlerContainer.StartupState.Initializing, fwUpdateTimeouts.InitializeTimeout);

                // timeout or device is operational - show finished or timeout
                LogInfo(MethodBase.GetCurrentMethod().Name, "EndFirmwareDownload will be triggered: SequenceInformation either operational or StartupTimeout.");
                // DeviceOperational is reported only when the phases reached Finished; any other
                // end is reported as Timeout.
                OnFirmwareDownloadSequenceProgress(Phase == (int)ScanHandlerContainer.StartupState.Finished ? FirmwareInterfaces.ItemTypes.DeviceOperational : FirmwareInterfaces.ItemTypes.Timeout, 1, 1);

                LogInfo(MethodBase.GetCurrentMethod().Name, "EndFirmwareDownload stepped through all phases => ScanHandler will be stopped ...");
                ScanHandler.Stop();

                Debug.WriteLine($"Detach ScanHandlerWriteApplicationCommandHandling {GetHashCode()} - {DateTime.Now}");
                ScanHandler.Command -= ScanHandlerWriteApplicationCommandHandling;
            }
        }
    }
}
