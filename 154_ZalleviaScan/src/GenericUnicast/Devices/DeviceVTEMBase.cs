using System.Collections.Generic;
using Zallevia.Interfaces.DeviceCommunication;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.GenericUnicast.Devices
{
    #region

    using Zallevia.Scan.Protocol.Multicast;

    #endregion

    /// <summary>
    /// Parent VTEM type; its public constructor builds the variant list, and scanned devices are
    /// matched against it.
    /// </summary>
    public class DeviceVTEMBase : DeviceBase
    {
        #region Constants

        public const string ID = "A1FDFA88-BA4E-4CE6-8E09-0EFA053DA09E";
        /// <summary>
        /// Shared hardware type id for the parent and all its variants, so only product matching
        /// tells them apart.
        /// </summary>
        private const string UniqueDeviceId = "19";
        #endregion
        
        #region Variables

        /// <summary>
        /// Holds the variants of this device type (mtsim, mt with cpx, ...)
        /// </summary>
        private readonly List<DeviceVTEMBase> _deviceTypeVariants = new List<DeviceVTEMBase>();

        /// <summary>
        /// Creates the device type together with its variants.
        /// </summary>
        public DeviceVTEMBase(IScanHandler scanHandler, ICommandManager commandManager) : base(commandManager, UniqueDeviceId, 
            new System.Guid(ID), "VTEM", scanHandler, new List<ProductInfo>())
        {
            // Variants are tried in this order by GetDeviceTypeVariant, so the first one whose
            // IsDevice returns true wins.
            _deviceTypeVariants.Add(new DeviceVTEM(scanHandler, commandManager));
            _deviceTypeVariants.Add(new DeviceVTEM_CTMM_S2_C(scanHandler, commandManager));
        }

        /// <summary>
        /// Constructor used by device variants of DeviceVTEM
        /// </summary>
        /// <param name="scanHandler">The scan handler.</param>
        /// <param name="commandManager">The command manager.</param>
        /// <param name="id">The guid of this device variant.</param>
        /// <param name="hardwareTypeName">The name of this device variant.</param>
        /// <param name="productInfos">The list of products included in this device.</param>
        protected DeviceVTEMBase(IScanHandler scanHandler, ICommandManager commandManager, System.Guid id, string hardwareTypeName, List<ProductInfo> productInfos) : 
            base(commandManager, UniqueDeviceId, id, hardwareTypeName, scanHandler, productInfos)
        {
        }
        #endregion

        /// <summary>
        /// List of device variations for this device type (including this device).
        /// </summary>
        public override List<IDeviceType> GetDeviceTypeVariants()
        {
            // Returns a copy so callers cannot change the stored variant list; variant instances
            // themselves are shared.
            return new List<IDeviceType>(_deviceTypeVariants);
        }

        /// <summary>
        /// Gets the matching device type variant for the specified device.
        /// </summary>
        public override IDeviceType GetDeviceTypeVariant(ScanInformationVar device)
        {
            // Variants built with the protected constructor have an empty list, so for them the
            // loop does nothing and they return themselves.
            foreach (IDeviceType deviceType in GetDeviceTypeVariants())
            {
                if (deviceType.IsDevice(device))
                    return deviceType;
            }

            // With no matching variant the parent type itself is used.
            return this;
        }

        /// <summary>
        /// Gets a value indicating whether this device attribute determines whether internet update is possible
        /// </summary>
        public override bool SupportsInternetUpdate
        {
            get
            {
                return true;
            }
        }

        public override string GetDeviceTypeName(uint appTypeId)
        {
            return HardwareTypeName;
        }

        public override string GetDeviceTypeDisplayName(uint appTypeId)
        {
            // Display name and type name are both the hardware type name, whatever the appTypeId.
            return GetDeviceTypeName(appTypeId);
        }

        public override string ToString()
        {
            return HardwareTypeName;
        }
        
        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string>() { "ffwu" };
        }

        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsTelnetSessionPossible(ScanInformationVar device)
        {
            return false;
        }

        public override bool IsIdentificationPossible(ScanInformationVar device)
        {
            bool hasAttributeForCommand;
            // Missing attribute counts as supported; only an advertised but unavailable command
            // returns false.
            bool isCommand = IsCommandPossible(device, Scan.Protocol.Multicast.ProtocolDefinitions.Command.SERVICEIDENTIFICATION, out hasAttributeForCommand);

            return hasAttributeForCommand == false || isCommand;
        }

        public override bool IsRebootPossible(ScanInformationVar device)
        {
            return true;
        }

        public override string GetDescription(ScanInformationVar device)
        {
            // The parent is built with an empty product list; without an entry the hardware type
            // name is used.
            var productInfos = GetProductInformations(device);
            return productInfos.Count > 0 ? productInfos[0].Description : HardwareTypeName;
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "Motion Terminal";
        }
    }
}
