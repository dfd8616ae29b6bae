/*
 * Registers the device-type handlers that this scan module can recognise with the base factory.
 * Every handler is built from the same scan handler and command manager that the constructor
 * receives. The scan handler reads the resulting list once. It tests the entries from last to
 * first and uses the first match, so where a device is accepted by two handlers, the position of
 * each registration here decides which one wins, provided the base factory keeps registration
 * order.
 */
using Zallevia.Scan.WhereAreYou.Devices;

namespace Zallevia.Scan.WhereAreYou
{
    internal class DeviceTypeFactory : Scan.DeviceTypeFactory
    {
        /// <summary>
        /// Each handler shares both dependencies. The scan handler passes itself for both
        /// arguments, so scanHandler and commandManager are the same object when this factory is
        /// built there.
        /// </summary>
        public DeviceTypeFactory(IScanHandler scanHandler, ICommandManager commandManager)
        {
            // The handlers are registered one after another in this order, and the scan handler
            // tests them in reverse. Adding or moving a line can change which handler claims a
            // reply that more than one IsDevice check accepts.
            RegisterDeviceType(new DeviceWAY            (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_FB         (scanHandler, commandManager));
            RegisterDeviceType(new DeviceFED            (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCDPX           (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_FB33       (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_FB34       (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_FB35       (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_FEC        (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_CEC        (scanHandler, commandManager));
            RegisterDeviceType(new DevicePC             (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_FB36       (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_CEC_V3     (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_FB32       (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCTEU_EP        (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_E_CEC_PN   (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_FB37       (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_FB39       (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_FB40       (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_E_EP       (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_E_EC       (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCTEU_VN        (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_E_CEC_BC   (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_E_PN       (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCTEU_PN        (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_AP_I_EP    (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_AP_I_PN    (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCMMT_AS_PN     (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCMMT_ST_PN     (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_AP_I_EC    (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_FB43       (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_FB44       (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_FB45       (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_AP_A_EC    (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_AP_A_EP    (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_E_CEC_EP   (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCTEU_EP_EX1C   (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCTEU_PN_EX1C   (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCPX_AP_A_PN    (scanHandler, commandManager));
            RegisterDeviceType(new DeviceHEPP_PN        (scanHandler, commandManager));
            RegisterDeviceType(new DeviceCTED        (scanHandler, commandManager));
            // This is the last registration, so the scan handler tests it first against every
            // incoming device reply.
            RegisterDeviceType(new DeviceCPX_AP_I_CCB   (scanHandler, commandManager));
        }
    }
}
