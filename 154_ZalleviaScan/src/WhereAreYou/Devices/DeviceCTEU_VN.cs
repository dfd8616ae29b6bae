/*
 * Recognizes a CTEU-VN reply by a case-insensitive search of its Driver text. The constructor
 * gives DeviceBase an empty product list, and the remaining overrides return fixed capability
 * answers.
 */
using System;
using System.Collections.Generic;using System.Globalization;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Protocol.WAY;

namespace Zallevia.Scan.WhereAreYou.Devices
{
	/// <summary>
	/// Zallevia CTEU-VN device handler
	/// </summary>
    public class DeviceCTEU_VN : DeviceBase
    {
        public DeviceCTEU_VN(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "21", new Guid("{94DC9BD0-37E2-4C42-AF59-2B0D202C65D7}"), "CTEU-VN", true, scanHandler, new List<ProductInfo>())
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
            // Driver is upper-cased with the invariant culture before the search, so any letter
            // case matches. A null Driver throws.
            return wayInfo.Driver.ToUpper(CultureInfo.InvariantCulture).IndexOf("CTEU-VN", StringComparison.InvariantCulture) != -1;
        }

        public override int IPAddressConfigPossibility(ScanInformationVar wayInfo)
        {
            // Bitwise OR keeps the base flags and adds 2.
            return base.IPAddressConfigPossibility(wayInfo) | 2;
        }

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }
    }
}
