/*
 * Describes a family of physical devices whose capabilities are mostly fixed. The hardware type
 * id, GUID, name and product list all come from the caller through the constructor. Only the ENGP
 * checks and the generic display string look at the scanned device: they need a
 * GenericMulticast.NetInformationVar that carries generic device information, wrap it in
 * GenericProtocolDeviceInformation and read the flags from it. The part number comes from the
 * product list when exactly one entry applies, and otherwise from the base class.
 */
using System.Collections.Generic;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;
using Zallevia.Scan.Protocol.Multicast;
using System;

namespace Zallevia.Scan.GenericUnicast.Devices
{
    /// <summary>
    /// Adds no fields and no state of its own; a subclass passes its identity and product entries
    /// through to DeviceBase.
    /// </summary>
    public class DeviceCPX_AP_A_Base : DeviceBase
    {
        public DeviceCPX_AP_A_Base(IScanHandler scanHandler, ICommandManager commandManager, string hardwareTypeId, Guid guid, string hardwareTypeName, List<ProductInfo> productInfos)
            : base(commandManager, hardwareTypeId, guid, hardwareTypeName, scanHandler, productInfos)
        {
        }

        public override bool SupportsInternetUpdate
        {
            get { return false; }
        }

        /// <summary>
        /// Returns false both for a device of another type and for one without generic device
        /// information, so the answer never comes from the base class.
        /// </summary>
        public override bool SupportsENGPoverENGT(ScanInformationVar device)
        {
            var netInfVar = device as Zallevia.Scan.GenericMulticast.NetInformationVar;
            if (netInfVar != null && netInfVar.ContainsGenericDeviceInformation)
            {
                var devInfo = new GenericProtocolDeviceInformation(netInfVar.GenericDeviceInformation);
                return devInfo.SupportsENGPoverENGT();
            }
            return false;
        }

        /// <summary>
        /// Uses the same checks as SupportsENGPoverENGT; only the flag that is read differs.
        /// </summary>
        public override bool SupportsENGP(ScanInformationVar device)
        {
            var netInfVar = device as Zallevia.Scan.GenericMulticast.NetInformationVar;
            if (netInfVar != null && netInfVar.ContainsGenericDeviceInformation)
            {
                var devInfo = new GenericProtocolDeviceInformation(netInfVar.GenericDeviceInformation);
                return devInfo.SupportsENGP();
            }
            return false;
        }

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// A new list is built on each call, so a caller may change it without affecting later
        /// calls.
        /// </summary>
        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string> { "ffwu" };
        }

 

        /// <summary>
        /// With zero or several product entries no single part number can be chosen, so the base
        /// class decides; a null list also goes to the base class.
        /// </summary>
        public override string GetPartNumber(ScanInformationVar device)
        {
            List<ProductInfo> productInfos = GetProductInformations(device);
            return productInfos != null && productInfos.Count == 1 ? productInfos[0].PartNumber : base.GetPartNumber(device);
        }

        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsRebootPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsTelnetSessionPossible(ScanInformationVar device)
        {
            return false;
        }

        public override bool IsDiagnosePossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsIdentificationPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsIPAddressSettingPossible(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// Returns an empty string, not the base text, when the device lacks generic information.
        /// Otherwise it adds two tab-aligned lines such as "ENGP:\t\tTrue" to the base text, each
        /// ending in Environment.NewLine.
        /// </summary>
        public override string GetGenericDisplayString(ScanInformationVar device, bool console)
        {
            string retVal = string.Empty;
            var d = device as Zallevia.Scan.GenericMulticast.NetInformationVar;
            if (d == null || !d.ContainsGenericDeviceInformation)
                return retVal;

            retVal = base.GetGenericDisplayString(device, console);
            GenericProtocolDeviceInformation deviceInfo = new GenericProtocolDeviceInformation(d.GenericDeviceInformation);
            retVal += "ENGP over ENGT:\t" + deviceInfo.SupportsENGPoverENGT() + Environment.NewLine;
            retVal += "ENGP:\t\t" + deviceInfo.SupportsENGP() + Environment.NewLine;

            return retVal;
        }
    }
}
