/*
 * Defines only enumerations: node-type tags, result and error codes, state lists, type tags and
 * bit flags. Many enums set explicit values with gaps so that groups start at fixed offsets, and
 * each member without a value counts up by one from the member before it. Some enums hold
 * single-bit flags and masks that are meant to be combined with OR and tested with AND. There are
 * no methods and no shared state, but every stored or compared value depends on member order, so
 * inserting or reordering members changes the numbers.
 */
namespace Evvario.Communication.Sdr
{
	/// <summary>
	/// Abstract:	 enum containing all node types
	/// </summary>
	public enum SDRCatNodeType
	{
		// standard data types
		CAT_BOOL_Type = 0,
		/// <summary>
		/// Implicit numbering from CAT_BOOL_Type = 0 gives SINT32 = 1, SINT64 = 2, REAL = 3 and
		/// STRING = 4.
		/// </summary>
		CAT_SINT32_Type,
		CAT_SINT64_Type,
		CAT_REAL_Type,
		CAT_STRING_Type,

		// INPUT/OUTPUT
		CAT_IoDigitalData = 50,
		/// <summary>
		/// Counts up from 50, so CAT_IoZeroCntData ends this group at 61.
		/// </summary>
		CAT_IoAnalogData,
		CAT_IoCompData,
		CAT_IoPwmData,
		CAT_IoHTData,
		CAT_IoBaData,
		CAT_IoPanelData,
		CAT_IoAxisData,
		CAT_IoCounterData,
		CAT_IoVelocityData,
		CAT_IoLatchCntData,
		CAT_IoZeroCntData,

		/// <summary>
		/// Input types run from 65 (SINT8) to 74 (Double), in the same width order as the output
		/// block.
		/// </summary>
		CAT_IoSINT8InData = 65,
		CAT_IoSINT16InData,
		CAT_IoSINT32InData,
		CAT_IoSINT64InData,
		CAT_IoUINT8InData,
		CAT_IoUINT16InData,
		CAT_IoUINT32InData,
		CAT_IoUINT64InData,
		CAT_IoFloatInData,
		CAT_IoDoubleInData,

		/// <summary>
		/// Outputs run from 80 to 89, so each output type equals its matching input type plus 15,
		/// e.g. CAT_IoUINT16InData 70 and CAT_IoUINT16OutData 85.
		/// </summary>
		CAT_IoSINT8OutData = 80,
		CAT_IoSINT16OutData,
		CAT_IoSINT32OutData,
		CAT_IoSINT64OutData,
		CAT_IoUINT8OutData,
		CAT_IoUINT16OutData,
		CAT_IoUINT32OutData,
		CAT_IoUINT64OutData,
		CAT_IoFloatOutData,
		CAT_IoDoubleOutData,

		/// <summary>
		/// Counts up from 100 to CAT_IoPbDpDataExt = 116.
		/// </summary>
		CAT_IoPciData = 100,
		CAT_IoKNetData,
		CAT_IoSioData,
		CAT_IoCanDataExt,
		CAT_IoEthernetData,
		CAT_IoAsiData,
		CAT_IoPbDpData,
		CAT_IoSsiData,
		CAT_IoSercosData,
		CAT_IoPbDpSData,
		CAT_IoKBUS,
		CAT_IoSlotSI,
		CAT_IoSlotCan,
		CAT_IoSlotEthernet,
		CAT_IoKBUSS,
		CAT_IoAsiDataExt,
		CAT_IoPbDpDataExt,
		// spare 117
		CAT_IoSercosDataExt = 118,
		CAT_IoPbDpSDataExt,
		CAT_IoPlcData,

		CAT_IoTraceData = 150,
		CAT_IoBusDataActiveCmds,

		CAT_IoBusDataCmd = 190,
		CAT_IoDataCmd,

		CAT_IoDevData = 200,
		/// <summary>
		/// CAT_IoDevData stays at 200, while this explicit 251 starts a run that ends with
		/// CAT_IoStateData at 258.
		/// </summary>
		CAT_IoDevHWInfoData = 251,
		CAT_IoDevFWInfoData,
		CAT_IoDevErrorBufferData,
		CAT_IoDevHwInfoExtData,
		CAT_IoDevSwInfoExtData,
		CAT_IoCpuInfoData,
		CAT_IoDevGenericData,
		CAT_IoStateData,

