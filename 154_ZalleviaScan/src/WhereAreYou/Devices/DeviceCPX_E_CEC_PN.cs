/*
 * Describes one controller model with fixed capability answers, handing DeviceCPX its identity
 * values and the product list from the GenericUnicast handler of the same name. IsDevice depends
 * on that list through the inherited product lookup, and GetAppVersion reads the version out of
 * the reply's Driver text.
 */
using System;
using System.Collections.Generic;
using Zallevia.Scan.Protocol.WAY;

namespace Zallevia.Scan.WhereAreYou.Devices
{
    public class DeviceCPX_E_CEC_PN : DeviceCPX
    {
        public override string ToString()
        {
            return "CPX-E-CEC-...-PN";
        }

        public DeviceCPX_E_CEC_PN(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "15", new Guid("D4B596B6-2D61-4B93-8119-9D2B9E7EFA7B"), "CPX-E-CEC-PN", true, scanHandler, GenericUnicast.Devices.DeviceCPX_E_CEC_PN.SupportedDevices())
        {
        }

        public override string GetApplication()
        {
            return "CoDeSys V3";
        }

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }
        
        public override bool IsIPAddressSettingPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            return true;
        }

        protected override void AppendCategories(List<DeviceCategory> catList)
        {
            base.AppendCategories(catList);
            // Called after the base call, so Controller follows the inherited categories.
            catList.Add(DeviceCategory.Controller);
        }

        /// <summary>
        /// Driver must be non-null. After CR and LF are replaced by spaces, exactly two tokens are
        /// required. "PN 2.0" yields "2.0", and any other count returns the cleaned text unchanged.
        /// </summary>
        public override string GetAppVersion(WAYInfoV7 wayInfo)
        {
            String version = wayInfo.Driver.Replace('\r', ' ').Replace('\n', ' ');
            String[] splitted = version.Split(' ');
            if ((splitted.Length == 0) || (splitted.Length != 2)) return (version);
            return (splitted[1]);
        }

        public override bool IsDevice(WAYInfoV7 wayInfo)
        {
        	// Matching is by product lookup, not by text, so an empty product list from
        	// GenericUnicast would match nothing.
        	return GetProductInfo(wayInfo) != null;
        }

        public override int IPAddressConfigPossibility(ScanInformationVar wayInfo)
        {
            // OR only adds the value 2 and leaves the base flags intact.
            return base.IPAddressConfigPossibility(wayInfo) | 2;
        }
    }
}
