using System;
using System.Collections.Generic;
using System.Reflection;
using Zallevia.EditorSDK;
using Zallevia.Scan.SBOxMulticast.Services;
using Zallevia.Scan.Services;
using Zallevia.Scan.Utils;

namespace Zallevia.Scan.SBOxMulticast
{
    /// <summary>
    /// Base of the SBOx camera types the SBOx multicast scan finds: a device belongs to the type whose hardware type id is
    /// the application type of its net information; the network settings are set over the protocol (dialog
    /// "SBOxMulticast.NetworkPropertiesDialog"), files go over FTP (vsftpd started over telnet).
    /// </summary>
    public class DeviceBase : DeviceType
    {
        public DeviceBase(ICommandManager commandManager, Protocol.Multicast.Packet.SBOx.HardwareTypeIds hardwareTypeId, Guid guid, string hardwareTypeName, IScanHandler scanHandler)
            : base(commandManager, ((int)hardwareTypeId).ToString(), guid, hardwareTypeName, true, scanHandler, new List<ProductInfo>())
        {
            Assembly assembly = Assembly.GetAssembly(GetType());
            string resourceFileName = string.Format("Zallevia.Scan.SBOxMulticast.EmbeddedResources.{0}.png", hardwareTypeName);
            if (assembly.GetManifestResourceInfo(resourceFileName) != null)
                DeviceImages.Add(HardwareTypeId, new DeviceImage(DeviceImageCache.GetCachedDeviceImage(resourceFileName, assembly)));
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "SBOx";
        }

        public override object CreateDevice(string address)
        {
            if (AddressValidation.IsValidIPAddress(address))
                return new NetInformationVar(address, string.Empty, this);
            if (!string.IsNullOrEmpty(AddressValidation.IsValidMAC(address)))
                return new NetInformationVar(string.Empty, address, this);
            return null;
        }

        public override bool IsDevice(ScanInformationVar device)
        {
            var netInformationVar = device as NetInformationVar;
            return netInformationVar != null && netInformationVar.HardwareTypeId.ToString() == HardwareTypeId;
        }

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsIPAddressSettingPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsDNSServerSettingPossible(ScanInformationVar informationVar)
        {
            return false;
        }

        public override bool IsRebootPossible(ScanInformationVar device)
        {
            return true;
        }

        public override INetworkPropertiesManager GetNetworkPropertiesManager(ScanInformationVar scanInformationVar, IEditorServiceProvider serviceProvider)
        {
            return new NetworkPropertiesManager(scanInformationVar, serviceProvider);
        }

        public override IFtpService FtpService(ScanInformationVar device, IEditorServiceProvider serviceProvider, uint timeout)
        {
            return new FtpServiceSBO(serviceProvider);
        }
    }
}