		/// <summary>
		/// Set on its own at 290.
		/// </summary>
		CAT_IoSioCmd = 290,
	}

	/// <summary>
	/// Zero is success and both negative and positive values are other outcomes, so a test against
	/// CAT_OK catches every one of them, whereas a sign test only separates the two groups.
	/// </summary>
	public enum SDRCatResult
	{
		CAT_SUBCALL_FAILED     = -3,
		CAT_OUT_OF_MEMORY      = -2,
		CAT_INTERNAL_ERROR     = -1,
		CAT_OK                 =  0,
		CAT_INVALID_POS        =  1,
		CAT_INVALID_SIZE       =  2,
		CAT_INVALID_VALUE      =  3,
		CAT_INVALID_CPU        =  4,
		CAT_MOVAXIS_FAILED     =  5,
		CAT_MOVAXIS_FILE_ERROR =  6,
		CAT_PCALL_PENDING      =  7,
		CAT_PCALL_FAILED       =  8,
		CAT_PCALL_NOT_AVAIL    =  9,
		CAT_PCALL_NOT_STARTED  =  10
	}

	/// <summary>
	/// Array codes are the matching scalar code plus 50, e.g. INT16 2 and INT16_Arr 52.
	/// </summary>
	public enum SDRCatSercosDataType
	{
		CAT_SERCOS_Type_Unknown = 0,
		CAT_SERCOS_Type_INT8 = 1,
		CAT_SERCOS_Type_INT16 = 2,
		CAT_SERCOS_Type_INT32 = 3,

		CAT_SERCOS_Type_INT8_Arr = 51,
		CAT_SERCOS_Type_INT16_Arr = 52,
		CAT_SERCOS_Type_INT32_Arr = 53,
	}

	/// <summary>
	/// All 52 members are implicit from 0, so eSV_BOOL is 14 and eSV_INVALID, the last, is 51.
	/// </summary>
	public enum SDRSovType
	{
		eSV_SINT                 = 0,
		eSV_INT,
		eSV_DINT,
		eSV_LINT,
		eSV_USINT,
		eSV_UINT,
		eSV_UDINT,
		eSV_ULINT,
		eSV_REAL,
		eSV_LREAL,
		eSV_DATE,
		eSV_TIME_OF_DAY,
		eSV_DATE_AND_TIME,
		eSV_TIME,
		eSV_BOOL,
		eSV_BYTE,
		eSV_WORD,
		eSV_DWORD,
		eSV_LWORD,
		eSV_REFERENCE,
		eSV_TASK_REF,
		eSV_ALARM_REF,
		eSV_EVENT_REF,
		eSV_ANY,
		eSV_ANY_BASIC,
		eSV_ANY_NUM,
		eSV_ANY_INT,
		eSV_ANY_INTCONST,
		eSV_ANY_REAL,
		eSV_ANY_BIT,
		eSV_ANY_DATE,
		eSV_ANY_EMPTY,
		eSV_ANY_PARAM,
		eSV_STRING,
		eSV_WSTRING,
		eSV_EMPTY,
		eSV_ROOT,
		eSV_FUNCTION_UNIT,
		eSV_SYSTEM_EVENT,
		eSV_SYSTEM_ALARM,
		eSV_SYSTEM_OBJECT,
		eSV_STRUCT,
		eSV_ARRAY,
		eSV_REFTO_SV,
		eSV_FB,
		eSV_AB,
		eSV_ALGO,
		eSV_BLOCKVAR,
		eSV_SUBRANGE_TYPE,
		eSV_ENUM,
		eSV_OPENARRAY,
		eSV_INVALID
	}
	
	/// <summary>
	/// These are exclusive choices, not flags: eSV_BrowseAll is 0, not Leaf | Branch (3).
	/// </summary>
	public enum SDRSvBrowseType
	{
		eSV_BrowseAll = 0,
		eSV_BrowseLeaf = 1,     // returns only the simple node elements
		eSV_BrowseBranch = 2    // returns only the complex node elements
	}

