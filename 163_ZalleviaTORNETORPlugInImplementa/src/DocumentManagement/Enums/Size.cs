/*
 * Size codes stored in a byte, with 0 meaning undefined.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums
{
    public enum Size : byte
    {
        Undefined = 0,
        Medium = 1,
        Short = 2,
    }
}
