/*
 * Describes the CMMT-ST drive in three bus variants to the scan framework: its product list,
 * images, part numbers, type names, capability flags and firmware handlers. The constructor passes
 * three product entries and registers images from the nested enum. Image600x400 and
 * GetDeviceTypeName both choose a variant by the device's numeric application type: 8084004 for
 * Profinet, 8084005 for EtherCat and 8084006 for Ethernet/IP. Both firmware handler factories take
 * the first firmware file extension, so the fixed list from GetFirmwareFileExtensions decides the
 * handler's file type.
 */
namespace Zallevia.Scan.GenericMulticast.Devices
{
    using Zallevia.EditorSDK;
    using Zallevia.Scan.Firmware;
    using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS;
    using System;
    using System.Collections.Generic;

    public class DeviceCMMT_ST : DeviceBase
    {
        private const string ID = "436ABC71-A53F-4749-BFFF-71B8847F3929";
        private const string HARDWARE_TYPE_NAME = "CMMT-ST";

        /// <summary>
        /// Returns the ID and the hardware type name joined by a single space. The text is written
        /// out rather than built from the constants, so a change to either constant must be
        /// repeated here.
        /// </summary>
        public static string BlackListItem()
        {
            return ("436ABC71-A53F-4749-BFFF-71B8847F3929 CMMT-ST");
        }

        /// <summary>
        /// The numeric ids 8084004 to 8084006 in these product entries are the same values that the
        /// switch statements below compare against the application type.
        /// </summary>
        public DeviceCMMT_ST(IScanHandler scanHandler, ICommandManager commandManager) : base(commandManager, "33", new Guid("436ABC71-A53F-4749-BFFF-71B8847F3929"), "CMMT-ST", scanHandler, new List<ProductInfo> { new ProductInfo(new Guid("{B52D24C4-A6E9-4FE3-88E5-11876E4D552F}"), 8084004, "8084004", "CMMT-ST-C8-1C-PN-S0", "CMMT", "CMMT-ST Profinet"), new ProductInfo(new Guid("{EB8B9658-CA02-4B3C-B384-4CB39809D077}"), 8084005, "8084005", "CMMT-ST-C8-1C-EC-S0", "CMMT", "CMMT-ST EtherCat"), new ProductInfo(new Guid("{72507BA0-806C-444C-905F-434DF7943A4B}"), 8084006, "8084006", "CMMT-ST-C8-1C-EP-S0", "CMMT", "CMMT-ST Ethernet/IP") })
        {
            // Images are registered under names tied to the Device enum. Image600x400 later looks
            // them up through GetDeviceImageName applied to an enum member name.
            this.AddImages(typeof(DeviceCMMT_ST.Device), "Zallevia.Scan.GenericMulticast.EmbeddedResources");
        }

        /// <summary>
        /// Picks a variant image from the application type and returns null when no image is stored
        /// under the resolved name.
        /// </summary>
        public override DeviceImage Image600x400(ScanInformationVar device)
        {
            string deviceImageName;
            // A null device casts to null without error and takes the Profinet fallback in the
            // else branch.
            NetInformationVar netVar = (NetInformationVar)device;
            if (device != null)
            {
                switch (netVar.ApplicationType)
                {
                    case 8084004:
                        deviceImageName = base.GetDeviceImageName(Enum.GetName(typeof(DeviceCMMT_ST.Device), DeviceCMMT_ST.Device.CMMT_ST_PN));
                        break;

                    case 8084005:
                        deviceImageName = base.GetDeviceImageName(Enum.GetName(typeof(DeviceCMMT_ST.Device), DeviceCMMT_ST.Device.CMMT_ST_EC));
                        break;

                    case 8084006:
                        deviceImageName = base.GetDeviceImageName(Enum.GetName(typeof(DeviceCMMT_ST.Device), DeviceCMMT_ST.Device.CMMT_ST_EP));
                        break;

                    // An unknown application type falls back to the Profinet image. For example,
                    // 8084007 resolves to the same name as 8084004.
                    default:
                        deviceImageName = base.GetDeviceImageName(Enum.GetName(typeof(DeviceCMMT_ST.Device), DeviceCMMT_ST.Device.CMMT_ST_PN));
                        break;
                }
            }
            else
            {
                deviceImageName = base.GetDeviceImageName(Enum.GetName(typeof(DeviceCMMT_ST.Device), DeviceCMMT_ST.Device.CMMT_ST_PN));
            }
            DeviceImage image = null;

            if (DeviceImages.TryGetValue(deviceImageName, out image))
            {
                return image;
            }
            return null;
        }

