/*
 * Runs a multi-firmware update on a background thread by handing each firmware in turn to an
 * FFWUFirmwareDownloaderV1 and waiting until its progress handler signals an end state. Firmwares
 * are keyed by their Index and visited from the highest index down. Each pass wraps back to the
 * top, and each successfully downloaded firmware is removed, so later passes retry only what is
 * left. A firmware is written only when IsFirmwareCompatible returns 3 for its whitelist. The run
 * ends when the last remaining mandatory firmware succeeds, on the first failure, or after a pass
 * that downloaded nothing. Between downloads the device is rebooted and rescanned, and the
 * rescanned device is passed to both downloaders.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Zallevia.Scan.GenericUnicast.Firmware.Data;
using Zallevia.Scan.Interfaces;
using FirmwareInterfaces = Zallevia.FirmwareInterfaces;

namespace Zallevia.Scan.GenericUnicast.Firmware
{
    public class FFWUFirmwareDownloaderNextGen : FFWUFirmwareDownloader
    {
        /// <summary>
        /// Firmwares keyed by their Index. Entries are removed once downloaded, so counts, minimum
        /// and maximum over this dictionary describe only the firmwares still pending.
        /// </summary>
        private readonly Dictionary<uint, FirmwareNextGen> _firmwareToIndexDictionary = new Dictionary<uint, FirmwareNextGen>();
        /// <summary>
        /// Set by DeviceScanned when the rebooted device answers a rescan; RebootAndWaitForDevice
        /// waits on it.
        /// </summary>
        private readonly AutoResetEvent _deviceScanned = new AutoResetEvent(false);

        private FFWUFirmwareDownloaderV1 FirmwareDownloaderV1 { get; set; }
        private Thread FirmwareDownloadThread { get; set; }

        /// <summary>
        /// Created afresh for each worker run. FirmwareDownloadV1ProgressEventHandler sets it on
        /// Finished, ErrorOccured or BootloaderTimeout, which releases the wait in
        /// SyncDownloadAndWaitForReboot.
        /// </summary>
        private AutoResetEvent _firmwareDownloadAutoResetEvent;
        private int _currentFirmwareIndexToDownload;
        private int _firmwareCount;
        /// <summary>
        /// Share of overall progress for one firmware, e.g. 0.25 with four firmwares.
        /// </summary>
        private double _totalProgressPercentagePerFirmware;
        private int _downloadedFirmware;
        /// <summary>
        /// Read only at the top of the worker loop, so setting it ends the run after the current
        /// iteration rather than interrupting a wait.
        /// </summary>
        private bool _stopWorkerThread { get; set; }
        private double _currentOverallProgress;
        /// <summary>
        /// Overall progress at which the current firmware's slot begins; the rescaled V1 progress
        /// is added on top of it.
        /// </summary>
        private double _currentOverallProcessPercentageStepStart;
        /// <summary>
        /// Whether DeviceScanned sends the firmware download command to the rescanned device. It is
        /// cleared before the reboot that follows the last firmware.
        /// </summary>
        private bool _sendFirmwareDownloadCommandAfterDeviceScan = true;

        public override void SetDevice(ScanInformationVar device)
        {
            base.SetDevice(device);

            // FirmwareDownloaderV1 exists only after DownloadFirmware, so earlier calls update
            // only the base. Later calls, including those from DeviceScanned, keep both
            // downloaders on the same device object.
            FirmwareDownloaderV1?.SetDevice(device);
        }

        public override void SetFirmware(IFirmwareRoot firmware)
        {
            // Exact type comparison, so subclasses of FirmwaresNextGen are rejected too.
            if (firmware.GetType() != typeof(FirmwaresNextGen))
            {
                throw new ArgumentException("firmware must not be of type Data.FirmwaresNextGen!","firmware");
            }

            _firmwareToIndexDictionary.Clear();
            foreach (var fw in ((FirmwaresNextGen) firmware).GetFirmwares())
            {
                // Dictionary.Add throws ArgumentException if two firmwares share an Index, which
                // leaves the dictionary partly filled.
                _firmwareToIndexDictionary.Add(fw.Index,fw);
            }

            _firmwareCount = _firmwareToIndexDictionary.Count;
            // With an empty set, 1.0 / 0 yields positive infinity rather than throwing.
            _totalProgressPercentagePerFirmware = 1.0 / _firmwareCount;

            base.SetFirmware(firmware);
        }

        /// <summary>
        /// Chooses the next index in a descending walk. From the smallest key, or from
        /// int.MaxValue, it wraps to the largest key; otherwise it takes the largest key below
        /// currentIndex. E.g. with keys {1, 3, 5}, 5 gives 3, 3 gives 1 and 1 gives 5. The maximum
        /// is read before currentIndex is removed on success.
        /// </summary>
        int GetNextFirmwareIndexForDownload(int currentIndex, bool firmwareWithCurrentIndexWasSuccessfullyDownloaded = false)
        {
            int idx = -1;
            int maxIdx = GetMaxFirmwareIndex();

            if (currentIndex == int.MaxValue || currentIndex == GetMinFirmwareIndex())
            {
                idx = maxIdx;
            }
            else
            {
                foreach (var index in _firmwareToIndexDictionary.Keys)
                {
                    if (idx < index && index < currentIndex)
                    {
                        idx = (int)index;
                    }
                }
            }

            if (firmwareWithCurrentIndexWasSuccessfullyDownloaded)
            {
                _firmwareToIndexDictionary.Remove((uint) currentIndex);
            }

            return idx;
        }

        /// <summary>
        /// Returns -1 when the dictionary is empty.
        /// </summary>
        int GetMaxFirmwareIndex()
        {
            int maxIdx = -1;
            foreach (var index in _firmwareToIndexDictionary.Keys)
            {
                if (index > maxIdx) maxIdx = (int) index;
            }

            return maxIdx;
        }

        /// <summary>
        /// Returns int.MaxValue when the dictionary is empty.
        /// </summary>
        int GetMinFirmwareIndex()
        {
            int minIdx = int.MaxValue;
            foreach (var index in _firmwareToIndexDictionary.Keys)
            {
                if (index < minIdx) minIdx = (int) index;
            }

            return minIdx;
        }

        /// <summary>
        /// Downloaded firmwares are removed from the dictionary. This is therefore true only when
        /// the given firmware is mandatory and is the one mandatory firmware still pending.
        /// </summary>
        bool IsLastFirmware(FirmwareNextGen firmware)
        {
            // check how many mandatory firmware we have
            int mandFirmCount = 0;
            foreach (var fw in _firmwareToIndexDictionary.Values)
            {
                if(fw.Mandatory)mandFirmCount++;
            }
            
            // all previouse passed firmwares were not mandatory and this last one is. 
            return mandFirmCount == 1 && firmware.Mandatory;
        }

        /// <summary>
        /// Wraps each key/value pair of the firmware's whitelist into an OnlineWhitelistEnvironment
        /// under the same key, the form IsFirmwareCompatible takes.
        /// </summary>
        private Dictionary<string, IOnlineWhitelistEnvironment> GetWhitelistEnvironmentFromFirmware(FirmwareNextGen firmware)
        {
            var whitelist = new Dictionary<string, IOnlineWhitelistEnvironment>();
            foreach (var whitelistEntry in firmware.GetWhitelistEnvironment())
            {
                whitelist.Add(whitelistEntry.Key, new OnlineWhitelistEnvironment{Key = whitelistEntry.Key, Match = whitelistEntry.Value});
            }

            return whitelist;
        }

        /// <summary>
        /// Receives V1 progress, rescales it into the overall range and forwards it. Finished and
        /// BootloaderTimeout are not forwarded.
        /// </summary>
        private void FirmwareDownloadV1ProgressEventHandler(object sender, FirmwareHandler.FirmwareEventArgs eventArgs)
        {
            // Adds this firmware's part, the V1 overall step divided by the firmware count, to the
            // start of its slot.
            _currentOverallProgress = _currentOverallProcessPercentageStepStart + (eventArgs.OverallStep / _firmwareCount);

            var firmwareEventItemType = eventArgs.ItemType;

            Debug.WriteLine($"DownloaderNextGen {GetHashCode()}- {DateTime.Now} - {firmwareEventItemType} ({eventArgs.AdditionalInfo})");

            if (firmwareEventItemType != FirmwareInterfaces.ItemTypes.Finished && firmwareEventItemType != FirmwareInterfaces.ItemTypes.BootloaderTimeout)
            {
                OnFirmwareDownloadSequenceProgress(firmwareEventItemType, eventArgs.Step, _currentOverallProgress, eventArgs.AdditionalInfo);
            }

            // These three types end one V1 download, so they release the worker blocked in
            // SyncDownloadAndWaitForReboot.
            switch (firmwareEventItemType)
            {
                case FirmwareInterfaces.ItemTypes.Finished:
                case FirmwareInterfaces.ItemTypes.ErrorOccured:
                case FirmwareInterfaces.ItemTypes.BootloaderTimeout:
                    _firmwareDownloadAutoResetEvent.Set();
                    break;
            }
        }

        /// <summary>
        /// Downloads one firmware synchronously. It starts the V1 download and blocks until the
        /// progress handler signals an end. On success it reboots when RebootTime is positive and
        /// disposes the firmware. It returns the V1 result, and lastFirmware tells the worker
        /// whether this was the last pending mandatory firmware.
        /// </summary>
        bool SyncDownloadAndWaitForReboot(FirmwareNextGen firmware, out bool lastFirmware)
        {
            lastFirmware = IsLastFirmware(firmware);

            // Places the last firmware in the final progress slot. E.g. with four firmwares its
            // share starts at 0.75, even if optional ones were skipped.
            if (lastFirmware) _downloadedFirmware = _firmwareCount - 1;
            // Reset before starting, so a signal left from an earlier download does not end this
            // wait at once.
            _firmwareDownloadAutoResetEvent.Reset();
            OnFirmwareDownloadSequenceProgress(FirmwareInterfaces.ItemTypes.PrepareWriteFirmware, 0, _currentOverallProgress, firmware.Name ?? "");

            // E.g. four firmwares with two already downloaded give 0.25 * 2 = 0.5.
            _currentOverallProcessPercentageStepStart = _totalProgressPercentagePerFirmware * _downloadedFirmware;
            var downloadSucceeded = FirmwareDownloaderV1.DownloadFirmware(firmware);
            // No timeout: the wait ends only when the handler sees Finished, ErrorOccured or
            // BootloaderTimeout.
            _firmwareDownloadAutoResetEvent.WaitOne();
            _downloadedFirmware++;

            if (downloadSucceeded)
            {
                if (firmware.RebootTime > 0)
                {
                    // After the last firmware the download command is not sent again to the
                    // rescanned device.
                    RebootAndWaitForDevice(firmware.RebootTime, _currentOverallProgress, !lastFirmware);
                }

                firmware.Dispose();
            }

            return downloadSucceeded;
        }

        /// <summary>
        /// Worker thread body. It starts at the highest index and handles one firmware per
        /// iteration until the run succeeds or is stopped.
        /// </summary>
        void FirmwareDownloadWorker()
        {
            bool succeeded = false;
            _firmwareDownloadAutoResetEvent = new AutoResetEvent(false);

            _currentFirmwareIndexToDownload = GetMaxFirmwareIndex();
            _downloadedFirmware = 0;
            _stopWorkerThread = false;
            _currentOverallProcessPercentageStepStart = 0;
            // Subscribed for the whole run and removed after the loop, so every firmware's V1
            // progress is rescaled here.
            FirmwareDownloaderV1.FirmwareDownloadProgressEventHandler += FirmwareDownloadV1ProgressEventHandler;
            // Tracks whether the current pass downloaded anything; a pass with no download ends
            // the run with an error.
            var lastCalledForLastFirmwareWasSuccess = false;

            while (!succeeded && !_stopWorkerThread)
            {
                var indicatedFirmwareDownloadWasSuccessfull = false;

                try
                {
                    // If the index is not a key, e.g. -1 from an empty set, the lookup throws
                    // KeyNotFoundException and the catch below ends the run.
                    var firmware = _firmwareToIndexDictionary[(uint)_currentFirmwareIndexToDownload];

                    string matchedWhitelistEntry;
                    if (IsFirmwareCompatible(out matchedWhitelistEntry, GetWhitelistEnvironmentFromFirmware(firmware)) == 3)
                    {
                        // this is an necessary to be updated firmware because it will not initial if this is indicated.
                        bool lastCalledForLastFirmware;
                        indicatedFirmwareDownloadWasSuccessfull = SyncDownloadAndWaitForReboot(firmware, out lastCalledForLastFirmware);
                        
                        if (!indicatedFirmwareDownloadWasSuccessfull)
                        {
                            _stopWorkerThread = true;
                            LastError = FirmwareDownloaderV1.LastError;
                            OnFirmwareDownloadSequenceProgress(FirmwareInterfaces.ItemTypes.ErrorOccured, 1, 1, $"Downloading firmware with index='{_currentFirmwareIndexToDownload}' failed.");
                            // With _stopWorkerThread set, continue leaves the loop.
                            continue;
                        }

                        if (lastCalledForLastFirmware)
                        {
                            succeeded = true;
                            _stopWorkerThread = true;
                            // Removed here because GetNextFirmwareIndexForDownload, which normally
                            // removes a downloaded firmware, is skipped on this path.
                            _firmwareToIndexDictionary.Remove((uint)_currentFirmwareIndexToDownload);
                            OnFirmwareDownloadSequenceProgress(FirmwareInterfaces.ItemTypes.Finished, 1, 1);
                            continue;
                        }

                        lastCalledForLastFirmwareWasSuccess = true;
                    }
                    else if (firmware.Mandatory)
                    {
                        // A mandatory firmware that is not compatible now is only reported as
                        // Info; it stays in the dictionary for the next pass.
                        LastError = $"Currently cannot download mandatory firmware '{firmware.Name}'.";
                        OnFirmwareDownloadSequenceProgress(FirmwareInterfaces.ItemTypes.Info, 0, _currentOverallProgress, LastError);
                    }

                    // Removes the current firmware only if it was downloaded in this iteration.
                    _currentFirmwareIndexToDownload = GetNextFirmwareIndexForDownload(_currentFirmwareIndexToDownload, indicatedFirmwareDownloadWasSuccessfull);

                    // Coming back to the largest index means a pass is complete.
                    if (_currentFirmwareIndexToDownload == GetMaxFirmwareIndex())
                    {
                        if (!lastCalledForLastFirmwareWasSuccess)
                        {   // not all necessary firmware could be downloaded - stop and tell the caller
                            succeeded = false;
                            _stopWorkerThread = true;
                            LastError = "Could not download all necessary firmwares!";
                            OnFirmwareDownloadSequenceProgress(FirmwareInterfaces.ItemTypes.ErrorOccured, 1, 1, LastError);
                        }
                        // Resets for the next pass, which retries only the firmwares still in the
                        // dictionary.
                        lastCalledForLastFirmwareWasSuccess = false;
                    }
                }
                catch (Exception ex)
                {
                    LastError = ex.Message;
                    succeeded = false;
                    _stopWorkerThread = true;
                    OnFirmwareDownloadSequenceProgress(FirmwareInterfaces.ItemTypes.ErrorOccured,1,1, $"Downloading firmware with index='{_currentFirmwareIndexToDownload}' failed: '{ex.Message}'.");
                }
            }

            // Reached however the loop ends, because the catch inside the loop takes every
            // exception.
            FirmwareDownloaderV1.FirmwareDownloadProgressEventHandler -= FirmwareDownloadV1ProgressEventHandler;
            FirmwareDownloadThread = null;
        }

        /// <summary>
        /// Reboots the device and reports reboot progress every 100 ms until more than rebootTime
        /// ms have passed. E.g. rebootTime 250 reports at 0, 100 and 200 and leaves the loop at
        /// 300. It then scans and waits up to 2000 ms for the device to answer. The handler is
        /// attached before the reset and the scan, so an early answer is not missed. If no answer
        /// comes, the method returns without an error.
        /// </summary>
        void RebootAndWaitForDevice(int rebootTime, double overallProcess, bool sendFirmwareDownloadCommand= true)
        {
            _sendFirmwareDownloadCommandAfterDeviceScan = sendFirmwareDownloadCommand;
            ScanHandler.Reboot(Device);

            var ms = 0;
            OnFirmwareDownloadSequenceProgress(FirmwareInterfaces.ItemTypes.Reboot, ms/ (double) rebootTime, overallProcess);

            while (!(ms > rebootTime))
            {
                OnFirmwareDownloadSequenceProgress(FirmwareInterfaces.ItemTypes.RebootExecuted, ms / (double)rebootTime, overallProcess);
                Thread.Sleep(100);
                ms += 100;
            }

            ScanHandler.DeviceScanned += DeviceScanned;
            _deviceScanned.Reset();
            ScanHandler.Scan(1000);
            _deviceScanned.WaitOne(2000);
            ScanHandler.DeviceScanned -= DeviceScanned;
        }

        void DeviceScanned(object sender, ScannedDeviceEventArgs args)
        {
            // Scan results for other devices are ignored.
            if (!args.Device.IsSameDevice(Device)) return;
            if (_sendFirmwareDownloadCommandAfterDeviceScan) ScanHandler.SendFirmwareDownloadCommand(args.Device);
            // Adopts the scanned object, so both downloaders use it from now on.
            SetDevice(args.Device);
            _deviceScanned.Set();
        }


        /// <summary>
        /// Creates a fresh V1 downloader for this run and starts the worker on a background thread.
        /// It returns true once the thread starts; the outcome is reported only through progress
        /// events and LastError.
        /// </summary>
        public override bool DownloadFirmware()
        {
            FirmwareDownloaderV1 = new FFWUFirmwareDownloaderV1();
            FirmwareDownloaderV1.SetScanHandler(ScanHandler);
            FirmwareDownloaderV1.SetDevice(Device);

            try
            {
                // Recomputed from the dictionary, which may have shrunk during an earlier run.
                _firmwareCount = _firmwareToIndexDictionary.Count;
                _totalProgressPercentagePerFirmware = 1.0 / _firmwareCount;
                FirmwareDownloadThread = new Thread(FirmwareDownloadWorker){ IsBackground = true, Name = "FFWU Next Generation Firmware Download"};
                FirmwareDownloadThread.Start();
            }
            catch (Exception e)
            {
                LastError = e.Message;
                return false;
            }
            return true;
        }


        /// <summary>
        /// Stops the worker only at its next loop check; a worker blocked in a wait keeps going
        /// until that wait ends.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            FirmwareDownloaderV1?.Dispose();
            if (FirmwareDownloadThread != null)
            {
                Debug.WriteLine($"NextGen Dispose ({GetHashCode()}- {DateTime.Now} )");
                _stopWorkerThread = true;
            }
        }
    }
}
