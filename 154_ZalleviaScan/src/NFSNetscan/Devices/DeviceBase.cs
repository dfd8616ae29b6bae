/*
 * Shared base for the network-scan device types. Each constructor forwards to DeviceType, then
 * requires an embedded PNG named after the hardware type name and registers its cached image under
 * the hardware type id. It supplies defaults the subclasses may override: addresses become
 * NetInformationVar objects, and a scanned entry matches when its numeric hardware type id does.
 * It also enables IP address setting with a reboot, disables DNS server setting and adds the
 * ElectricDrive category.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.Scan.Net.Data;
using Zallevia.Scan.Utils;

namespace Zallevia.Scan.NFSNetscan.Devices
{
    public class DeviceBase : DeviceType
    {
        /// <summary>
        /// Form for device types without product information; an empty list is passed to the base.
        /// </summary>
        public DeviceBase(ICommandManager commandManager, string hardwareTypeId, Guid guid, string hardwareTypeName, bool visible, IScanHandler scanHandler) :
            base(commandManager, hardwareTypeId, guid, hardwareTypeName, visible, scanHandler, new List<ProductInfo>())
        {
            // GetType() returns the runtime subclass, so the image is looked up in that subclass's
            // assembly. For "CMMO-ST" the name is
            // "Zallevia.Scan.NFSNetscan.EmbeddedResources.CMMO-ST.png". A missing resource throws,
            // so the device type cannot be constructed.
            Assembly assembly = Assembly.GetAssembly(GetType());
            string resourceManager = "Zallevia.Scan.NFSNetscan.EmbeddedResources." + hardwareTypeName + ".png";
            var resource = assembly.GetManifestResourceInfo(resourceManager);
            if (resource == null)
                throw new NullReferenceException("The resource manifest for '" + resourceManager + "' was not found.");

            DeviceImages.Add(hardwareTypeId, new DeviceImage(DeviceImageCache.GetCachedDeviceImage(resourceManager, assembly)));
        }

        /// <summary>
        /// Same image lookup as above, with product information supplied by the subclass.
        /// </summary>
        public DeviceBase(ICommandManager commandManager, string hardwareTypeId, Guid guid, string hardwareTypeName, bool visible, IScanHandler scanHandler, List<ProductInfo> productInfos) :
            base(commandManager, hardwareTypeId, guid, hardwareTypeName, visible, scanHandler, productInfos)
        {
            Assembly assembly = Assembly.GetAssembly(GetType());
            string resourceManager = "Zallevia.Scan.NFSNetscan.EmbeddedResources." + hardwareTypeName + ".png";
            var resource = assembly.GetManifestResourceInfo(resourceManager);
            if (resource == null)
                throw new NullReferenceException("The resource manifest for '" + resourceManager + "' was not found.");

            DeviceImages.Add(hardwareTypeId, new DeviceImage(DeviceImageCache.GetCachedDeviceImage(resourceManager, assembly)));
        }

        /// <summary>
        /// Convenience form that makes the device visible and supplies no product information.
        /// </summary>
        public DeviceBase(ICommandManager commandManager, string hardwareTypeId, Guid guid, string hardwareTypeName, IScanHandler scanHandler) :
            this(commandManager, hardwareTypeId, guid, hardwareTypeName, true, scanHandler)
        {
        }

        #region IDeviceType

        /// <summary>
        /// An IP address takes precedence. Otherwise, a string for which IsValidMAC returns
        /// non-empty is treated as a MAC address, and anything else gives null.
        /// </summary>
        public override object CreateDevice(string address)
        {
            if (AddressValidation.IsValidIPAddress(address))
                return new NetInformationVar(address, string.Empty, this);
            if (!string.IsNullOrEmpty(AddressValidation.IsValidMAC(address)))
                return new NetInformationVar(string.Empty, address, this);
            return null;
        }

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsIdentificationPossible(ScanInformationVar device)
        {
            return (device == null || device.IsScanned) ? true : false;
        }

        public override bool IsIPAddressSettingPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device)
        {
            return true;
        }

        protected override void AppendCategories(List<DeviceCategory> catList)
        {
            base.AppendCategories(catList);
            catList.Add(DeviceCategory.ElectricDrive);
        }

        public override int IPAddressConfigPossibility(ScanInformationVar scanInformationVar)
        {
            // Adds the IPAddress flag to whatever the base reports, by bitwise OR.
            return base.IPAddressConfigPossibility(scanInformationVar) | (int)IPAddressSettings.IPAddress;
        }

        public override bool IsDNSServerSettingPossible(ScanInformationVar informationVar)
        {
            return false;
        }

        public override bool IsDevice(ScanInformationVar device)
        {
            var netInformationVar = device as NetInformationVar;
            // HardwareTypeId is held as a decimal string, so "23" becomes 23 before the
            // comparison. An entry that is not a NetInformationVar never matches.
            return netInformationVar != null && netInformationVar.HardwareTypeId == Convert.ToInt32(HardwareTypeId);
        }

        public override INetworkPropertiesManager GetNetworkPropertiesManager(ScanInformationVar scanInformationVar, IEditorServiceProvider serviceProvider)
        {
            return new NetworkPropertiesManager(scanInformationVar as NetInformationVar, serviceProvider);
        }

        #endregion
    }
}
