/*
 * Describes the CPX-E-PN model on top of DeviceCPX_Profinet. The public ID feeds the Guid passed
 * to the base, IsDevice matches the reply's Driver text, and fixed overrides supply firmware and
 * catalogue data. The constructor supplies an empty product list, so the part number and family
 * name are hard-coded here rather than looked up.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Zallevia.Scan.Protocol.WAY;

namespace Zallevia.Scan.WhereAreYou.Devices
{
    /// <summary>
    /// Zallevia CPX (electrical n/a) profinet device handler
    /// </summary>
    public class DeviceCPX_E_PN : DeviceCPX_Profinet
    {
        /// <summary>
        /// Public so other code can refer to this handler's Guid. The constructor parses it with
        /// new Guid, so it must stay in a valid Guid format.
        /// </summary>
        public const string ID = "{03329F26-8659-4FA5-91C9-B32BC48DA534}";

        public DeviceCPX_E_PN(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "23", new Guid(ID), "CPX-E-PN", true, scanHandler, new List<ProductInfo>())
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

        public override bool SupportsInternetUpdate
        {
            get { return true; }
        }
    
        /// <summary>
        /// A fresh one-element list is returned on each call, and the device argument is not used.
        /// </summary>
        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string> { "cpx-e-pn" };
        }

        public override bool IsDevice(WAYInfoV7 wayInfo)
        {
            // The case-insensitive substring test accepts any Driver text containing "CPX-E-PN",
            // including longer names.
            return wayInfo.Driver.ToUpper(CultureInfo.InvariantCulture).IndexOf("CPX-E-PN", StringComparison.InvariantCulture) != -1
                    || wayInfo.Driver.ToUpper(CultureInfo.InvariantCulture).IndexOf("CPX-E-PN", StringComparison.InvariantCulture) != -1;
        }

        public override int IPAddressConfigPossibility(ScanInformationVar wayInfo)
        {
            // ORs in 1, where the EtherNet/IP-style siblings add 2. The base flags survive either
            // way.
            return base.IPAddressConfigPossibility(wayInfo) | 1;
        }

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        public override string GetPartNumber(ScanInformationVar device)
        {
            // A constant for every device, because no product list is available to read it from.
            return "4080497";
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "CPX-E";
        }
    }
    
}
