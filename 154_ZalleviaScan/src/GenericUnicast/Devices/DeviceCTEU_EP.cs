/*
 * Describes the CTEU-EP fieldbus module on top of DeviceCTEU_EP_Base, supplying its GUID, name and
 * one-product table. IsDevice accepts a scanned device only when its hardware type id equals this
 * type's id parsed as an integer and the device also maps to a known ProductInfo. The image is
 * always the single CTEU_EP picture registered in the constructor.
 */
using System;
using System.Collections.Generic;
using Zallevia.Scan.GenericMulticast;
using static Zallevia.Scan.Protocol.Multicast.ProtocolDefinitions;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.Services;

namespace Zallevia.Scan.GenericUnicast.Devices
{
    public class DeviceCTEU_EP : DeviceCTEU_EP_Base
    {
        private enum DeviceVariants
        {
            CTEU_EP = 1
        }

        public DeviceCTEU_EP(IScanHandler scanHandler, ICommandManager commandManager)
            : base(scanHandler, commandManager, new Guid("{41CC46B8-FE53-4539-BD7B-D6A96498492C}"), "CTEU-EP", SupportedDevices())
        {
            AddImages(typeof(DeviceVariants), "Zallevia.Scan.GenericUnicast.EmbeddedResources");
        }

        /// <summary>
        /// HARDWARE_TYPE_NAME comes from the base class. The single entry has application type 1
        /// and order number 2798071.
        /// </summary>
        internal static List<ProductInfo> SupportedDevices()
        {
            return new List<ProductInfo>()
            {
                new ProductInfo(new Guid("{D37B6DD3-9605-40E1-BBB7-AD8BA7790BE2}"),1, "2798071", HARDWARE_TYPE_NAME,"Busmodul", "Fieldbus Module CTEU-EP"),
            };
        }

        /// <summary>
        /// Works in two steps: first it compares hardware type ids, converting the HardwareTypeId
        /// string with Convert.ToInt32, then it requires a ProductInfo match. A device of the right
        /// hardware type but an unknown application type is therefore rejected.
        /// </summary>
        public override bool IsDevice(ScanInformationVar device)
        {
            NetInformationVar netdevice = (NetInformationVar)device;
            if (netdevice == null || (netdevice.HardwareTypeId != Convert.ToInt32(HardwareTypeId))) return false;
            return GetProductInfo(device) != null;
        }

        #region Display

        /// <summary>
        /// The device is not consulted, since there is only one variant.
        /// </summary>
        public override DeviceImage Image600x400(ScanInformationVar device)
        {
            string resource = GetDeviceImageName(Enum.GetName(typeof(DeviceVariants), DeviceVariants.CTEU_EP));
            return DeviceImages[resource];
        }

        public override string ToString()
        {
            return HARDWARE_TYPE_NAME;
        }
        #endregion
    }
}
