using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Zallevia.Interfaces.DeviceCommunication;
using Zallevia.Interfaces.DeviceCommunication.Enums;
using Zallevia.MtxClient;
using Zallevia.RawCommunication.Interfaces;
using System.Linq;

namespace Zallevia.CmmpAs.Firmwaredownload.Firmwaredownload {
    /// <summary>
    /// Firmware Download Class for CMMP-AS.
    /// </summary>
    /// <inheritdoc cref="IToolProgress" />
    public class FirmwareDownload : IToolProgress {
        /// <summary>
        /// The four stage weights add up to 100 (5 + 20 + 50 + 25), so the overall progress ends at
        /// exactly 100.
        /// </summary>
        private const double ProgressCountStart = 5d;
        private const double ProgressCountTransfer = 20d;
        private const double ProgressCountFlash = 50d;
        private const double ProgressCountWait = 25d;

        private const string FirmwareDownloadStartCommand = "FWDS";
        private const string FirmwareDownloadTransferCommand = "FWDT";
        private const string FirmwareDownloadEndCommand = "FWDE";
        private const string FirmwareDownloadCancelCommand = "FWDC";

        private readonly ZalleviaMtxClient _mtxClient;
        private string _firmwareS0Record;
        private List<string> _firmwareRecords = new List<string>();

        /// <summary>
        /// Initializes a new instance of the <see cref="FirmwareDownload"/>.
        /// </summary>
        /// <param name="zalleviaMtxClient">The Zallevia MTX client.</param>
        public FirmwareDownload(ZalleviaMtxClient zalleviaMtxClient) {
            _mtxClient = zalleviaMtxClient;
        }

