/*
 * Describes one gateway device type on top of DeviceBase. Its description, product family and part
 * number come from the first entry of GetProductInformations. When the scan carries generic device
 * information, that information supplies the product key if it is marked valid, and any key
 * validation error text is added to the display string. The type reports DNS server and standard
 * gateway settings as not possible and requires a reboot after an IP address change.
 */
using System;
using System.Collections.Generic;
using Zallevia.Interfaces.DeviceCommunication;
using Zallevia.Scan.GenericMulticast;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;

namespace Zallevia.Scan.GenericUnicast.Devices
{
    #region

    using Zallevia.Scan.Protocol.Multicast;

    #endregion

    public class DeviceCPX_IOT_O : DeviceBase
    {
        #region Constants

        public const string ID = "B1663C17-656A-4D28-A5C4-389415887E01";
        private const string HARDWARE_TYPE_NAME = "CPX-IOT-O";

        #endregion

        /// <summary>
        /// The single ProductInfo entry holds the description, product group and part number that
        /// the getters below read back through element 0 of GetProductInformations.
        /// </summary>
        public DeviceCPX_IOT_O(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "38", new System.Guid(ID), HARDWARE_TYPE_NAME, scanHandler,
                   new List<ProductInfo>()
                   {
                       new ProductInfo(new System.Guid("{B1A8F3BF-68AA-4C21-BB42-DEE6D5824628}"), 1, "8069773", "CPX-IOT-O", "CPX", "Zallevia CPX-IOT-O Gateway"),
                   })
        {
        }
        /// <summary>
        /// Gets a value indicating whether this device attribute determines whether internet update is possible
        /// </summary>
        public override bool SupportsInternetUpdate => true;

        public override string ToString()
        {
            return HardwareTypeName;
        }

        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string>() { "ffwu" };
        }

        /// <summary>
        /// Both this and IsStandardGatewaySettingPossible return false for any device, while IP
        /// address changes are handled by NeedsToRebootAfterIPAddressSetting.
        /// </summary>
        public override bool IsDNSServerSettingPossible(ScanInformationVar informationVar)
        {
            return false;
        }

        public override bool IsStandardGatewaySettingPossible(ScanInformationVar informationVar)
        {
            return false;
        }

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsTelnetSessionPossible(ScanInformationVar device)
        {
            return false;
        }

        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsRebootPossible(ScanInformationVar device)
        {
            return true;
        }

        public override string GetDescription(ScanInformationVar device)
        {
            // Element 0 is indexed with no count check, so an empty result from
            // GetProductInformations raises an exception instead of giving a fallback text.
            return GetProductInformations(device)[0].Description;
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return GetProductInformations(device)[0].ProductGroup;
        }

        public override string GetPartNumber(ScanInformationVar device)
        {
            return GetProductInformations(device)[0].PartNumber;
        }

        public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device)
        {
            return true;
        }

        public override string GetProductKey(ScanInformationVar device)
        {
            // If the device is not a NetInformationVar or has no generic information, the base
            // product key is used unchanged.
            if (!((device is NetInformationVar) && (device as NetInformationVar).ContainsGenericDeviceInformation)) return base.GetProductKey(device);

            GenericIOTDeviceInformation genericIOTDeviceInformation = new GenericIOTDeviceInformation((device as NetInformationVar).GenericDeviceInformation);
            // Only the ValidityStatus.Valid status lets the generic key replace the base value;
            // every other status falls back to base.GetProductKey.
            return genericIOTDeviceInformation.IsProductKeyValid == ValidityStatus.Valid ? genericIOTDeviceInformation.ProductKey : base.GetProductKey(device);
        }

        public override string GetGenericDisplayString(ScanInformationVar device, bool console)
        {
            // Without generic information the result is empty rather than the base text.
            if (!((device is NetInformationVar) && (device as NetInformationVar).ContainsGenericDeviceInformation)) return string.Empty;

            string displayString = base.GetGenericDisplayString(device, console);
            GenericIOTDeviceInformation genDevInfo = new GenericIOTDeviceInformation((device as NetInformationVar).GenericDeviceInformation);
            // The validation error text is fetched twice, once for the check and once to append
            // it; when it is null or empty, nothing is added.
            displayString += !String.IsNullOrEmpty(genDevInfo.GetProductKeyValidationErrorInfo()) ? genDevInfo.GetProductKeyValidationErrorInfo() : "";

            return displayString;
        }
    }
}