	/// <summary>
	/// Numbering starts at 1, so default(SDRSvFormatType), which is 0, names no member.
	/// </summary>
	public enum SDRSvFormatType
	{
		SV_NUMBER = 1,
		SV_STRING,
		SV_TEXT,
		SV_SYMBOL
	}

	/// <summary>
	/// Same sign layout as SDRCatResult: SV_OK is 0, the negatives run from -1 to -3 and the
	/// positives from 1 to 6.
	/// </summary>
	public enum SDRSvResult
	{
		SV_INCORRECT_PLAUS     = -3,
		SV_OUT_OF_MEMORY       = -2,
		SV_INTERNAL_ERROR      = -1,
		SV_OK                  =  0,
		SV_INVALID_ID          =  1,
		SV_INVALID_NAME        =  2,
		SV_INVALID_VALUE       =  3,
		SV_INVALID_GROUP_HDL   =  4,
		SV_INVALID_INDEX       =  5,
		SV_LIMIT_REACHED       =  6
	}

	/// <summary>
	/// USER_LOGIN_GRANTED is 0, so an unassigned field or default(SDRUserLoginStatus) reads as
	/// granted.
	/// </summary>
	public enum SDRUserLoginStatus
	{
		USER_LOGIN_GRANTED = 0,
		USER_LOGIN_PENDING,
		USER_LOGIN_DENIED
	}

	public enum SDRUserResult
	{
		USER_OUT_OF_MEMORY      = -2,
		USER_INTERNAL_ERROR     = -1,
		USER_OK                 =  0,
		USER_INVALID_NAME       =  1,
		USER_INVALID_PASSWORD   =  2,
		USER_INVALID_LEVEL      =  3,
		USER_MAX_LOGINS         =  4,
		USER_MAX_WRITE_LOGINS   =  5,
		USER_NOT_LOGGED_IN      =  6,
		USER_USER_UNAUTHORIZED  =  7,
	}

	/// <summary>
	/// Starts at 1, so the value 0 is not a named unit.
	/// </summary>
	public enum SDRUserUnit
	{
		USER_UNIT_ISO      = 1,
		USER_UNIT_IMP      = 2,
	}

	/// <summary>
	/// Each access member is one bit; the two masks split them with no overlap: 0x7F covers
	/// PrintNumber through IBNTime, and 0x1F80 is 0x80 + 0x100 + 0x200 + 0x400 + 0x800 + 0x1000,
	/// covering BiosVersion1 through ApplFwVersion2. For example, (flags &amp; HwInfoMask) != 0
	/// tests for any of the hardware flags.
	/// </summary>
	public enum SdrCatIoDevGenericDataAccessFlags
	{
		CAT_IO_GEN_DATA_ACC_PrintNumber             = 0x1,
		CAT_IO_GEN_DATA_ACC_FunctionVariant         = 0x2,
		CAT_IO_GEN_DATA_ACC_SerialNumber            = 0x4,
		CAT_IO_GEN_DATA_ACC_OrderNumber             = 0x8,
		CAT_IO_GEN_DATA_ACC_HwRevision              = 0x10,
		CAT_IO_GEN_DATA_ACC_DeviceNumber            = 0x20,
		CAT_IO_GEN_DATA_ACC_IBNTime                 = 0x40,
		CAT_IO_GEN_DATA_ACC_BiosVersion1            = 0x80,
		CAT_IO_GEN_DATA_ACC_BiosVersion2            = 0x100,
		CAT_IO_GEN_DATA_ACC_FwVersion1              = 0x200,
		CAT_IO_GEN_DATA_ACC_FwVersion2              = 0x400,
		CAT_IO_GEN_DATA_ACC_ApplFwVersion1          = 0x800,
		CAT_IO_GEN_DATA_ACC_ApplFwVersion2          = 0x1000,
		CAT_IO_GEN_DATA_ACC_HwInfoMask              = 0x7F,
		CAT_IO_GEN_DATA_ACC_SwInfoMask              = 0x1F80

	}

	/// <summary>
	/// Its only member is 1.
	/// </summary>
	public enum SdrCatIoDevGenericDataVersion
	{
		CAT_IO_GEN_DATA_Version = 1,
	}

	/// <summary>
	/// Implicit values 0 to 4, in declaration order.
	/// </summary>
	public enum TIecRtDerefKindEnum
	{
		eIecRtHandleDeref,
		eIecRtRetainDeref,
		eIecRtOffsetAddition,
		eIecRtIndirectOffsetAddition,
		eIecRtOpenArrayDeref
	}