        /// <summary>
        /// Gets or sets the base communication interface.
        /// </summary>
        /// <value>The base communication interface.</value>
        public IBaseCommunication BaseCommunication { get; set; }
        /// <summary>
        /// Gets or sets the IClient interface.
        /// </summary>
        /// <value>The IClient.</value>
        public IClient Client { get; set; }
        /// <summary>
        /// Gets or sets the file firmware version.
        /// </summary>
        /// <value>The file firmware version.</value>
        public string FileFirmwareVersion { get; private set; }
        /// <summary>
        /// Gets or sets the file family identifier.
        /// </summary>
        /// <value>The file family identifier.</value>
        public long FileFamilyId { get; private set; }
        /// <summary>
        /// Gets or sets the file creation date.
        /// </summary>
        /// <value>The file creation date.</value>
        public DateTime FileCreationDate { get; private set; }
        /// <summary>
        /// Gets or sets a value indicating whether [file for firmware is valid].
        /// </summary>
        /// <value><c>true</c> if [file for firmware is valid]; otherwise, <c>false</c>.</value>
        public bool FileForFirmwareIsValid { get; private set; }
        /// <summary>
        /// Gets or sets a value indicating whether [device firmware is valid].
        /// </summary>
        /// <value><c>true</c> if [device firmware is valid]; otherwise, <c>false</c>.</value>
        public bool DeviceFirmwareIsValid { get; private set; }
        /// <summary>
        /// Determines wheater it is a valid firmware file.
        /// </summary>
        /// <param name="firmwareFile">The firmware file.</param>
        public bool IsValidFirmwareFile(string firmwareFile) {
            using (var firmwareHeader = new FirmwareHeader()) {
                if (firmwareHeader.CheckFirmwareHeader(firmwareFile)) {
                    FileFirmwareVersion = firmwareHeader.FwInfo.FirmwareVersion;
                    FileFamilyId = firmwareHeader.FwInfo.FamilyId;
                    FileCreationDate = firmwareHeader.FwInfo.FileCreationDate;
                    FileForFirmwareIsValid = firmwareHeader.FwInfo.IsValid;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Gets the device firmware version.
        /// </summary>
        /// <param name="fwVersion">The firmware version.</param>
        /// <param name="fwCustom">The firmware custom.</param>
        /// <param name="fwRelease">The firmware release.</param>
        public string GetDeviceFirmwareVersion(long fwVersion, long fwCustom, long fwRelease) {
            var firmwareInfo = new FirmwareInfo { FwVersion = fwVersion, FwCustom = fwCustom, FwRelease = fwRelease };
            return firmwareInfo.FirmwareVersion;
        }
        /// <summary>
        /// Gets the device family identifier.
        /// </summary>
        /// <param name="deviceType">Type of the device.</param>
        public string GetDeviceFamilyId(long deviceType) {
            switch (deviceType) {
                case 0x2005:
                case 0x2006:
                case 0x200A:
                case 0x200B:
                case 0x200C:
                    return $"0x{0x10:X8}";
                case 0x2045:
                case 0x2046:
                case 0x204A:
                case 0x204B:
                case 0x204C:
                case 0x2051:
                    return $"0x{0x14:X8}";
                case 0x2085:
                case 0x2086:
                case 0x208A:
                case 0x208B:
                    return $"0x{0x15:X8}";
                default:
                    return $"0x{0x00:X8}";
            }
        }

        /// <summary>
        /// Reads the firmware file.
        /// </summary>
        /// <param name="firmwareFile">The firmware file.</param>
        private void ReadFirmwareFile(string firmwareFile) {
            try {
                var firmwareData = File.ReadLines(firmwareFile).ToList();
                _firmwareS0Record = firmwareData.First();
                _firmwareRecords = new List<string>(GenerateSxRecords(firmwareData, FirmwareDownloadTransferCommand.Length));
            } catch (Exception) {
                throw new FileNotFoundException($"\nFile {firmwareFile} could not loaded.");
            }
        }
        /// <summary>
        /// Generates the Sx char records.
        /// </summary>
        /// <param name="firmwareData">The firmware data.</param>
        /// <param name="transferFirmwareDataCommandLength">Length of the transfer firmware data command.</param>
        private IEnumerable<string> GenerateSxRecords(IList<string> firmwareData, int transferFirmwareDataCommandLength) {
            var sxRecords = new List<string>();
            // Leaves room for the "FWDT" prefix and the ':' separator: 1024 - 4 - 1 = 1019
            // characters of payload per packet.
            var maximumRxDataLength = 1024 - transferFirmwareDataCommandLength - 1;

            // Starts at 1 because line 0 is the S0 header record, which is sent separately with
            // FWDS.
            var i = 1;
            while (i < firmwareData.Count) {
                var sxRecord = string.Empty;
                while (true) {
                    var s = firmwareData[i];
                    // Each line adds its length plus a 4-digit length prefix. For example, a
                    // 78-character line adds 82 characters, so at most 12 such lines fit into
                    // 1019.
                    if ((sxRecord.Length + s.Length + 4) > maximumRxDataLength) {
                        break;
                    }
                    // The length is written as 4 hex digits, so the drive can split the packet
                    // back into lines. A 78-character line gets the prefix "004E".
                    sxRecord += $"{s.Length:X4}{s}";
                    i++;
                    if (!(i < firmwareData.Count)) {
                        break;
                    }
                }
                sxRecords.Add(sxRecord);
            }
            return sxRecords;
        }
        /// <summary>
        /// Determines to wait until the device is ready and responding again.
        /// </summary>
        /// <param name="timeOut">The timeout.</param>
        /// <param name="progress">The IToolProgress object.</param>
        public bool IsDeviceResponding(int timeOut, IToolProgress progress) {
            const int delay = 1000; // ms
            var i = 0;
            // A null progress falls back to this class, whose UpdateProgress does nothing.
            progress = progress ?? this;
            DeviceFirmwareIsValid = false;
            while (i++ < timeOut) {
                try {
                    // Identify controller state by sending a "BOOT?" commands till connection to controller is established again. "BOOT?" answers with "APPLICATION" if controller is in firmware valid or "SERVICE" if controller is in firmware invalid state.
                    var controllerState = BaseCommunication.SendAndReceiveStringData("BOOT?", delay);
                    // This will stop the loop
                    if (controllerState == "APPLICATION" || controllerState == "SERVICE") {
                        // "SERVICE" also ends the wait with true, but DeviceFirmwareIsValid stays
                        // false, so callers must check both values.
                        DeviceFirmwareIsValid = controllerState == "APPLICATION";
                        i = timeOut;
                        return true;
                    }
                } catch (AggregateException aggregateException) {
                    // Timeouts inside the aggregate are ignored and the loop retries. Any other
                    // inner exception is rethrown by Handle.
                    aggregateException.Handle(ex => ex is TimeoutException);
                } catch (TimeoutException) {
                    // Do nothing
                } finally {
                    // The wait stage maps onto 75..100 overall. For example, attempt 15 of 30
                    // gives subProgress 50 and overall 75 + 25 * 0.5 = 87.5.
                    var subProgress = i / (double)(timeOut) * 100;
                    progress.UpdateProgress(ProgressCountStart + ProgressCountTransfer + ProgressCountFlash + ProgressCountWait * subProgress / 100, subProgress, ProgressState.WaitForConnection);
                }
            }
            return false;
        }
        /// <summary>
        /// Updates the firmware.
        /// </summary>
        /// <param name="firmwareFile">The firmware file.</param>
        /// <param name="progress">The IToolProgress object.</param>
        public void UpdateFirmware(string firmwareFile, IToolProgress progress) {
            // The order is fixed: the file is read and FWDS is accepted before any FWDT packet is
            // sent, and FWDE follows the last packet.
            StartFirmwareDownload(firmwareFile, progress);
            TransferFirmwareData(progress);
            EndFirmwareDownload(progress);
        }
        /// <summary>
        /// Start firmware download, send BOOT command to device and restart device to start in firmware update mode.
        /// </summary>
        /// <param name="firmwareFile">The firmware file.</param>
        /// <param name="progress">The IToolProgress object.</param>
        private void StartFirmwareDownload(string firmwareFile, IToolProgress progress) {
            progress = progress ?? this;
            progress.UpdateProgress(0, 0, ProgressState.StartFirmwareDownload);

            /* Send to BOOT! command and wait for controller is in firmware update mode or first try has time out after 500 ms). */
            Client.IsDeviceResponding(500);

            progress.UpdateProgress(ProgressCountStart / 2, ProgressCountFlash, ProgressState.StartFirmwareDownload);
            // The file is read after the BOOT! handshake. A read failure is reported as a
            // FileNotFoundException, even when the file exists.
            ReadFirmwareFile(firmwareFile);

            // if BOOT! command could not be send successfully, controller may be not in firmware update mode and might not run the bootloader and may not be able to accept the firmware download start command
            var controllerAnswer = BaseCommunication.SendAndReceiveStringData($"{FirmwareDownloadStartCommand}:{_firmwareS0Record}", 500);
            // Anything other than the exact reply "OK!" aborts the download before any data is
            // sent.
            if (controllerAnswer != "OK!") {
                // Cancel firmware download also in bootloader state if controller is in firmware update mode to send downloaded firmware data with offset zero.
                if (controllerAnswer.StartsWith("FWDERR:")) {
                    // FWDC is sent only for "FWDERR:" replies. Other replies just throw, with the
                    // reply text as the message.
                    BaseCommunication.SendStringData(FirmwareDownloadCancelCommand);
                }
                // A null reply from SendAndReceiveStringData would throw NullReferenceException at
                // StartsWith before this point is reached.
                throw new InvalidDataException(controllerAnswer);
            }
            progress.UpdateProgress(ProgressCountStart, 100, ProgressState.StartFirmwareDownload);
        }

        /// <summary>
        /// Transfers the firmware data to the device.
        /// </summary>
        /// <param name="progress">The progress object.</param>
        private void TransferFirmwareData(IToolProgress progress) {
            var firmware = _firmwareRecords;
            progress = progress ?? this;
            progress.UpdateProgress(ProgressCountStart, 0, ProgressState.StartFirmwareDownload);
            var counter = 0;
            // Packets are sent one at a time, and each one waits up to 500 ms for its reply before
            // the next is sent.
            foreach (var resultString in firmware.TakeWhile(sxRecord => true).Select(sxRecord => BaseCommunication.SendAndReceiveStringData($"{FirmwareDownloadTransferCommand}:{sxRecord}", 500))) {
                if (resultString != "OK!") {
                    throw new InvalidDataException("An error occurred during the firmware data transfer!");
                }
                counter++;
                // For example, packet 10 of 40 gives subProgress 25 and overall 5 + 20 * 0.25 =
                // 10.
                var subProgress = (counter / (double)(firmware.Count)) * 100;
                progress.UpdateProgress(ProgressCountStart + ProgressCountTransfer * subProgress / 100, subProgress, ProgressState.TransferFirmware);
            }
        }

        private void EndFirmwareDownload(IToolProgress progress) {
            // Used both as 30 one-second sleeps for flashing and as 30 BOOT? attempts afterwards,
            // so the whole step can take about a minute.
            const int maxTimeout = 30; //30s max. timeout
            progress = progress ?? this;
            progress.UpdateProgress(ProgressCountWait, 100, ProgressState.WriteToFlash);
            BaseCommunication.SendStringData(FirmwareDownloadEndCommand);
            var i = 0;
            while (i++ < maxTimeout) {
                // The sleep runs unconditionally. The drive is not polled during these 30 seconds.
                Thread.Sleep(1000);
                var subProgress = i / (double)(maxTimeout) * 100;
                progress.UpdateProgress(ProgressCountWait + ProgressCountFlash * subProgress / 100, subProgress, ProgressState.WriteToFlash);
            }
            var responding = IsDeviceResponding(maxTimeout, progress);
            if (!responding) {
                throw new TimeoutException("The device is not responding!");
            }
            progress.UpdateProgress(100, 100, ProgressState.WriteToFlash);
        }

        /// <summary>
        /// Updates the progress.
        /// </summary>
        /// <param name="overallProgress">The overall progress.</param>
        /// <param name="subProgress">The progress of the current progress state.</param>
        public void UpdateProgress(double overallProgress, double subProgress, ProgressState progressState) {
        }
    }
}
