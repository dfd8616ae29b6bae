using System;
using System.Net;
using Zallevia.Interfaces.DeviceCommunication;
using Zallevia.MtxClient;
using Zallevia.RawCommunication.Connections.Udp;
using FwDl = Zallevia.CmmpAs.Firmwaredownload.Firmwaredownload.FirmwareDownload;

namespace Zallevia.CmmpAs.Firmwaredownload {
    /// <summary>
    /// Firmware Download Component-Tool for CMMP-AS.
    /// </summary>
    /// <inheritdoc cref="IToolDevice" />
    /// <inheritdoc cref="IToolFirmwaredownload" />
    public class CmmpAsFirmwareDownload : IToolDevice, IToolFirmwaredownload {
        /// <summary>
        /// Holds the same MtxClient instance that the constructor creates, so that device and file
        /// data come from one client.
        /// </summary>
        private readonly FwDl _firmwareDownload;
        /// <summary>
        /// ZalleviaMtxClient for Mtx-Communication.
        /// </summary>
        /// <value>The MTX client.</value>
        public ZalleviaMtxClient MtxClient { get; private set; }
        /// <summary>
        /// Gets the name of the device controller.
        /// </summary>
        /// <value>The name of the device controller.</value>
        /// <inheritdoc cref="IToolFirmwaredownload" />
        public string DeviceControllerName => MtxClient.DeviceControllerName;
        /// <summary>
        /// Gets the device firmware version.
        /// </summary>
        /// <value>The device firmware version.</value>
        /// <inheritdoc cref="IToolFirmwaredownload" />
        public string DeviceFirmwareVersion => MtxClient.DeviceFirmwareVersion;
        /// <summary>
        /// Gets the device family ID.
        /// </summary>
        /// <value>The device family ID.</value>
        /// <inheritdoc cref="IToolFirmwaredownload" />
        public string DeviceFamilyId => MtxClient.DeviceFamilyId;
        /// <summary>
        /// Gets the device hardware version raw.
        /// </summary>
        /// <value>The device hardware version raw.</value>
        /// <inheritdoc cref="IToolFirmwaredownload" />
        public long DeviceHardwareVersionRaw => MtxClient.DeviceHardwareVersionRaw;
        /// <summary>
        /// Gets the device hardware version.
        /// </summary>
        /// <value>The device hardware version.</value>
        /// <inheritdoc cref="IToolFirmwaredownload" />
        public string DeviceHardwareVersion => MtxClient.DeviceHardwareVersion;
        /// <summary>
        /// Gets the device serial number.
        /// </summary>
        /// <value>The device serial number.</value>
        /// <inheritdoc cref="IToolFirmwaredownload" />
        public string DeviceSerialNumber => MtxClient.DeviceSerialNumber;
        /// <summary>
        /// Gets a value indicating whether [device firmware is valid].
        /// </summary>
        /// <value><c>true</c> if [device firmware is valid]; otherwise, <c>false</c>.</value>
        /// <inheritdoc cref="IToolFirmwaredownload" />
        public bool DeviceFirmwareIsValid => _firmwareDownload.DeviceFirmwareIsValid;
        /// <summary>
        /// Gets a value indicating whether [file for firmware is valid].
        /// </summary>
        /// <value><c>true</c> if [file for firmware is valid]; otherwise, <c>false</c>.</value>
        /// <inheritdoc cref="IToolFirmwaredownload" />
        public bool FileForFirmwareIsValid => _firmwareDownload.FileForFirmwareIsValid;
        /// <summary>
        /// Gets the firmware version of the file.
        /// </summary>
        /// <value>The firmware version.</value>
        /// <inheritdoc cref="IToolFirmwaredownload" />
        public string FileFirmwareVersion => _firmwareDownload.FileFamilyId != 0 ? _firmwareDownload.FileFirmwareVersion : "-";
        /// <summary>
        /// Gets the creation date of the file.
        /// </summary>
        /// <value>The file creation date.</value>
        /// <inheritdoc cref="IToolFirmwaredownload" />
        public DateTime FileCreationDate => _firmwareDownload.FileFamilyId != 0 ? _firmwareDownload.FileCreationDate : DateTime.Now;
        /// <summary>
        /// Gets the family ID of the file.
        /// </summary>
        /// <value>The file family ID.</value>
        /// <inheritdoc cref="IToolFirmwaredownload" />
        public string FileFamilyId => _firmwareDownload.FileFamilyId != 0 ? $"0x{_firmwareDownload.FileFamilyId:X8}" : "-";

