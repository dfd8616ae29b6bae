/*
 * Adapts a GenericDevice description from the Xml namespace to the device-type interface. Its
 * identity, meaning hardware type id, GUID and name, is taken from that description when it is
 * constructed. The physical-device flag, family name, description and firmware extensions are read
 * from the description on every call. Product infos are passed in separately rather than taken
 * from the description.
 */
using Zallevia.Scan.GenericUnicast.Devices.Xml;
using Zallevia.Scan.Protocol.Multicast;
using System.Collections.Generic;

namespace Zallevia.Scan.GenericUnicast.Devices
{
    public class GenericProxyDevice : DeviceBase
    {
        /// <summary>
        /// Kept for the object's lifetime; every override reads from it and ignores its device
        /// argument.
        /// </summary>
        private readonly GenericDevice _genericDevice;

        /// <summary>
        /// genericDevice is dereferenced in the base call, so it must not be null.
        /// </summary>
        public GenericProxyDevice(GenericDevice genericDevice, IScanHandler scanHandler, ICommandManager commandManager, List<ProductInfo> productInfos) : base(commandManager, genericDevice.HardwareTypeId, genericDevice.Guid, genericDevice.HardwareTypeName, scanHandler, productInfos)
        {
            _genericDevice = genericDevice;
        }

        #region Features

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return _genericDevice.IsPhysicalDevice;
        }

        #endregion

        #region Display

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return _genericDevice.ProductFamilyName;
        }

        public override string GetDescription(ScanInformationVar device)
        {
            return _genericDevice.Description;
        }

        /// <summary>
        /// DeviceBase.CreateFirmwareHandler takes the first entry of this list, so the description
        /// must list at least one extension.
        /// </summary>
        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return _genericDevice.FirmwareFileExtensions;
        }

        #endregion
    }
}
