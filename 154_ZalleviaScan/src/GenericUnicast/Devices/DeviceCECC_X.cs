using Zallevia.EditorSDK.Translation;
using Zallevia.Scan.GenericMulticast;
using Zallevia.Scan.GenericUnicast.Services;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Services;

namespace Zallevia.Scan.GenericUnicast.Devices
{
    /// <summary>
    /// Describes the CECC-X controller family and its MC11-X variants, which share one hardware
    /// type and are told apart by product information.
    /// </summary>
    public class DeviceCECC_X : DeviceBase
    {
        #region Enums

        /// <summary>
        /// Values match the DeviceIdentifier of the first four ProductInfo entries; the MC11-X
        /// entries reuse 1 to 3.
        /// </summary>
        private enum Device
        {
            CECC_X_M1_MV = 1,
            CECC_X_M1_MV_S1 = 2,
            CECC_X_M1 = 3,

            CECC_X_M1_YJKP = 4, //added for Servo Press
        }

        #endregion

        #region Constants

        /// <summary>
        /// Must stay equal to the ResourceId used for this device type in the equipment database.
        /// </summary>
        public const string ID = "{8E6CAE4E-0106-46C1-83AA-58D64B8427C9}";  // GUID identical to the ResourceId entries in the CtkEquipmentDatabase.xml

        #endregion

        #region Constructor

        /// <summary>
        /// Order of this list matters: GetProductInfo takes the first four entries for CECC-X and
        /// the last three, reversed, for MC11-X, so new entries must keep those groups at the ends.
        /// </summary>
        public DeviceCECC_X(IScanHandler scanHandler, ICommandManager commandManager) :
            base(commandManager, "16", new Guid(ID), "CECC-X", scanHandler, new List<ProductInfo>()
                {
                    //CECC-X
                    new ProductInfo(new Guid("{FCCB1663-8254-4120-AA5E-DCF6BCC0BC1D}"), 1, "4407605", "CECC-X-M1-MV",
                        "Controller",
                        "CODESYS controller CECC-X-M1-MV with machine vision functions"),
                    new ProductInfo(new Guid("{E28B2AC4-2C6E-468B-8B22-D943CD8E35A6}"), 2, "4407606", "CECC-X-M1-MV-S1",
                        "Controller",
                        "CODESYS controller CECC-X-M1-MV-S1 with HALCON image processing software"),
                    new ProductInfo(new Guid("{F25071DD-F3D2-4703-B947-B1F127606AA9}"), 3, "4407603", "CECC-X-M1",
                        "Controller", "Basic CODESYS controller CECC-X-M1 with SoftMotion functions"),

                    //CECC-X for Servo POWER PRESS
                    new ProductInfo(new Guid("{BC6E0BFF-25D9-4BDD-BA59-D6648EEF6FDD}"), 4, "4803891",
                        "CECC-X-M1-YJKP",
                        "Controller", "CODESYS controller CECC-X-M1-YJKP for Servo power press"),

                    //MC11-X
                    new ProductInfo(new Guid("{AE289D43-44F7-48F3-9E30-FAFC3B40C2FD}"), 1, "8124923", "CECC-X-M1-MV",
                        "Controller",
                        "CODESYS controller CECC-X-M1-MV with machine vision functions"),
                    new ProductInfo(new Guid("{EBFDA4DD-60DB-45FF-8602-F3D1A11DB413}"), 2, "8124924", "CECC-X-M1-MV-S1",
                        "Controller",
                        "CODESYS controller CECC-X-M1-MV-S1 with HALCON image processing software"),
                    new ProductInfo(new Guid("{3D30D240-FB9A-4AF2-9B25-3674D3DFF0B0}"), 3, "8124922", "CECC-X-M1",
                        "Controller",
                        "Basic CODESYS controller CECC-X-M1 with SoftMotion functions")
                })
        {
            // Only the CECC-X-M1 image is loaded and it is used for every variant.
            this.AddImages(GetDeviceImageName(Enum.GetName(typeof (Device), Device.CECC_X_M1)),
                "Zallevia.Scan.GenericUnicast.EmbeddedResources");
        }

        #endregion

