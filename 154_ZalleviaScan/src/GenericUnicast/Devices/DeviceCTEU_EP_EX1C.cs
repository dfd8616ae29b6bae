/*
 * Represents the CTEU-EP-EX1C variant of the CTEU-EP family with a single product entry under
 * application type 2. It shares the family's GUID and hardware type name. IsDevice matches only
 * when the hardware type id fits and a product entry is found, which is how the family's variant
 * search tells this class apart from the other CTEU-EP variant. The image is always the one for
 * its single enum member.
 */
using System;
using System.Collections.Generic;
using Zallevia.Scan.Interfaces;
using static Zallevia.Scan.Protocol.Multicast.ProtocolDefinitions;

namespace Zallevia.Scan.GenericUnicast.Devices
{

    public class DeviceCTEU_EP_EX1C : DeviceCTEU_EP_Base
    {

        /// <summary>
        /// The value 2 is the application type of the only product entry in SupportedDevices.
        /// </summary>
        private enum DeviceVariants
        {
            CTEU_EP_EX1C = 2,
        }

        public DeviceCTEU_EP_EX1C(IScanHandler scanHandler, ICommandManager commandManager)
            : base(scanHandler, commandManager, new Guid(ID), HARDWARE_TYPE_NAME, SupportedDevices())
        {
            AddImages(typeof(DeviceCTEU_EP_EX1C.DeviceVariants), "Zallevia.Scan.GenericUnicast.EmbeddedResources");
        }

        internal static List<ProductInfo> SupportedDevices()
        {
            return new List<ProductInfo>() {new ProductInfo(new Guid("{C0CAD989-6E09-473C-AE02-EDCBA61BFB07}"), (uint)DeviceVariants.CTEU_EP_EX1C, "8107591", "CTEU-EP-EX1C", "Busmodul", "Fieldbus Module CTEU-EP-EX1C")
                                           };
        }

        /// <summary>
        /// The hardware type id check alone would also accept other family members; the product
        /// entry lookup narrows it to this variant.
        /// </summary>
        public override bool IsDevice(ScanInformationVar device)
        {

            var netDevice = (Zallevia.Scan.GenericMulticast.NetInformationVar)device;             // cast into GenericMulticast.NetInformationVar
            if (netDevice == null || netDevice.HardwareTypeId != Convert.ToInt32(HardwareTypeId))
                return false;

            return GetProductInfo(device) != null;
        }

        public override DeviceImage Image600x400(ScanInformationVar device)
        {

            // The device is not consulted: with only one enum member, only one image is
            // registered.
            string name = GetDeviceImageName(Enum.GetName(typeof(DeviceVariants), DeviceVariants.CTEU_EP_EX1C));
            return DeviceImages[name];
        }

        public override string ToString()
        {
            return "CTEU-EP-EX1C";
        }
    }
}
