/*
 * Recognizes a CPX-FB36 reply by a text match on its Driver field. It builds on DeviceCPX_FBxx
 * with an empty product list and answers capability queries with constants.
 */
using System;
using System.Globalization;
using Zallevia.Scan.Protocol.WAY;
using System.Collections.Generic;

namespace Zallevia.Scan.WhereAreYou.Devices
{
	/// <summary>
	/// Zallevia FB36 DeviceNet device handler
	/// </summary>
    public class DeviceCPX_FB36 : DeviceCPX_FBxx
    {
        public DeviceCPX_FB36(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "11", new Guid("{936618C3-E39A-4152-BA00-00ED5C75E516}"), "CPX-FB36", true, scanHandler, new List<ProductInfo>())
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

        /// <summary>
        /// Driver is upper-cased with the invariant culture before the search, so any letter case
        /// matches. Driver must not be null.
        /// </summary>
        public override bool IsDevice(WAYInfoV7 wayInfo)
        {
            return wayInfo.Driver.ToUpper(CultureInfo.InvariantCulture).IndexOf("CPX-FB36", StringComparison.InvariantCulture) != -1;
        }

        public override int IPAddressConfigPossibility(ScanInformationVar wayInfo)
        {
            // The base result is kept and 2 is ORed in, so the flag is set even when the base
            // returns 0.
            return base.IPAddressConfigPossibility(wayInfo) | 2;
        }

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }
    }
}