	public enum TIecRtOnlineChangeActivationMode
	{
		eIecRtOnTheFly,
		eIecRtRestart,
	}

	/// <summary>
	/// Zero is the only non-negative code; the others run from -1 to -20 and then jump to -128.
	/// </summary>
	public enum TIecRtServiceState
	{
		eIecRtOk = 0,
		eIecRtInternalError = -1,
		eIecRtIllegalHandle = -2,
		eIecRtMemoryError = -3,
		eIecRtFileNotFound = -4,
		eIecRtFileSizeToLarge = -5,
		eIecRtDebuggerAlreadyOpen = -6,
		eIecRtSystemNotBreaked = -7,
		eIecRtDebuggerNotOpen = -8,
		eIecRtUnkownDebugUser = -9,
		eIecRtVariableNotFound = -10,
		eIecRtCodePointNotFound = -11,
		eIecRtFuncUnitNotFound = -12,
		eIecRtDeviceNotInstalled = -13,
		eIecRtTaskNotFound = -14,
		eIecRtCallstackNotAvailable = -15,
		eIecRtOnlineChangeInProgress = -16,
		eIecRtNoOnlineChangeInProgress = -17,
		eIecRtInvalidOmldFile = -18,
		eIecRtNoOnlineChangesAvailable = -19,
		eIecRtOnlineChangeConflict = -20,
		eIecRtNotYetImplemented = -128
	}

	/// <summary>
	/// 29 implicit members from 0, so eIecRt_DELETED is both 0 and the default, and
	/// eIecRt_ONLINE_CHANGE_IN_PROGRESS is 28.
	/// </summary>
	public enum TIecRtState
	{
		eIecRt_DELETED,
		eIecRt_NOT_READY,
		eIecRt_READY,
		eIecRt_STOPPED,
		eIecRt_RUNNING,
		eIecRt_HALTED,
		eIecRt_BREAKED,
		eIecRt_ENABLED,
		eIecRt_DISABLED,
		eIecRt_STARTING,
		eIecRt_SUSPENDED,
		eIecRt_WAITING,
		eIecRt_WORKING,
		eIecRt_EXCEPTION,
		eIecRt_UNDEF,
		eIecRt_INITIALIZED,
		eIecRt_NORMAL,
		eIecRt_INHIBITED,
		eIecRt_RUNNING_ONCE,
		eIecRt_RUNNING_ONCE_TO_RESTART,
		eIecRt_RUNNING_STOPPED,
		eIecRt_DISABLED_STOPPED,
		eIecRt_DISABLED_WAITING,
		eIecRt_DISABLED_RUNNING_ONCE,
		eIecRt_DISABLED_RUNNING_ONCE_TO_RESTART,
		eIecRt_DISABLED_RUNNING,
		eIecRt_DISABLED_RUNNING_STOPPED,
		eIecRt_INTERNAL,
		eIecRt_ONLINE_CHANGE_IN_PROGRESS
	}

	/// <summary>
	/// The values 0, 2 and 5 are sparse, so the numbers in between are not named.
	/// </summary>
	public enum TIecRtVarLocationEnum
	{
		eIecRtLocSegNormal = 0,
		eIecRtLocStack     = 2,
		eIecRtLocRegister  = 5
	}

	/// <summary>
	/// Zero is OK and the other codes here are positive, 1 to 3.
	/// </summary>
	public enum TParAdminParSvcErr
	{
		eParAdminParSvcOk = 0,
		eParAdminParSvcInvalidSize = 1,
		eParAdminParSvcUnKnownParam = 2,
		eParAdminParSvcInternalErr = 3
	}

	/// <summary>
	/// Each nonzero member is one distinct bit up to 0x80, so any combination fits in eight bits,
	/// and eRepSysFlagUndef (0) means no bit is set.
	/// </summary>
	public enum TRepSysFlag
	{
		eRepSysFlagUndef          = 0,
		eRepSysFlagQuit           = 0x01,
		eRepSysFlagReset          = 0x02,
		eRepSysFlagQuitAndReset   = 0x04,
		eRepSysFlagQuitOrReset    = 0x08,
		eRepSysFlagToQuit         = 0x10,
		eRepSysFlagToReset        = 0x20,
		eRepSysFlagToQuitAndReset = 0x40,
		eRepSysFlagIsQuit         = 0x80
	}

