/*
 * Recognizes a CPX-E-EC reply by a text match on its Driver field and answers capability queries
 * with constants. The constructor gives DeviceCPX an empty product list, so recognition rests on
 * IsDevice alone.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Zallevia.Scan.Protocol.WAY;

namespace Zallevia.Scan.WhereAreYou.Devices
{
    /// <summary>
    /// Zallevia CPX (electrical n/a) device handler
    /// </summary>
    public class DeviceCPX_E_EC : DeviceCPX
    {
        public DeviceCPX_E_EC(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "20", new Guid("{688DDDA0-1512-461B-A008-E91E808B7BFA}"), "CPX-E-EC", true, scanHandler, new List<ProductInfo>())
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
            // Invariant upper-casing makes the match case-insensitive whatever the machine's
            // culture. "cpx-e-ec v1" therefore matches, as does any Driver text containing the
            // name.
            return wayInfo.Driver.ToUpper(CultureInfo.InvariantCulture).IndexOf("CPX-E-EC", StringComparison.InvariantCulture) != -1
                    || wayInfo.Driver.ToUpper(CultureInfo.InvariantCulture).IndexOf("CPX-E-EC", StringComparison.InvariantCulture) != -1;
        }

        public override int IPAddressConfigPossibility(ScanInformationVar wayInfo)
        {
            // Returns 1 and ignores the base value, unlike sibling handlers that OR into it.
            return 1;
        }

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }
    }
}
