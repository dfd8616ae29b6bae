/*
 * Recognizes a CPX-FB39 reply by searching its Driver text for the name. It builds on
 * DeviceCPX_FBxx with an empty product list, and its other overrides return constants.
 */
using System;
using System.Globalization;
using Zallevia.Scan.Protocol.WAY;
using System.Collections.Generic;

namespace Zallevia.Scan.WhereAreYou.Devices
{
	/// <summary>
	/// Zallevia CPX ethernetip device handler
	/// </summary>
    public class DeviceCPX_FB39 : DeviceCPX_FBxx
    {

        public DeviceCPX_FB39(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "17", new Guid("B9AC06EB-0D2B-4b12-9571-5700C8416F24"), "CPX-FB39", true, scanHandler, new List<ProductInfo>())
		{
        }

        public override bool IsIPAddressSettingPossible(ScanInformationVar device)
        {
            return true;
        }

        //Identify CPX-FB39 module
        public override bool IsDevice(WAYInfoV7 wayInfo)
        {
            // The upper-cased copy is searched, so the match ignores case. Text such as "x
            // cpx-fb39 y" is accepted.
            return wayInfo.Driver.ToUpper(CultureInfo.InvariantCulture).IndexOf("CPX-FB39", StringComparison.InvariantCulture) != -1;
		}

		public override int IPAddressConfigPossibility(ScanInformationVar wayInfo)
        {
            // OR with 2 adds one flag to the base result and never removes one.
            return base.IPAddressConfigPossibility(wayInfo) | 2;
		}

		public override bool IsPhysicalDevice(ScanInformationVar device)
		{
			return true;
		}
	}
}
