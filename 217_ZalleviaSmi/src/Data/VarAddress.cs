/*
 * Immutable index/subindex pair naming an SMI variable. Its factories fix the index and take the
 * port as subindex, e.g. PortStatus(2) prints as 4004.02. Equality compares both parts, and both
 * operators delegate to Equals. The hash packs the index above the subindex, so 0x4004 and 2 give
 * 0x400402.
 */
using System;

namespace Zallevia.Smi.Data
{
    /// <summary>
    /// An address constant in SMI. Contains an index and subindex.
    /// </summary>
    [Serializable]
    public readonly struct VarAddress
    {
        public VarAddress(int index, int subIndex)
        {
            Index = index;
            SubIndex = subIndex;
        }

        public static VarAddress ModuleInfo { get; } = new VarAddress(0x4000, 0x00);

        public static VarAddress MasterInfo { get; } = new VarAddress(0x4002, 0x00);

        public static VarAddress PortStatus(int port) => new VarAddress(0x4004, port);

        public static VarAddress PortConfig(int port) => new VarAddress(0x4003, port);

        /// <summary>
        /// The port defaults to 0 for these three addresses.
        /// </summary>
        public static VarAddress Inputs(int port = 0x00) => new VarAddress(0x4005, port);

        public static VarAddress Outputs(int port = 0x00) => new VarAddress(0x4006, port);

        public static VarAddress InOuts(int port = 0x00) => new VarAddress(0x4007, port);

        public static VarAddress DsContent(int port) => new VarAddress(0x4009, port);

        // writable via 0x00, ro via 0x01
        public static VarAddress ConfigStatus(int port) => new VarAddress(0x400A, port);

        public int Index { get; }

        public int SubIndex { get; }

        public static bool operator ==(VarAddress address1, VarAddress address2)
        {
            return address1.Equals(address2);
        }

        public static bool operator !=(VarAddress address1, VarAddress address2)
        {
            return !address1.Equals(address2);
        }

        public override bool Equals(object obj)
        {
            // Any other object, including null, falls through to false.
            if (obj is VarAddress address)
            {
                if (address.Index == Index && address.SubIndex == SubIndex)
                {
                    return true;
                }
            }
            return false;
        }

        public override int GetHashCode() => (Index << 8) | SubIndex;

        /// <summary>
        /// Index as four hex digits and subindex as two, e.g. 0x4003 with subindex 1 prints
        /// 4003.01.
        /// </summary>
        public override string ToString() => $"{Index:X04}.{SubIndex:X02}";
    }
}
