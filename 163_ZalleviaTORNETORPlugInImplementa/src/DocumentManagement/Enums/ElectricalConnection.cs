/*
 * Electrical connection codes stored in a byte, with 0 meaning undefined.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums
{
    public enum ElectricalConnection : byte
    {
        Undefined = 0,
        ConnectionBox = 1,
        ConnectionBoxVariant1 = 2,
    }
}