	public enum TRepSysKLinkTextFormat
	{
		eRepSysKLinkUnKnown = 0,
		eRepSysKLinkAscii,
		eRepSysKLinkAnsi,
		eRepSysKLinkUniCode2Byte,
		eRepSysKLinkUniCode4Byte
	}

	/// <summary>
	/// Declaration order is not value order: the implicit run gives Int 0 through UINT32 5, then
	/// UINT64 is set to 7 and Real to 6, so Real fills the gap below UINT64.
	/// </summary>
	public enum TRepSysMsgParamKind
	{
		eRepSysIntParam = 0,
		eRepSysFloatParam,
		eRepSysStringParam,
		eRepSysMemoryParam,
		eRepSysWStringParam,
		eRepSysUINT32Param,
		eRepSysUINT64Param = 7,
		eRepSysRealParam = 6,
	}

	/// <summary>
	/// Zero is OK; the other two codes are 1 and 2.
	/// </summary>
	public enum TRepSysRespErr
	{
		eRepSysRespOk = 0,
		eRepSysRespNoElement = 1,
		eRepSysRespInternalErr = 2
	}

	/// <summary>
	/// Single-bit set values that combine with OR; no member uses the bit 0x08.
	/// </summary>
	public enum TStdSvcAttributeSet
	{
		eStdSvc_EMPTY		= 0,
		eStdSvc_LINK		= 0x01,
		eStdSvc_VIEW		= 0x02,
		eStdSvc_PROPERTIES	= 0x04,
		eStdSvc_READ_ONLY	= 0x10,
		eStdSvc_CONST		= 0x20,
	}

	/// <summary>
	/// Plain sequential values 0 to 2, not bits, unlike TStdSvcAttributeSet.
	/// </summary>
	public enum TStdSvcAttributes
	{
		eStdSvc_NoAttributes,
		eStdSvc_Dir,
		eStdSvc_ReadOnly
	}

	/// <summary>
	/// 22 implicit members from 0: eStdSvc_INVALID is 17, and the four IEC time types after it take
	/// 18 to 21.
	/// </summary>
	public enum TStdSvcBasicType
	{
		eStdSvc_UINT8     = 0,
		eStdSvc_UINT16,
		eStdSvc_UINT32,
		eStdSvc_UINT64,
		eStdSvc_SINT8,
		eStdSvc_SINT16,
		eStdSvc_SINT32,
		eStdSvc_SINT64,
		eStdSvc_BOOL,
		eStdSvc_FLOAT,
		eStdSvc_DOUBLE,
		eStdSvc_PARAMETER,
		eStdSvc_NODE,
		eStdSvc_PROPERTY,
		eStdSvc_STRING,
		eStdSvc_WSTRING,
		eStdSvc_BYTE_BLOCK,
		eStdSvc_INVALID,
		eStdSvc_IECTIME,
		eStdSvc_IECDATE,
		eStdSvc_IECTIMEOFDAY,
		eStdSvc_IECDATEANDTIME
	}

	/// <summary>
	/// Single-bit modes meant to be ORed, e.g. Write | Create | Truncate = 0x02 + 0x08 + 0x10 =
	/// 0x1A; the written "00" is just decimal 0 in C#.
	/// </summary>
	public enum TStdSvcFileMode
	{
		eStdSvc_Open_Undefined        = 00,
		eStdSvc_Open_Read             = 0x01,
		eStdSvc_Open_Write            = 0x02,
		eStdSvc_Open_Append           = 0x04,
		eStdSvc_Open_Create           = 0x08,
		eStdSvc_Open_Truncate         = 0x10,
		eStdSvc_Open_NoBuffer         = 0x20,
		eStdSvc_Open_Temporary        = 0x40,
		eStdSvc_Open_MustNotExist     = 0x80
	}

	/// <summary>
	/// The three origins are the distinct bits 1, 2 and 4, so the value 0 names none of them.
	/// </summary>
	public enum TStdSvcOrigin
	{
		eStdSvc_FILE_END = 0x01,
		eStdSvc_FILE_CUR = 0x02,
		eStdSvc_FILE_SET = 0x04
	}

