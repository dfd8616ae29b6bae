using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Net.NetworkInformation;

using WAYVersions = Zallevia.Scan.Protocol.WAY;

namespace Zallevia.Scan.WhereAreYou.Devices
{
    /// <summary>
    /// Where-are-you representation of the CPX-E-CEC
    /// </summary>
    public class DeviceCPX_E_CEC : DeviceCPX
    {
        #region Constructors

        public override string ToString()
        {
            return "CPX-E-CEC-...-EP/PN";
        }

        /// <summary>
        /// The family ID and the supported variant list come from the GenericUnicast device class,
        /// so both scan layers recognise the same four variants.
        /// </summary>
        public DeviceCPX_E_CEC(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "15", 
                new Guid(Zallevia.Scan.GenericUnicast.Devices.DeviceCPX_E_CEC.ID), 
                "CPX-E-CEC", 
                true, scanHandler,Zallevia.Scan.GenericUnicast.Devices.DeviceCPX_E_CEC.SupportedDevices())
        {   
        }

        public override string GetApplication()
        {
 	         return "CoDeSys V3";
        }

        /// <summary>
        /// controllers are physical devices
        /// </summary>
        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }
        
        /// <summary>
        /// controllers are IP configurable
        /// </summary>
        public override bool IsIPAddressSettingPossible(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// controllers have homepages
        /// </summary>
        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// adds the controller category
        /// </summary>
        protected override void AppendCategories(List<DeviceCategory> catList)
        {
            base.AppendCategories(catList);
            // The base categories come first and Controller is appended after them, so a caller
            // reading the list in order sees the inherited entries before it.
            catList.Add(DeviceCategory.Controller);
        }

        #region ISSupportWAY Members

        /// <summary>
        /// identifies a HW-instance on base of WAYInfo
        /// </summary>
        public override bool IsDevice(WAYVersions.WAYInfoV7 wayInfo)
        {
            // A device counts as this type only when its WAY info resolves to one of the supported
            // product entries; any other application type gives null and false.
            return (GetProductInfo(wayInfo) != null);
        }
        #endregion ISSupportWAY Members

        #region ISSupportIPAddressConfigurationMask Members
        /// <summary>
        /// returns the base configuration mask with the flag 2 set
        /// </summary>
        public override int IPAddressConfigPossibility(ScanInformationVar wayInfo)
        {
            // Bit 2 is added on top of whatever the base mask allows, so base flags are kept and
            // setting the bit twice changes nothing.
            return (base.IPAddressConfigPossibility(wayInfo) | 2);
        }
        #endregion ISSupportIPAddressConfigurationMask Members

        #endregion
    }
}
