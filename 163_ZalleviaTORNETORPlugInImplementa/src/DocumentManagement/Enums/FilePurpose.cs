/*
 * Codes for what a file is for, stored in a byte, with 0 undefined.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums
{
    public enum FilePurpose : byte
    {
        Undefined = 0,
        Backup = 1,
        Export = 2,
    }
}
