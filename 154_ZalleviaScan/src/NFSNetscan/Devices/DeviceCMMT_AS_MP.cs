/*
 * Device type for the CMMT-AS-MP group in the network scan, reusing the product information list
 * of the multicast CMMT-AS-MP type. The part number comes from the scanned NetInformationVar, and
 * the order code and type names are looked up in that list by part number. Firmware uses .pck
 * files. The handler for a scanned device is chosen by the safety type read from its order code,
 * while the other two overloads always create the standard handler. IP address setting is switched
 * off here, although the base allows it.
 */
using System;
using System.Collections.Generic;
using Zallevia.EditorSDK;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Data;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums;
using Zallevia.Scan.Net.Data;
using Zallevia.Scan.Utils;
using SwitchingInAndOutputType = Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums.SwitchingInAndOutputType;
using MotorControllerType = Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums.MotorControllerType;
using CoolingMethodType = Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums.CoolingMethodType;
using BusprotocolAndControlType = Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums.BusprotocolAndControlType;

namespace Zallevia.Scan.NFSNetscan.Devices
{
    public class DeviceCMMT_AS_MP : DeviceBase
    {
        private const string ProductGroup = "CMMT-AS-MP";

        public DeviceCMMT_AS_MP(IScanHandler scanHandler, ICommandManager commandManager) :
            base(commandManager, "23", new Guid("{40C98162-6449-4E63-88A2-2087E0C88995}"), ProductGroup, true, scanHandler, GenericMulticast.Devices.DeviceCMMT_AS_MP.ProductInfos)
        {
        }

        #region IDeviceType
        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return ProductGroup;
        }

        public override string GetPartNumber(ScanInformationVar device)
        {
            var netInformationVar = device as NetInformationVar;
            if (netInformationVar == null) return base.GetPartNumber(device);
            return Convert.ToString(netInformationVar.PartNumber);
        }

        /// <summary>
        /// The product list is searched only when the base reports UnknownProductKey, for an entry
        /// whose part number equals this device's. A match with a non-empty OrderCode replaces the
        /// base value; otherwise the base value is returned.
        /// </summary>
        public override string GetNOC(ScanInformationVar device)
        {
            string noc = base.GetNOC(device);
            if (UnknownProductKey.Equals(noc))
            {
                var productInfo = GetProductInformations(device).Find(pi => GetPartNumber(device).Equals(pi.PartNumber));
                if (productInfo != null && !string.IsNullOrEmpty(productInfo.OrderCode))
                {
                    return productInfo.OrderCode;
                }
            }
            return noc;
        }

        /// <summary>
        /// Returns the OrderCode of the first product whose part number, converted to an unsigned
        /// integer, equals appTypeId. With no match it returns the hardware type name "CMMT-AS-MP",
        /// and the display name uses the same lookup.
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
            get { return true; }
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
        /// Every CreateFirmwareHandler overload passes index 0 of this list, "pck", to its handler.
        /// </summary>
        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string> { "pck" };
        }

        /// <summary>
        /// The overload with a service provider and late binding path always creates the standard
        /// handler, whatever the safety type.
        /// </summary>
        public override IFirmwareHandler CreateFirmwareHandler(IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device)
        {
            IFirmwareHandler firmwareHandler = new GenericMulticast.Firmware.CMMT_AS_MP.FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
            AttachFirmwareHandlerProperties(firmwareHandler, serviceProvider, lateBindingPath, device);
            return firmwareHandler;
        }

        /// <summary>
        /// ControllerInfo is built with default values and then initialized from the device's order
        /// code; only its SafetyType is read. AdvancedSafety selects AdvancedSafetyFirmwareHandler,
        /// which also receives the device. Every other safety type, including Unknown, gets the
        /// standard handler.
        /// </summary>
        public override IFirmwareHandler CreateFirmwareHandler(ScanInformationVar device)
        {
            IFirmwareHandler firmwareHandler;
            var noc = GetNOC(device);
            var controllerInfo = new ControllerInfo(string.Empty, ControllerSafetyType.Unknown, MotorControllerType.Undefined, 0, 0, 0, 1, ControllerUnitType.NoDisplay, CoolingMethodType.InternalHeatsink, BusprotocolAndControlType.Undefined, SwitchingInAndOutputType.Undefined, string.Empty, String.Empty, String.Empty, 0);
            controllerInfo.Initialize(noc);
            if (controllerInfo.SafetyType == ControllerSafetyType.AdvancedSafety)
            {
                firmwareHandler = new AdvancedSafetyFirmwareHandler(device, GetFirmwareFileExtensions(device)[0]);
            }
            else
            {
                firmwareHandler = new GenericMulticast.Firmware.CMMT_AS_MP.FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
            }

            AttachBaseFirmwareHandlerProperties(firmwareHandler, device);
            return firmwareHandler;
        }

        /// <summary>
        /// With no device, the standard handler is created and base properties are attached with a
        /// null device.
        /// </summary>
        public override IFirmwareHandler CreateFirmwareHandler()
        {
            IFirmwareHandler firmwareHandler = new GenericMulticast.Firmware.CMMT_AS_MP.FirmwareHandler(GetFirmwareFileExtensions(null)[0]);
            AttachBaseFirmwareHandlerProperties(firmwareHandler, null);
            return firmwareHandler;
        }
        #endregion
    }
}
