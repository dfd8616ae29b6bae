/*
 * Measuring unit codes stored in a byte; Encoder and MultiTurn share the value 2.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums
{
    public enum MeasuringUnit : byte
    {
        Undefined = 0,
        Without = 1,
        Encoder = 2,
        MultiTurn = 2,
    }
}