        /// <summary>
        /// If a file selected to download file is CECC-X
        /// </summary>
        /// <param name="translationTable"></param>
        /// <param name="rootedFirmwareFile"></param>
        /// <param name="deviceDisplayName"></param>
        /// <returns></returns>
        public override string GetMessageBeforeFirmwareDownload(TranslationTable translationTable,
            string rootedFirmwareFile, string deviceDisplayName)
        {
            // The message is two warning lines, a blank line, then the confirmation naming the
            // file and device.
            return translationTable.Translate("ReallyDownloadFirmwareWithWarning-1") + Environment.NewLine +
                   translationTable.Translate("ReallyDownloadFirmwareWithWarning-2") + Environment.NewLine +
                   Environment.NewLine +
                   translationTable.Translate("ReallyDownloadFirmware", Path.GetFileName(rootedFirmwareFile),
                       deviceDisplayName);
        }

        public override bool SupportsInternetUpdate
        {
            get { return true; }
        }

        public override bool IsPlcController(ScanInformationVar device)
        {
            return true;
        }

        public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device)
        {
            return true;
        }

        public override DeviceImage Image600x400(ScanInformationVar device)
        {
            return DeviceImages[GetDeviceImageName(Enum.GetName(typeof (Device), Device.CECC_X_M1))];
        }

        public override string ToString()
        {
            return "CECC-X";
        }

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsGetVersionsPossible(ScanInformationVar device)
        {
            bool hasInfo;
            // When the device reports no command list, hasInfo is false and the action is offered
            // anyway; otherwise the reported support decides.
            bool retValue = IsCommandPossible(device, ProtocolDefinitions.Command.GET_VERSIONS, out hasInfo);
            return !hasInfo || retValue;
        }

        public override bool IsIdentificationPossible(ScanInformationVar device)
        {
            bool hasInfo;
            bool retValue = IsCommandPossible(device, ProtocolDefinitions.Command.IDENTIFY, out hasInfo);
            return !hasInfo || retValue;
        }

        public override bool IsRebootPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsFirmwareDownloadWithBackupPossible(ScanInformationVar device)
        {
            return true;
        }

        #region Device Type Name

        /// <summary>
        /// Identifier 4 has no case here, so the YJKP variant falls back to HardwareTypeName.
        /// </summary>
        public override string GetDeviceTypeName(uint appTypeId)
        {
            switch (appTypeId)
            {
                case 1:
                    return "CECC-X-M1-MV";
                case 2:
                    return "CECC-X-M1-MV-S1";
                case 3:
                    return "CECC-X-M1";
                default:
                    return HardwareTypeName;
            }
        }

        public override string GetDeviceTypeDisplayName(uint appTypeId)
        {
            return GetDeviceTypeName(appTypeId);
        }

        #endregion

