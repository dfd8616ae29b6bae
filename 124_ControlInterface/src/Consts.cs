using System;

namespace ControlInterface
{
    /// <summary>
    /// internal helper class.<br/>Stores constants used in interop structs.
    /// </summary>
    internal class Consts
    {
        /// <summary>
        /// struct identifier for old clients (without state)
        /// </summary>
        public const uint cStructIdv1 = 0xceba1044;

        /// <summary>
        /// struct identifier for new clients (with state)
        /// </summary>
        public const uint cStructIdv2 = 0xceba2044;

        /// <summary>
        /// Fixed sizes of the native structs. Changing any of them changes field offsets and array
        /// sizes, and these must match the DLL.
        /// </summary>
        public const int cMaxPLCs = 256;
        public const int cMaxSearchKey = 64;
        public const int cMaxStrLen = 32;

        /// <summary>
        /// Search timeout used when the caller passes 0.
        /// </summary>
        public const uint cDefaultTimeout = (uint)180;

        /// <summary>
        /// Epoch used to turn a DateTime into seconds. It is a UTC value and is subtracted from the
        /// caller's DateTime without conversion.
        /// </summary>
        public static readonly DateTime cStartTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
    }
}
