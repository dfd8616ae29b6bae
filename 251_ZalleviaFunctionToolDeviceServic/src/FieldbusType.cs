/*
 * Fieldbus kinds read from and written to devices, with zero meaning unknown.
 */
namespace Zallevia.FunctionTool.DeviceServices
{
    public enum FieldbusType
    {
        Unknown = 0,
        Profinet = 1,
        Ethercat = 2,
        Ethernet = 3,
    }
}
