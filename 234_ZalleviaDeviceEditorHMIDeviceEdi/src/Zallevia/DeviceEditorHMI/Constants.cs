/*
 * Shared values: the HMI module type number and the default IP address for the first alias.
 */
namespace Zallevia.DeviceEditorHMI
{
    public static class Constants
    {
        public static readonly int MODULE_TYPE_HMI = 33500;
        public static readonly string CECC_DEFAULT_IP = "192.168.2.20";
    }
}
