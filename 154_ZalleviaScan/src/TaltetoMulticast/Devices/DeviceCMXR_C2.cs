/*
 * Describes the CMXR-C2 multi-axis controller type, built directly on DeviceBase rather than on
 * the CECX base. The constructor registers one product entry. The overrides give fixed answers for
 * any device: no IP address setting, no firmware download, family CMXR, a dash as identcode, and a
 * fixed application name string.
 */
using Zallevia.Scan.Services;
using System;
using System.Collections.Generic;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.TaltetoMulticast.Devices
{
    public class DeviceCMXR_C2 : DeviceBase
    {
        public const string ID = "{E8167E83-B0DD-42fe-A30D-7BB41FF5591D}";

        public DeviceCMXR_C2(IScanHandler scanHandler, ICommandManager commandManager) : base(commandManager, "3", new Guid(ID), "CMXR-C2", true, scanHandler, new List<ProductInfo>()
        {
            { new ProductInfo(new Guid("{57444DF3-629E-41D8-9F5B-D7A873C41DAA}"), 1, "567869", "CMXR-C2", "Controller", "Multi-axis controller") }
        })
        {
        }
       
        public override int IPAddressConfigPossibility(ScanInformationVar plcInfo)
        {
            return 1;
        }

        public override string GetApplication()
        {
            return "TORNETOR";
        }

        public override bool IsIPAddressSettingPossible(ScanInformationVar device)
        {
            return false;
        }

        public override bool IsFirmwareDownloadPossible(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// Unlike the CECX devices, the description here is the first product entry's Description
        /// text, not its part number.
        /// </summary>
        public override string GetDescription(ScanInformationVar device)
        {
            return GetProductInformations(device)[0].Description;
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "CMXR";
        }

        public override string GetProductName(ScanInformationVar device)
        {
            return "CMXR-C2";
        }

        /// <summary>
        /// Both product lookups take index 0, so they rely on GetProductInformations returning at
        /// least one entry for the device.
        /// </summary>
        public override string GetPartNumber(ScanInformationVar device)
        {
            return GetProductInformations(device)[0].PartNumber;
        }

        public override string GetIdentcode(ScanInformationVar device)
        {
            return "-";
        }
    }
}