        /// <summary>
        /// Initializes a new instance of the <see cref="CmmpAsFirmwareDownload"/>.
        /// </summary>
        public CmmpAsFirmwareDownload() {
            // The client has to exist before the download helper is built, because the helper
            // keeps this instance for its whole lifetime.
            MtxClient = new ZalleviaMtxClient();
            // BaseCommunication and Client are still unset here. They are filled in only by
            // Connect, so Connect must run before UpdateFirmware or IsDeviceResponding.
            _firmwareDownload = new FwDl(MtxClient);
        }
        /// <summary>
        /// Connects to device with ipAdress of the targetdevice.
        /// </summary>
        /// <param name="ipAdress">The ip adress.</param>
        public void Connect(string ipAdress) {
            // The drive is always addressed on UDP port 8802. IPAddress.Parse throws
            // FormatException for a malformed address before any connection is attempted.
            var myPdat = new IPEndPoint(IPAddress.Parse(ipAdress), 8802);
            var udpConnectionParamerters = new RawUdpConnectionParameters(myPdat);
            // Connect has to complete before CurrentClientCommunication is read below; the channel
            // is taken from the client only after this call.
            MtxClient.Connect(udpConnectionParamerters);

            // The helper sends its FWDS, FWDT, FWDE and BOOT? strings through this channel.
            // Reconnecting replaces it with the new connection.
            _firmwareDownload.BaseCommunication = MtxClient.CurrentClientCommunication;
            // The helper uses Client for the BOOT! handshake at the start of a download.
            _firmwareDownload.Client = MtxClient;
        }
        /// <summary>
        /// Disconnects this device.
        /// </summary>
        public void Disconnect() {
            // Only the client is disconnected. The helper keeps its BaseCommunication and Client
            // references until the next Connect overwrites them.
            MtxClient.Disconnect();
        }
        /// <summary>
        /// Updates the firmware.
        /// </summary>
        /// <param name="firmwareFile">The firmware file.</param>
        /// <param name="progress">The IToolProgress object.</param>
        public void UpdateFirmware(string firmwareFile, IToolProgress progress) {
            // Runs start, transfer and flash in sequence, then waits for the drive to respond. Any
            // failing step throws and the later steps are skipped.
            _firmwareDownload.UpdateFirmware(firmwareFile, progress);
        }
        /// <summary>
        /// Determines wheater it is a valid firmware file.
        /// </summary>
        /// <param name="firmwareFile">The firmware file.</param>
        public bool IsValidFirmwareFile(string firmwareFile) {
            // Fills FileFirmwareVersion, FileFamilyId and FileCreationDate only when the header
            // check succeeds. A failed check leaves the earlier values in place.
            return _firmwareDownload.IsValidFirmwareFile(firmwareFile);
        }
        /// <summary>
        /// Gets the actual device data.
        /// </summary>
        public void GetActualDeviceData() {
            // Refreshes the Device* properties, which all read straight through to the client.
            MtxClient.GetActualDeviceData();
        }
        /// <summary>
        /// Determines to wait until the device is ready and responding again.
        /// </summary>
        /// <param name="timeOut">The time out.</param>
        /// <param name="progress">The IToolProgress object.</param>
        public bool IsDeviceResponding(int timeOut, IToolProgress progress) {
            // timeOut is a number of BOOT? attempts, not milliseconds. Each attempt may wait up to
            // one second for a reply.
            return _firmwareDownload.IsDeviceResponding(timeOut, progress);
        }

        /// <summary>
        /// Downloads the new firmware.
        /// </summary>
        /// <param name="firmwareFileName">Name of the firmware file.</param>
        /// <param name="progress">The progress.</param>
        public void FirmwareDownload(string firmwareFileName, IToolProgress progress) {
            // Runs the same sequence as UpdateFirmware.
            _firmwareDownload.UpdateFirmware(firmwareFileName, progress);
        }
    }
}
