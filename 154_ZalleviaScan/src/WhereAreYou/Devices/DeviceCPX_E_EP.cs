/*
 * Recognizes a CPX-E-EP reply by a case-insensitive search of its Driver text. The constructor
 * gives DeviceCPX an empty product list, and the remaining overrides return fixed capability
 * answers.
 */
using System;
using System.Globalization;
using Zallevia.Scan.Protocol.WAY;
using System.Collections.Generic;

namespace Zallevia.Scan.WhereAreYou.Devices
{
	/// <summary>
	/// Zallevia CPX (electrical n/a) ethernetip device handler
	/// </summary>
    public class DeviceCPX_E_EP : DeviceCPX
    {

        public DeviceCPX_E_EP(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "19", new Guid("{14812DCB-A44F-4DC9-84BE-18C6BA22D126}"), "CPX-E-EP", true, scanHandler, new List<ProductInfo>())
		{
        }

        public override bool IsIPAddressSettingPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsDevice(WAYInfoV7 wayInfo)
        {
            // Driver is upper-cased with the invariant culture, so lowercase replies match too. A
            // null Driver throws.
            return wayInfo.Driver.ToUpper(CultureInfo.InvariantCulture).IndexOf("CPX-E-EP", StringComparison.InvariantCulture) != -1
                    || wayInfo.Driver.ToUpper(CultureInfo.InvariantCulture).IndexOf("CPX-E-EP", StringComparison.InvariantCulture) != -1;
        }

        public override int IPAddressConfigPossibility(ScanInformationVar wayInfo)
        {
            // Adds 2 to whatever flags the base computes, without clearing any.
            return base.IPAddressConfigPossibility(wayInfo) | 2;
        }

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }
    }
    
}
