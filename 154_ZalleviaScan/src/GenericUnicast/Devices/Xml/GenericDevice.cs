using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Zallevia.Scan.GenericUnicast.Devices.Xml
{
    /// <summary>
    /// This class contains current devices supporting HeaderVer = 2
    /// Device members in xml file contains information of different devices' GUID,name and capabilities
    /// </summary>
    public class GenericDevice
    {
        /// <summary>
        /// AppTypeID field of netinfo
        /// </summary>
        public string HardwareTypeId { get; set; }

        /// <summary>
        /// GUID to be Displayed for the device, it should match the guid present in CtkEquipmentDatabase.xml
        /// </summary>
        public Guid Guid { get; set; }

        /// <summary>
        /// HardwareTypeNameAlter to be displayed for the device, most similar to "SiteSymbol" in CtkEquipmentDatabase.xml
        /// </summary>
        public string HardwareTypeName { get; set; }
        
        /// <summary>
        /// Family Name to be displayed for the device in SW modules (i.e "CECC-X")
        /// </summary>
        public string ProductFamilyName { get; set; }

        /// <summary>
        /// Description to be displayed for the device, most similar to "ProductName" in CtkEquipmentDatabase.xml
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Valid Firmware extentions for a device, i.e Xfawu,ffwu, ZYNQf
        /// </summary>
        [XmlArrayItem(Type = typeof(string), ElementName = "FirmwareFileExtension")]
        public List<string> FirmwareFileExtensions { get; set; }

        /// <summary>
        /// Bool flag which tells if the device is a physicalDevice -> enabling Scan,User,Password once they are added to Scan Module
        /// till then the flag should be false
        /// </summary>
        public bool IsPhysicalDevice { get; set; }
    }
}
