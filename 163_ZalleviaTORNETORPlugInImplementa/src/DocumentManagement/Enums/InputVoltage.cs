/*
 * Input voltage codes stored in a byte; HighVoltage is an alias of Voltage48.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums
{
    public enum InputVoltage : byte
    {
        Undefined = 0,
        Voltage24 = 1,
        Voltage48 = 2,
        HighVoltage = Voltage48,
    }
}
