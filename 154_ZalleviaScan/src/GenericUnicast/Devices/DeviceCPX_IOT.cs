/*
 * Describes the CPX-IOT gateway: hardware type id "28", no ProductInfo entries, and fixed answers.
 * These answers turn off the DNS server and standard gateway settings and require a reboot after
 * an IP address change. When a network device carries generic device information, the raw block is
 * wrapped in GenericIOTDeviceInformation to read the product key and its validation error text.
 * The key is returned only when its status is Valid. Any error text is appended to the state line
 * that DeviceBase builds.
 */
using System.Collections.Generic;
using Zallevia.Common.Translation;
using Zallevia.Scan.GenericMulticast;
using Zallevia.Scan.Protocol.Multicast;
using static Zallevia.Scan.Protocol.Multicast.ProtocolDefinitions;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;
using Zallevia.Scan.Services;

namespace Zallevia.Scan.GenericUnicast.Devices
{
    public class DeviceCPX_IOT : DeviceBase
    {
        public const string ID = "BF7E516A-FB4A-46E6-864D-C08A19E56DCF";
        #region Identification
        public override bool SupportsInternetUpdate => true;
        #endregion

        /// <summary>
        /// The product list is empty, so no product-specific data is available; the description and
        /// family name are returned as constants instead.
        /// </summary>
        public DeviceCPX_IOT(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "28", new System.Guid(ID), "CPX-IOT",
                   scanHandler, new System.Collections.Generic.List<ProductInfo>())
        {
        }

        public override string ToString()
        {
            return HardwareTypeName;
        }

        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string>() { "ffwu" };
        }

        /// <summary>
        /// Neither the DNS server nor the standard gateway can be set for this device type.
        /// </summary>
        public override bool IsDNSServerSettingPossible(ScanInformationVar informationVar)
        {
            return false;
        }
        public override bool IsStandardGatewaySettingPossible(ScanInformationVar informationVar)
        {
            return false;
        }

        #region Featurelist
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

        #endregion

        #region Display

        public override string GetDescription(ScanInformationVar device)
        {
            return "Zallevia CPX-IOT Gateway";
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "CPX";
        }
        public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// The key is read from the device only for a network device with generic information whose
        /// key status is Valid; every other case falls back to the base. A new
        /// GenericIOTDeviceInformation is built from the raw data on each call.
        /// </summary>
        public override string GetProductKey(ScanInformationVar device)
        {
            NetInformationVar netDevice = device as NetInformationVar;
            if (netDevice != null)
            {
                if (netDevice.ContainsGenericDeviceInformation)
                {
                    GenericIOTDeviceInformation genericDeviceInformation = new GenericIOTDeviceInformation(netDevice.GenericDeviceInformation);
                    if (genericDeviceInformation.IsProductKeyValid == ValidityStatus.Valid)
                    {
                        return genericDeviceInformation.ProductKey;
                    }
                }
            }
            return base.GetProductKey(device);
        }

        public override string GetGenericDisplayString(ScanInformationVar device, bool console)
        {
            // Net Scan Device
            NetInformationVar netDevice = device as NetInformationVar;
            if (netDevice == null || !netDevice.ContainsGenericDeviceInformation)
                return string.Empty;

            #region State

            // This guard matches the one in DeviceBase, so the base call always returns the
            // "State:" line ending in CRLF here, never an empty string.
            string state = base.GetGenericDisplayString(device, console);

            var genericDeviceInformation = new GenericIOTDeviceInformation(netDevice.GenericDeviceInformation);

            // The error text is appended directly after the CRLF with no separator. A null or
            // empty text adds nothing; a non-empty text is fetched twice.
            state +=
                (!string.IsNullOrEmpty(genericDeviceInformation.GetProductKeyValidationErrorInfo()))
                    ? genericDeviceInformation.GetProductKeyValidationErrorInfo()
                    : "";

            #endregion

            return state;
        }
        #endregion
    }
}
