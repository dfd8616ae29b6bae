/*
 * Base device type for one hardware family. The constructor looks up an embedded PNG whose name is
 * built from the hardware type name and id, stores it in DeviceImages under the id, and marks the
 * device as not scannable. Every firmware handler is built with the first entry of
 * GetFirmwareFileExtensions, so a subclass that overrides that list changes the extension its
 * handlers get. Image lookups for the RS232 interface build a key per interface, return a cached
 * image if one exists, and otherwise load a fixed embedded PNG and store it under that key; other
 * interfaces fall through to the base type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Zallevia.EditorSDK;
using Zallevia.Scan.CIX.Firmware;
using Zallevia.Scan.Communication;
using Zallevia.Scan.Firmware;

namespace Zallevia.Scan.CIX.Devices
{
    public class DeviceBase : DeviceType
    {
        public DeviceBase(ICommandManager commandManager, string hardwareTypeId, Guid guid, string hardwareTypeName, bool visible, IScanHandler scanHandler)
            : base(commandManager, hardwareTypeId, guid, hardwareTypeName, visible, scanHandler, new List<ProductInfo>())
        {
            // The assembly of the runtime type is searched, so a subclass defined in another
            // assembly looks up its resources there. For example, name CPX-FB13 and id 1 give a
            // resource name ending in EmbeddedResources.CPX-FB13_1.png.
            var resourceAssembly = Assembly.GetAssembly(this.GetType());
            var resourceName = string.Format("Zallevia.Scan.CIX.EmbeddedResources.{0}_{1}.png", hardwareTypeName, hardwareTypeId);
            var rri = resourceAssembly.GetManifestResourceInfo(resourceName);

            // A missing image resource aborts construction with an exception, so each hardware
            // type name and id pair needs a matching embedded PNG.
            if (rri == null)
                throw new NullReferenceException(string.Format("The resource manifest for '{0}' was not found.", resourceName));

            DeviceImages.Add(hardwareTypeId, new DeviceImage(DeviceImageCache.GetCachedDeviceImage(resourceName, resourceAssembly)));

            HardwareFamilyName = "CPX";
            IsScanable = false;
        }

        /// <summary>
        /// Shorter constructor that always makes the device visible.
        /// </summary>
        public DeviceBase(ICommandManager commandManager, string hardwareTypeId, Guid guid, string hardwareTypeName, IScanHandler scanHandler)
            : this(commandManager, hardwareTypeId, guid, hardwareTypeName, true, scanHandler)
        {
        }

        public override bool IsFirmwareDownloadPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsVisibleInFwWizard(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// All three overloads take index 0 of GetFirmwareFileExtensions. They differ only in which
        /// properties are attached, and the parameterless overload passes null as the device.
        /// </summary>
        public override IFirmwareHandler CreateFirmwareHandler(IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device)
        {
            var handler = new FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
            AttachFirmwareHandlerProperties(handler, serviceProvider, lateBindingPath, device);
            return handler;
        }

        public override IFirmwareHandler CreateFirmwareHandler(ScanInformationVar device)
        {
            var handler = new FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
            AttachBaseFirmwareHandlerProperties(handler, device);
            return handler;
        }

        public override IFirmwareHandler CreateFirmwareHandler()
        {
            var handler = new FirmwareHandler(GetFirmwareFileExtensions(null)[0]);
            AttachBaseFirmwareHandlerProperties(handler, null);
            return handler;
        }
        #region Static

        /// <summary>
        /// Default extension list. Each CreateFirmwareHandler overload reads index 0, so an
        /// override must return at least one entry.
        /// </summary>
        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string> { "xml" };
        }

        /// <summary>
        /// ProtocolName, Code and SubCode are set by subclasses and read by the firmware handler
        /// when it connects.
        /// </summary>
        public string ProtocolName { get; protected set; }

        public int Code { get; protected set; }

        public int SubCode { get; protected set; }

        #endregion

        protected override void AppendCategories(List<DeviceCategory> catList)
        {
            base.AppendCategories(catList);
            catList.Add(DeviceCategory.CPX);
        }

        public override DeviceImage GetImage(InterfaceType interfaceType)
        {
            // Only RS232 gets the special image; any other interface uses the base lookup.
            if (interfaceType != RS232InterfaceType.Instance)
                return base.GetImage(interfaceType);

            var rs232ImageName = HardwareTypeName + "_" + HardwareTypeId + "_" + interfaceType;

            DeviceImage deviceImage;
            // The key includes the interface, so once the resource is found it is loaded only once
            // per device type and interface.
            if (DeviceImages.TryGetValue(rs232ImageName, out deviceImage))
                return deviceImage;

            var assembly = Assembly.GetAssembly(GetType());
            var rri = assembly.GetManifestResourceInfo("Zallevia.Scan.CIX.EmbeddedResources.CPX+USB.png");
            if (rri != null)
            {
                DeviceImages[rs232ImageName] = deviceImage = new DeviceImage(DeviceImageCache.GetCachedDeviceImage("Zallevia.Scan.CIX.EmbeddedResources.CPX+USB.png",
                    assembly))
                                                             { Name = "CPX+USB.png" };
                return deviceImage;
            }

            // Null is returned, not the base image, when the RS232 resource is missing.
            return null;
        }

        public override DeviceImage GetAccessoryImage(InterfaceType interfaceType)
        {
            // Same cache-then-load pattern as GetImage, but the key has an Accessory_ prefix so
            // device and accessory images for one interface don't collide. Here the executing
            // assembly is searched, not the runtime type's assembly.
            if (interfaceType == RS232InterfaceType.Instance)
            {
                var accessoryName = "Accessory_" + HardwareTypeName + "_" + HardwareTypeId + "_" + interfaceType;
                DeviceImage deviceImage;

                if (DeviceImages.TryGetValue(accessoryName, out deviceImage))
                    return deviceImage;

                var assembly = Assembly.GetExecutingAssembly();
                var rri = assembly.GetManifestResourceInfo("Zallevia.Scan.CIX.EmbeddedResources.USBAdapter1.png");
                if (rri != null)
                {
                    DeviceImages[accessoryName] = deviceImage = new DeviceImage(DeviceImageCache.GetCachedDeviceImage("Zallevia.Scan.CIX.EmbeddedResources.USBAdapter1.png",
                        assembly));
                    return deviceImage;
                }
            }

            // Reached for non-RS232 interfaces and when the accessory resource is missing.
            return base.GetAccessoryImage(interfaceType);
        }

    }
}
