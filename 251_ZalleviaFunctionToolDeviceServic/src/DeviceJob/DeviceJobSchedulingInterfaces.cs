/*
 * Enumerations that classify a device by family, series and protocol, each with zero as the
 * unknown or absent value.
 */
namespace Zallevia.FunctionTool.DeviceServices.DeviceJob
{
    public enum DeviceFamily
    {
        Unknown = 0x0000,
        CMMT_AS = 0x0001,
        CMMT_ST = 0x0002,
        EMCT_EC = 0x0003,
    }

    public enum DeviceSeries
    {
        None = 0,
        S0 = 1,
        S1 = 2,
    }

    public enum DeviceProtocol
    {
        None = 0,
        MP = 1
    }
}
