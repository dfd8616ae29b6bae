// The bit masks of the CMMO base's status word (the CMXH plug-in's device error check). The error bit is bit 3, as the
// EXCM plug-in reads it from the same status word.
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase
{
    public static class CMMOBaseEnums
    {
        public enum StateWordBitMask : uint
        {
            ErrorBitMask = 0x0008,
        }
    }
}
