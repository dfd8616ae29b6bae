/*
 * Represents the EtherNet/IP members of the CPX-E-CEC family. It reuses the family's GUID and
 * hardware type name and supplies four product entries, two per model, under application types 4,
 * 5, 41 and 51. IsDevice accepts a scanned device only when its hardware type id matches and a
 * product entry is found, which is how DeviceCPX_E_CEC_Base picks this variant. Type names are
 * derived from the enum member names, both application types of a model share one image, and the
 * four EP types get update timeouts that differ from the default.
 */
using System;
using System.Collections.Generic;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.Interfaces;
using static Zallevia.Scan.Protocol.Multicast.ProtocolDefinitions;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Translation;
using Zallevia.Scan.Services;
using Zallevia.Scan.GenericUnicast.Services;

namespace Zallevia.Scan.GenericUnicast.Devices
{
    public class DeviceCPX_E_CEC_EP : DeviceCPX_E_CEC_Base
    {
        /// <summary>
        /// Each model appears twice: 4 and 41 are C1, 5 and 51 are M1. The trailing underscore
        /// keeps the enum names distinct, and GetDeviceTypeName removes it again.
        /// </summary>
        public enum DeviceVariants
        {
            CPX_E_CEC_C1_EP = 4,
            CPX_E_CEC_M1_EP = 5,
            CPX_E_CEC_C1_EP_ = 41,
            CPX_E_CEC_M1_EP_ = 51,
        }

        private const string ProductGroup = "Controller";
        private const string ProductGroupDescription = "Zallevia CODESYS Controller with EtherNet/IP";

        public DeviceCPX_E_CEC_EP(IScanHandler scanHandler, ICommandManager commandManager)
            : base(scanHandler, commandManager, new Guid(DeviceCPX_E_CEC_Base.ID),DeviceCPX_E_CEC_Base.HARDWARE_TYPE_NAME, SupportedDevices())
        {
            // Registers images named after the enum members; Image600x400 later finds them through
            // GetDeviceImageName of a member name.
            AddImages(typeof(DeviceCPX_E_CEC_EP.DeviceVariants), "Zallevia.Scan.GenericUnicast.EmbeddedResources");
        }

        /// <summary>
        /// Entries for the same model share part number and name but have separate GUIDs and
        /// application types.
        /// </summary>
        internal static List<ProductInfo> SupportedDevices()
        {
            return new List<ProductInfo>() {new ProductInfo(new Guid("{6571BE7C-6126-4A59-B3D4-D2CB9F660B7F}"), (uint)DeviceVariants.CPX_E_CEC_C1_EP, "4252742", "CPX-E-CEC-C1-EP", ProductGroup, ProductGroupDescription),
                                            new ProductInfo(new Guid("{51CD7D2E-03B2-4BA9-A0CD-0E85CA1CAC81}"), (uint)DeviceVariants.CPX_E_CEC_M1_EP, "4252744", "CPX-E-CEC-M1-EP", ProductGroup, ProductGroupDescription),
 
                                            new ProductInfo(new Guid("{513C5D85-B2E6-4DA6-9878-FF661E3832E9}"), (uint)DeviceVariants.CPX_E_CEC_C1_EP_, "4252742", "CPX-E-CEC-C1-EP", ProductGroup, ProductGroupDescription),
                                            new ProductInfo(new Guid("{503F14BA-45BF-4465-AE0D-85DDFF4B89ED}"), (uint)DeviceVariants.CPX_E_CEC_M1_EP_, "4252744", "CPX-E-CEC-M1-EP", ProductGroup, ProductGroupDescription)
                                            };
        }

        /// <summary>
        /// HardwareTypeId is held as a string such as "18" and is converted to int for the
        /// comparison.
        /// </summary>
        public override bool IsDevice(ScanInformationVar device)
        {

            Zallevia.Scan.GenericMulticast.NetInformationVar netDevice = (Zallevia.Scan.GenericMulticast.NetInformationVar)device;             // cast into GenericMulticast.NetInformationVar
            if (netDevice == null || (netDevice.HardwareTypeId != Convert.ToInt32(HardwareTypeId)))
                return false;

            return GetProductInfo(device) != null;
        }

