/*
 * Serves as the umbrella device type for HEPP grippers. Its public constructor gives it an empty
 * catalog and creates EP, EC and PN variants, and GetDeviceTypeVariant hands a scan result to the
 * first variant whose IsDevice accepts it, otherwise keeping this generic type. Subclasses built
 * through the protected constructor get an empty variant list, so unless they override the lookup
 * they resolve to themselves. All share UniqueDeviceId, the fixed capability answers, CMMT_AS
 * firmware handlers for .pck files and a part number read from the application type.
 */
using Zallevia.EditorSDK;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS;
using System;
using System.Collections.Generic;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    public class DeviceHEPP_Base : DeviceBase
    {
        /// <summary>
        /// Private, so subclasses supply their own Guid through the protected constructor instead.
        /// </summary>
        private const string ID = "39CB253C-516C-4A3D-924D-71E74F37BC29";
        public const string UniqueDeviceId = "42";

        /// <summary>
        /// Filled only by the public constructor; the order of adds is the order in which
        /// GetDeviceTypeVariant tries the variants.
        /// </summary>
        private readonly List<DeviceHEPP_Base> _deviceTypeVariants = new List<DeviceHEPP_Base>();

        /// <summary>
        /// Each variant receives the same scan handler and command manager as this umbrella type.
        /// </summary>
        public DeviceHEPP_Base(IScanHandler scanHandler, ICommandManager commandManager) 
            : base(commandManager, UniqueDeviceId, new Guid(ID), "HEPP", scanHandler, new List<ProductInfo>())
        {
            _deviceTypeVariants.Add(new DeviceHEPP_EP(scanHandler, commandManager));
            _deviceTypeVariants.Add(new DeviceHEPP_EC(scanHandler, commandManager));
            _deviceTypeVariants.Add(new DeviceHEPP_PN(scanHandler, commandManager));
        }

        /// <summary>
        /// Leaves _deviceTypeVariants empty, which keeps variant construction from recursing;
        /// UniqueDeviceId is passed unchanged, so every variant shares it.
        /// </summary>
        protected DeviceHEPP_Base(IScanHandler scanHandler, ICommandManager commandManager, Guid id, string hardwareTypeName, List<ProductInfo> productInfos) 
            : base(commandManager, UniqueDeviceId, id, hardwareTypeName, scanHandler, productInfos)
        {

        }
        

        /// <summary>
        /// Returns a new list each time, so callers cannot alter the internal variant list.
        /// </summary>
        public override List<IDeviceType> GetDeviceTypeVariants()

        {
            return new List<IDeviceType>(_deviceTypeVariants);
        }

        /// <summary>
        /// The first accepting variant wins; if none accepts the data, the generic type itself is
        /// returned rather than null.
        /// </summary>
        public override IDeviceType GetDeviceTypeVariant(ScanInformationVar device)
        {
            foreach (IDeviceType deviceType in GetDeviceTypeVariants())
            {
                if (deviceType.IsDevice(device))
                    return deviceType;
            }
            return this;
        }

        /// <summary>
        /// Network data yields the application type as text; other data defers to the base class.
        /// </summary>
        public override string GetPartNumber(ScanInformationVar device)
        {
            NetInformationVar netInfo = device as NetInformationVar;
            if (netInfo == null)
                return base.GetPartNumber(device);
            return Convert.ToString(netInfo.ApplicationType);
        }

        /// <summary>
        /// Ignores appTypeId; the EC and PN variants override this with catalog lookups.
        /// </summary>
        public override string GetDeviceTypeName(uint appTypeId)
        {
            return HardwareTypeName;
        }

        public override string GetDeviceTypeDisplayName(uint appTypeId)
        {
            return GetDeviceTypeName(appTypeId);
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return HardwareTypeName;
        }

        /// <summary>
        /// These capability answers are constants shared by every variant unless a subclass
        /// overrides them.
        /// </summary>
        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsRecoveryPossible(ScanInformationVar device)
        {
            return false;
        }

        public override bool IsFirmwareDownloadPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsTelnetSessionPossible(ScanInformationVar device)
        {
            return false;
        }

        public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsMultipleFirmwareDownloadPossible(ScanInformationVar device)
        {
            return true;
        }

        // Non network devices should NOT block at OBTAIN phase (except iolink).
        public override bool IsHostNameValidUri(ScanInformationVar device)
        {
            return false;            
        }

        protected override void AppendCategories(List<DeviceCategory> catList)
        {
            base.AppendCategories(catList);

            catList.Add(DeviceCategory.ElectricDrive);
        }
        /// <summary>
        /// Single entry, so the handler factories' [0] always yields "pck".
        /// </summary>
        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string> { "pck" };
        }

        /// <summary>
        /// Builds a CMMT_AS handler from the extension alone, then attaches service provider,
        /// late-binding path and device data.
        /// </summary>
        public override IFirmwareHandler CreateFirmwareHandler(IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device)
        {
            IFirmwareHandler firmwareHandler = new Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
            AttachFirmwareHandlerProperties(firmwareHandler, serviceProvider, lateBindingPath, device);
            return firmwareHandler;
        }


        public override IFirmwareHandler CreateFirmwareHandler(ScanInformationVar device)
        {
            IFirmwareHandler firmwareHandler = new Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
            AttachBaseFirmwareHandlerProperties(firmwareHandler, device);
            return firmwareHandler;
        }

        /// <summary>
        /// Uses null as device for both the extension query, which ignores it, and the attach step.
        /// </summary>
        public override IFirmwareHandler CreateFirmwareHandler()
        {
            IFirmwareHandler firmwareHandler = new Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.FirmwareHandler(GetFirmwareFileExtensions(null)[0]);
            AttachBaseFirmwareHandlerProperties(firmwareHandler, null);
            return firmwareHandler;
        }

        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            return true;
        }
        public override bool NeedsToRebootForFirmwareCompatibilityCheck(ScanInformationVar device)
        {
            return false;
        }
    }
}
