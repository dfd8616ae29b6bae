/*
 * Design variant codes stored in a byte, with 0 meaning undefined.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums
{
    public enum Design : byte
    {
        Undefined = 0,
        Standard = 1,
        CleanDesign = 2,
    }
}
