/*
 * Describes one controller model to the scan framework. The constructor passes fixed identity
 * values and the product list of the GenericUnicast handler of the same name to DeviceCPX, and
 * most overrides answer capability queries with constants. Recognition uses the inherited product
 * lookup, and the version comes from the reply's Driver text.
 */
using System;
using System.Collections.Generic;
using Zallevia.Scan.Protocol.WAY;

namespace Zallevia.Scan.WhereAreYou.Devices
{
    public class DeviceCPX_E_CEC_EP : DeviceCPX
    {
        public override string ToString()
        {
            return "CPX-E-CEC-...-EP";
        }

        public DeviceCPX_E_CEC_EP(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "35", new Guid("D4B596B6-2D61-4B93-8119-9D2B9E7EFA7B"), "CPX-E-CEC-EP", true, scanHandler, Zallevia.Scan.GenericUnicast.Devices.DeviceCPX_E_CEC_EP.SupportedDevices())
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
            // Base categories are added first and Controller after them, so Controller ends the
            // list.
            base.AppendCategories(catList);
            catList.Add(DeviceCategory.Controller);
        }

        /// <summary>
        /// Driver must not be null. CR and LF become spaces before the split, so "X 3.5" gives
        /// "3.5", while "A B C" or "A\r\nB" (three tokens, one of them empty) return the whole
        /// cleaned text.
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
        	// True only when GetProductInfo finds an entry, so the replies that match depend on
        	// the product list handed to the base.
        	return GetProductInfo(wayInfo) != null;
        }

        public override int IPAddressConfigPossibility(ScanInformationVar wayInfo)
        {
            // Bitwise OR keeps every flag the base sets and adds 2.
            return base.IPAddressConfigPossibility(wayInfo) | 2;
        }
    }    
}