        /// <summary>
        /// For appTypeId 41 the member name is "CPX_E_CEC_C1_EP_", which becomes "CPX-E-CEC-C1-EP-"
        /// and is trimmed to "CPX-E-CEC-C1-EP". For appTypeId 7 no member exists, Enum.GetName
        /// returns null, and HardwareTypeName is returned.
        /// </summary>
        public override string GetDeviceTypeName(uint appTypeId)
        {
            var variant = (DeviceVariants)appTypeId;
            string variantName = Enum.GetName(typeof(DeviceCPX_E_CEC_EP.DeviceVariants), variant);
            return variantName != null ? variantName.Replace('_', '-').TrimEnd(new char[] { '-' }) : HardwareTypeName;
        }

        public override string GetDeviceTypeDisplayName(uint appTypeId)
        {
            return GetDeviceTypeName(appTypeId);
        }

        public override string ToString()
        {
            return HardwareTypeName + "-...-EP";
        }

        /// <summary>
        /// Images exist only for the C1 and M1 members. Types 41 and 51 use the images of 4 and 5,
        /// and any other application type shows the C1 image, which is also the image when device
        /// is null.
        /// </summary>
        public override DeviceImage Image600x400(ScanInformationVar device)
        {
            Zallevia.Scan.GenericMulticast.NetInformationVar device_net = (Zallevia.Scan.GenericMulticast.NetInformationVar)device;

            string name = GetDeviceImageName(Enum.GetName(typeof(DeviceVariants), DeviceVariants.CPX_E_CEC_C1_EP));
            if (device != null)
            {
                switch (device_net.ApplicationType)
                {
                    case (uint)DeviceVariants.CPX_E_CEC_C1_EP:
                    case (uint)DeviceVariants.CPX_E_CEC_C1_EP_:
                        name = GetDeviceImageName(Enum.GetName(typeof(DeviceVariants), DeviceVariants.CPX_E_CEC_C1_EP));
                        break;
                    case (uint)DeviceVariants.CPX_E_CEC_M1_EP:
                    case (uint)DeviceVariants.CPX_E_CEC_M1_EP_:
                        name = GetDeviceImageName(Enum.GetName(typeof(DeviceVariants), DeviceVariants.CPX_E_CEC_M1_EP));
                        break;
                    default:
                        name = GetDeviceImageName(Enum.GetName(typeof(DeviceVariants), DeviceVariants.CPX_E_CEC_C1_EP));
                        break;
                }

            }
            // Indexing DeviceImages by name relies on AddImages in the constructor having
            // registered that name.
            return DeviceImages[name];
        }


        /// <summary>
        /// A null device or an unknown application type gets the default timeouts (10, 15, 60,
        /// 300). All four EP application types get values that differ only in the last constructor
        /// argument, 250 instead of 300.
        /// </summary>
        public override UpdateTimeouts GetUpdateTimeouts(ScanInformationVar device)
        {
            UpdateTimeouts uTimeouts = new UpdateTimeouts(10, 15, 60, 300);

            if (device == null)
                return uTimeouts;

            var device_net = (Zallevia.Scan.GenericMulticast.NetInformationVar)device;
            switch (device_net.ApplicationType)
            {
                case (uint)DeviceVariants.CPX_E_CEC_C1_EP:
                case (uint)DeviceVariants.CPX_E_CEC_M1_EP:
                case (uint)DeviceVariants.CPX_E_CEC_C1_EP_:
                case (uint)DeviceVariants.CPX_E_CEC_M1_EP_:
                    return new UpdateTimeouts(10, 15, 60, 250);

                default:
                    break;
            }
            return uTimeouts;
        }
    }
}
