using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Zallevia.Engt.LibEngtWrapper.libENGTDll.LibEngtDatatypes
{
    #region Global structures and states

    /// <summary>
    /// Cdecl must match the native calling convention. A mismatch corrupts the stack on return.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int EngtCbEngpPayloadHandler (IntPtr engtDriver, UInt16 engtSession, UInt16 payloadType, IntPtr engpPayload,
    UInt16 engpPayloadLen, IntPtr context);
    /// <summary>
    /// The byte and UInt16 refs let the scanner tell native code to replace the logic address it
    /// found. It returns scan status values from EngtUserErrorCodes.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int EngtCbScanner(ref EngtStructTechSpecificAddress myAddress, ref byte overrideLogicAddress, ref UInt16 overriddenLogicAddress, IntPtr context);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int EngtCbSender(UInt16 localSid, ref EngtStructTechSpecificAddress destination, IntPtr techSession, int engtMethodMappingType, IntPtr data, int dataLen, IntPtr context);

    /// <summary>
    /// Context is the driver pointer. Return 0 for success.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int EngtCbMutexHandler(IntPtr context);

    /// <summary>
    /// Values are cast to int and returned from the callbacks, so they must stay in line with the
    /// native library.
    /// </summary>
    internal enum EngtUserErrorCodes
    {
        /***** ENGT_Userspace status codes **************/
        EngtUserStatusOk = 0,
        /// <summary>Unspecified general error code</summary>
        EngtUserErr = 0x1001,

        /* scan callback return values */
        EngtUserStatusScanInProgress = 0xC010,
        /// <summary>
        /// Scan callback results: in progress, a valid address was reported, or the scan is
        /// finished.
        /// </summary>
        EngtUserStatusScanValidAddress = 0xC011,
        /// <summary>
        /// EngtErrUserMappingTypeUnknown below has the same value as EngtErrUserAddressTypeUnknown,
        /// so converting 0x7012 back to a name is ambiguous.
        /// </summary>
        EngtUserStatusScanFinished = 0xC012,

        /* send callback return values */
        /// <summary>Error: Something went wrong during the send process</summary>
        EngtErrUserSendError = 0x7010,
        /// <summary>Error: The sender of the packet does not know for the given address</summary>
        EngtErrUserAddressUnknown = 0x7011,
        /// <summary>Error: The sender of the packet does not know the type of the given address (The application does not know what to do with e.g. ECAT_SID_MAPPING))</summary>
        EngtErrUserAddressTypeUnknown = 0x7012,
        /// <summary>Error: The session could not be created</summary>
        EngtErrUserCantCreateSession = 0x7013,
        /// <summary>Error: The payload has an invalid size</summary>
        EngtErrUserPayloadToLarge = 0x7014,
        /// <summary>Error: The data is not usabale (corrupt or to small)</summary>
        EngtErrUserDataUnusable = 0x7015,
        /// <summary>Error: The application could not use the mapping for the given Stack-Id, anymore, as the mappingtype does not fit</summary>
        EngtErrUserMappingTypeUnknown = 0x7012, // ECAT Address Unkown

        /* receive with handle payload callback return values*/
        /// <summary>ENGP Payload could not be handled by the user space</summary>
        EngtErrUserPayloadUnknown = 0x7020,
        /// <summary>A ENGP generic payload (request/response) was received with a not existing session id</summary>
        EngtErrUserSessionIdUnknown = 0x7021,
        /// <summary>A ENGP request could not be decoded/parsed</summary>
        EngtErrUserCantParseRequest = 0x7022,
        /// <summary>The request queue is full, and thus a request can not be accepted</summary>
        EngtErrUserCantRequestBufferFull = 0x7023
    }

    /// <summary>
    /// Status values that the native core returns while reading lists.
    /// </summary>
    internal enum EngtStatusCodes
    {
        EngtStatusCoreReadFinished = 0xE0B1,
        /// <summary>
        /// Shows that more entries remain to be read, while 0xE0B1 marks the end.
        /// </summary>
        EngtStatusCoreMoreEntries = 0xE0B0,
    }

    internal enum EngtSession
    {
        /// <summary>
        /// Zero means no session.
        /// </summary>
        SessionNone = 0x0000,
    }

    #region Structure data types
    
    /// <summary>
    /// Pack = 1 removes padding, so the managed layout matches the packed native structure byte for
    /// byte.
    /// </summary>
    [StructLayout (LayoutKind.Sequential, Pack = 1)]
    public struct EngtStructVersion
    {
        public byte major;
        public byte minor;
    };

    [StructLayout (LayoutKind.Sequential, Pack = 1)]
    public struct EngtStructSocketAddress
    {
        /// <summary>
        /// Six bytes in total, because Pack = 1 puts no padding after port.
        /// </summary>
        public UInt32 ipv4;
        public UInt16 port;
    }

    [StructLayout (LayoutKind.Sequential, Pack = 1)]
    public struct EngtStructEngtPath
    {
        /// <summary>
        /// hop_count says how many entries of hops are valid, up to 8.
        /// </summary>
        public UInt16 hop_count;
        /// <summary>
        /// The array must have exactly 8 elements when marshalled. A null or shorter array fails or
        /// truncates.
        /// </summary>
        [MarshalAs (UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt16[] hops; // maximum topology, limited by the technology and implementation
    }

    [StructLayout (LayoutKind.Sequential, Pack = 1)]
    public struct EngtStructLookupTableEntryData
    {
        /// <summary>
        /// With Pack = 1, interface_id is followed directly by the nested address structure,
        /// without alignment padding.
        /// </summary>
        public UInt16  hop_addr;
        public byte  interface_id;
        public EngtStructTechSpecificAddress tech_specific_addr;
    }
    #endregion
    #endregion
}
