/*
 * Numeric status codes as ushort constants, numbered without gaps from 0x0 to 0xF. Being const,
 * each value is copied into any assembly that reads it, so a changed number only takes effect
 * there after that assembly is rebuilt. The codes are plain numbers rather than an enum, so any
 * ushort can be held where one is expected and nothing checks that it matches a listed name.
 */
using System.Diagnostics.CodeAnalysis;

namespace Zallevia.Engt.Contract
{
    public static class EngtStatusCodes
    {
        /// <summary>
        /// Zero is also the default of any unset ushort, so an uninitialized code reads as
        /// Reserved.
        /// </summary>
        [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Naming convention from EtherNET/T specification")]
        public const ushort Reserved = 0x0;
        /// <summary>
        /// Stored in EngtResult.EngtReturnCode, which is an int, a code widens without a cast;
        /// reading it back as ushort needs an explicit cast.
        /// </summary>
        [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Naming convention from EtherNET/T specification")]
        public const ushort UnknownError = 0x1;
        [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Naming convention from EtherNET/T specification")]
        public const ushort UnknownHop = 0x2;
        [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Naming convention from EtherNET/T specification")]
        public const ushort HopUnreachable = 0x3;
        [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Naming convention from EtherNET/T specification")]
        public const ushort MalformedRequest = 0x4;
        [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Naming convention from EtherNET/T specification")]
        public const ushort RequestSizeOverrun = 0x5;
        [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Naming convention from EtherNET/T specification")]
        public const ushort SessionIdMismatch = 0x6;
        [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Naming convention from EtherNET/T specification")]
        public const ushort RequestTimeout = 0x7;
        [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Naming convention from EtherNET/T specification")]
        public const ushort ResponseTimeout = 0x8;
        [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Naming convention from EtherNET/T specification")]
        public const ushort SubscriptionTimeout = 0x9;
        [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Naming convention from EtherNET/T specification")]
        public const ushort UnknownPayload = 0xA;
        [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Naming convention from EtherNET/T specification")]
        public const ushort ServiceBusy = 0xB;
        [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Naming convention from EtherNET/T specification")]
        public const ushort UnsupportedEngtVersion = 0xC;
        [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Naming convention from EtherNET/T specification")]
        public const ushort UnsupportedPayloadProtocolVersion = 0xD;
        [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Naming convention from EtherNET/T specification")]
        public const ushort ServiceShuttingDown = 0xE;
        /// <summary>
        /// Highest listed code; 0xF is 15, so every listed code fits in four bits.
        /// </summary>
        [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Naming convention from EtherNET/T specification")]
        public const ushort InternalTechError = 0xF;
    }
}
