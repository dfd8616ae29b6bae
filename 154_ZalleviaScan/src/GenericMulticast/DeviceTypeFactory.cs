using Zallevia.Scan.GenericMulticast.Devices;

namespace Zallevia.Scan.GenericMulticast
{
    /// <summary>
    /// Device types of the generic multicast protocol, each created with the scan handler and its command manager
    /// (as the other protocols' factories do). Where two generations claim one hardware type id, the newer one that
    /// holds the variants is registered (DeviceCMMT_AS_Base, DeviceCMMT_ST_Base, DeviceHEPP_Base, which create
    /// their EC/EP/PN/MP variants themselves), not the single older class (DeviceCMMT_AS, DeviceCMMT_ST).
    /// DeviceCPX_FB32 (reserved) shares hardware type id 3 with DeviceChbCN and is scanned by the WAY handler.
    /// </summary>
    internal class DeviceTypeFactory : Zallevia.Scan.DeviceTypeFactory
    {
        public DeviceTypeFactory(IScanHandler scanHandler, ICommandManager commandManager)
        {
            RegisterDeviceType(new DeviceFGMC(scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_FB36(scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_FB37(scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_FB39(scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_FB40(scanHandler, commandManager));
            RegisterDeviceType(new DeviceChbCN(scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_CEC(scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_CEC_V3(scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_CMXX(scanHandler, commandManager));
            RegisterDeviceType(new DeviceCDPX(scanHandler, commandManager));
            RegisterDeviceType(new DeviceCECC(scanHandler, commandManager));
            RegisterDeviceType(new DeviceCECC_AX(scanHandler, commandManager));
            RegisterDeviceType(new DeviceCEPE(scanHandler, commandManager));
            RegisterDeviceType(new DeviceCACN(scanHandler, commandManager));
            RegisterDeviceType(new DeviceCAMF(scanHandler, commandManager));
            RegisterDeviceType(new DeviceCMAD(scanHandler, commandManager));
            RegisterDeviceType(new DeviceCMMP_AS_Mx(scanHandler, commandManager));
            RegisterDeviceType(new DeviceCMMS_AS_G3(scanHandler, commandManager));
            RegisterDeviceType(new DeviceCMMT_AS_Base(scanHandler, commandManager));
            RegisterDeviceType(new DeviceCMMT_ST_Base(scanHandler, commandManager));
            RegisterDeviceType(new DeviceHEPP_Base(scanHandler, commandManager));
            RegisterDeviceType(new DeviceCMXL(scanHandler, commandManager));
            RegisterDeviceType(new DeviceDHOP(scanHandler, commandManager));
            RegisterDeviceType(new DeviceEMCS_ST(scanHandler, commandManager));
            RegisterDeviceType(new DeviceEMCT(scanHandler, commandManager));
            RegisterDeviceType(new DevicePGVA(scanHandler, commandManager));
            RegisterDeviceType(new DeviceSBR(scanHandler, commandManager));
            RegisterDeviceType(new DeviceVEMD(scanHandler, commandManager));
        }
    }
}
