using System.Collections.Generic;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Protocol.Multicast;
using System;
using static Zallevia.Scan.Protocol.Multicast.ProtocolDefinitions;

namespace Zallevia.Scan.GenericUnicast.Devices
{
    using Command = Zallevia.Scan.Protocol.Multicast.ProtocolDefinitions.Command;


    /// <summary>
    /// Parent type for CTEU-EP bus modules; it matches on hardware type id "14" alone, and the
    /// variants narrow the match by product.
    /// </summary>
    public class DeviceCTEU_EP_Base : DeviceBase
    {
        public const string ID = "{41CC46B8-FE53-4539-BD7B-D6A96498492C}";
        private const string UniqueDeviceId = "14";
        protected const string HARDWARE_TYPE_NAME = "CTEU-EP";

        private readonly List<DeviceCTEU_EP_Base> _deviceTypeVariants = new List<DeviceCTEU_EP_Base>();

        public DeviceCTEU_EP_Base(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, UniqueDeviceId, new Guid(ID), HARDWARE_TYPE_NAME, scanHandler, new List<ProductInfo>())

        {
            InitializeVariants(scanHandler, commandManager);
        }

        protected DeviceCTEU_EP_Base(IScanHandler scanHandler, ICommandManager commandManager, Guid id, string hardwareTypeName, List<ProductInfo> productInfos)
            : base(commandManager, UniqueDeviceId, id, hardwareTypeName, scanHandler, productInfos)
        {
        }

        /// <summary>
        /// Order matters because the first matching variant wins.
        /// </summary>
        private void InitializeVariants(IScanHandler scanHandler, ICommandManager commandManager)
        {
            _deviceTypeVariants.Add(new DeviceCTEU_EP(scanHandler, commandManager));
            _deviceTypeVariants.Add(new DeviceCTEU_EP_EX1C(scanHandler, commandManager));
        }

        /// <summary>
        /// Uses a safe cast, so the wrong type or null gives false instead of throwing.
        /// </summary>
        public override bool IsDevice(ScanInformationVar device)
        {
            Zallevia.Scan.GenericMulticast.NetInformationVar netDevice = device as Zallevia.Scan.GenericMulticast.NetInformationVar;             // cast into GenericMulticast.NetInformationVar
            return netDevice != null && (netDevice.HardwareTypeId == Convert.ToInt32(HardwareTypeId));
        }


       
        /// <summary>
        /// Returns only this instance when the variants are empty, for instances from the protected
        /// constructor; it returns a copy.
        /// </summary>
        public override List<IDeviceType> GetDeviceTypeVariants()
        {
            if (_deviceTypeVariants.Count == 0) return new List<IDeviceType> { this };
            return new List<IDeviceType>(_deviceTypeVariants);
        }

        public override IDeviceType GetDeviceTypeVariant(ScanInformationVar device)
        {
            foreach (IDeviceType it in GetDeviceTypeVariants())
            {
                if (it.IsDevice(device))
                    return it;
            }
            return this;
        }

        public override string ToString()
        {
            return HARDWARE_TYPE_NAME;
        }

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// Upload, download and get-versions all depend on GetVersions support; unknown support
        /// counts as allowed.
        /// </summary>
        public override bool IsFileUploadPossible(ScanInformationVar device)
        {
            bool retVal;
            bool ret = IsCommandPossible(device, Command.GetVersions, out retVal);
            return retVal == false || ret; // Falls das Kommando bei diesem Gerät nicht bekannt ist, dann sollte es Grundsätzlich ausführbar sein
        }

        public override bool IsFileDownloadPossible(ScanInformationVar device)
        {
            bool retVal;
            bool ret = IsCommandPossible(device, Command.GetVersions, out retVal);
            return retVal == false || ret; // Falls das Kommando bei diesem Gerät nicht bekannt ist, dann sollte es Grundsätzlich ausführbar sein
        }

        public override bool IsGetVersionsPossible(ScanInformationVar device)
        {
            bool retVal;
            bool ret = IsCommandPossible(device, Command.GetVersions, out retVal);
            return retVal == false || ret; // Falls das Kommando bei diesem Gerät nicht bekannt ist, dann sollte es Grundsätzlich ausführbar sein
        }

        public override bool IsIdentificationPossible(ScanInformationVar device)
        {
            bool retVal;
            bool ret = IsCommandPossible(device, Command.Identify, out retVal);
            return retVal == false || ret; // Falls das Kommando bei diesem Gerät nicht bekannt ist, dann sollte es Grundsätzlich ausführbar sein
        }

        public override bool IsRebootPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsTelnetSessionPossible(ScanInformationVar device)
        {
            return false;
        }

        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string> { "ffwu" };
        }

        /// <summary>
        /// Falls back to the hardware type name if no product entry exists.
        /// </summary>
        public override string GetDescription(ScanInformationVar device)
        {
            var productInfos = GetProductInformations(device);
            return productInfos.Count > 0 ? productInfos[0].Description : HARDWARE_TYPE_NAME;
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "CTEU";
        }

        /// <summary>
        /// Like GetDescription, it uses the first product entry; without one it falls back to the base part number.
        /// </summary>
        public override string GetPartNumber(ScanInformationVar device)
        {
            var productInfos = GetProductInformations(device);
            return productInfos.Count > 0 ? productInfos[0].PartNumber : base.GetPartNumber(device);
        }

        protected override void AppendCategories(List<DeviceCategory> catList)
        {
            base.AppendCategories(catList);
            catList.Add(DeviceCategory.Fieldbus);
        }

        public override bool SupportsInternetUpdate
        {
            get { return true; }
        }
    }
}
