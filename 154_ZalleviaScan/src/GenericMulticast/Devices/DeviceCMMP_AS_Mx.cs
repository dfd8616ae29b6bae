/*
 * Describes a motor controller family with hardware type id "4", whose product list maps each
 * private Device enum value to a part number and product name. The constructor registers three
 * pictures, and Image600x400 picks one of them from the application type the device reported. Part
 * numbers come from the product that GetProductInfo matches. Version strings use this family's own
 * field order.
 */
using System;
using System.Collections.Generic;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.Protocol.Multicast.Packet;
using Zallevia.Scan.GenericMulticast.Firmware;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    public class DeviceCMMP_AS_Mx : DeviceCMMP_AS_Base
    {
        /// <summary>
        /// Hides the base type's ID constant, so code that reads ID through this type gets this
        /// GUID.
        /// </summary>
        public new const string ID = "{67A7CF1E-1EED-4dae-A3D2-BEBFEA1D7956}";

        public DeviceCMMP_AS_Mx(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "4", new Guid(ID), "CMMP-AS-Mx", scanHandler,
            new List<ProductInfo> {
                new ProductInfo(new Guid("{844220AC-9F70-4DB1-B289-9F011B492FC2}"), (int) Device.CMMP_AS_M0, "1622901", "CMMP-AS-C2-3A-M0",     "Motorcontroller"),
                new ProductInfo(new Guid("{C140DC17-810E-4A87-B8AA-CE1688C02B6E}"), (int) Device.CMMP_AS_M3, "1501325", "CMMP-AS-C2-3A-M3",     "Motorcontroller"),
                new ProductInfo(new Guid("{177E029A-CBB8-4E7C-A30D-7434DDE40ACF}"), (int) Device.CMMP_AS_Mx, "550041", "CMMP-AS-C2-3A",       "Motorcontroller"),
                new ProductInfo(new Guid("{6C59872C-C074-4B96-9B8E-22DD33BF19D7}"), (int) Device.CMMP_AS_C2_3A_C1, "1669371", "CMMP-AS-C2-3A-C1", "Motorcontroller"),
                new ProductInfo(new Guid("{B2260ED9-52AE-44F6-A106-6C7B287A37CC}"), (int) Device.CMMP_AS_C2_3A_M0, "1622901", "CMMP-AS-C2-3A-M0", "Motorcontroller"),
                new ProductInfo(new Guid("{2B91968B-710C-4391-B71D-053CD990AD0E}"), (int) Device.CMMP_AS_C2_3A_M0_C1, "2385040", "CMMP-AS-C2-3A-M0-C1", "Motorcontroller"),
                new ProductInfo(new Guid("{ED6D35B1-3EC9-4C66-BECB-4B1044544E75}"), (int) Device.CMMP_AS_C2_3A_M3, "1501325", "CMMP-AS-C2-3A-M3",  "Motorcontroller"),
                new ProductInfo(new Guid("{84BA6C45-A56E-46C2-A66B-6D19A7AC87EF}"), (int) Device.CMMP_AS_C2_3A_M3_C1, "2106332", "CMMP-AS-C2-3A-M3-C1",  "Motorcontroller"),
                new ProductInfo(new Guid("{C3AFE48E-F162-4FCC-96DC-977BA5791FBB}"), (int) Device.CMMP_AS_C5_3A, "550042", "CMMP-AS-C5-3A",       "Motorcontroller"),
                new ProductInfo(new Guid("{E0DBE1AE-061E-4357-A7AC-CCB44934BE6B}"), (int) Device.CMMP_AS_C5_3A_C1, "1669372", "CMMP-AS-C5-3A-C1", "Motorcontroller"),
                new ProductInfo(new Guid("{7463CB48-31C0-4322-8785-E137F6C4733D}"), (int) Device.CMMP_AS_C5_3A_M0, "1622902", "CMMP-AS-C5-3A-M0",    "Motorcontroller"),
                new ProductInfo(new Guid("{68AF3CDF-B237-40AC-88EB-2C347BD873E9}"), (int) Device.CMMP_AS_C5_3A_M0_C1, "2385041", "CMMP-AS-C5-3A-M0-C1",    "Motorcontroller"),
                new ProductInfo(new Guid("{C37BEF81-6E7A-433F-BECA-C312BDB6EB69}"), (int) Device.CMMP_AS_C5_3A_M3, "1501326", "CMMP-AS-C5-3A-M3",    "Motorcontroller"),
                new ProductInfo(new Guid("{512C7344-3081-45B8-BBC5-EE1F2DA5E0FE}"), (int) Device.CMMP_AS_C5_3A_M3, "1501326", "CMMP-AS-C5-3A-M3",    "Motorcontroller"),
                new ProductInfo(new Guid("{5FAC6320-DD7B-4066-AA27-F3314569B214}"), (int) Device.CMMP_AS_C5_3A_M3_C1, "2106333", "CMMP-AS-C5-3A-M3-C1",    "Motorcontroller"),
                }
            )
        {
            // Registers pictures that Image600x400 later looks up by the same GetDeviceImageName
            // keys.
            AddImages(GetDeviceImageName(Enum.GetName(typeof(Device), Device.CMMP_AS_M3)), "Zallevia.Scan.GenericMulticast.EmbeddedResources");
            AddImages(GetDeviceImageName(Enum.GetName(typeof(Device), Device.CMMP_AS_M0)), "Zallevia.Scan.GenericMulticast.EmbeddedResources");
            AddImages(GetDeviceImageName(Enum.GetName(typeof(Device), Device.CMMP_AS_Mx)), "Zallevia.Scan.GenericMulticast.EmbeddedResources");
        }

        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            // The single extension is what the inherited CreateFirmwareHandler overloads pass to
            // FirmwareHandler.
            return new List<string>(new[] { "cmmpmf" });
        }

        public override DeviceImage Image600x400(ScanInformationVar device)
        {
            NetInformationVar dv = (NetInformationVar)device;
            // Only the M0 application type gets the M0 picture. Every other value, including a
            // null device, falls back to the M3 picture; M3 has enum value 0, so an application
            // type of 0 also selects it.
            string imageName = device != null ?
                (dv.ApplicationType == (int)Device.CMMP_AS_M0 ?
                    GetDeviceImageName(Enum.GetName(typeof(Device), Device.CMMP_AS_M0)) :
                    dv.ApplicationType == (int)Device.CMMP_AS_M3 ?
                        GetDeviceImageName(Enum.GetName(typeof(Device), Device.CMMP_AS_M3)) :
                        GetDeviceImageName(Enum.GetName(typeof(Device), Device.CMMP_AS_M3))) :
                GetDeviceImageName(Enum.GetName(typeof(Device), Device.CMMP_AS_M3));

            // Returns null when the chosen key was never registered.
            DeviceImages.TryGetValue(imageName, out DeviceImage image);
            return image;
        }

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        public override string GetPartNumber(ScanInformationVar device)
        {
            NetInformationVar dv = device as NetInformationVar;
            if (dv != null)
            {
                ProductInfo productInfo = GetProductInfo(device);
                // Falls back to the base part number when no product matches the reported
                // application type.
                if (productInfo == null) return base.GetPartNumber(device);
                return productInfo.PartNumber;
            }
            return base.GetPartNumber(device);
        }

        public override string ParseAppVersion(uint appVersion)
        {
            // An empty result here does not affect ParseVersion, which is overridden below and
            // reads the bytes directly.
            return string.Empty;
        }

        public override string ParseVersion(uint appVersion, uint appVersionRevision)
        {
            // Puts the revision in the middle. For example, 0x01020304 with revision 5 gives
            // "1.2.5.3.4".
            return string.Format("{0}.{1}.{2}.{3}.{4}",
                (appVersion & 0xff000000) >> 24,
                (appVersion & 0x00ff0000) >> 16,
                appVersionRevision,
                (appVersion & 0x0000ff00) >> 8,
                appVersion & 0x000000ff);
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "CMMP-AS";
        }

        /// <summary>
        /// The values are set explicitly and are not in declaration order (M3 is 0 and M0 is 1).
        /// They are compared against the device's reported application type, so existing members
        /// must keep their numbers.
        /// </summary>
        private enum Device
        {
            CMMP_AS_M0 = 1,
            CMMP_AS_M3 = 0,
            CMMP_AS_Mx = 2,
            CMMP_AS_C2_3A = 3,
            CMMP_AS_C2_3A_C1 = 4,
            CMMP_AS_C2_3A_M0 = 5,
            CMMP_AS_C2_3A_M0_C1 = 6,
            CMMP_AS_C2_3A_M3 = 7,
            CMMP_AS_C2_3A_M3_C1 = 8,
            CMMP_AS_C5_3A = 9,
            CMMP_AS_C5_3A_C1 = 10,
            CMMP_AS_C5_3A_M0 = 11,
            CMMP_AS_C5_3A_M0_C1 = 12,
            CMMP_AS_C5_3A_M3 = 13,
            CMMP_AS_C5_3A_M3_C1 = 14
        }
    }
}
