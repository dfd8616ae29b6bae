using Zallevia.Scan.NFSNetscan.Devices;

namespace Zallevia.Scan.NFSNetscan
{
    /// <summary>
    /// Registers the device types the NFS Netscan search can find; a found device is matched by its hardware type id.
    /// </summary>
    internal class DeviceTypeFactory : Scan.DeviceTypeFactory
    {
        public DeviceTypeFactory(IScanHandler scanHandler, ICommandManager commandManager)
        {
            RegisterDeviceType(new DeviceEMCA(scanHandler, commandManager));
            RegisterDeviceType(new DeviceEXCM(scanHandler, commandManager));
            RegisterDeviceType(new DeviceCMMO_ST(scanHandler, commandManager));
            RegisterDeviceType(new DeviceCMXH(scanHandler, commandManager));
            RegisterDeviceType(new DeviceEMCT(scanHandler, commandManager));
            RegisterDeviceType(new DeviceCMMT_AS_MP(scanHandler, commandManager));
            RegisterDeviceType(new DeviceCMMT_ST_MP(scanHandler, commandManager));
            RegisterDeviceType(new DeviceCACN(scanHandler, commandManager));
            RegisterDeviceType(new DeviceCAMF(scanHandler, commandManager));
            RegisterDeviceType(new DeviceCMAD(scanHandler, commandManager));
        }
    }
}
