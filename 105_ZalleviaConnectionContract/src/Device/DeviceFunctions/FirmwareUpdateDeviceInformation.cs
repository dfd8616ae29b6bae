using System;

namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Firmware update device information
    /// </summary>
    [Serializable]
    public struct FirmwareUpdateDeviceInformation
    {
        /// <summary>
        /// Create a new instance of <see cref="FirmwareUpdateDeviceInformation"/>
        /// </summary>
        /// <param name="deviceName">Device name</param>
        /// <param name="deviceType">Device type</param>
        /// <param name="type">Type</param>
        /// <param name="partNumber">Part number</param>
        /// <param name="productKey">Product key</param>
        /// <param name="address">Ip address</param>
        /// <param name="mac">Mac address</param>
        /// <param name="serialNumber">Serial number</param>
        /// <param name="currentFirmwareVersion">Current firmware version</param>
        /// <param name="previousFirmwareVersion">Previous firmware version</param>
        /// <param name="firmwareFilename">Firmware name</param>
        /// <param name="state">Firmware update device state</param>
        /// <returns>New instance is created</returns>
        public FirmwareUpdateDeviceInformation(
            string deviceName,
            string deviceType,
            string type,
            string partNumber,
            string productKey,
            string address,
            string mac,
            string serialNumber,
            string currentFirmwareVersion,
            string previousFirmwareVersion,
            string firmwareFilename,
            FirmwareUpdateDeviceState state
        )
        {
            // The constructor parameter order differs from the assignment order: productKey comes
            // before address as a parameter, but Address is assigned first here. Callers must
            // follow the parameter list. Positional arguments with these two swapped still
            // compile, because both are strings.
            this.DeviceName = deviceName;
            this.DeviceType = deviceType;
            this.Type = type;
            this.PartNumber = partNumber;
            // address fills Address, described as an IP address; it is not parsed or validated
            // here.
            this.Address = address;
            this.ProductKey = productKey;
            this.Mac = mac;
            this.SerialNumber = serialNumber;
            this.CurrentFirmwareVersion = currentFirmwareVersion;
            this.PreviousFirmwareVersion = previousFirmwareVersion;
            this.FirmwareFilename = firmwareFilename;
            // No field is checked. A default instance has State Unknown, because Unknown is the
            // zero value, and every string field is null. Version fields are plain strings, so
            // comparing them is left to callers.
            this.State = state;
        }

        /// <summary>Gets firmware update device state</summary>
        public FirmwareUpdateDeviceState State { get; }

        /// <summary>Gets device name</summary>
        public string DeviceName { get; }

        /// <summary>Gets device type</summary>
        public string DeviceType { get; }

        /// <summary>Gets type</summary>
        public string Type { get; }

        /// <summary>Gets ip address</summary>
        public string Address { get; }

        /// <summary>Gets part number</summary>
        public string PartNumber { get; }

        /// <summary>Gets product key</summary>
        public string ProductKey { get; }

        /// <summary>Gets mac address</summary>
        public string Mac { get; }

        /// <summary>Gets serial number</summary>
        public string SerialNumber { get; }

        /// <summary>Gets current firmware version</summary>
        public string CurrentFirmwareVersion { get; }

        /// <summary>Gets previous firmware version</summary>
        public string PreviousFirmwareVersion { get; }

        /// <summary>Gets firmware name</summary>
        public string FirmwareFilename { get; }
    }

    /// <summary>
    /// Firmware update device state
    /// </summary>
    public enum FirmwareUpdateDeviceState
    {
        /// <summary>
        /// Unknown state
        /// </summary>
        Unknown,
        /// <summary>
        /// Firmware was updated
        /// </summary>
        Updated,
        /// <summary>
        /// Firmware was not updated
        /// </summary>
        NotUpdated,
        /// <summary>
        /// Device firmware is already up to date
        /// </summary>
        AlreadyUpToDate,
        // Values the suite core (171) uses; their numbers are chosen because no file names them.
        Error,
        NoMatchingFirmware,
        Skipped,
    }

    /// <summary>
    /// Firmware update flags
    /// </summary>
    [Flags]
    public enum FirmwareUpdateFlags
    {
        /// <summary>
        /// No flag, firmware update is setting global
        /// </summary>
        None = 0,
        /// <summary>
        /// Setting single device
        /// </summary>
        SingleDevice = 1 << 0,
        /// <summary>
        /// Setting multiple devices
        /// </summary>
        MultipleDevices = 1 << 1,
        // Values the suite core (171) uses; their numbers are chosen because no file names them.
        Preventive = 4,
        Similar = 8,
    }
}
