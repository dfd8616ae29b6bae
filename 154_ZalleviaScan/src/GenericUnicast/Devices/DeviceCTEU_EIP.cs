using System;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.GenericUnicast.Devices
{
    /// <summary>
    /// Device implementation for the Device "CTEU-EIP".
    /// The class is derived from base class <see cref="DeviceBase"/>.
    /// </summary>
    public class DeviceCTEU_EIP : DeviceBase
    {
        /// <summary>Descriptor of the Device's class</summary>
        public const string ID = "{41CC46B8-FE53-4539-BD7B-D6A96498492C}";

        #region Device image index

        /// <summary>
        /// Image indexes for this device class; AddImages registers the images through this enum
        /// type, so a new image needs a new member here.
        /// </summary>
        private enum Device : int
        {
            CECC_X_M1 = 1,
        }

        #endregion Device image index

        /// <summary>
        /// Constructor setting device name and type identifier
        /// </summary>
        public DeviceCTEU_EIP(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "14", new Guid(ID), "CTEU-EIP", scanHandler, new System.Collections.Generic.List<ProductInfo>())
        {
            // Add Device-Class specific images.
            AddImages(typeof(Device), "Zallevia.Scan.GenericUnicast.EmbeddedResources");
        }

        /// <summary>
        /// String representation of device and device id
        /// </summary>
        /// <returns>string containing e.g. device name and id</returns>
        public override string ToString()
        {
            // Returns only the device name, matching the name passed to the base constructor.
            return "CTEU-EIP";
        }

        /// <summary>
        /// Defines whether the file upload command is possible for a given device.
        /// </summary>
        /// <param name="device">Where function should test</param>
        /// <returns>true = possible, false = impossible</returns>
        public override bool IsFileUploadPossible(ScanInformationVar device)
        {
            bool needsSignalisation;
            // needsSignalisation is an out parameter, so it is always assigned by this call before
            // the branch below reads it.
            bool ret = IsCommandPossible(device, ProtocolDefinitions.Command.FileUpload, out needsSignalisation);

            // When the device does not signal its command support, upload is offered anyway, so
            // the result is false only when the device signals support and IsCommandPossible
            // refuses the command.
            if (needsSignalisation)
            { return ret; }
            else
            { return true; }
        }

        /// <summary>
        /// Defines whether the file download command is possible for a given device
        /// </summary>
        /// <param name="device">Where function should test</param>
        /// <returns>true = possible, false = impossible</returns>
        public override bool IsFileDownloadPossible(ScanInformationVar device)
        {
            bool needsSignalisation;

            bool ret = IsCommandPossible(device, ProtocolDefinitions.Command.FileUpload, out needsSignalisation);
            // Same rule as for file upload: the answer from IsCommandPossible is used only when
            // the device signals its supported commands, otherwise the command is offered.
            if (needsSignalisation)
            { return ret; }
            else
            { return true; }
        }

        /// <summary>
        /// Defines whether reading the versions is possible for a given device
        /// </summary>
        /// <param name="device">Where function should test</param>
        /// <returns>true = possible, false = impossible</returns>
        public override bool IsGetVersionsPossible(ScanInformationVar device)
        {
            bool needsSignalisation;

            bool ret = IsCommandPossible(device, ProtocolDefinitions.Command.FileUpload, out needsSignalisation);
            // The answer from IsCommandPossible counts only when the device signals its supported
            // commands; without signalling, reading versions is always offered.
            if (needsSignalisation)
            { return ret; }
            else
            { return true; }
        }

        /// <summary>
        /// Defines whether the identification command is possible for a given device
        /// </summary>
        /// <param name="device">Where function should test</param>
        /// <returns>true = possible, false = impossible</returns>
        public override bool IsIdentificationPossible(ScanInformationVar device)
        {
            bool needsSignalisation;

            bool ret = IsCommandPossible(device, ProtocolDefinitions.Command.SetIdent, out needsSignalisation);
            // Identification is checked against SetIdent, and the result is used only when the
            // device signals its supported commands; otherwise it is always offered.
            if (needsSignalisation)
            { return ret; }
            else
            { return true; }
        }

        /// <summary>
        /// Defines whether the reboot command is possible for a given device
        /// </summary>
        /// <param name="device">Where function should test</param>
        /// <returns>true = possible, false = impossible</returns>
        public override bool IsRebootPossible(ScanInformationVar device)
        {
            // Reboot is offered for every device of this class, with no check of signalled
            // commands.
            return true;
        }

        /// <summary>
        /// Defines whether the Recovery is possible for a given device
        /// </summary>
        /// <param name="device">Where function should test</param>
        /// <returns>always false in this case</returns>
        public override bool IsRecoveryPossible(ScanInformationVar device)
        {
            // Recovery is never offered for this device class.
            return false;
        }

        /// <summary>
        /// Returns a readable string representation of a device state
        /// </summary>
        /// <param name="device">Device to be tested</param>
        /// <param name="console">Not evaluated by this device.</param>
        /// <returns>Readable string</returns>
        public override string GetGenericDisplayString
        (ScanInformationVar device, bool console)
        {
            // The two tabs after the label keep the state value aligned in the display text; the
            // console flag does not change this output.
            string ret = "State:\t\t";

            // A state not listed here falls to the default branch and adds nothing, so the text
            // becomes "State:" with tabs and an empty value, still ended by the line break.
            switch (device.State)
            {
                case ScanInformationVar.OperationState.Operational:
                    ret += "Operational";
                    break;
                case ScanInformationVar.OperationState.FwUpdate:
                    ret += "Firmware Update";
                    break;
                case ScanInformationVar.OperationState.Starting:
                    ret += "Starting";
                    break;
                case ScanInformationVar.OperationState.Testmode:
                    ret += "Testmode";
                    break;
                case ScanInformationVar.OperationState.Reboot:
                    ret += "Reboot";
                    break;
                case ScanInformationVar.OperationState.Error:
                    ret += "Error";
                    break;
                default:
                    break;
            }

            // Line break after the state.
            ret += "\r\n";

            return ret;
        }

        /// <summary>
        /// Get firmware file extension of the device.
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public override string GetFirmwareFileExtension(ScanInformationVar device)
        {
            // Firmware files for this device are selected by this extension, given without a
            // leading dot.
            return "ffwu";
        }

        /// <summary>
        /// Get device description.
        /// </summary>
        /// <param name="device">Device to be tested.</param>
        /// <returns>Description of the device.</returns>
        public override string GetDescription(ScanInformationVar device)
        {
            return "Fieldbus Module CTEU";
        }

        /// <summary>
        /// Get product family name.
        /// </summary>
        /// <param name="device">Device to be tested.</param>
        /// <returns>Product family name of the device.</returns>
        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "CTEU-EIP";
        }

        /// <summary>
        /// Get part number of the device (not supported).
        /// </summary>
        /// <param name="device">Device to be tested.</param>
        /// <returns>Part number of the device or string empty.</returns>
        public override string GetPartNumber(ScanInformationVar device)
        {
            // No part number is available for this device, so callers get an empty string rather
            // than null.
            return string.Empty;
        }

        /// <summary>
        /// Indicates, if the device needs to reboot in order to reply on the unicast protocol after an IP address change.
        /// </summary>
        /// <param name="device">Device to be tested.</param>
        /// <returns>True if the device needs a reboot to reply Unicast after an IP address change, otherwise false.</returns>
        public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device)
        {
            // After an IP address change the device must reboot before it answers on the unicast
            // protocol again.
            return true;
        }
    }
}
