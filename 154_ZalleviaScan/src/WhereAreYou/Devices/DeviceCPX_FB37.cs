/*
 * Recognizes a CPX-FB37 reply by a substring search of its Driver text. The handler sits on
 * DeviceCPX_FBxx with an empty product list and returns fixed capability answers.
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
    public class DeviceCPX_FB37 : DeviceCPX_FBxx
    {

	    public DeviceCPX_FB37(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "16", new Guid("{FC923994-9113-471c-B0BE-E0E67F0BB3AB}"), "CPX-FB37", true, scanHandler, new List<ProductInfo>())
		{
        }

        public override bool IsIPAddressSettingPossible(ScanInformationVar device)
        {
            return true;
        }

        //Identify CPX-FB37 module
        public override bool IsDevice(WAYInfoV7 wayInfo)
        {

            // The invariant-culture upper-casing makes "cpx-fb37" match as well. The search fails
            // only if the name is absent, and it throws on a null Driver.
            return wayInfo.Driver.ToUpper(CultureInfo.InvariantCulture).IndexOf("CPX-FB37", StringComparison.InvariantCulture) != -1;
		}

		public override int IPAddressConfigPossibility(ScanInformationVar wayInfo)
        {
            // Bitwise OR adds 2 and keeps every bit the base set.
            return base.IPAddressConfigPossibility(wayInfo) | 2;
		}

		public override bool IsPhysicalDevice(ScanInformationVar device)
		{
			return true;
		}
	}
}
