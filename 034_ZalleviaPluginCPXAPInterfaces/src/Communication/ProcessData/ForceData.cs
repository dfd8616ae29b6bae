/*
 * Holds force mask and value bytes. Assigning the mask rebuilds its bit view and recomputes
 * IsForceModeEnabled, which is true when any mask bit is set. A null or all-zero mask gives false,
 * and {0x00, 0x04} gives true. Changing the mask array's elements in place afterwards does not
 * update the flag. ForceValue is stored without affecting it.
 */
using System.Collections;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication.ProcessData
{
    public class ForceData
    {
        private BitArray _forceMaskBits;
        private byte[] _forceMask;

        public ForceData(byte[] forceMask, byte[] forceValue)
        {
            ForceMask = forceMask;
            ForceValue = forceValue;
        }
        
        public byte[] ForceMask
        {
            get => _forceMask;
            set
            {
                _forceMask = value;
                if (_forceMask == null)
                {
                    _forceMaskBits = null;
                    IsForceModeEnabled = false;
                }
                else
                {
                    _forceMaskBits = new BitArray(_forceMask);
                    IsForceModeEnabled = IsAnyBitTrue(_forceMaskBits);
                }
            }
        }

        public byte[] ForceValue { get; set; }

        public bool IsForceModeEnabled { get; private set; }

        private static bool IsAnyBitTrue(BitArray bits)
        {
            for (int i = 0; i < bits.Count; i++)
            {
                if (bits.Get(i))
                {
                    return true;
                }
            }
            return false;
        }   
    }
}
