using System;
using System.Collections.Generic;
using Zallevia.Scan.Protocol.Multicast;

namespace Zallevia.Scan.GenericUnicast.Devices
{
    /// <summary>
    /// ZYNQ-QEMU device type with no product entries; file transfer availability follows
    /// GET_VERSIONS support.
    /// </summary>
    public class DeviceZYNQ_QEMU : DeviceBase
    {
        private const string ID = "A95BB931-A1FB-4863-920A-AD28DB1A943D";
        private const string HARDWARE_TYPE_NAME = "ZYNQ-QEMU";
        /// <summary>
        /// Returns a string chain that identifies the device type.
        /// </summary>
        /// <returns>Unique device type name.</returns>
        public static string BlackListItem()
        {
            // The blacklist key is the type GUID and hardware type name separated by one space.
            return ID + " " + HARDWARE_TYPE_NAME;
        }
        public DeviceZYNQ_QEMU(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "15", new Guid(ID), HARDWARE_TYPE_NAME, scanHandler, new List<ProductInfo>()
            {
            })
        {
        }
        public override bool SupportsInternetUpdate
        {
            get { return false; }
        }
        public override string FirmwareAssemblyTypeName
        {
            get
            {
                return HARDWARE_TYPE_NAME;
            }
        }
        public override string ToString()
        {
            return HARDWARE_TYPE_NAME;
        }
        public override bool IsFileUploadPossible(ScanInformationVar device)
        {
            bool hasInfo;
            // File upload is tied to GET_VERSIONS support, not to a dedicated command; when no
            // command list is reported it is always offered.
            bool retValue = IsCommandPossible(device, ProtocolDefinitions.Command.GET_VERSIONS, out hasInfo);
            return !hasInfo || retValue;
        }
        public override bool IsFileDownloadPossible(ScanInformationVar device)
        {
            bool hasInfo;
            // Same rule as file upload: GET_VERSIONS support, or no command list at all.
            bool retValue = IsCommandPossible(device, ProtocolDefinitions.Command.GET_VERSIONS, out hasInfo);
            return !hasInfo || retValue;
        }

        public override bool IsGetVersionsPossible(ScanInformationVar device)
        {
            bool hasInfo;
            bool retValue = IsCommandPossible(device, ProtocolDefinitions.Command.GET_VERSIONS, out hasInfo);
            return !hasInfo || retValue;
        }
        public override bool IsIdentificationPossible(ScanInformationVar device)
        {
            bool hasInfo;
            bool retValue = IsCommandPossible(device, ProtocolDefinitions.Command.IDENTIFY, out hasInfo);
            return !hasInfo || retValue;
        }

        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            // Extension is given without a leading dot.
            return new List<string> { "zynqf" };
            // If more file extensions are needed then add a next entry to the list
        }
        /// <summary>
        /// Indicates whether the device needs a reboot when its network settings are altered.
        /// </summary>
        /// <returns>True if the device needs a reboot after having its settings altered.</returns>
        public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device)
        {
            return true;
        }
    }
}