        /// <summary>
        /// Returns the part number from the matching product entry for network devices. It defers
        /// to the base class when the device is not a NetInformationVar or when no product entry
        /// matches.
        /// </summary>
        public override string GetPartNumber(ScanInformationVar device)
        {
            ProductInfo pi = null;
            NetInformationVar netVar = device as NetInformationVar;
            if (netVar == null)
            {
                return base.GetPartNumber(device);
            }
            else
            {
                pi = base.GetProductInfo(device);
                if (pi == null)
                {
                    return base.GetPartNumber(device);
                }
                else
                {
                    return pi.PartNumber;
                }
            }
        }

        /// <summary>
        /// Maps an application type to a short variant name. Any unlisted id yields "CMMT-ST-?"
        /// instead of throwing.
        /// </summary>
        public override string GetDeviceTypeName(uint appTypeId)
        {
            switch (appTypeId)
            {
                case 8084004:
                    return "CMMT-ST-PN";
                case 8084005:
                    return "CMMT-ST-EC";
                case 8084006:
                    return "CMMT-ST-EP";
                default:
                    return "CMMT-ST-?";
            }
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return HARDWARE_TYPE_NAME;
        }

        public override bool IsFirmwareDownloadPossible(ScanInformationVar device)
        {
            return (true);
        }

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return (true);
        }

        public override bool IsRecoveryPossible(ScanInformationVar device)
        {
            return (false);
        }

        public override bool IsTelnetSessionPossible(ScanInformationVar device)
        {
            return (false);
        }

        public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device)
        {
            return (true);
        }

        /// <summary>
        /// The base categories are added first, then ElectricDrive, so the list holds the inherited
        /// entries plus this one.
        /// </summary>
        protected override void AppendCategories(List<DeviceCategory> catList)
        {
            base.AppendCategories(catList);
            catList.Add(DeviceCategory.ElectricDrive);
        }

        /// <summary>
        /// Builds a new list on each call holding only "pck". The argument is ignored, which is why
        /// the parameterless factory can pass null.
        /// </summary>
        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            List<string> fileExtensionsList = new List<string>();
            fileExtensionsList.Add("pck");
            return (fileExtensionsList);
        }

        public override bool SupportsInternetUpdate
        {
            get
            {
                return true;
            }
        }

        public override IFirmwareHandler CreateFirmwareHandler(IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device)
        {
            // Index 0 is always "pck", since the extension list always has exactly one entry.
            IFirmwareHandler firmwareHandler = new FirmwareHandler(this.GetFirmwareFileExtensions(device)[0]);
            base.AttachFirmwareHandlerProperties(firmwareHandler, serviceProvider, lateBindingPath, device);
            return (firmwareHandler);
        }

        public override IFirmwareHandler CreateFirmwareHandler()
        {
            // With no device known, only the base properties are attached. Null is passed both for
            // the extension lookup and for the attachment call.
            IFirmwareHandler firmwareHandler = new FirmwareHandler(this.GetFirmwareFileExtensions(null)[0]);
            base.AttachBaseFirmwareHandlerProperties(firmwareHandler, null);
            return (firmwareHandler);
        }

        /// <summary>
        /// The member names, read through Enum.GetName, are the keys used for the image lookup.
        /// Renaming a member changes the image name searched for.
        /// </summary>
        private enum Device
        {
            CMMT_ST_PN,
            CMMT_ST_EC,
            CMMT_ST_EP
        }
    }
}