	/// <summary>
	/// OK, VIEW_DONE and VIEW_RESET are 0, 1 and 2, and every other code is negative, -1 to -19, so
	/// a sign test separates the two groups.
	/// </summary>
	public enum TStdSvcResultSet
	{
		eStdSvc_OK						= 0,
		eStdSvc_VIEW_DONE				= 1,
		eStdSvc_VIEW_RESET				= 2,
		eStdSvc_NOK						= -1,
		eStdSvc_FILE_READ_ONLY			= -2,
		eStdSvc_FILE_TO_LARGE			= -3,
		eStdSvc_FILE_NOT_FOUND			= -4,
		eStdSvc_FILE_ALLREADY_OPENED	= -5,
		eStdSvc_SERVER_RESTART_DETECTED	= -6,
		eStdSvc_NO_VIEW					= -7,
		eStdSvc_NO_NODE					= -8,
		eStdSvc_NO_PROPERTY				= -9,
		eStdSvc_UNKNOWN_TYPE			= -10,
		eStdSvc_NO_ACCESS_RIGHTS		= -11,
		eStdSvc_INVALID_USER			= -12,
		eStdSvc_EOF						= -13,
		eStdSvc_FILE_NOT_OPENED			= -14,
		eStdSvc_IS_DIRECTORY			= -15,
		eStdSvc_NOT_ENOUGH_DISKSPACE	= -16,
		eStdSvc_FILE_EXISTS				= -17,
		eStdSvc_DIR_EXISTS				= -18,
		eStdSvc_DIR_NOT_FOUND			= -19
	}

	/// <summary>
	/// Values 0 to 3, with eSysSmNoColor as the 0 default.
	/// </summary>
	public enum TSysSmColor
	{
		eSysSmNoColor = 0,
		eSysSmGreen = 1,
		eSysSmOrange = 2,
		eSysSmRed = 3
	}

	/// <summary>
	/// Values 0 to 2, with eSysSmOff as the 0 default.
	/// </summary>
	public enum TSysSmLedState
	{
		eSysSmOff = 0,
		eSysSmOn = 1,
		eSysSmToggle = 2
	}

	/// <summary>
	/// 19 implicit members from 0: eSysSm_SystemCmdUnKnown is 16, with ShutDown at 17 and
	/// SoftShutDown at 18 after it.
	/// </summary>
	public enum TSysSmSystemCmd
	{
		eSysSm_SystemCmdDelete = 0,
		eSysSm_SystemCmdClearRetain,
		eSysSm_SystemCmdLoad,
		eSysSm_SystemCmdUnload,
		eSysSm_SystemCmdFirmwareUpdate,
		eSysSm_SystemCmdReInitRetain,
		eSysSm_SystemCmdActivate,
		eSysSm_SystemCmdStop,
		eSysSm_SystemCmdStartDebug,
		eSysSm_SystemCmdStopDebug,
		eSysSm_SystemCmdBreak,
		eSysSm_SystemCmdContinue,
		eSysSm_SystemCmdWrite,
		eSysSm_SystemCmdReStart,
		eSysSm_SystemCmdSoftReStart,
		eSysSm_SystemCmdStayInState,
		eSysSm_SystemCmdUnKnown,
		eSysSm_SystemCmdShutDown,
		eSysSm_SystemCmdSoftShutDown,
	}

	/// <summary>
	/// 13 implicit states from 0 (Unknown) to 12 (DebugStop).
	/// </summary>
	public enum TSysSmSystemState
	{
		eSysSm_SystemStateUnknown = 0,
		eSysSm_SystemStateBoot,
		eSysSm_SystemStateInit,
		eSysSm_SystemStateClearRetain,
		eSysSm_SystemStateDeleting,
		eSysSm_SystemStateStop,
		eSysSm_SystemStateReinitRetain,
		eSysSm_SystemStateUpdFW,
		eSysSm_SystemStateRun,
		eSysSm_SystemStateDebugRun,
		eSysSm_SystemStateHold,
		eSysSm_SystemStateWrite,
		eSysSm_SystemStateDebugStop
	}
}
