/*
 * Device type for EMCT, reusing the multicast EMCT product information list. Part number and order
 * code come straight from the scanned NetInformationVar, while type names are looked up by part
 * number. Firmware uses .pck files and the standard CMMT-AS-MP handler in every overload. Internet
 * update and IP address setting are off, and home page launch is on.
 */
using System;
using System.Collections.Generic;
using Zallevia.EditorSDK;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP;
using Zallevia.Scan.Net.Data;
using Zallevia.Scan.Utils;

namespace Zallevia.Scan.NFSNetscan.Devices
{
    public class DeviceEMCT : DeviceBase
    {
        /// <summary>
        /// This GUID string repeats the one passed to the constructor, so the two must change
        /// together.
        /// </summary>
        public static string BlackListItem()
        {
            return "F2120F10-5D7F-46AB-915F-3D228ECB1153 EMCT";
        }

        public DeviceEMCT(IScanHandler scanHandler, ICommandManager commandManager) :
            base(commandManager, "43", new Guid("F2120F10-5D7F-46AB-915F-3D228ECB1153"), "EMCT", true, scanHandler, GenericMulticast.Devices.DeviceEMCT.ProductInfos)
        {
        }

        #region IDeviceType
        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "EMCT";
        }

        /// <summary>
        /// Returns the scanned part number as a string; entries that are not a NetInformationVar
        /// fall back to the base.
        /// </summary>
        public override string GetPartNumber(ScanInformationVar device)
        {
            var netInformationVar = device as NetInformationVar;
            if (netInformationVar == null) return base.GetPartNumber(device);
            return Convert.ToString(netInformationVar.PartNumber);
        }

        /// <summary>
        /// Returns the OrderCode of the first product whose part number, as an unsigned integer,
        /// equals appTypeId; with no match it returns "EMCT".
        /// </summary>
        public override string GetDeviceTypeName(uint appTypeId)
        {
            foreach (var productInfo in GetProductInformations(null))
            {
                if (Convert.ToUInt32(productInfo.PartNumber) == appTypeId)
                    return productInfo.OrderCode;
            }
            return HardwareTypeName;
        }

        public override string GetDeviceTypeDisplayName(uint appTypeId)
        {
            return GetDeviceTypeName(appTypeId);
        }

        public override bool SupportsInternetUpdate
        {
            get { return false; }
        }

        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            return true;
        }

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

        /// <summary>
        /// The order code is read directly from the scanned device, with no product list lookup and
        /// no UnknownProductKey check.
        /// </summary>
        public override string GetNOC(ScanInformationVar device)
        {
            var netInformationVar = device as NetInformationVar;
            if (netInformationVar == null) return base.GetNOC(device);
            return netInformationVar.NOC;
        }

        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string> { "pck" };
        }

        public override IFirmwareHandler CreateFirmwareHandler(IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device)
        {
            IFirmwareHandler firmwareHandler = new GenericMulticast.Firmware.CMMT_AS_MP.FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
            AttachFirmwareHandlerProperties(firmwareHandler, serviceProvider, lateBindingPath, device);
            return firmwareHandler;
        }

        /// <summary>
        /// No safety-type check is made, so every EMCT device gets the standard handler.
        /// </summary>
        public override IFirmwareHandler CreateFirmwareHandler(ScanInformationVar device)
        {
            IFirmwareHandler firmwareHandler = new GenericMulticast.Firmware.CMMT_AS_MP.FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
            AttachBaseFirmwareHandlerProperties(firmwareHandler, device);
            return firmwareHandler;
        }

        public override IFirmwareHandler CreateFirmwareHandler()
        {
            IFirmwareHandler firmwareHandler = new GenericMulticast.Firmware.CMMT_AS_MP.FirmwareHandler(GetFirmwareFileExtensions(null)[0]);
            AttachBaseFirmwareHandlerProperties(firmwareHandler, null);
            return firmwareHandler;
        }
        #endregion
    }
}
