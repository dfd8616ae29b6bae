/*
 * Codes for what produced a file, stored in a byte, with 0 undefined.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums
{
    public enum FileProducer : byte
    {
        Undefined = 0,
        Tornetor = 1,
        Firmware = 2,
    }
}