        public override int GetRebootTimeout(ScanInformationVar device)
        {
            // Timeout value for a reboot; callers decide its unit.
            return 60;
        }

        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            // Extension is given without a leading dot, unlike BackupFileExtension.
            return new List<string>() { "ffwu" };
            // If more file extensions are needed then add a next entry to the list
        }

        public override string GetDescription(ScanInformationVar device)
        {
            // should be the same as the EquipmentName in CtkEquipmentDatabase.xml
            return "Zallevia CODESYS Embedded Controller Extended";
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "CECC-X";
        }

        public override string GetPartNumber(ScanInformationVar device)
        {
            // Only devices found over the network carry product information; all others use the
            // base part number.
            NetInformationVar netInformation = device as NetInformationVar;
            if (netInformation != null)
            {
                var productInfo = GetProductInfo(device);
                if (productInfo == null) return base.GetPartNumber(device);
                return productInfo.PartNumber;
            }

            return base.GetPartNumber(device);
        }

        protected override ProductInfo GetProductInfo(ScanInformationVar device)
        {
            var netInformationVar = device as NetInformationVar;
            if (netInformationVar == null) return null;

            GenericCECC_XDeviceInformation cfcc_XDeviceInfo = GetGenericDeviceInfo(device);
            List<ProductInfo> items;
            // Without generic device information the device is treated as CECC-X, taking entries 1
            // to 4 in list order.
            if ((cfcc_XDeviceInfo == null) || (cfcc_XDeviceInfo.Device == GenericCECC_XDeviceInformation.DeviceType.CECC_X))
            {
                //if NetInformation doesn't have GenericDevice Info Corresponding to the Resp sent by the controller.
                items = GetProductInformations(device).Take(4).ToList();
            }
            else
                // cfcc_XInfo.Device == GenericCECC_XDeviceInformation.DeviceType.MC11_X
            {
                // descending order
                items = GetProductInformations(device).ToList();
                // Reversing puts the MC11-X entries first, so Take(3) yields them in descending
                // order: identifiers 3, 2, 1.
                items.Reverse();
                // MC11 - X only has 3 cecc device orders yet it's always 
                //around the end of first 3 product infomation
                items = items.Take(3).ToList();
            }

            // The first entry matching either the reported application type or the one derived
            // from net information wins; the reported type is checked first for each entry.
            foreach (var item in items)
            {
                if (item.DeviceIdentifier == netInformationVar.ApplicationType)
                {
                    return item;
                }

                if (item.DeviceIdentifier == netInformationVar.ApplicationTypeBasedOnTheNetInformation)
                {
                    return item;
                }
            }

            return null;
        }

        //Returns the GenericCECC_XDeviceInformation object if the Generic Information Field is present in NetInformationVar
        //Else Returns null
        private GenericCECC_XDeviceInformation GetGenericDeviceInfo(ScanInformationVar device)
        {
            NetInformationVar netInfo = device as NetInformationVar;
            // if GenericDeviceInformation contains an object returns object of GenericCECC_XDeviceInformation
            if (netInfo == null || !netInfo.ContainsGenericDeviceInformation) return null;
            // A new wrapper is built from the raw field on every call.
            return new GenericCECC_XDeviceInformation(netInfo.GenericDeviceInformation);
        }

        protected override void AppendCategories(List<DeviceCategory> catList)
        {
            base.AppendCategories(catList);
            catList.Add(DeviceCategory.Controller);
        }

        public override DeviceType.BackupSelection SupportedBackupData(ScanInformationVar device)
        {
            // Backup always works on components for this device type.
            return DeviceType.BackupSelection.Components;
        }

        public override DeviceType.BackupSelection DefaultBackupData(ScanInformationVar device)
        {
            return DeviceType.BackupSelection.Components;
        }

        public override IBackupService BackupService(ScanInformationVar device, Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, uint timeout)
        {
            return new BackupServiceCECCX(device);
        }

        public override string BackupFileExtension(ScanInformationVar device)
        {
            return ".ceccx_bak";
        }

        public override bool IsBackupPossible(ScanInformationVar device)
        {
            return true;
        }


        /// <summary>
        /// Returns the product Key if the Device Is a CECC-X and also if product Key Is Valid..
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public override string GetProductKey(ScanInformationVar device)
        {
            //For CECC-X, since only some products support Product Key update,
            //Product Key is read from DeviceInformation field in NetInformation

            //CHeck if DeviceInformation field is present in NetInformation. 
            //If DeviceInformation field contains valid not null GenericCECC-X object, i.e if
            //Device is CECC-X or MC11-X, Product Key is read from the GenericCECC_X object.
            //If both conditions are false, then generic handling is used via BaseClass Method call.
            GenericCECC_XDeviceInformation cfcc_XDeviceInfo = GetGenericDeviceInfo(device);

            // A product key from the generic information is used only when marked valid; otherwise
            // the base lookup applies.
            if (cfcc_XDeviceInfo != null && cfcc_XDeviceInfo.IsProductKeyValid == ValidityStatus.Valid)
                return cfcc_XDeviceInfo.ProductKey;

            return base.GetProductKey(device);
        }

        /// <summary>
        /// Returns the extra Info if the Generic Device information for device exists. If the information is incorrect then an appropriate error is returned.
        /// </summary>
        /// <param name="device"></param>
        /// <param name="console"></param>
        /// <returns></returns>
        public override string GetGenericDisplayString(ScanInformationVar device, bool console)
        {
            GenericCECC_XDeviceInformation cfcc_XDeviceInfo = GetGenericDeviceInfo(device);

            // Devices without generic information show no extra text, not even the base display
            // string.
            if (cfcc_XDeviceInfo == null) return string.Empty;

            string info = base.GetGenericDisplayString(device, console);
            //Display the reason for product key failure if Product Key is invalid
            info += (!string.IsNullOrEmpty(cfcc_XDeviceInfo.GetProductKeyValidationErrorInfo())) ? cfcc_XDeviceInfo.GetProductKeyValidationErrorInfo() : "";
            return info;
        }
    }
}
