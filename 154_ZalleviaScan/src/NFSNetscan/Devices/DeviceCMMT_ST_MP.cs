/*
 * Defines the DeviceBase overrides for the CMMT-ST-MP family, most of them returning constants.
 * The constructor hands the base class a braced GUID string, the family name and the static
 * ProductInfos of the GenericMulticast DeviceCMMT_ST_MP. GetDeviceTypeName searches the entries
 * from GetProductInformations for a matching part number. Each firmware handler is a
 * FirmwareHandler for "pck". It is then filled in by the full or the basic attach helper,
 * depending on the overload.
 */
using Zallevia.EditorSDK;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP;
using System;
using System.Collections.Generic;
using CmdListUInt8 = System.Collections.Generic.List<System.Byte>;

namespace Zallevia.Scan.NFSNetscan.Devices
{
    public class DeviceCMMT_ST_MP : DeviceBase
    {
        /// <summary>
        /// Returned by GetProductFamilyName; the constructor passes its own literal copy, so
        /// renaming this constant alone leaves the base class with the old name.
        /// </summary>
        private const string ProductGroup = "CMMT-ST-MP";

        /// <summary>
        /// The Guid constructor accepts the braced form used here.
        /// </summary>
        public DeviceCMMT_ST_MP(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "33", new Guid("{87DD5D24-0510-43DF-828F-9F0590B84118}"), "CMMT-ST-MP", true, scanHandler, Zallevia.Scan.GenericMulticast.Devices.DeviceCMMT_ST_MP.ProductInfos)
        {
            
        }
        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return ProductGroup;
        }

        public override string GetPartNumber(ScanInformationVar device)
        {
            var productInfo = device as NetInformationVar;
            // A NetInformationVar gives its own PartNumber as text; null or another device type
            // falls back to the base implementation.
            return productInfo == null ? base.GetPartNumber(device) : Convert.ToString(productInfo.PartNumber);
        }

        public override string GetDeviceTypeName(uint appTypeId)
        {
            // The first entry whose part number converts to appTypeId provides the order code; for
            // example, appTypeId 7 matches part number "7". Otherwise HardwareTypeName is
            // returned. A value Convert.ToUInt32 cannot convert throws instead of being passed
            // over.
            foreach (var productInfo in GetProductInformations(null))
            {
                if (Convert.ToUInt32(productInfo.PartNumber) == appTypeId)
                    return productInfo.OrderCode;
            }
            return HardwareTypeName;
        }

        public override string GetDeviceTypeDisplayName(uint appTypeId)
        {
            // The display name is the type name unchanged.
            return GetDeviceTypeName(appTypeId);
        }

        public override bool SupportsInternetUpdate
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Constant capability answers: downloads allowed, multiple downloads allowed, no reboot
        /// for the compatibility check, no IP address setting.
        /// </summary>
        public override bool IsFirmwareDownloadPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsMultipleFirmwareDownloadPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool NeedsToRebootForFirmwareCompatibilityCheck(ScanInformationVar device)
        {
            return false;
        }

        public override bool IsIPAddressSettingPossible(ScanInformationVar device)
        {
            return false;
        }

        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string> { "pck" };
        }

        public override IFirmwareHandler CreateFirmwareHandler(IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device)
        {
            // Index 0 is safe because the list above always has exactly the "pck" entry; the full
            // helper also gets the service provider and late-binding path.
            IFirmwareHandler firmwareHandler = new FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
            AttachFirmwareHandlerProperties(firmwareHandler, serviceProvider, lateBindingPath, device);
            return firmwareHandler;
        }

        public override IFirmwareHandler CreateFirmwareHandler(ScanInformationVar device)
        {
            IFirmwareHandler firmwareHandler = new FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
            AttachBaseFirmwareHandlerProperties(firmwareHandler, device);
            return firmwareHandler;
        }

        public override IFirmwareHandler CreateFirmwareHandler()
        {
            // Without a device, null goes to the extension lookup, which does not use it, and on
            // to the base helper.
            IFirmwareHandler firmwareHandler = new FirmwareHandler(GetFirmwareFileExtensions(null)[0]);
            AttachBaseFirmwareHandlerProperties(firmwareHandler, null);
            return firmwareHandler;
        }
    }
}
