/*
 * Represents the PROFINET members of the CPX-E-CEC family. It reuses the family's GUID and
 * hardware type name and supplies four product entries, two per model, under application types 2,
 * 3, 21 and 31. IsDevice accepts a device only when its hardware type id matches and a product
 * entry is found, so DeviceCPX_E_CEC_Base picks this variant for those types. Type names are built
 * from the enum member names, and both application types of a model share one image. Unlike the EP
 * variant, GetUpdateTimeouts yields the same values for every device.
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
    public class DeviceCPX_E_CEC_PN : DeviceCPX_E_CEC_Base
    {
        /// <summary>
        /// Each model appears twice: 2 and 21 are C1, 3 and 31 are M1. The trailing underscore
        /// keeps the enum names distinct, and GetDeviceTypeName removes it again.
        /// </summary>
        public enum DeviceVariants
        {
            CPX_E_CEC_C1_PN = 2,
            CPX_E_CEC_M1_PN = 3,
            CPX_E_CEC_C1_PN_ = 21,
            CPX_E_CEC_M1_PN_ = 31,
        }

        private const string ProductGroup = "Controller";
        private const string ProductGroupDescription = "Zallevia CODESYS Controller with PROFINET and EtherCAT";

        public DeviceCPX_E_CEC_PN(IScanHandler scanHandler, ICommandManager commandManager)
            : base(scanHandler, commandManager, new Guid(DeviceCPX_E_CEC_Base.ID),DeviceCPX_E_CEC_Base.HARDWARE_TYPE_NAME, SupportedDevices())
        {
            // Registers images named after the enum members; Image600x400 later finds them through
            // GetDeviceImageName of a member name.
            AddImages(typeof(DeviceCPX_E_CEC_PN.DeviceVariants), "Zallevia.Scan.GenericUnicast.EmbeddedResources");
        }

        /// <summary>
        /// Entries for the same model share part number and name but have separate GUIDs and
        /// application types.
        /// </summary>
        internal static List<ProductInfo> SupportedDevices()
        {
            return new List<ProductInfo>() {new ProductInfo(new Guid("{BFC622C6-BF4E-4463-9A20-196221BC9584}"), (uint)DeviceVariants.CPX_E_CEC_C1_PN, "4252741", "CPX-E-CEC-C1-PN", ProductGroup, ProductGroupDescription),
                                            new ProductInfo(new Guid("{7BABC694-CBD9-4A1D-AD5E-563E4674051B}"), (uint)DeviceVariants.CPX_E_CEC_C1_PN_, "4252741", "CPX-E-CEC-C1-PN", ProductGroup, ProductGroupDescription),
 
                                            new ProductInfo(new Guid("{A2BCF56B-B538-4F1F-8100-C5D70F613F4C}"), (uint)DeviceVariants.CPX_E_CEC_M1_PN, "4252743", "CPX-E-CEC-M1-PN", ProductGroup, ProductGroupDescription),
                                            new ProductInfo(new Guid("{AD3810A1-B82C-4055-A717-D954FC4F87A1}"), (uint)DeviceVariants.CPX_E_CEC_M1_PN_, "4252743", "CPX-E-CEC-M1-PN", ProductGroup, ProductGroupDescription)
                                            };
        }

        /// <summary>
        /// HardwareTypeId is held as a string and converted to int for the comparison, so only
        /// family devices whose application type has a product entry here are accepted.
        /// </summary>
        public override bool IsDevice(ScanInformationVar device)
        {

            Zallevia.Scan.GenericMulticast.NetInformationVar netDevice = (Zallevia.Scan.GenericMulticast.NetInformationVar)device;             // cast into GenericMulticast.NetInformationVar
            if (netDevice == null || (netDevice.HardwareTypeId != Convert.ToInt32(HardwareTypeId)))
                return false;

            return GetProductInfo(device) != null;
        }

        /// <summary>
        /// For appTypeId 31 the member name is "CPX_E_CEC_M1_PN_", which becomes "CPX-E-CEC-M1-PN-"
        /// and is trimmed to "CPX-E-CEC-M1-PN". For appTypeId 3 the name needs no trimming. An id
        /// with no member gives null, so HardwareTypeName is returned.
        /// </summary>
        public override string GetDeviceTypeName(uint appTypeId)
        {
            var variant = (DeviceVariants)appTypeId;
            string variantName = Enum.GetName(typeof(DeviceCPX_E_CEC_PN.DeviceVariants), variant);
            return variantName != null ?  variantName.Replace('_', '-').TrimEnd(new char[] { '-' }) : HardwareTypeName;
        }

        public override string GetDeviceTypeDisplayName(uint appTypeId)
        {
            return GetDeviceTypeName(appTypeId);
        }

        public override string ToString()
        {
            return HardwareTypeName + "-...-PN";
        }

        /// <summary>
        /// Images exist only for the C1 and M1 members. Types 21 and 31 use the images of 2 and 3,
        /// and a null device or any other application type shows the C1 image.
        /// </summary>
        public override DeviceImage Image600x400(ScanInformationVar device)
        {
            Zallevia.Scan.GenericMulticast.NetInformationVar device_net = (Zallevia.Scan.GenericMulticast.NetInformationVar)device;

            string name = GetDeviceImageName(Enum.GetName(typeof(DeviceVariants), DeviceVariants.CPX_E_CEC_C1_PN));
            if (device != null)
            {
                switch (device_net.ApplicationType)
                {
                    case (uint)DeviceVariants.CPX_E_CEC_C1_PN:
                    case (uint)DeviceVariants.CPX_E_CEC_C1_PN_:
                        name = GetDeviceImageName(Enum.GetName(typeof(DeviceVariants), DeviceVariants.CPX_E_CEC_C1_PN));
                        break;
                    case (uint)DeviceVariants.CPX_E_CEC_M1_PN:
                    case (uint)DeviceVariants.CPX_E_CEC_M1_PN_:
                        name = GetDeviceImageName(Enum.GetName(typeof(DeviceVariants), DeviceVariants.CPX_E_CEC_M1_PN));
                        break;
                    default:
                        name = GetDeviceImageName(Enum.GetName(typeof(DeviceVariants), DeviceVariants.CPX_E_CEC_C1_PN));
                        break;
                }

            }
            // Indexing DeviceImages by name relies on AddImages in the constructor having
            // registered that name.
            return DeviceImages[name];
        }

        /// <summary>
        /// Every path returns the values 10, 15, 60 and 300, whether the device is null, one of the
        /// four PN types or another type. GetRebootTimeout in the base class builds its total from
        /// these values.
        /// </summary>
        public override UpdateTimeouts GetUpdateTimeouts(ScanInformationVar device)
        {
            UpdateTimeouts uTimeouts = new UpdateTimeouts(10, 15, 60, 300);

            if (device == null)
                return uTimeouts;

            var device_net = (Zallevia.Scan.GenericMulticast.NetInformationVar)device;
            switch (device_net.ApplicationType)
            {
                case (uint)DeviceVariants.CPX_E_CEC_C1_PN:
                case (uint)DeviceVariants.CPX_E_CEC_M1_PN:
                case (uint)DeviceVariants.CPX_E_CEC_C1_PN_:
                case (uint)DeviceVariants.CPX_E_CEC_M1_PN_:

                    return uTimeouts;

                default:
                    break;
            }
            return uTimeouts;
        }

    }
}
