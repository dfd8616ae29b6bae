/*
 * Describes a line sensor camera device type with hardware type id "3" and a single product entry.
 * File upload, file download and version reading are all decided by the same check on the
 * application-specific command. Identification is decided by a check on the read-application-type
 * command, and each check defaults to true when the out flag is false. The description and part
 * number come from the first product entry, firmware files use the "chbf" extension, and the
 * device is listed under the camera category.
 */
using Zallevia.Firmware;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Net;
using Zallevia.Scan.Protocol.Multicast;
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    public class DeviceChbCN : DeviceBase
    {
        public const string ID = "3E0D8CE1-F835-4CA8-8774-0F031D1E6391";
        /// <summary>
        /// The single entry, with part number "3501040", is what GetPartNumber and GetDescription
        /// report.
        /// </summary>
        public DeviceChbCN(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "3", new System.Guid(ID), "CHB-C-N", scanHandler, new List<ProductInfo>
                {
                    new ProductInfo (new System.Guid("{91D5CAE7-1088-44F8-A808-41529F35CB15}"), 1, "3501040", "CHB-C-N", "Camerasystem", "Line sensor camera"),
                })
        {

        }
        public override bool SupportsInternetUpdate { get { return true; } }
        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// Determines whether the device supports file upload
        /// </summary>
        public override bool IsFileUploadPossible(ScanInformationVar device)
        {
            bool isPossible;
            var deviceType = IsCommandPossible(device, ProtocolDefinitions.Command.COMMAND_APP_SPECIFIC, out isPossible);
            if (!isPossible)
                return true; // no info about supporting extended commands in GetIdent(), so always return true
            // Returns the call's own result only when the out flag is true. Because upload,
            // download and version reading use the identical check, the three always agree for a
            // given device.
            return deviceType;
        }
        /// <summary>
        /// Determines whether the device supports file download
        /// </summary>
        public override bool IsFileDownloadPossible(ScanInformationVar device)
        {
            bool isPossible;
            var deviceType = IsCommandPossible(device, ProtocolDefinitions.Command.COMMAND_APP_SPECIFIC, out isPossible);
            if (!isPossible)
                return true; // no info about supporting extended commands in GetIdent(), so always return true
            return deviceType;
        }
        /// <summary>
        /// Determines whether the device supports the version info
        /// </summary>
        public override bool IsGetVersionsPossible(ScanInformationVar device)
        {
            bool isPossible;
            var deviceType = IsCommandPossible(device, ProtocolDefinitions.Command.COMMAND_APP_SPECIFIC, out isPossible);
            if (!isPossible)
                return true; // no info about supporting extended commands in GetIdent(), so always return true
            return deviceType;
        }
        public override bool IsIdentificationPossible(ScanInformationVar device)
        {
            bool isPossible;
            var deviceType = IsCommandPossible(device, ProtocolDefinitions.Command.COMMAND_READ_APP_TYPE, out isPossible);
            // Same fallback pattern, but keyed on the read-application-type command, so
            // identification can differ from the file and version checks.
            if (!isPossible)
                return true;
            return deviceType;
        }
        public override bool IsPwdRequired(ScanInformationVar device)
        {
            return false;
        }
        /// <summary>
        /// Gives no generic display text, whether or not console is set.
        /// </summary>
        public override string GetGenericDisplayString(ScanInformationVar device, bool console) => string.Empty;
        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string> { "chbf" };
        }
        public override string GetDescription(ScanInformationVar device)
        {
            // Both this and GetPartNumber index the first entry, so GetProductInformations must
            // return a non-empty list or an ArgumentOutOfRangeException follows.
            return GetProductInformations(device)[0].Description;
        }
        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "CHB-C-N";
        }
        public override string GetPartNumber(ScanInformationVar device)
        {
            return GetProductInformations(device)[0].PartNumber;
        }
        public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device)
        {
            return true;
        }
        protected override void AppendCategories(List<DeviceCategory> catList)
        {
            base.AppendCategories(catList);
            // Camera is appended after the base categories.
            catList.Add(DeviceCategory.Camera);
        }
    }
}
