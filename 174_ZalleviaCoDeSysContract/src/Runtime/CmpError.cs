namespace Zallevia.CoDeSys.Contract.Runtime
{
    /// <summary>  
    /// Enum for the constants defined in the corresponding headerFile CmpErrors.h 
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "byte")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "sbyte")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1008:EnumsShouldHaveZeroValue")]
    public enum CmpError
    {
        /// <summary>
        /// Unnumbered members count up from the last explicit value, so ERR_OK is 0 and
        /// ERR_NOBUFFER is 6. Inserting or reordering a member shifts every code after it up to the
        /// next explicit value.
        /// </summary>
        ERR_OK,
        ERR_FAILED,
        ERR_PARAMETER,
        ERR_NOTINITIALIZED,
        ERR_VERSION,
        ERR_TIMEOUT,
        ERR_NOBUFFER,
        // 7, 8, 9 missing
        ERR_PENDING = 10,
        ERR_NUMPENDING,
        ERR_NOTIMPLEMENTED,
        ERR_INVALIDID,
        ERR_OVERFLOW,
        ERR_BUFFERSIZE,
        ERR_NO_OBJECT,
        ERR_NOMEMORY,
        /// <summary>
        /// This is an alias that shares 17 with ERR_NOMEMORY. Counting continues from it, so
        /// ERR_DUPLICATE is 18 and ERR_ID_MISMATCH is 33.
        /// </summary>
        ERR_NO_MEMORY = ERR_NOMEMORY,
        ERR_DUPLICATE,
        ERR_MEMORY_OVERWRITE,
        ERR_INVALID_HANDLE,
        ERR_END_OF_OBJECT,
        ERR_NO_CHANGE,
        ERR_INVALID_INTERFACE,
        ERR_NOT_SUPPORTED,
        ERR_NO_ACCESS_RIGHTS,
        ERR_OUT_OF_LIMITS,
        ERR_ENTRIES_REMAINING,
        ERR_INVALID_SESSION_ID,
        ERR_EXCEPTION,
        ERR_SIGNATURE_MISMATCH,
        ERR_VERSION_MISMATCH,
        ERR_TYPE_MISMATCH,
        ERR_ID_MISMATCH,
        // 34, 35 (Gateway - No COMM cycle), 36 ( no Sus)
        ERR_NO_CONSISTENCY = 34,
        ERR_NO_COMM_CYCLE,
        ERR_DONT_SUSPEND_TASK,
        ERR_MEMORY_LOCK_FAILED,
        ERR_LICENSE_MISSING,
        ERR_OPERATION_DENIED,
        ERR_DEVICE,
        ERR_DISK_FULL,
        // 48, 49, 50
        ERR_CRC_FAILED = 48,
        ERR_MEDIA_ERASE,
        ERR_FILE_ERROR,
        ERR_NO_RETAIN_MEMORY,
        ERR_OUT_OF_LIMITS_MIN,
        ERR_OUT_OF_LIMITS_MAX,
        ERR_SIZE_MISMATCH,
        ERR_CALL_AGAIN,
        ERR_NOTHING_TO_DO,
        ERR_SECURITY_CHECKS_FAILED,
        ERR_INVALID_SEQUENCE,

        // 256, 257
        ERR_NET_FAILED = 256,
        ERR_NET_NOTCONNECTED,
        ERR_NET_MSGSIZE,
        ERR_NET_NOROUTE,
        ERR_NET_TIMEOUT,
        ERR_NET_PKGINVALID,
        ERR_NET_INVALIDADDR,

        // 288
        ERR_SVC_PKGINVALID = 288,
        ERR_SVC_INVALIDSERVICE,
        ERR_SVC_VERSION_MISMATCH,

        // 320
        ERR_CLNT_PKGINVALID = 320,

        // 385, 386
        ERR_CHS_CHINVALID = 385,
        ERR_CHS_TIMEOUT,
        ERR_CHS_PROTOCOL,
        ERR_CHS_CHECKSUM,
        ERR_CHS_MODEHOST,
        ERR_CHS_MODEPEER,
        ERR_CHS_NUMCHANNELS,
        ERR_CHS_CLOSED,
        ERR_CHS_MESSAGESIZE,
        ERR_CHS_REQNOTHANDLED,
        ERR_CHS_SHUTDOWN,
        /// <summary>
        /// ERR_CHS_SHUTDOWN ends the implicit run at 395. This member jumps to 400, leaving 396 to
        /// 399 unused.
        /// </summary>
        ERR_CHS_NOTSERVER = 400,

        // 417,418
        ERR_CHC_CHINVALID = 417,
        ERR_CHC_TIMEOUT,
        ERR_CHC_PROTOCOL,
        ERR_CHC_CHECKSUM,
        ERR_CHC_MODEHOST,
        ERR_CHC_MODEPEER,
        ERR_CHC_NUMCHANNELS,
        ERR_CHC_CLOSED,
        ERR_CHC_MESSAGESIZE,
        ERR_CHC_NOCHBUFFER,

        // 448
        ERR_GW_INVALIDPKG = 448,
        ERR_GW_PROTOCOL,
        ERR_GW_VERSION,
        ERR_GW_NOAUTHMODULE,
        ERR_GW_UNKNOWNCMD,
        ERR_GW_REQCANCELED,
        ERR_GW_REQUNKNOWN,
        ERR_GW_CANCELFAILED,
        ERR_GW_INVALIDCONN,
        ERR_GW_NUMCONNECTIONS,
        ERR_GW_PARAMETER_NOT_SUPPORTED,
        ERR_GW_COMMAND_NOT_SUPPORTED,
        ERR_GW_CLIENT_TIMEOUT,
        ERR_GW_TIMEOUT,

        // 513-529
        ERR_SOCK_NOTINITIALIZED = 513,
        ERR_SOCK_NOTSOCKET,
        ERR_SOCK_AFUNSUPPORTED,
        ERR_SOCK_PROTOUNSUPPORTED,
        ERR_SOCK_NOBUFFER,
        ERR_SOCK_WOULDBLOCK,
        ERR_SOCK_ADDRINUSE,
        ERR_SOCK_ADDRNOTAVAILABLE,
        ERR_SOCK_CONNREFUSED,
        ERR_SOCK_TIMEDOUT,
        ERR_SOCK_HOSTNOTFOUND,
        ERR_SOCK_HOSTUNREACHABLE,
        ERR_SOCK_ISCONNECTED,
        ERR_SOCK_NOTCONNECTED,
        ERR_SOCK_SHUTDOWN,
        ERR_SOCK_MSGSIZE,
        ERR_SOCK_CLOSED,

        // 768-772
        ERR_L7_TAG_MISSING = 768,
        ERR_L7_UNKNOWNCMDGROUP,
        ERR_L7_UNKNOWNCMD,
        ERR_L7_INCOMPLETE,
        ERR_L7_PROTOCOLMISMATCH,

        // 1024-1031
        ERR_BTAG_TAGOVERLAP = 1024,
        ERR_BTAG_BUFFEROVERRUN,
        ERR_BTAG_MAXNESTINGDEPTH,
        ERR_BTAG_NOTAG,
        ERR_BTAG_NODATATAG,
        ERR_BTAG_NOCONTAINERTAG,
        ERR_BTAG_NOTTOPLEVEL,
        ERR_BTAG_ALIGNMENT,

        // 1280-1303
        ERR_APP_EXISTS = 1280,
        ERR_APP_NOT_EXIST,
        ERR_APP_INVALID_SESSIONID,
        ERR_APP_INVALID_DATAID,
        ERR_APP_NOT_LOADED,
        ERR_APP_NO_SESSIONID,
        ERR_APP_UNRESOLVED_REFERENCE,
        ERR_APP_SIGNATURE_MISMATCH,
        ERR_APP_LOAD_RETAIN_DATA_FAILED,
        ERR_APP_VERSION_MISMATCH,
        ERR_APP_RETAIN_MISMATCH,
        ERR_APP_SINGLECYCLE_ON_BREAKPOINT,
        ERR_APP_CREATE_BOOTPROJECT_FAILED,
        ERR_APP_BP_CONDITION_TOO_COMPLEX,
        ERR_APP_BP_BREAKPOINT_NOT_SET,
        ERR_APP_BP_INTERP_CODE_TOO_COMPLEX,
        ERR_APP_CREATE_BOOTPROJECT_FAILED_DISK_FULL,
        ERR_APP_LOADING_CINTEGRATION_MODULES,
        ERR_APP_DONT_INIT_AREA,
        ERR_APP_MAPPED_AREA_NOT_FOUND,
        ERR_APP_SIGNATURE_MISSING,
        ERR_APP_DECRYPTION_FAILED,
        ERR_APP_ENCRYPTION_MISSING,
        ERR_APP_SIGNATURE_AND_ENCRYPTION_MISSING,


        // 1536 f
        ERR_TLS_INTERNAL = 1536,
        ERR_TLS_RAND_NOT_INIT,
        /// <summary>
        /// The TLS codes come in three blocks: 1536 and 1537, then 1552 to 1556, then 1568 to 1570.
        /// </summary>
        ERR_TLS_CONNECTION_CLOSED = 1552,
        ERR_TLS_RETRY_OPERATION,
        ERR_TLS_IO_SYSTEM,
        ERR_TLS_WANT_READ,
        ERR_TLS_WANT_WRITE,
        ERR_TLS_CERT_INVALID = 1568,
        ERR_TLS_CERT_SELFSIGNED,
        ERR_TLS_CERT_EXPIRED,


        // ERR_CERT [1793 f]
        ERR_CERT_OK = 0,
        ERR_CERT_UNABLE_TO_GET_ISSUER_CERT = 1793,
        ERR_CERT_UNABLE_TO_GET_CRL,
        ERR_CERT_UNABLE_TO_DECRYPT_CERT_SIGNATURE,
        ERR_CERT_UNABLE_TO_DECRYPT_CRL_SIGNATURE,
        ERR_CERT_UNABLE_TO_DECODE_ISSUER_PUBLIC_KEY,
        ERR_CERT_SIGNATURE_FAILURE,
        ERR_CERT_CRL_SIGNATURE_FAILURE,
        ERR_CERT_NOT_YET_VALID,
        ERR_CERT_HAS_EXPIRED,
        ERR_CERT_CRL_NOT_YET_VALID,
        ERR_CERT_CRL_HAS_EXPIRED,
        ERR_CERT_ERROR_IN_CERT_NOT_BEFORE_FIELD,
        ERR_CERT_ERROR_IN_CERT_NOT_AFTER_FIELD,
        ERR_CERT_ERROR_IN_CRL_LAST_UPDATE_FIELD,
        ERR_CERT_ERROR_IN_CRL_NEXT_UPDATE_FIELD,
        ERR_CERT_OUT_OF_MEM,
        ERR_CERT_DEPTH_ZERO_SELF_SIGNED_CERT,
        ERR_CERT_SELF_SIGNED_CERT_IN_CHAIN,
        ERR_CERT_UNABLE_TO_GET_ISSUER_CERT_LOCALLY,
        ERR_CERT_UNABLE_TO_VERIFY_LEAF_SIGNATURE,
        ERR_CERT_CHAIN_TOO_LONG,
        ERR_CERT_REVOKED,
        ERR_CERT_INVALID_CA,
        ERR_CERT_PATH_LENGTH_EXCEEDED,
        ERR_CERT_INVALID_PURPOSE,
        ERR_CERT_UNTRUSTED,
        ERR_CERT_REJECTED,
        ERR_CERT_SUBJECT_ISSUER_MISMATCH,
        ERR_CERT_AKID_SKID_MISMATCH,
        ERR_CERT_AKID_ISSUER_SERIAL_MISMATCH,
        ERR_CERT_KEYUSAGE_NO_CERTSIGN,
        ERR_CERT_UNABLE_TO_GET_CRL_ISSUER,
        ERR_CERT_UNHANDLED_CRITICAL_EXTENSION,
        ERR_CERT_KEYUSAGE_NO_CRL_SIGN,
        ERR_CERT_UNHANDLED_CRITICAL_CRL_EXTENSION,
        ERR_CERT_INVALID_NON_CA,
        ERR_CERT_PROXY_PATH_LENGTH_EXCEEDED,
        ERR_CERT_KEYUSAGE_NO_DIGITAL_SIGNATURE,
        ERR_CERT_PROXY_CERTIFICATES_NOT_ALLOWED,
        ERR_CERT_INVALID_EXTENSION,
        ERR_CERT_INVALID_POLICY_EXTENSION,
        ERR_CERT_NO_EXPLICIT_POLICY,
        ERR_CERT_DIFFERENT_CRL_SCOPE,
        ERR_CERT_UNSUPPORTED_EXTENSION_FEATURE,
        ERR_CERT_UNNESTED_RESOURCE,
        ERR_CERT_PERMITTED_VIOLATION,
        ERR_CERT_EXCLUDED_VIOLATION,
        ERR_CERT_SUBTREE_MINMAX,
        ERR_CERT_UNSUPPORTED_CONSTRAINT_TYPE,
        ERR_CERT_UNSUPPORTED_CONSTRAINT_SYNTAX,
        ERR_CERT_UNSUPPORTED_NAME_SYNTAX,
        ERR_CERT_CRL_PATH_VALIDATION_ERROR,
        ERR_CERT_APPLICATION_VERIFICATION,
        ERR_CERT_MISSING,

        /// <summary>
        /// OK
        /// </summary>
        MONITORING_ERR_OK = ERR_OK,
        /// <summary>
        /// The requested value can not be monitored.
        /// </summary>
        MONITORING_ERR_INVALID_AREA,
        /// <summary>
        /// The requested data type can not be monitored.
        /// </summary>
        MONITORING_ERR_UNSUPPORTED_DATATYPE,
        /// <summary>
        /// The size of the requested variable is 0.
        /// </summary>
        MONITORING_ERR_SIZE_0,
        /// <summary>
        /// No application has been started
        /// </summary>
        MONITORING_ERR_NOBP,
        /// <summary>
        /// An invalid pointer was given.
        /// </summary>
        MONITORING_ERR_INVALID_POINTER,
        /// <summary>
        /// The given value has a too deep nesting depth.
        /// </summary>
        MONITORING_ERR_NESTING_DEPTH,
        /// <summary>
        /// The given value has no consistency.
        /// </summary>
        MONITORING_ERR_NO_CONSISTENCY,
        /// <summary>
        /// While trying to parse a value, the internal buffer is too small.
        /// </summary>
        MONITORING_ERR_BUFFERSIZE_EXCEEDED,
        /// <summary>
        /// An invalid index was given.
        /// </summary>
        MONITORING_ERR_INVALID_INDEX,
        /// <summary>
        /// This operator is not supported
        /// </summary>
        MONITORING_ERR_UNSUPPORTED_OPERATOR,
        /// <summary>
        /// Operation is forbidden
        /// </summary>
        MONITORING_ERR_OPERATION_DENIED,
        /// <summary>
        /// An exception in the IEC application has stopped this operation
        /// </summary>
        MONITORING_ERR_EXCEPTION,
        /// <summary>
        /// The evaluation of the IL operator or of the ST expression failed due to a stack overflow
        /// </summary>
        MONITORING_ERR_STACK_OVERFLOW,
        /// <summary>
        /// A function has more input parameters than the stack can hold
        /// </summary>
        MONITORING_ERR_STACK_UNDERFLOW,
        /// <summary>
        /// Invalid I/O input parameters or internal error
        /// </summary>
        MONITORING_ERR_IOPARAM,
        /// <summary>
        /// An IL Division operation by zero was detected
        /// </summary>
        MONITORING_ERR_DIVISIONBYZERO,
        /// <summary>
        /// An invalid Jump operand was detected or the program flow is invalid.
        /// </summary>
        MONITORING_ERR_INVALIDBRANCHOFFSET,
        /// <summary>
        /// Virtual machine not started
        /// </summary>
        MONITORING_ERR_NOAPP,
        /// <summary>
        /// Invalid operator code.
        /// </summary>
        MONITORING_ERR_WRONGFUNCTION,

        /// <summary>
        /// The target does not have enough memory in order to force the needed code.
        /// Modify the application and try again!
        /// </summary>
        MONITORING_ERR_FORCE_FAILED,

        /// <summary>
        /// Unknown error
        /// </summary>
        MONITORING_ERR_UNKNOWN = 0xFF,

        //2048
        ERR_FT_FILE_SIZE_MISMATCH = 2048,
        ERR_FT_CRC_MISMATCH,

        //2304
        ERR_IECVARACC_UNKNOWN_NODE_TYPE = 2304,
        ERR_IECVARACC_NO_CHILD_NODE,
        ERR_IECVARACC_CONFIG_CHANGED,
        ERR_IECVARACC_SYNC_CONSISTENCY_DENIED,

        // ERR_OEM [0x8000 - 0xFFFF]
#pragma warning disable CA1700 // Do not name enum values 'Reserved'
        ERR_OEM_START = 0x8000,
        ERR_OEM_OPERATION_CANCELLED,
        ERR_OEM_END = 0xFFFF,
#pragma warning restore CA1700 // Do not name enum values 'Reserved'
        // The scan's "no devices" result that the sub-device scan (300) does not count as a failure. Chosen because no
        // file names its value: the next free value, which no scan result carries.
        ERR_SCAN_NO_DEVICES,
        // The runtime's "busy" result, which the CODESYS scan does not count as a failure. Chosen because no file names
        // its value: the next free value, which no scan result carries.
        ERR_BUSY,
    }
}
