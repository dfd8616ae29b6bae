/*
 * Brake option codes stored in a byte, with 0 meaning undefined.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums
{
    public enum Brake : byte
    {
        Undefined = 0,
        Without = 1,
        With = 2,
    }
}
