/*
 * Device type for CMMO-ST, identified by a fixed GUID and a hardware type id passed as a decimal
 * string. It reports the CMMO family, allows launching the device home page, and maps three ident
 * codes to fixed part numbers.
 */
using System;
using Zallevia.Scan.Net.Data;

namespace Zallevia.Scan.NFSNetscan.Devices
{
    public class DeviceCMMO_ST : DeviceBase
    {
        public const string ID = "{D3389F0C-7B68-4218-984E-08FEC2C5B814}";
        public DeviceCMMO_ST(IScanHandler scanHandler, ICommandManager commandManager) :
            base(commandManager, Convert.ToString(117702927), new Guid(ID), "CMMO-ST", scanHandler)
        {
        }

        #region IDeviceType
        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "CMMO";
        }

        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// Ident codes are upper-cased with the invariant culture before comparing, so
        /// "cmmo-st-c5-1-lkp" also returns "1512320". A missing device, an empty ident code or any
        /// other code uses the base part number.
        /// </summary>
        public override string GetPartNumber(ScanInformationVar device)
        {
            var netInformationVar = device as NetInformationVar;
            if (netInformationVar == null || string.IsNullOrEmpty(netInformationVar.Identcode)) return base.GetPartNumber(device);
            #region Fake-safety-versions
            if (netInformationVar.Identcode.ToUpperInvariant() == "CMMO-ST-C5-1-DIOP") return "1512316";
            if (netInformationVar.Identcode.ToUpperInvariant() == "CMMO-ST-C5-1-DION") return "1512317";
            if (netInformationVar.Identcode.ToUpperInvariant() == "CMMO-ST-C5-1-LKP") return "1512320";
            #endregion
            return base.GetPartNumber(device);
        }
        #endregion
    }
}
