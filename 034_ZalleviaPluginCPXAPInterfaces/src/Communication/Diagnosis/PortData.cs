/*
 * Port measurement values: PortMode and LinkState as single bytes, plus byte arrays for mode
 * changes, link-state changes, soft resets and hard resets.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis
{
    public struct PortData
    {
        public byte PortMode;
        public byte[] PortModeChanges;
        public byte LinkState;
        public byte[] LinkStateChanges;
        public byte[] SoftReset;
        public byte[] HardReset;
    }
}
