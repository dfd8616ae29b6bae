using System;
using System.Collections.Generic;
using System.Reflection;
using Zallevia.EditorSDK;
using Zallevia.Scan.Protocol.Talteto.Multicast;
using Zallevia.Scan.Services;
using Zallevia.Scan.TaltetoMulticast.Services;
using Zallevia.Scan.Utils;

namespace Zallevia.Scan.TaltetoMulticast.Devices
{
    /// <summary>
    /// Base of the controller types the Talteto multicast scan finds: recognises its scan records by hardware type name,
    /// creates TaltetoInformationVar devices and loads the device picture (EmbeddedResources/&lt;type name&gt;.png).
    /// </summary>
    public class DeviceBase : DeviceType
    {
        public DeviceBase(ICommandManager commandManager, string hardwareTypeId, Guid guid, string hardwareTypeName, bool visible, IScanHandler scanHandler,
            List<ProductInfo> productInfos)
            : base(commandManager, hardwareTypeId, guid, hardwareTypeName, visible, scanHandler, productInfos)
        {
            Assembly assembly = Assembly.GetAssembly(GetType());
            string resourceFileName = string.Format("Zallevia.Scan.TaltetoMulticast.EmbeddedResources.{0}.png", hardwareTypeName);
            if (assembly.GetManifestResourceInfo(resourceFileName) == null)
                resourceFileName = "Zallevia.Scan.TaltetoMulticast.EmbeddedResources.NO-PIC-FOUND.png";
            if (assembly.GetManifestResourceInfo(resourceFileName) != null)
                DeviceImages.Add(hardwareTypeId, new DeviceImage(DeviceImageCache.GetCachedDeviceImage(resourceFileName, assembly)));
        }

        /// <summary>A scan record belongs to this type when its CPU or device name is the hardware type name.</summary>
        public virtual bool IsDevice(PLCInfoVersion2 plcInfo)
        {
            return string.Equals(plcInfo.CPU, HardwareTypeName, StringComparison.OrdinalIgnoreCase)
                || string.Equals(plcInfo.Device, HardwareTypeName, StringComparison.OrdinalIgnoreCase);
        }

        public virtual bool IsDHCPSettingPossible(PLCInfoVersion2 plcInfo)
        {
            return IsIPAddressSettingPossible(null);
        }

        /// <summary>The controllers take IP settings (ScanHandler.UpdateNetWorkProperties); types that do not (CMXR-C2) override this.</summary>
        public override bool IsIPAddressSettingPossible(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>A controller takes new network settings at its reboot, so the network dialog's OK reboots it too.</summary>
        public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device)
        {
            return true;
        }

        public override object CreateDevice(string address)
        {
            if (AddressValidation.IsValidIPAddress(address))
                return new TaltetoInformationVar(address, string.Empty, this);
            if (!string.IsNullOrEmpty(AddressValidation.IsValidMAC(address)))
                return new TaltetoInformationVar(string.Empty, address, this);
            return null;
        }

        public override INetworkPropertiesManager GetNetworkPropertiesManager(ScanInformationVar scanInformationVar, IEditorServiceProvider serviceProvider)
        {
            return new NetworkPropertiesManager(scanInformationVar, serviceProvider);
        }
    }

    /// <summary>Common base of the CECX-X controllers (M1, C1).</summary>
    public class DeviceCECX_X_Base : DeviceBase
    {
        public DeviceCECX_X_Base(ICommandManager commandManager, string hardwareTypeId, Guid guid, string hardwareTypeName, IScanHandler scanHandler,
            List<ProductInfo> productInfos)
            : base(commandManager, hardwareTypeId, guid, hardwareTypeName, true, scanHandler, productInfos)
        {
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "CECX";
        }

        /// <summary>The controllers that offer a backup (M1, C1) save it over FTP.</summary>
        public override IBackupService BackupService(ScanInformationVar device, IEditorServiceProvider serviceProvider, uint timeout)
        {
            return new BackupServiceCECX(serviceProvider) { Timeout = timeout };
        }
    }
}
