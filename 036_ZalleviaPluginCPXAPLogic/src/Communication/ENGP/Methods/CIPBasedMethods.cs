/*
 * Byte layouts for AP file service replies and a write-file result. The two structs with Pack = 1
 * have no padding between fields: the response header is 12 bytes and the erase response header is
 * 8 bytes, in declaration order.
 */
using System.Runtime.InteropServices;

// ReSharper disable InconsistentNaming

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.ENGP.Methods
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ApFileServiceResponseHeader
    {
        public ushort ReturnCode;
        public ushort FileNumber;
        public uint Address;
        public uint DataLength;
    }

    /// <summary>
    /// Has no Pack attribute, but its fields fall on natural boundaries, so it is also 8 bytes.
    /// </summary>
    public struct WriteFileMethod20062Result
    {
        public ushort StatusCode;
        public ushort FileHandleId;
        public uint BlockId;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ApFileServiceEraseResponseHeader
    {
        public ushort ReturnCode;
        public ushort FileNumber;
        public uint Address;
    }
}
