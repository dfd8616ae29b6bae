/*
 * Defines the CMMT-ST multiprotocol variant on top of DeviceCMMT_ST_Base. A scanned device is
 * accepted only when its hardware type id matches and a catalog entry is found. Application type
 * ids are mapped to order codes for display. Firmware handlers are CMMT_AS_MP handlers built from
 * an extension alone, with no compatibility manager.
 */
using Zallevia.EditorSDK;
using Zallevia.Scan.Firmware;
using System;
using System.Collections.Generic;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    public class DeviceCMMT_ST_MP : DeviceCMMT_ST_Base
    {
        private const string ProductGroup = "CMMT-ST-MP";
        private const string ProductGroupDescription = "CMMT-ST Multiprotocol";

        public const string ID = "{87DD5D24-0510-43DF-828F-9F0590B84118}";
        /// <summary>
        /// ProductInfos is static, so it is already initialised when this constructor passes it to
        /// the base.
        /// </summary>
        public DeviceCMMT_ST_MP(IScanHandler scanHandler, ICommandManager commandManager)
            : base(scanHandler, commandManager, new Guid(ID), ProductGroup, ProductInfos)
        {
        }

        #region Scanner constant definitions for this device (PLEASE DO NOT MODIFY!)

        /// <summary>
        /// Both entries carry the same order code string, so GetDeviceTypeName tells them apart
        /// only by PartNumber.
        /// </summary>
        public static readonly List<ProductInfo> ProductInfos = new List<ProductInfo>
        {
            new ProductInfo(new Guid("{87BD7D09-F0B6-40E1-A123-84BA73353316}"), 8162375, "8162375", "CMMT-ST-C8-1C-MP-S0", ProductGroup, ProductGroupDescription),
            new ProductInfo(new Guid("{DC322AE7-F029-4093-B485-A4AADB5CD4BD}"), 8163946, "8163946", "CMMT-ST-C8-1C-MP-S0", ProductGroup, ProductGroupDescription)
        };
        #endregion

        #region IDeviceType Implementation

        /// <summary>
        /// Non-network data and any HardwareTypeId other than this type's, converted with
        /// Convert.ToInt32, are rejected before the catalog lookup decides.
        /// </summary>
        public override bool IsDevice(ScanInformationVar device)
        {
            NetInformationVar netInfo = device as NetInformationVar;
            if (netInfo == null ||
                (netInfo.HardwareTypeId) != Convert.ToInt32(HardwareTypeId))
                return false;
            return GetProductInfo(device) != null;
        }

        public override bool SupportsInternetUpdate => false;

        /// <summary>
        /// Walks the whole catalog (null device) in order and returns the order code of the first
        /// entry whose PartNumber, parsed with Convert.ToUInt32, equals appTypeId; with no match,
        /// HardwareTypeName is returned. A non-numeric PartNumber would throw FormatException.
        /// </summary>
        public override string GetDeviceTypeName(uint appTypeId)
        {
            var l = GetProductInformations(null);
            foreach (var p in l)
            {
                if (Convert.ToUInt32(p.PartNumber) == appTypeId)
                    return p.OrderCode;
            }
            return HardwareTypeName;
        }

        /// <summary>
        /// Display name and type name are always the same string.
        /// </summary>
        public override string GetDeviceTypeDisplayName(uint appTypeId)
        {
            return GetDeviceTypeName(appTypeId);
        }

        /// <summary>
        /// [0] takes the first extension reported by the inherited GetFirmwareFileExtensions; this
        /// overload also attaches service provider and late-binding path.
        /// </summary>
        public override IFirmwareHandler CreateFirmwareHandler(IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device)
        {
            IFirmwareHandler firmwareHandler = new Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
            AttachFirmwareHandlerProperties(firmwareHandler, serviceProvider, lateBindingPath, device);
            return firmwareHandler;
        }

        public override IFirmwareHandler CreateFirmwareHandler(ScanInformationVar device)
        {
            IFirmwareHandler firmwareHandler = new Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
            AttachBaseFirmwareHandlerProperties(firmwareHandler, device);
            return firmwareHandler;
        }

        /// <summary>
        /// Uses null as device for both the extension query and the base attach step.
        /// </summary>
        public override IFirmwareHandler CreateFirmwareHandler()
        {
            IFirmwareHandler firmwareHandler = new Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.FirmwareHandler(GetFirmwareFileExtensions(null)[0]);
            AttachBaseFirmwareHandlerProperties(firmwareHandler, null);
            return firmwareHandler;
        }

        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            return true;
        }

        #endregion
    }
}
