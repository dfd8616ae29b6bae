/*
 * Handles the EX1C variant of the EtherNet/IP CTEU by matching its Driver text. The constructor
 * gives DeviceBase an empty product list, which is why the part number and family name are
 * returned as constants. Its match requires "EX1C", and DeviceCTEU_EP rejects any such text, so
 * the two handlers do not claim the same reply.
 */
using System;
using System.Globalization;
using Zallevia.Scan.Protocol.WAY;
using System.Collections.Generic;

namespace Zallevia.Scan.WhereAreYou.Devices
{
	/// <summary>
	/// Zallevia CTEU device handler
	/// </summary>
    public class DeviceCTEU_EP_EX1C : DeviceBase
    {
        public DeviceCTEU_EP_EX1C(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "36", new Guid("{41CC46B8-FE53-4539-BD7B-D6A96498492C}"), "CTEU-EP-EX1C", true, scanHandler, new List<ProductInfo>())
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
            // Either "CTEU-EIP-EX1C" or "CTEU-EP-EX1C" anywhere in the upper-cased Driver text
            // matches. Plain "CTEU-EP" does not.
            return wayInfo.Driver.ToUpper(CultureInfo.InvariantCulture).IndexOf("CTEU-EIP-EX1C", StringComparison.InvariantCulture) != -1
                    || wayInfo.Driver.ToUpper(CultureInfo.InvariantCulture).IndexOf("CTEU-EP-EX1C", StringComparison.InvariantCulture) != -1;
        }

        public override int IPAddressConfigPossibility(ScanInformationVar wayInfo)
        {
            // Adds 2 to the base flags, as DeviceCTEU_EP does.
            return base.IPAddressConfigPossibility(wayInfo) | 2;
        }

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "CTEU";
        }

        public override string GetPartNumber(ScanInformationVar device)
        {
            // A constant, because the empty product list leaves nothing to look up.
            return "8107591";
        }
    }
}
