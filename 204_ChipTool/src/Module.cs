using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal unsafe partial class Module
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void StringDestroy(std.f* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SpecialName]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.f* StringConstruct(std.f* p0, std.f* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.f* StringAssign(std.f* p0, std.f* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void* @new(uint p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void delete(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool StringEquals(std.f* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.f* StringAssign(std.f* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int __CxxQueryExceptionSize();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int __CxxDetectRethrow(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SpecialName]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.f* StringConstruct(std.f* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SpecialName]
    [SuppressUnmanagedCodeSecurity]
    public static extern exception* ExceptionConstruct(exception* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ExceptionDestroy(exception* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern sbyte* StringCStr(std.f* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ReleaseBlock(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SpecialName]
    [SuppressUnmanagedCodeSecurity]
    public static extern exception* ExceptionConstruct(exception* p0, exception* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern sbyte* CharsCopy(sbyte* p0, sbyte* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ThrowOutOfRange(std._String_base* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern sbyte* CharsMove(sbyte* p0, sbyte* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void CharAssign(sbyte* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ThrowLengthError(std._String_base* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void* HeapAllocate(uint p0, std._DebugHeapTag_t* p1, sbyte* p2, int p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.f* StringAppend(std.f* p0, std.f* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SpecialName]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.f* StringConstruct(std.f* p0, uint p1, sbyte p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.f* StringAppend(std.f* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.f* StringAppend(std.f* p0, sbyte p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void WStringDestroy(std.aj* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.aj* WStringAppend(std.aj* p0, std.aj* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SpecialName]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.aj* WStringConstruct(std.aj* p0, std.aj* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SpecialName]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.aj* WStringConstruct(std.aj* p0, ushort* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SpecialName]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.aj* WStringConstruct(std.aj* p0, uint p1, ushort p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.aj* WStringAppend(std.aj* p0, ushort* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.aj* WStringAppend(std.aj* p0, ushort p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int IosFlags(std.ios_base* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void StreamSetState(std.ao* p0, int p1, bool p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.f* StringFill(std.f* p0, uint p1, sbyte p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern sbyte ToCharType(int* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool CtypeIs(std.j* p0, short p1, sbyte p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool IntTypeEquals(int* p0, int* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int CharTraitsEof();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int StreamBufPeek(std.aa* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.aa* StreamRdbuf(std.ao* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int StreamBufAdvance(std.aa* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint StringSize(std.f* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int IosFlags(std.ios_base* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.f* StringErase(std.f* p0, uint p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void LocaleDestroy(std.locale* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.locale* IosGetLocale(std.ios_base* p0, std.locale* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool InputPrefix(std.p* p0, bool p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void StreamBufLock(std.aa* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void StreamBufUnlock(std.aa* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void LockitRelease(std._Lockit* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void FacetIncref(std.locale.facet* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void FacetDecref(std.locale.facet* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SpecialName]
    [SuppressUnmanagedCodeSecurity]
    public static extern bad_cast* BadCastConstruct(bad_cast* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint CtypeGetCategory(std.locale.facet** p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.locale.facet* LocaleGetFacet(std.locale* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint LocaleIdValue(std.locale.id* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SpecialName]
    [SuppressUnmanagedCodeSecurity]
    public static extern std._Lockit* LockitAcquire(std._Lockit* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern sbyte StreamWiden(std.ao* p0, sbyte p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint StringLength(std.f* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int StreamBufSync(std.aa* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int ToIntType(sbyte* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern sbyte* StringAt(std.f* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern sbyte StreamFill(std.ao* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int StreamBufPut(std.aa* p0, sbyte p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int IosWidth(std.ios_base* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.n* OStreamFlush(std.n* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.n* StreamTie(std.ao* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool IosGood(std.ios_base* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void OStreamSuffix(std.n* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool UncaughtException();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void WStreamSetState(std.ap* p0, int p1, bool p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.aj* WStringFill(std.aj* p0, uint p1, ushort p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern ushort WideToCharType(ushort* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool WideCtypeIs(std.k* p0, short p1, ushort p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool WideIntTypeEquals(ushort* p0, ushort* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern ushort WideCharTraitsEof();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern ushort WStreamBufPeek(std.ac* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.ac* WStreamRdbuf(std.ap* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern ushort WStreamBufAdvance(std.ac* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint WStringSize(std.aj* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.aj* WStringErase(std.aj* p0, uint p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool WideInputPrefix(std.o* p0, bool p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void WStreamBufLock(std.ac* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void WStreamBufUnlock(std.ac* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint WideCtypeGetCategory(std.locale.facet** p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern ushort WStreamWiden(std.ap* p0, sbyte p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint WStringLength(std.aj* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern ushort WStreamBufSync(std.ac* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern ushort WideToIntType(ushort* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern ushort* WStringAt(std.aj* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern ushort WStreamFill(std.ap* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern ushort WStreamBufPut(std.ac* p0, ushort p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.m* WOStreamFlush(std.m* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.m* WStreamTie(std.ap* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void WOStreamSuffix(std.m* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void free(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void InitializeCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Sleep(uint p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _endthread();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int clock();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool StringEquals(std.f* p0, std.f* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool StringCompareText(std.f* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint inet_addr(sbyte* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool StringCompare(std.f* p0, std.f* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SpecialName]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.f* StringConstruct(std.f* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint StringCapacity(std.f* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int bind(uint p0, sockaddr* p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern ushort htons(ushort p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int ioctlsocket(uint p0, int p1, uint* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int setsockopt(uint p0, int p1, int p2, sbyte* p3, int p4);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint socket(int p0, int p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int WSAStartup(ushort p0, WSAData* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int WSACleanup();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int closesocket(uint p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void* memcpy(void* p0, void* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void* HeapAllocate(uint p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint strlen(sbyte* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int sendto(uint p0, sbyte* p1, int p2, int p3, sockaddr* p4, int p5);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int recvfrom(uint p0, sbyte* p1, int p2, int p3, sockaddr* p4, int* p5);

    public static void* @new(uint __unnamed000, void* _Where)
    {
        return _Where;
    }

    public static void delete(void* __unnamed000, void* __unnamed001)
    {
        return;
    }

    /// <summary>
    /// The message string starts at +12, after the exception's own leading fields.
    /// </summary>
    public static sbyte* LogicErrorWhat(std.logic_error* @this)
    {
        return StringCStr((std.f*)((byte*)@this + 12));
    }

    [SpecialName]
    public static std._DebugHeapString* DebugHeapStringCopy(std._DebugHeapString* @this, std._DebugHeapString* _Right)
    {
        kt((std.y*)@this, (std.y*)_Right);
        return @this;
    }

    public static void WideInputSentryDestroy(std.o.sentry* @this)
    {
        la((std.o._Sentry_base*)@this);
    }

    public static void InputSentryDestroy(std.p.sentry* @this)
    {
        ld((std.p._Sentry_base*)@this);
    }

    /// <summary>
    /// Copies every field of one record into another in place. Integer fields are copied directly
    /// and string fields go through StringAssign, so each target string keeps its own storage.
    /// Strings sit every 28 bytes (4→32, 36→64), so a field added in between moves every later
    /// offset.
    /// </summary>
    public static DevData* DevDataAssign(DevData* @this, DevData* source)
    {
        byte* target = (byte*)@this;
        byte* origin = (byte*)source;

        *(int*)target = *(int*)origin;

        // Each string field spans 28 bytes: a 16-byte inline buffer from +4, the length at +20 and
        // the capacity at +24, matching the string layout used by StringValPtr and StringValTidy.
        StringAssign((std.f*)(target + 4), (std.f*)(origin + 4));

        *(int*)(target + 32) = *(int*)(origin + 32);

        StringAssign((std.f*)(target + 36), (std.f*)(origin + 36));
        StringAssign((std.f*)(target + 64), (std.f*)(origin + 64));
        StringAssign((std.f*)(target + 92), (std.f*)(origin + 92));

        *(int*)(target + 120) = *(int*)(origin + 120);

        StringAssign((std.f*)(target + 124), (std.f*)(origin + 124));
        StringAssign((std.f*)(target + 152), (std.f*)(origin + 152));

        *(int*)(target + 180) = *(int*)(origin + 180);
        *(int*)(target + 184) = *(int*)(origin + 184);

        StringAssign((std.f*)(target + 188), (std.f*)(origin + 188));
        StringAssign((std.f*)(target + 216), (std.f*)(origin + 216));
        StringAssign((std.f*)(target + 244), (std.f*)(origin + 244));
        StringAssign((std.f*)(target + 272), (std.f*)(origin + 272));

        *(int*)(target + 300) = *(int*)(origin + 300);

        StringAssign((std.f*)(target + 304), (std.f*)(origin + 304));
        StringAssign((std.f*)(target + 332), (std.f*)(origin + 332));

        *(int*)(target + 360) = *(int*)(origin + 360);

        StringAssign((std.f*)(target + 364), (std.f*)(origin + 364));

        *(int*)(target + 392) = *(int*)(origin + 392);
        *(int*)(target + 396) = *(int*)(origin + 396);
        // The record ends at offset 400 (396 + 4). That plus the 8-byte next/prev header gives the
        // 408 bytes per node that AllocateNodes reserves.
        return @this;
    }

    [SpecialName]
    public static std.q* ListNodeBaseConstruct(std.q* @this, std.q* other)
    {
        NodeAllocatorCopy((std.ay*)@this, (std.ay*)other);
        return @this;
    }

    [SpecialName]
    public static std.r* ListValConstruct(std.r* @this, std.r* other)
    {
        ListNodeBaseConstruct((std.q*)@this, (std.q*)other);
        PointerAllocatorCopy((std.az*)((byte*)@this + 1), (std.az*)((byte*)other + 1));
        return @this;
    }

    [SpecialName]
    public static std.s* ListAllocConstruct(std.s* @this, std.s* other)
    {
        ListValConstruct((std.r*)@this, (std.r*)other);
        AllocatorConstruct((std.t*)((byte*)@this + 2), (std.t*)((byte*)other + 2));
        return @this;
    }

    [SpecialName]
    public static CDevDataList* DevDataListConstruct(CDevDataList* @this)
    {
        lh((std.at*)@this);
        return @this;
    }

    public static void DevDataListDestroy(CDevDataList* @this)
    {
        ListDestroy((std.at*)@this);
    }

    [SpecialName]
    public static CDevDataList* DevDataListConstruct(CDevDataList* @this, CDevDataList* other)
    {
        lh((std.at*)@this, (std.at*)other);
        return @this;
    }

    public static CDevDataList* DevDataListAssign(CDevDataList* @this, CDevDataList* other)
    {
        lk((std.at*)@this, (std.at*)other);
        return @this;
    }

    /// <summary>
    /// Runs the teardown, then frees the memory only when bit 0 of flags is set. A flags value of 0
    /// destroys an object whose storage the caller still owns.
    /// </summary>
    public static void* ChipControlDelete(CChipControl* @this, uint flags)
    {
        pv(@this);

        if ((flags & 1u) != 0u)
        {
            delete((void*)@this);
        }

        return (void*)@this;
    }

    [SpecialName]
    public static std.c* ContainerBaseCopy(std.c* @this, std.c* __unnamed000)
    {
        return @this;
    }

    [SpecialName]
    public static std.e* EmptyBaseCopy(std.e* @this, std.e* __unnamed000)
    {
        return @this;
    }

    public static void StringValReset(std.y* @this)
    {
        StringValTidy(@this, true, 0u);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool WideOutputSentryOk(std.m.sentry* @this)
    {
        return *(byte*)((byte*)@this + 4) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool WideInputSentryOk(std.o.sentry* @this)
    {
        return *(byte*)((byte*)@this + 4) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool InputSentryOk(std.p.sentry* @this)
    {
        return *(byte*)((byte*)@this + 4) != 0;
    }

    public static std.q._Node** NodeNext(std.q._Node* _Pnode)
    {
        return (std.q._Node**)_Pnode;
    }

    public static std.q._Node** NodePrev(std.q._Node* _Pnode)
    {
        return (std.q._Node**)((byte*)_Pnode + 4);
    }

    public static DevData* NodeValue(std.q._Node* _Pnode)
    {
        return (DevData*)((byte*)_Pnode + 8);
    }

    public static void ListDestroy(std.at* @this)
    {
        ListTidy(@this);
    }

    /// <summary>
    /// The list head at +4 is a sentinel node. Begin is the node after it and end is the sentinel
    /// itself, so an empty list has begin equal to end.
    /// </summary>
    public static std.at.iterator* ListBegin(std.at* @this, std.at.iterator* iterator)
    {
        IteratorConstruct(iterator, *NodeNext(*(std.q._Node**)((byte*)@this + 4)));

        return iterator;
    }

    public static std.at.const_iterator* ListBegin(std.at* @this, std.at.const_iterator* iterator)
    {
        ConstIteratorConstruct(iterator, *NodeNext(*(std.q._Node**)((byte*)@this + 4)));

        return iterator;
    }

    public static std.at.iterator* ListEnd(std.at* @this, std.at.iterator* iterator)
    {
        IteratorConstruct(iterator, *(std.q._Node**)((byte*)@this + 4));

        return iterator;
    }

    public static std.at.const_iterator* ListEnd(std.at* @this, std.at.const_iterator* iterator)
    {
        ConstIteratorConstruct(iterator, *(std.q._Node**)((byte*)@this + 4));

        return iterator;
    }

    /// <summary>
    /// The element count is kept at +8 and is not worked out by walking the list. ListClear resets
    /// it to zero.
    /// </summary>
    public static uint ListSize(std.at* @this)
    {
        return (uint)(*(int*)((byte*)@this + 8));
    }

    public static uint ListMaxSize(std.at* @this)
    {
        return AllocatorMaxSize((std.t*)((byte*)@this + 2));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool ListEmpty(std.at* @this)
    {
        byte isEmpty = (byte)(*(int*)((byte*)@this + 8) == 0 ? 1 : 0);

        return isEmpty != 0;
    }

    public static std.t* ListGetAllocator(std.at* @this, std.t* allocator)
    {
        AllocatorConstruct(allocator, (std.t*)((byte*)@this + 2));

        return allocator;
    }

    public static void ListAssign(std.at* @this, uint _Count, DevData* _Val)
    {
        mn(@this, _Count, _Val);
    }

    public static void ListInsert(std.at* @this, std.at.iterator _Where, uint _Count, DevData* _Val)
    {
        mq(@this, _Where, _Count, _Val);
    }

    /// <summary>
    /// Detaches all nodes first by pointing the sentinel head back at itself and setting the size
    /// to 0. The chain is then freed from the saved first node, so the list is already valid and
    /// empty while its nodes are being destroyed.
    /// </summary>
    public static void ListClear(std.at* @this)
    {
        std.q._Node* head = *(std.q._Node**)((byte*)@this + 4);
        std.q._Node* _Pnode = *NodeNext(head);

        *NodeNext(head) = head;

        *NodePrev(head) = head;
        *(int*)((byte*)@this + 8) = 0;

        // The loop stops when it comes back to the sentinel. The head is read fresh on every pass,
        // so the head pointer at +4 must not be null when this runs.
        while (_Pnode != *(std.q._Node**)((byte*)@this + 4))
        {
            // The next pointer is read before the node is destroyed and freed, because it cannot
            // be read afterwards.
            std.q._Node* next = *NodeNext(_Pnode);

            NodeDestroy((std.ay*)@this, _Pnode);

            NodeDeallocate((std.ay*)@this, _Pnode, 1u);

            _Pnode = next;
        }
    }

    /// <summary>
    /// Unlike ListClear, this also frees the sentinel and nulls the head pointer, so the list
    /// cannot be used again until it is rebuilt.
    /// </summary>
    public static void ListTidy(std.at* @this)
    {
        ListClear(@this);

        PointerDestroy((std.az*)((byte*)@this + 1), NodeNext(*(std.q._Node**)((byte*)@this + 4)));

        PointerDestroy((std.az*)((byte*)@this + 1), NodePrev(*(std.q._Node**)((byte*)@this + 4)));

        NodeDeallocate((std.ay*)@this, *(std.q._Node**)((byte*)@this + 4), 1u);

        *(std.q._Node**)((byte*)@this + 4) = null;
    }

    [SpecialName]
    public static std.q* ListNodeBaseConstruct(std.q* @this, std.t* _Al)
    {
        NodeAllocatorConstruct((std.ay*)@this, _Al);

        return @this;
    }

    [SpecialName]
    public static std.t* AllocatorConstruct(std.t* @this)
    {
        return @this;
    }

    [SpecialName]
    public static std.t* AllocatorConstruct(std.t* @this, std.t* __unnamed000)
    {
        return @this;
    }

    [SpecialName]
    public static std.ay* NodeAllocatorCopy(std.ay* @this, std.ay* __unnamed000)
    {
        return @this;
    }

    [SpecialName]
    public static std.az* PointerAllocatorCopy(std.az* @this, std.az* __unnamed000)
    {
        return @this;
    }

    [SpecialName]
    public static std.x* StringAllocCopy(std.x* @this, std.x* other)
    {
        ContainerBaseCopy((std.c*)@this, (std.c*)other);

        return @this;
    }

    /// <summary>
    /// Assigns up to _Count chars from _Right, starting at _Roff. _Count is capped at what remains
    /// after _Roff. For example, size 10, _Roff 3 and _Count 100 copy 7 chars.
    /// </summary>
    public static std.y* StringValAssign(std.y* @this, std.y* _Right, uint _Roff, uint _Count)
    {
        if (StringValSize(_Right) < _Roff)
        {
            ThrowOutOfRange((std._String_base*)@this);
        }

        uint copyCount = StringValSize(_Right) - _Roff;

        if (_Count < copyCount)
        {
            copyCount = _Count;
        }

        // For a self-assignment the tail is erased first, then the head, so the kept range stays
        // in place and no separate buffer is needed.
        if (@this == _Right)
        {
            StringValErase(@this, _Roff + copyCount, ed);

            StringValErase(@this, 0u, _Roff);
        }
        else if (StringValGrow(@this, copyCount, false))
        {
            CharsCopy(StringValPtr(@this), (sbyte*)((byte*)StringValConstPtr(_Right) + (int)_Roff), copyCount);

            oc(@this, copyCount);
        }

        return @this;
    }

    /// <summary>
    /// A capacity of 16 or more means the text is on the heap. Up to _Newsize chars are moved back
    /// into the inline buffer before the heap block of capacity+1 bytes is freed, and the string is
    /// then reset to inline mode with capacity 15.
    /// </summary>
    public static void StringValTidy(std.y* @this, [MarshalAs(UnmanagedType.U1)] bool _Built, uint _Newsize)
    {
        if (!_Built)
        {
        }
        else if (16u <= (uint)(*(int*)((byte*)@this + 24)))
        {
            sbyte* ptr = *(sbyte**)((byte*)@this + 4);

            // The copy must happen before the free because ptr points at the block being released.
            if (0u < _Newsize)
            {
                CharsCopy((sbyte*)((byte*)@this + 4), ptr, _Newsize);
            }

            StringAllocDeallocate((std.x*)@this, ptr, (uint)(*(int*)((byte*)@this + 24) + 1));
        }

        *(int*)((byte*)@this + 24) = 15;

        oc(@this, _Newsize);
    }

    /// <summary>
    /// The capacity at +24 decides the mode: 15 or less means the chars are inline at +4, 16 or
    /// more means +4 holds a heap pointer. StringValPtr uses the same test.
    /// </summary>
    public static sbyte* StringValConstPtr(std.y* @this)
    {
        sbyte* ptr;

        if (16u <= (uint)(*(int*)((byte*)@this + 24)))
        {
            ptr = *(sbyte**)((byte*)@this + 4);
        }
        else
        {
            ptr = (sbyte*)((byte*)@this + 4);
        }

        return ptr;
    }

    [SpecialName]
    public static std.ba* StringValConstruct(std.ba* @this, std.x* _Al)
    {
        StringAllocCopy((std.x*)@this, _Al);

        return @this;
    }

    /// <summary>
    /// The list's maximum node count is a fixed 10737418; the zero branch below can never be taken.
    /// </summary>
    public static uint AllocatorMaxSize(std.t* @this)
    {
        uint maxNodeCount = 10737418u;
        uint result;

        if (0u < maxNodeCount)
        {
            result = maxNodeCount;
        }
        else
        {
            result = 1u;
        }

        return result;
    }

    public static void NodeDeallocate(std.ay* @this, std.q._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    public static std.q._Node* NodeAllocate(std.ay* @this, uint _Count)
    {
        return AllocateNodes(_Count, null);
    }

    public static void NodeDestroy(std.ay* @this, std.q._Node* _Ptr)
    {
        DestroyNode(_Ptr);
    }

    public static void PointerConstruct(std.az* @this, std.q._Node** _Ptr, std.q._Node** _Val)
    {
        ConstructNodePointer(_Ptr, _Val);
    }

    public static void PointerDestroy(std.az* @this, std.q._Node** _Ptr)
    {
        DestroyNodePointer(_Ptr);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool OutputSentryOk(std.n.sentry* @this)
    {
        return *(byte*)((byte*)@this + 4) != 0;
    }

    /// <summary>
    /// The node layout is next at +0, prev at +4 and the record at +8. NodeNext, NodePrev and
    /// NodeValue read the same offsets.
    /// </summary>
    [SpecialName]
    public static std.q._Node* NodeConstruct(std.q._Node* @this, std.q._Node* _Nextarg, std.q._Node* _Prevarg, DevData* _Myvalarg)
    {
        *(std.q._Node**)@this = _Nextarg;
        *(std.q._Node**)((byte*)@this + 4) = _Prevarg;
        ka((DevData*)((byte*)@this + 8), _Myvalarg);

        return @this;
    }

    [SpecialName]
    public static std.at.iterator* IteratorConstruct(std.at.iterator* @this, std.q._Node* _Pnode)
    {
        ConstIteratorConstruct((std.at.const_iterator*)@this, _Pnode);

        return @this;
    }

    public static DevData* IteratorValue(std.at.iterator* @this)
    {
        return ConstIteratorValue((std.at.const_iterator*)@this);
    }

    public static std.at.iterator* IteratorIncrement(std.at.iterator* @this)
    {
        ConstIteratorIncrement((std.at.const_iterator*)@this);

        return @this;
    }

    public static std.at.iterator* IteratorDecrement(std.at.iterator* @this)
    {
        ConstIteratorDecrement((std.at.const_iterator*)@this);

        return @this;
    }

    [SpecialName]
    public static std.at.const_iterator* ConstIteratorConstruct(std.at.const_iterator* @this, std.q._Node* _Pnode)
    {
        *(std.q._Node**)@this = _Pnode;

        return @this;
    }

    public static DevData* ConstIteratorValue(std.at.const_iterator* @this)
    {
        return NodeValue(*(std.q._Node**)@this);
    }

    public static std.at.const_iterator* ConstIteratorDecrement(std.at.const_iterator* @this)
    {
        *(std.q._Node**)@this = *NodePrev(*(std.q._Node**)@this);

        return @this;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool ConstIteratorEquals(std.at.const_iterator* @this, std.at.const_iterator* _Right)
    {
        byte areEqual = (*(std.q._Node**)@this == *(std.q._Node**)_Right) ? (byte)1 : (byte)0;

        return areEqual != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool ConstIteratorNotEquals(std.at.const_iterator* @this, std.at.const_iterator* _Right)
    {
        byte areNotEqual = (!ConstIteratorEquals(@this, _Right)) ? (byte)1 : (byte)0;

        return areNotEqual != 0;
    }

    public static std.q._Node* ConstIteratorNode(std.at.const_iterator* @this)
    {
        return *(std.q._Node**)@this;
    }

    /// <summary>
    /// An offset beyond the size throws, while a count past the end is clipped. For example, size
    /// 8, _Off 5 and _Count 10 erase 3 chars. The tail after the erased range is moved down, and
    /// its length includes neither bound.
    /// </summary>
    public static std.y* StringValErase(std.y* @this, uint _Off, uint _Count)
    {
        if ((uint)(*(int*)((byte*)@this + 20)) < _Off)
        {
            ThrowOutOfRange((std._String_base*)@this);
        }

        if ((uint)(*(int*)((byte*)@this + 20) - (int)_Off) < _Count)
        {
            _Count = (uint)(*(int*)((byte*)@this + 20)) - _Off;
        }

        if (0u < _Count)
        {
            CharsMove((sbyte*)((byte*)StringValPtr(@this) + (int)_Off), (sbyte*)((byte*)StringValPtr(@this) + (int)_Off + (int)_Count), (uint)(*(int*)((byte*)@this + 20)) - _Off - _Count);

            uint size = (uint)(*(int*)((byte*)@this + 20)) - _Count;

            oc(@this, size);
        }

        return @this;
    }

    public static uint StringValSize(std.y* @this)
    {
        return (uint)(*(int*)((byte*)@this + 20));
    }

    /// <summary>
    /// Throws if the size exceeds the maximum, and grows when it exceeds the capacity. With _Trim
    /// and a size under 16, the string returns to inline storage and keeps at most min(_Newsize,
    /// size) chars. Returns true only for a nonzero size.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool StringValGrow(std.y* @this, uint _Newsize, [MarshalAs(UnmanagedType.U1)] bool _Trim)
    {
        if (StringValMaxSize(@this) < _Newsize)
        {
            ThrowLengthError((std._String_base*)@this);
        }

        if ((uint)(*(int*)((byte*)@this + 24)) < _Newsize)
        {
            oj(@this, _Newsize, (uint)(*(int*)((byte*)@this + 20)));
        }
        else if (_Trim && _Newsize < 16u)
        {
            uint newsize;

            if (_Newsize < (uint)(*(int*)((byte*)@this + 20)))
            {
                newsize = _Newsize;
            }
            else
            {
                newsize = (uint)(*(int*)((byte*)@this + 20));
            }

            StringValTidy(@this, true, newsize);
        }
        else if (_Newsize == 0u)
        {
            oc(@this, 0u);
        }

        byte hasChars = 0u < _Newsize ? (byte)1 : (byte)0;

        return hasChars != 0;
    }

    public static sbyte* StringValPtr(std.y* @this)
    {
        sbyte* ptr;

        if (16u <= (uint)(*(int*)((byte*)@this + 24)))
        {
            ptr = *(sbyte**)((byte*)@this + 4);
        }
        else
        {
            ptr = (sbyte*)((byte*)@this + 4);
        }

        return ptr;
    }

    public static void StringAllocDeallocate(std.x* @this, sbyte* _Ptr, uint __unnamed001)
    {
        DeallocateMemory((void*)_Ptr);
    }

    public static std.at.const_iterator* ConstIteratorIncrement(std.at.const_iterator* @this)
    {
        *(std.q._Node**)@this = *NodeNext(*(std.q._Node**)@this);

        return @this;
    }

    /// <summary>
    /// One char is kept back for the terminator, so with the allocator maximum of uint.MaxValue the
    /// string maximum is uint.MaxValue − 1. The result never falls below 1.
    /// </summary>
    public static uint StringValMaxSize(std.y* @this)
    {
        uint allocatorMaxSize = CharAllocatorMaxSize((std.c*)@this);
        uint result;

        if (allocatorMaxSize <= 1u)
        {
            result = 1u;
        }
        else
        {
            result = allocatorMaxSize - 1u;
        }

        return result;
    }

    public static uint CharAllocatorMaxSize(std.c* @this)
    {
        uint maxCharCount = uint.MaxValue;
        uint result;

        if (0u < maxCharCount)
        {
            result = maxCharCount;
        }
        else
        {
            result = 1u;
        }

        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool AllocatorsEqual(std.t* __unnamed000, std.t* __unnamed001)
    {
        // The allocators carry no state, so any two compare equal and nodes may move between
        // lists.
        return true;
    }

    public static void SwapNodePointers(std.q._Node** _Left, std.q._Node** _Right)
    {
        std.q._Node* leftNode = *_Left;

        *_Left = *_Right;

        *_Right = leftNode;
    }

    public static void SwapSizes(uint* _Left, uint* _Right)
    {
        uint leftSize = *_Left;

        *_Left = *_Right;

        *_Right = leftSize;
    }

    [SpecialName]
    public static std.az* PointerAllocatorConstruct(std.az* @this, std.t* __unnamed000)
    {
        return @this;
    }

    [SpecialName]
    public static std.ay* NodeAllocatorConstruct(std.ay* @this, std.t* __unnamed000)
    {
        return @this;
    }

    /// <summary>
    /// Null is skipped, so freeing an empty pointer is harmless.
    /// </summary>
    public static void DeallocateMemory(void* _Ptr)
    {
        if (_Ptr != null)
        {
            free(_Ptr);
        }
    }

    public static std.q._Node* AllocateNodes(uint _Count, std.q._Node* __unnamed001)
    {
        // 408 bytes per node is 4 for next, 4 for prev and 400 for the record at +8. Changing the
        // record's size without updating this would let NodeConstruct write past the block.
        return (std.q._Node*)@new(_Count * 408u);
    }

    public static void DestroyNode(std.q._Node* _Ptr)
    {
        NodeDelete(_Ptr, 0u);
    }

    public static void ConstructNodePointer(std.q._Node** _Ptr, std.q._Node** _Val)
    {
        std.q._Node** ptr = (std.q._Node**)@new(4u, (void*)_Ptr);

        if (ptr != null)
        {
            *ptr = *_Val;
        }
    }

    public static void DestroyNodePointer(std.q._Node** _Ptr)
    {
    }

    /// <summary>
    /// The record at +8 is destroyed. The node memory is freed only when bit 0 of flags is set;
    /// DestroyNode passes 0 because ListClear then frees it with NodeDeallocate.
    /// </summary>
    public static void* NodeDelete(std.q._Node* @this, uint flags)
    {
        NodeDestructor(@this);

        if ((flags & 1u) != 0u)
        {
            delete((void*)@this);
        }

        return (void*)@this;
    }

    public static void NodeDestructor(std.q._Node* @this)
    {
        jz((DevData*)((byte*)@this + 8));
    }

    public static std.bidirectional_iterator_tag* GetIteratorCategory(std.bidirectional_iterator_tag* @this, std.at.const_iterator* __unnamed000)
    {
        return @this;
    }

    public static std.bidirectional_iterator_tag* GetIteratorCategory(std.bidirectional_iterator_tag* @this, std.at.iterator* __unnamed000)
    {
        return @this;
    }

    /// <summary>
    /// Like the other deleting destructors: passing 1 frees the list object itself after it is
    /// destroyed.
    /// </summary>
    public static void* DevDataListDelete(CDevDataList* @this, uint flags)
    {
        DevDataListDestroy(@this);

        if ((flags & 1u) != 0u)
        {
            delete((void*)@this);
        }

        return (void*)@this;
    }

    [SpecialName]
    public static std.at.iterator* IteratorConstruct(std.at.iterator* @this)
    {
        ConstIteratorConstruct((std.at.const_iterator*)@this);

        return @this;
    }

    [SpecialName]
    public static std.at.const_iterator* ConstIteratorConstruct(std.at.const_iterator* @this)
    {
        *(void**)@this = null;

        return @this;
    }

    public static void ThreadProcWrapper(void* obj)
    {
        qa((CChipControl*)obj);
    }

    /// <summary>
    /// Sets the stop flag at +448, then polls the running flag at +451 every 100 ms. Polling gives
    /// up after about 40 tries (roughly 4 s) even if the worker is still running, so the return
    /// value does not prove the thread has exited.
    /// </summary>
    public static int WaitForThreadExit(CChipControl* @this)
    {
        *(sbyte*)((byte*)@this + 448) = 1;
        int pollCount = 1;

        while (*(byte*)((byte*)@this + 451) != 0)
        {
            Sleep(100u);

            // The count starts at 1, so a worker that is already stopped returns 1 and a timeout
            // returns 41.
            pollCount++;

            if (pollCount > 40)
            {
                break;
            }
        }

        return pollCount;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsIdle(CChipControl* @this)
    {
        int idle;

        // The object counts as idle only while the byte at +449 is zero.
        if (*(byte*)((byte*)@this + 449) != 0)
        {
            idle = 0;
        }
        else
        {
            idle = 1;
        }

        return idle != 0;
    }

    /// <summary>
    /// Stores the flag as a single byte at +450, next to the other state bytes at +448 to +452.
    /// </summary>
    public static void SetForceClear(CChipControl* @this, [MarshalAs(UnmanagedType.U1)] bool force_clear)
    {
        *(bool*)((byte*)@this + 450) = force_clear;
    }

    /// <summary>
    /// The session value sits at +460, separate from the login flag at +452 that IsLocalLogined
    /// reads.
    /// </summary>
    public static void SetLocalSession(CChipControl* @this, int session)
    {
        *(int*)((byte*)@this + 460) = session;
    }

    public static int GetLocalSession(CChipControl* @this)
    {
        return *(int*)((byte*)@this + 460);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsLocalLogined(CChipControl* @this)
    {
        return *(byte*)((byte*)@this + 452) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool ListsNotEqual(std.at* _Left, std.at* _Right)
    {
        byte notEqual = (!qm(_Left, _Right)) ? (byte)1 : (byte)0;

        return notEqual != 0;
    }

    /// <summary>
    /// The buffer's list is deleted while its critical section at +8 is held. The section is
    /// deleted only after it has been left, so no one can hold it when it is removed.
    /// </summary>
    public static void ScanBufferDestroy(CScanBuffer* @this)
    {
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)@this + 8));

        CDevDataList* devlist = *(CDevDataList**)((byte*)@this + 4);

        // A null list pointer is allowed; only the lock steps run then.
        if (devlist != null)
        {
            DevDataListDelete(devlist, 1u);
        }

        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)@this + 8));

        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)@this + 8));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsScanBufferLocked(CScanBuffer* @this)
    {
        byte bLockFlag = *(byte*)@this;

        return bLockFlag != 0;
    }

    /// <summary>
    /// Calls ListClear without taking the critical section at +8, so the caller must hold it or
    /// otherwise keep other threads away from the list.
    /// </summary>
    public static void ScanBufferClear(CScanBuffer* @this)
    {
        ListClear(*(std.at**)((byte*)@this + 4));
    }

    /// <summary>
    /// Closes the socket handle stored at +0 before WSACleanup releases Winsock for this process;
    /// reversing them would close a socket after Winsock shuts down.
    /// </summary>
    public static void UdpCommDestroy(CUdpComm* @this)
    {
        closesocket(*(uint*)@this);

        WSACleanup();
    }

    /// <summary>
    /// Calls rm with a fixed final argument of 10.
    /// </summary>
    public static sbyte* UdpReceive(CUdpComm* @this, sbyte* from, uint* dst)
    {
        return rm(@this, from, dst, 10);
    }
}
