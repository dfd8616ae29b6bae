/*
 * Declares native entry points for strings, streams, locales, C++ exceptions, heap memory,
 * critical sections, threads and Winsock, and implements in pointer code a doubly linked list of
 * DevData records, a short-string-buffer char string, and small accessors on CChipControl,
 * CScanBuffer and CUdpComm. Every object is reached through raw pointers and fixed byte offsets,
 * so the arithmetic assumes 4-byte pointers, 28-byte strings, 400-byte DevData records and
 * 408-byte list nodes. A list is 12 bytes: three empty allocators at offsets 0 to 2, a sentinel
 * head pointer at 4 and an element count at 8. Iterators are one node pointer stepped through next
 * at node offset 0 and prev at offset 4. Teardown order matters: ListTidy clears elements before
 * it frees the head, and ScanBufferDestroy deletes its list under its critical section before
 * deleting that section.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal unsafe partial class Module
{
    /// <summary>
    /// Every extern here has the same three attributes: the body is native, PreserveSig passes the
    /// return value through as is with no HRESULT-to-exception mapping, and
    /// SuppressUnmanagedCodeSecurity skips the runtime's unmanaged-code permission stack walk on
    /// each call.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void StringDestroy(std.basic_string_char* p0);

    /// <summary>
    /// Overloads that take a destination pointer as p0 and return a pointer of the same type follow
    /// the constructor shape of the helpers below: they return p0 so that calls can be chained.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SpecialName]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.basic_string_char* StringConstruct(std.basic_string_char* p0, std.basic_string_char* p1);

    /// <summary>
    /// DevDataAssign goes through this overload for each of its thirteen string fields, instead of
    /// copying the string bytes directly.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.basic_string_char* StringAssign(std.basic_string_char* p0, std.basic_string_char* p1);

    /// <summary>
    /// AllocateNodes uses this as its raw allocator, passing a byte count equal to the node count
    /// times 408.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void* @new(uint p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void delete(void* p0);

    /// <summary>
    /// MarshalAs U1 declares the native return as a one-byte bool, so only the low byte is read and
    /// the value is not treated as a four-byte Win32 BOOL.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool StringEquals(std.basic_string_char* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.basic_string_char* StringAssign(std.basic_string_char* p0, sbyte* p1);

    /// <summary>
    /// The __Cxx helpers and _CxxThrowException are the C++ exception support entry points. None of
    /// them is called from the managed bodies in this class.
    /// </summary>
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
    public static extern std.basic_string_char* StringConstruct(std.basic_string_char* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SpecialName]
    [SuppressUnmanagedCodeSecurity]
    public static extern exception* ExceptionConstruct(exception* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ExceptionDestroy(exception* p0);

    /// <summary>
    /// LogicErrorWhat uses this to turn the message string stored inside a logic_error into a char
    /// pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern sbyte* StringCStr(std.basic_string_char* p0);

    /// <summary>
    /// ReleaseBlock takes only a pointer and no size. The list and string code below frees memory
    /// through delete and free instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ReleaseBlock(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SpecialName]
    [SuppressUnmanagedCodeSecurity]
    public static extern exception* ExceptionConstruct(exception* p0, exception* p1);

    /// <summary>
    /// StringValAssign and StringValTidy use CharsCopy for moves between buffers that do not
    /// overlap: a different string's buffer, or a heap block and the inline buffer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern sbyte* CharsCopy(sbyte* p0, sbyte* p1, uint p2);

    /// <summary>
    /// StringValAssign and StringValErase call this when the requested offset is past the current
    /// length. Execution does not carry on into the copy or move in either caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ThrowOutOfRange(std._String_base* p0);

    /// <summary>
    /// StringValErase uses CharsMove instead of CharsCopy because it shifts a string's tail left
    /// inside the same buffer, so the source and destination ranges can overlap.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern sbyte* CharsMove(sbyte* p0, sbyte* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void CharAssign(sbyte* p0, sbyte* p1);

    /// <summary>
    /// StringValGrow calls this when the requested size is above StringValMaxSize.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ThrowLengthError(std._String_base* p0);

    /// <summary>
    /// This four-argument overload takes a size together with a heap tag, a char pointer and an
    /// int. The one-argument overload further down takes only the size.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void* HeapAllocate(uint p0, std._DebugHeapTag_t* p1, sbyte* p2, int p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.basic_string_char* StringAppend(std.basic_string_char* p0, std.basic_string_char* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SpecialName]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.basic_string_char* StringConstruct(std.basic_string_char* p0, uint p1, sbyte p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.basic_string_char* StringAppend(std.basic_string_char* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.basic_string_char* StringAppend(std.basic_string_char* p0, sbyte p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void WStringDestroy(std.basic_string_wchar_t* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.basic_string_wchar_t* WStringAppend(std.basic_string_wchar_t* p0, std.basic_string_wchar_t* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SpecialName]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.basic_string_wchar_t* WStringConstruct(std.basic_string_wchar_t* p0, std.basic_string_wchar_t* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SpecialName]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.basic_string_wchar_t* WStringConstruct(std.basic_string_wchar_t* p0, ushort* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SpecialName]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.basic_string_wchar_t* WStringConstruct(std.basic_string_wchar_t* p0, uint p1, ushort p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.basic_string_wchar_t* WStringAppend(std.basic_string_wchar_t* p0, ushort* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.basic_string_wchar_t* WStringAppend(std.basic_string_wchar_t* p0, ushort p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int IosFlags(std.ios_base* p0, int p1);

    /// <summary>
    /// The char and wchar_t stream families are declared in pairs. The W-prefixed versions take
    /// wchar_t streams and use ushort where the char versions use sbyte or int.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void StreamSetState(std.basic_ios_char* p0, int p1, bool p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.basic_string_char* StringFill(std.basic_string_char* p0, uint p1, sbyte p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern sbyte ToCharType(int* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool CtypeIs(std.ctype_char* p0, short p1, sbyte p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool IntTypeEquals(int* p0, int* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int CharTraitsEof();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int StreamBufPeek(std.basic_streambuf_char* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.basic_streambuf_char* StreamRdbuf(std.basic_ios_char* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int StreamBufAdvance(std.basic_streambuf_char* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint StringSize(std.basic_string_char* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int IosFlags(std.ios_base* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.basic_string_char* StringErase(std.basic_string_char* p0, uint p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void LocaleDestroy(std.locale* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.locale* IosGetLocale(std.ios_base* p0, std.locale* p1);

    /// <summary>
    /// The bool in InputPrefix and WideInputPrefix is passed straight to the native call. The
    /// sentry helpers further down read their own flag at byte offset 4.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool InputPrefix(std.basic_istream_char* p0, bool p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void StreamBufLock(std.basic_streambuf_char* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void StreamBufUnlock(std.basic_streambuf_char* p0);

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

    /// <summary>
    /// LockitAcquire takes the lock object's storage plus an int argument. LockitRelease is
    /// declared as its counterpart.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SpecialName]
    [SuppressUnmanagedCodeSecurity]
    public static extern std._Lockit* LockitAcquire(std._Lockit* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern sbyte StreamWiden(std.basic_ios_char* p0, sbyte p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint StringLength(std.basic_string_char* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int StreamBufSync(std.basic_streambuf_char* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int ToIntType(sbyte* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern sbyte* StringAt(std.basic_string_char* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern sbyte StreamFill(std.basic_ios_char* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int StreamBufPut(std.basic_streambuf_char* p0, sbyte p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int IosWidth(std.ios_base* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.basic_ostream_char* OStreamFlush(std.basic_ostream_char* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.basic_ostream_char* StreamTie(std.basic_ios_char* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool IosGood(std.ios_base* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void OStreamSuffix(std.basic_ostream_char* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool UncaughtException();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void WStreamSetState(std.basic_ios_wchar_t* p0, int p1, bool p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.basic_string_wchar_t* WStringFill(std.basic_string_wchar_t* p0, uint p1, ushort p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern ushort WideToCharType(ushort* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool WideCtypeIs(std.ctype_wchar_t* p0, short p1, ushort p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool WideIntTypeEquals(ushort* p0, ushort* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern ushort WideCharTraitsEof();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern ushort WStreamBufPeek(std.basic_streambuf_wchar_t* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.basic_streambuf_wchar_t* WStreamRdbuf(std.basic_ios_wchar_t* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern ushort WStreamBufAdvance(std.basic_streambuf_wchar_t* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint WStringSize(std.basic_string_wchar_t* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.basic_string_wchar_t* WStringErase(std.basic_string_wchar_t* p0, uint p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool WideInputPrefix(std.basic_istream_wchar_t* p0, bool p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void WStreamBufLock(std.basic_streambuf_wchar_t* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void WStreamBufUnlock(std.basic_streambuf_wchar_t* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint WideCtypeGetCategory(std.locale.facet** p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern ushort WStreamWiden(std.basic_ios_wchar_t* p0, sbyte p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint WStringLength(std.basic_string_wchar_t* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern ushort WStreamBufSync(std.basic_streambuf_wchar_t* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern ushort WideToIntType(ushort* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern ushort* WStringAt(std.basic_string_wchar_t* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern ushort WStreamFill(std.basic_ios_wchar_t* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern ushort WStreamBufPut(std.basic_streambuf_wchar_t* p0, ushort p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.basic_ostream_wchar_t* WOStreamFlush(std.basic_ostream_wchar_t* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.basic_ostream_wchar_t* WStreamTie(std.basic_ios_wchar_t* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void WOStreamSuffix(std.basic_ostream_wchar_t* p0);

    /// <summary>
    /// DeallocateMemory is the only caller here, and it calls free only when the pointer is
    /// non-null.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void free(void* p0);

    /// <summary>
    /// The four critical-section calls are used together by ScanBufferDestroy on the section stored
    /// at CScanBuffer offset 8.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void InitializeCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

    /// <summary>
    /// WaitForThreadExit calls Sleep with 100, which is milliseconds for this Win32 call.
    /// </summary>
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
    public static extern bool StringEquals(std.basic_string_char* p0, std.basic_string_char* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool StringCompareText(std.basic_string_char* p0, sbyte* p1);

    /// <summary>
    /// inet_addr parses a dotted IPv4 string into an address in network byte order. It returns
    /// INADDR_NONE when parsing fails.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint inet_addr(sbyte* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool StringCompare(std.basic_string_char* p0, std.basic_string_char* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SpecialName]
    [SuppressUnmanagedCodeSecurity]
    public static extern std.basic_string_char* StringConstruct(std.basic_string_char* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint StringCapacity(std.basic_string_char* p0);

    /// <summary>
    /// The Winsock socket handle is declared as uint, which matches a SOCKET on a 4-byte-pointer
    /// platform, the same width the offsets elsewhere in this class assume.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int bind(uint p0, sockaddr* p1, int p2);

    /// <summary>
    /// htons converts a 16-bit value such as a port number from host to network byte order before
    /// it is stored into a sockaddr.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern ushort htons(ushort p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int ioctlsocket(uint p0, int p1, uint* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int setsockopt(uint p0, int p1, int p2, sbyte* p3, int p4);

    /// <summary>
    /// socket returns INVALID_SOCKET on failure. Seen through this uint signature, that is
    /// uint.MaxValue.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint socket(int p0, int p1, int p2);

    /// <summary>
    /// Under Winsock rules every successful WSAStartup must be balanced by one WSACleanup.
    /// UdpCommDestroy makes that cleanup call.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int WSAStartup(ushort p0, WSAData* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int WSACleanup();

    /// <summary>
    /// UdpCommDestroy calls this on the handle stored at offset 0 of CUdpComm.
    /// </summary>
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

    /// <summary>
    /// sendto and recvfrom return a byte count or SOCKET_ERROR. recvfrom's last argument is in/out:
    /// the caller passes the size of the address buffer and gets back the length actually written.
    /// </summary>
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
    /// The message string lives 12 bytes into the logic_error object. Its characters are returned
    /// through StringCStr without being copied.
    /// </summary>
    public static sbyte* LogicErrorWhat(std.logic_error* @this)
    {
        return StringCStr((std.basic_string_char*)((byte*)@this + 12));
    }

    [SpecialName]
    public static std._DebugHeapString* DebugHeapStringCopy(std._DebugHeapString* @this, std._DebugHeapString* _Right)
    {
        kt((std.basic_string_char_DebugHeapAllocator*)@this, (std.basic_string_char_DebugHeapAllocator*)_Right);
        return @this;
    }

    /// <summary>
    /// The wide sentry is cast to its _Sentry_base and handed to la. Nothing else is done here.
    /// </summary>
    public static void WideInputSentryDestroy(std.basic_istream_wchar_t.sentry* @this)
    {
        la((std.basic_istream_wchar_t._Sentry_base*)@this);
    }

    /// <summary>
    /// The narrow sentry is cast to its _Sentry_base and handed to ld.
    /// </summary>
    public static void InputSentryDestroy(std.basic_istream_char.sentry* @this)
    {
        ld((std.basic_istream_char._Sentry_base*)@this);
    }

    /// <summary>
    /// Copies a 400-byte DevData record field by field. Nine 4-byte ints are copied by value, and
    /// thirteen 28-byte strings go through StringAssign so that each string's own assignment deals
    /// with its buffer. The offsets follow from the sizes: the string at 4 covers bytes 4 to 31, so
    /// the next int sits at 32. Likewise, the string at 364 ends at 391, leaving ints at 392 and
    /// 396. Adding or moving a DevData field means updating these offsets, along with the 408-byte
    /// node size in AllocateNodes.
    /// </summary>
    public static DevData* DevDataAssign(DevData* @this, DevData* source)
    {
        byte* target = (byte*)@this;
        byte* origin = (byte*)source;

        *(int*)target = *(int*)origin;

        StringAssign((std.basic_string_char*)(target + 4), (std.basic_string_char*)(origin + 4));

        *(int*)(target + 32) = *(int*)(origin + 32);

        StringAssign((std.basic_string_char*)(target + 36), (std.basic_string_char*)(origin + 36));
        StringAssign((std.basic_string_char*)(target + 64), (std.basic_string_char*)(origin + 64));
        StringAssign((std.basic_string_char*)(target + 92), (std.basic_string_char*)(origin + 92));

        *(int*)(target + 120) = *(int*)(origin + 120);

        StringAssign((std.basic_string_char*)(target + 124), (std.basic_string_char*)(origin + 124));
        StringAssign((std.basic_string_char*)(target + 152), (std.basic_string_char*)(origin + 152));

        *(int*)(target + 180) = *(int*)(origin + 180);
        *(int*)(target + 184) = *(int*)(origin + 184);

        StringAssign((std.basic_string_char*)(target + 188), (std.basic_string_char*)(origin + 188));
        StringAssign((std.basic_string_char*)(target + 216), (std.basic_string_char*)(origin + 216));
        StringAssign((std.basic_string_char*)(target + 244), (std.basic_string_char*)(origin + 244));
        StringAssign((std.basic_string_char*)(target + 272), (std.basic_string_char*)(origin + 272));

        *(int*)(target + 300) = *(int*)(origin + 300);

        StringAssign((std.basic_string_char*)(target + 304), (std.basic_string_char*)(origin + 304));
        StringAssign((std.basic_string_char*)(target + 332), (std.basic_string_char*)(origin + 332));

        *(int*)(target + 360) = *(int*)(origin + 360);

        StringAssign((std.basic_string_char*)(target + 364), (std.basic_string_char*)(origin + 364));

        *(int*)(target + 392) = *(int*)(origin + 392);
        *(int*)(target + 396) = *(int*)(origin + 396);
        // Returning @this lets callers chain assignments.
        return @this;
    }

    /// <summary>
    /// Only the node allocator at offset 0 is copied. It has no state, so nothing actually moves.
    /// </summary>
    [SpecialName]
    public static std._List_nod_DevData* ListNodeBaseConstruct(std._List_nod_DevData* @this, std._List_nod_DevData* other)
    {
        NodeAllocatorCopy((std.allocator_List_Node*)@this, (std.allocator_List_Node*)other);
        return @this;
    }

    /// <summary>
    /// This layer builds on the node-base layer and then copies the node-pointer allocator at
    /// offset 1.
    /// </summary>
    [SpecialName]
    public static std._List_ptr_DevData* ListValConstruct(std._List_ptr_DevData* @this, std._List_ptr_DevData* other)
    {
        ListNodeBaseConstruct((std._List_nod_DevData*)@this, (std._List_nod_DevData*)other);
        PointerAllocatorCopy((std.allocator_List_Nodeptr*)((byte*)@this + 1), (std.allocator_List_Nodeptr*)((byte*)other + 1));
        return @this;
    }

    /// <summary>
    /// This outermost copy layer adds the DevData allocator at offset 2. ListMaxSize and
    /// ListGetAllocator read that same offset.
    /// </summary>
    [SpecialName]
    public static std._List_val_DevData* ListAllocConstruct(std._List_val_DevData* @this, std._List_val_DevData* other)
    {
        ListValConstruct((std._List_ptr_DevData*)@this, (std._List_ptr_DevData*)other);
        AllocatorConstruct((std.allocator_DevData*)((byte*)@this + 2), (std.allocator_DevData*)((byte*)other + 2));
        return @this;
    }

    /// <summary>
    /// The CDevDataList is treated as a plain DevData list and built in place by lh.
    /// </summary>
    [SpecialName]
    public static CDevDataList* DevDataListConstruct(CDevDataList* @this)
    {
        lh((std.list_DevData*)@this);
        return @this;
    }

    /// <summary>
    /// Destruction is ListTidy, reached through ListDestroy. After it, the list's head pointer at
    /// offset 4 is null.
    /// </summary>
    public static void DevDataListDestroy(CDevDataList* @this)
    {
        ListDestroy((std.list_DevData*)@this);
    }

    /// <summary>
    /// The copy constructor passes both lists to the two-argument lh.
    /// </summary>
    [SpecialName]
    public static CDevDataList* DevDataListConstruct(CDevDataList* @this, CDevDataList* other)
    {
        lh((std.list_DevData*)@this, (std.list_DevData*)other);
        return @this;
    }

    public static CDevDataList* DevDataListAssign(CDevDataList* @this, CDevDataList* other)
    {
        lk((std.list_DevData*)@this, (std.list_DevData*)other);
        return @this;
    }

    /// <summary>
    /// Deleting-destructor pattern: pv always runs on the object, and the memory goes back to
    /// delete only when bit 0 of flags is set. For example, flags 1 tears down a heap object
    /// completely, while flags 0 only tears it down and leaves the storage with its owner.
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
    public static std.allocator_char* ContainerBaseCopy(std.allocator_char* @this, std.allocator_char* __unnamed000)
    {
        return @this;
    }

    /// <summary>
    /// Nothing is copied. The target is returned unchanged.
    /// </summary>
    [SpecialName]
    public static std.e* EmptyBaseCopy(std.e* @this, std.e* __unnamed000)
    {
        return @this;
    }

    /// <summary>
    /// Calls StringValTidy with _Built true and size 0. Any heap buffer is freed, the capacity goes
    /// back to 15, and 0 is handed to oc.
    /// </summary>
    public static void StringValReset(std.basic_string_char_DebugHeapAllocator* @this)
    {
        StringValTidy(@this, true, 0u);
    }

    /// <summary>
    /// A sentry keeps its status byte at offset 4. Any non-zero value means the stream was ready.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool WideOutputSentryOk(std.basic_ostream_wchar_t.sentry* @this)
    {
        return *(byte*)((byte*)@this + 4) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool WideInputSentryOk(std.basic_istream_wchar_t.sentry* @this)
    {
        return *(byte*)((byte*)@this + 4) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool InputSentryOk(std.basic_istream_char.sentry* @this)
    {
        return *(byte*)((byte*)@this + 4) != 0;
    }

    /// <summary>
    /// The next link sits at node offset 0, so the node's own address is also the address of its
    /// next field.
    /// </summary>
    public static std._List_nod_DevData._Node** NodeNext(std._List_nod_DevData._Node* _Pnode)
    {
        return (std._List_nod_DevData._Node**)_Pnode;
    }

    /// <summary>
    /// The prev link sits right after next, at byte offset 4.
    /// </summary>
    public static std._List_nod_DevData._Node** NodePrev(std._List_nod_DevData._Node* _Pnode)
    {
        return (std._List_nod_DevData._Node**)((byte*)_Pnode + 4);
    }

    /// <summary>
    /// The DevData value starts at offset 8, after the two 4-byte links. That is why AllocateNodes
    /// asks for 408 bytes per node.
    /// </summary>
    public static DevData* NodeValue(std._List_nod_DevData._Node* _Pnode)
    {
        return (DevData*)((byte*)_Pnode + 8);
    }

    public static void ListDestroy(std.list_DevData* @this)
    {
        ListTidy(@this);
    }

    /// <summary>
    /// The first element is the sentinel's next node. In an empty list, ListClear leaves the head
    /// linked to itself, so begin and end then hold the same node.
    /// </summary>
    public static std.list_DevData.iterator* ListBegin(std.list_DevData* @this, std.list_DevData.iterator* iterator)
    {
        IteratorConstruct(iterator, *NodeNext(*(std._List_nod_DevData._Node**)((byte*)@this + 4)));

        return iterator;
    }

    /// <summary>
    /// The const overload reads the same head pointer at offset 4 as the iterator overload above.
    /// </summary>
    public static std.list_DevData.const_iterator* ListBegin(std.list_DevData* @this, std.list_DevData.const_iterator* iterator)
    {
        ConstIteratorConstruct(iterator, *NodeNext(*(std._List_nod_DevData._Node**)((byte*)@this + 4)));

        return iterator;
    }

    /// <summary>
    /// End is the sentinel head itself, not a null pointer. Stepping forward from the last element
    /// arrives here.
    /// </summary>
    public static std.list_DevData.iterator* ListEnd(std.list_DevData* @this, std.list_DevData.iterator* iterator)
    {
        IteratorConstruct(iterator, *(std._List_nod_DevData._Node**)((byte*)@this + 4));

        return iterator;
    }

    public static std.list_DevData.const_iterator* ListEnd(std.list_DevData* @this, std.list_DevData.const_iterator* iterator)
    {
        ConstIteratorConstruct(iterator, *(std._List_nod_DevData._Node**)((byte*)@this + 4));

        return iterator;
    }

    /// <summary>
    /// The count at offset 8 is kept by the list code, so reading the size never walks the nodes.
    /// </summary>
    public static uint ListSize(std.list_DevData* @this)
    {
        return (uint)(*(int*)((byte*)@this + 8));
    }

    /// <summary>
    /// The limit comes from AllocatorMaxSize, which returns the constant 10737418 whatever
    /// allocator it is given.
    /// </summary>
    public static uint ListMaxSize(std.list_DevData* @this)
    {
        return AllocatorMaxSize((std.allocator_DevData*)((byte*)@this + 2));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool ListEmpty(std.list_DevData* @this)
    {
        // The list is empty exactly when the stored count is 0. The head's links are not checked.
        byte isEmpty = (byte)(*(int*)((byte*)@this + 8) == 0 ? 1 : 0);

        return isEmpty != 0;
    }

    /// <summary>
    /// The DevData allocator at offset 2 is copy-constructed into the caller's storage, and that
    /// storage is returned.
    /// </summary>
    public static std.allocator_DevData* ListGetAllocator(std.list_DevData* @this, std.allocator_DevData* allocator)
    {
        AllocatorConstruct(allocator, (std.allocator_DevData*)((byte*)@this + 2));

        return allocator;
    }

    /// <summary>
    /// The list, the count and the value pointer are forwarded unchanged to mn.
    /// </summary>
    public static void ListAssign(std.list_DevData* @this, uint _Count, DevData* _Val)
    {
        mn(@this, _Count, _Val);
    }

    /// <summary>
    /// The insert position is passed by value. It goes to mq together with the count and the value
    /// pointer.
    /// </summary>
    public static void ListInsert(std.list_DevData* @this, std.list_DevData.iterator _Where, uint _Count, DevData* _Val)
    {
        mq(@this, _Where, _Count, _Val);
    }

    /// <summary>
    /// The list is detached before anything is freed. The head's next and prev are pointed back at
    /// the head and the count is set to 0, and only then is the old chain walked from its first
    /// node until the walk returns to the head. Take head→A→B→head: after the reset, the loop frees
    /// A and then B, and stops when B's next turns out to be the head. The list therefore already
    /// reads as empty while its nodes are being released.
    /// </summary>
    public static void ListClear(std.list_DevData* @this)
    {
        std._List_nod_DevData._Node* head = *(std._List_nod_DevData._Node**)((byte*)@this + 4);
        std._List_nod_DevData._Node* _Pnode = *NodeNext(head);

        *NodeNext(head) = head;

        *NodePrev(head) = head;
        *(int*)((byte*)@this + 8) = 0;

        // The head pointer is read again on each pass. It does not change during the loop, and the
        // circular chain is what ends the walk.
        while (_Pnode != *(std._List_nod_DevData._Node**)((byte*)@this + 4))
        {
            // The next pointer has to be saved before NodeDeallocate runs, because reading it from
            // the freed node afterwards would touch released memory.
            std._List_nod_DevData._Node* next = *NodeNext(_Pnode);

            // NodeDestroy only runs the DevData teardown, through NodeDelete with flags 0. The
            // node's memory is freed separately on the next line, which is why both calls are
            // needed.
            NodeDestroy((std.allocator_List_Node*)@this, _Pnode);

            NodeDeallocate((std.allocator_List_Node*)@this, _Pnode, 1u);

            _Pnode = next;
        }
    }

    /// <summary>
    /// This is the full teardown: elements first, then the sentinel. Once the head pointer is set
    /// to null, ListBegin, ListEnd and ListClear must not be called again, since each of them
    /// dereferences that pointer.
    /// </summary>
    public static void ListTidy(std.list_DevData* @this)
    {
        ListClear(@this);

        // PointerDestroy runs on the head's two link fields for symmetry. DestroyNodePointer has
        // an empty body, so these two calls change nothing.
        PointerDestroy((std.allocator_List_Nodeptr*)((byte*)@this + 1), NodeNext(*(std._List_nod_DevData._Node**)((byte*)@this + 4)));

        PointerDestroy((std.allocator_List_Nodeptr*)((byte*)@this + 1), NodePrev(*(std._List_nod_DevData._Node**)((byte*)@this + 4)));

        // Only the sentinel node is left by this point. It is freed with the same single-node
        // deallocation used for elements.
        NodeDeallocate((std.allocator_List_Node*)@this, *(std._List_nod_DevData._Node**)((byte*)@this + 4), 1u);

        *(std._List_nod_DevData._Node**)((byte*)@this + 4) = null;
    }

    [SpecialName]
    public static std._List_nod_DevData* ListNodeBaseConstruct(std._List_nod_DevData* @this, std.allocator_DevData* _Al)
    {
        NodeAllocatorConstruct((std.allocator_List_Node*)@this, _Al);

        return @this;
    }

    /// <summary>
    /// This allocator has no state. Construction does nothing.
    /// </summary>
    [SpecialName]
    public static std.allocator_DevData* AllocatorConstruct(std.allocator_DevData* @this)
    {
        return @this;
    }

    [SpecialName]
    public static std.allocator_DevData* AllocatorConstruct(std.allocator_DevData* @this, std.allocator_DevData* __unnamed000)
    {
        return @this;
    }

    [SpecialName]
    public static std.allocator_List_Node* NodeAllocatorCopy(std.allocator_List_Node* @this, std.allocator_List_Node* __unnamed000)
    {
        return @this;
    }

    [SpecialName]
    public static std.allocator_List_Nodeptr* PointerAllocatorCopy(std.allocator_List_Nodeptr* @this, std.allocator_List_Nodeptr* __unnamed000)
    {
        return @this;
    }

    /// <summary>
    /// The debug-heap allocator copies through its char allocator base. That base holds no data.
    /// </summary>
    [SpecialName]
    public static std._DebugHeapAllocator_char* StringAllocCopy(std._DebugHeapAllocator_char* @this, std._DebugHeapAllocator_char* other)
    {
        ContainerBaseCopy((std.allocator_char*)@this, (std.allocator_char*)other);

        return @this;
    }

    /// <summary>
    /// Assigns the substring of _Right that starts at _Roff, taking at most _Count characters. It
    /// throws if _Roff is past _Right's length, then clamps: with _Right "abcdef" (size 6), _Roff 2
    /// and _Count 10, copyCount becomes 4 and "cdef" is copied. _Roff 6 is allowed and yields 0
    /// characters; _Roff 7 throws.
    /// </summary>
    public static std.basic_string_char_DebugHeapAllocator* StringValAssign(std.basic_string_char_DebugHeapAllocator* @this, std.basic_string_char_DebugHeapAllocator* _Right, uint _Roff, uint _Count)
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

        // For self-assignment nothing is copied. The string is erased down to the chosen range
        // instead.
        if (@this == _Right)
        {
            // The tail is erased first. Erasing the prefix first would shift the range left, and
            // _Roff plus copyCount would no longer point at the end of the wanted text.
            StringValErase(@this, _Roff + copyCount, ed);

            StringValErase(@this, 0u, _Roff);
        }
        else if (StringValGrow(@this, copyCount, false))
        {
            // The source is read through the const pointer of _Right, starting _Roff bytes in.
            // Because the self-assignment case was handled above, source and target cannot overlap
            // here.
            CharsCopy(StringValPtr(@this), (sbyte*)((byte*)StringValConstPtr(_Right) + (int)_Roff), copyCount);

            oc(@this, copyCount);
        }

        return @this;
    }

    /// <summary>
    /// The string stores its characters inline from offset 4 while the capacity at offset 24 is 15.
    /// From 16 up, offset 4 holds a heap pointer instead. With _Built true and a heap buffer in
    /// use, the first _Newsize characters are copied back inline, and only then is the heap block
    /// freed, because the copy reads from it. The capacity is then set to 15 in every case.
    /// </summary>
    public static void StringValTidy(std.basic_string_char_DebugHeapAllocator* @this, [MarshalAs(UnmanagedType.U1)] bool _Built, uint _Newsize)
    {
        // With _Built false, any heap buffer is left alone. Only the capacity is reset and the new
        // size handed to oc.
        if (!_Built)
        {
        }
        else if (16u <= (uint)(*(int*)((byte*)@this + 24)))
        {
            sbyte* ptr = *(sbyte**)((byte*)@this + 4);

            // The inline area runs from offset 4 to offset 20, just 16 bytes, so _Newsize must
            // stay below 16 here. StringValGrow meets this by calling with min(_Newsize, size)
            // only when _Newsize is under 16.
            if (0u < _Newsize)
            {
                CharsCopy((sbyte*)((byte*)@this + 4), ptr, _Newsize);
            }

            // The block is freed as capacity + 1 bytes. For a capacity of 31, that is 32.
            StringAllocDeallocate((std._DebugHeapAllocator_char*)@this, ptr, (uint)(*(int*)((byte*)@this + 24) + 1));
        }

        *(int*)((byte*)@this + 24) = 15;

        oc(@this, _Newsize);
    }

    /// <summary>
    /// Picks the buffer the same way StringValPtr does. A capacity of 15 gives the inline address
    /// this + 4; a capacity of 31 gives the heap pointer stored at this + 4.
    /// </summary>
    public static sbyte* StringValConstPtr(std.basic_string_char_DebugHeapAllocator* @this)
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

    /// <summary>
    /// Only the allocator part is copied. Length, capacity and buffer are not touched here.
    /// </summary>
    [SpecialName]
    public static std._String_val_char_DebugHeapAllocator* StringValConstruct(std._String_val_char_DebugHeapAllocator* @this, std._DebugHeapAllocator_char* _Al)
    {
        StringAllocCopy((std._DebugHeapAllocator_char*)@this, _Al);

        return @this;
    }

    /// <summary>
    /// The result is the fixed 10737418. The argument is never read.
    /// </summary>
    public static uint AllocatorMaxSize(std.allocator_DevData* @this)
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

    /// <summary>
    /// The element count is ignored, so this is only correct for blocks holding one node, which is
    /// how every caller here uses it.
    /// </summary>
    public static void NodeDeallocate(std.allocator_List_Node* @this, std._List_nod_DevData._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// The count goes to AllocateNodes, which multiplies it by the 408-byte node size.
    /// </summary>
    public static std._List_nod_DevData._Node* NodeAllocate(std.allocator_List_Node* @this, uint _Count)
    {
        return AllocateNodes(_Count, null);
    }

    /// <summary>
    /// Only the node's value is torn down. The memory stays allocated until NodeDeallocate.
    /// </summary>
    public static void NodeDestroy(std.allocator_List_Node* @this, std._List_nod_DevData._Node* _Ptr)
    {
        DestroyNode(_Ptr);
    }

    public static void PointerConstruct(std.allocator_List_Nodeptr* @this, std._List_nod_DevData._Node** _Ptr, std._List_nod_DevData._Node** _Val)
    {
        ConstructNodePointer(_Ptr, _Val);
    }

    /// <summary>
    /// Node links are plain pointers with nothing to release, so this reaches the empty
    /// DestroyNodePointer.
    /// </summary>
    public static void PointerDestroy(std.allocator_List_Nodeptr* @this, std._List_nod_DevData._Node** _Ptr)
    {
        DestroyNodePointer(_Ptr);
    }

    /// <summary>
    /// Same status-byte check as the other sentries: offset 4, non-zero means ready.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool OutputSentryOk(std.basic_ostream_char.sentry* @this)
    {
        return *(byte*)((byte*)@this + 4) != 0;
    }

    /// <summary>
    /// Sets next at offset 0 and prev at offset 4, then passes the value slot at offset 8 and
    /// _Myvalarg to ka. The neighbouring nodes' links are not touched, so linking this node in is
    /// left to the caller.
    /// </summary>
    [SpecialName]
    public static std._List_nod_DevData._Node* NodeConstruct(std._List_nod_DevData._Node* @this, std._List_nod_DevData._Node* _Nextarg, std._List_nod_DevData._Node* _Prevarg, DevData* _Myvalarg)
    {
        *(std._List_nod_DevData._Node**)@this = _Nextarg;
        *(std._List_nod_DevData._Node**)((byte*)@this + 4) = _Prevarg;
        ka((DevData*)((byte*)@this + 8), _Myvalarg);

        return @this;
    }

    /// <summary>
    /// iterator and const_iterator share one layout, a single node pointer. The mutable form
    /// therefore delegates every operation to the const one.
    /// </summary>
    [SpecialName]
    public static std.list_DevData.iterator* IteratorConstruct(std.list_DevData.iterator* @this, std._List_nod_DevData._Node* _Pnode)
    {
        ConstIteratorConstruct((std.list_DevData.const_iterator*)@this, _Pnode);

        return @this;
    }

    public static DevData* IteratorValue(std.list_DevData.iterator* @this)
    {
        return ConstIteratorValue((std.list_DevData.const_iterator*)@this);
    }

    public static std.list_DevData.iterator* IteratorIncrement(std.list_DevData.iterator* @this)
    {
        ConstIteratorIncrement((std.list_DevData.const_iterator*)@this);

        return @this;
    }

    public static std.list_DevData.iterator* IteratorDecrement(std.list_DevData.iterator* @this)
    {
        ConstIteratorDecrement((std.list_DevData.const_iterator*)@this);

        return @this;
    }

    [SpecialName]
    public static std.list_DevData.const_iterator* ConstIteratorConstruct(std.list_DevData.const_iterator* @this, std._List_nod_DevData._Node* _Pnode)
    {
        *(std._List_nod_DevData._Node**)@this = _Pnode;

        return @this;
    }

    /// <summary>
    /// The result points into the node itself, 8 bytes past the node address. It stays valid only
    /// while that node stays in the list.
    /// </summary>
    public static DevData* ConstIteratorValue(std.list_DevData.const_iterator* @this)
    {
        return NodeValue(*(std._List_nod_DevData._Node**)@this);
    }

    /// <summary>
    /// Steps back through prev. From end (the head), one step reaches the last element.
    /// </summary>
    public static std.list_DevData.const_iterator* ConstIteratorDecrement(std.list_DevData.const_iterator* @this)
    {
        *(std._List_nod_DevData._Node**)@this = *NodePrev(*(std._List_nod_DevData._Node**)@this);

        return @this;
    }

    /// <summary>
    /// Two iterators are equal when they hold the same node address. The values are never compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool ConstIteratorEquals(std.list_DevData.const_iterator* @this, std.list_DevData.const_iterator* _Right)
    {
        byte areEqual = (*(std._List_nod_DevData._Node**)@this == *(std._List_nod_DevData._Node**)_Right) ? (byte)1 : (byte)0;

        return areEqual != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool ConstIteratorNotEquals(std.list_DevData.const_iterator* @this, std.list_DevData.const_iterator* _Right)
    {
        byte areNotEqual = (!ConstIteratorEquals(@this, _Right)) ? (byte)1 : (byte)0;

        return areNotEqual != 0;
    }

    public static std._List_nod_DevData._Node* ConstIteratorNode(std.list_DevData.const_iterator* @this)
    {
        return *(std._List_nod_DevData._Node**)@this;
    }

    /// <summary>
    /// Erases up to _Count characters starting at _Off by moving the tail left over the gap. An
    /// _Off past the length throws, _Off equal to the length is allowed, and _Count is clamped to
    /// what remains. For "abcdef" with _Off 1 and _Count 2, the three characters "def" move to
    /// index 1, giving "adef", and 4 is handed to oc.
    /// </summary>
    public static std.basic_string_char_DebugHeapAllocator* StringValErase(std.basic_string_char_DebugHeapAllocator* @this, uint _Off, uint _Count)
    {
        if ((uint)(*(int*)((byte*)@this + 20)) < _Off)
        {
            ThrowOutOfRange((std._String_base*)@this);
        }

        // The clamp means a huge _Count, such as uint.MaxValue, simply erases through the end of
        // the string.
        if ((uint)(*(int*)((byte*)@this + 20) - (int)_Off) < _Count)
        {
            _Count = (uint)(*(int*)((byte*)@this + 20)) - _Off;
        }

        // A clamped count of 0 leaves the string and its stored length as they were.
        if (0u < _Count)
        {
            CharsMove((sbyte*)((byte*)StringValPtr(@this) + (int)_Off), (sbyte*)((byte*)StringValPtr(@this) + (int)_Off + (int)_Count), (uint)(*(int*)((byte*)@this + 20)) - _Off - _Count);

            uint size = (uint)(*(int*)((byte*)@this + 20)) - _Count;

            oc(@this, size);
        }

        return @this;
    }

    /// <summary>
    /// The length is stored at offset 20, just after the 16-byte inline area.
    /// </summary>
    public static uint StringValSize(std.basic_string_char_DebugHeapAllocator* @this)
    {
        return (uint)(*(int*)((byte*)@this + 20));
    }

    /// <summary>
    /// Prepares the buffer for _Newsize characters and reports whether there is anything to write.
    /// It throws if _Newsize exceeds StringValMaxSize. If the capacity is too small, it hands
    /// _Newsize and the current length to oj. With _Trim set and _Newsize under 16, it moves the
    /// text back inline through StringValTidy. For a _Newsize of 0, it hands 0 to oc. Example:
    /// capacity 31, length 12, _Trim true and _Newsize 8 makes StringValTidy keep 8 characters
    /// inline. The method returns true exactly when _Newsize is positive, and StringValAssign uses
    /// that to skip copying nothing.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool StringValGrow(std.basic_string_char_DebugHeapAllocator* @this, uint _Newsize, [MarshalAs(UnmanagedType.U1)] bool _Trim)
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

            // When trimming, at most the current length is kept, so a _Newsize larger than the
            // text never copies characters that were never written.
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

    /// <summary>
    /// Non-const counterpart of StringValConstPtr, using the same capacity test at offset 24.
    /// </summary>
    public static sbyte* StringValPtr(std.basic_string_char_DebugHeapAllocator* @this)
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

    /// <summary>
    /// The size argument is ignored. Freeing goes through the null check in DeallocateMemory.
    /// </summary>
    public static void StringAllocDeallocate(std._DebugHeapAllocator_char* @this, sbyte* _Ptr, uint __unnamed001)
    {
        DeallocateMemory((void*)_Ptr);
    }

    /// <summary>
    /// Steps forward through next. From the last element, one step reaches the head, which is end.
    /// </summary>
    public static std.list_DevData.const_iterator* ConstIteratorIncrement(std.list_DevData.const_iterator* @this)
    {
        *(std._List_nod_DevData._Node**)@this = *NodeNext(*(std._List_nod_DevData._Node**)@this);

        return @this;
    }

    /// <summary>
    /// The limit is one less than the allocator's, which fits the capacity + 1 bytes per buffer
    /// that StringValTidy frees. With CharAllocatorMaxSize at uint.MaxValue, the result is
    /// 4294967294.
    /// </summary>
    public static uint StringValMaxSize(std.basic_string_char_DebugHeapAllocator* @this)
    {
        uint allocatorMaxSize = CharAllocatorMaxSize((std.allocator_char*)@this);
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

    /// <summary>
    /// Always returns uint.MaxValue. The argument is never read.
    /// </summary>
    public static uint CharAllocatorMaxSize(std.allocator_char* @this)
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

    /// <summary>
    /// The allocators hold no state, so any two of them count as equal and the result is true for
    /// every input.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool AllocatorsEqual(std.allocator_DevData* __unnamed000, std.allocator_DevData* __unnamed001)
    {
        return true;
    }

    /// <summary>
    /// Exchanges two node pointers in place. Neither node is touched.
    /// </summary>
    public static void SwapNodePointers(std._List_nod_DevData._Node** _Left, std._List_nod_DevData._Node** _Right)
    {
        std._List_nod_DevData._Node* leftNode = *_Left;

        *_Left = *_Right;

        *_Right = leftNode;
    }

    /// <summary>
    /// Exchanges two counts in place through their addresses.
    /// </summary>
    public static void SwapSizes(uint* _Left, uint* _Right)
    {
        uint leftSize = *_Left;

        *_Left = *_Right;

        *_Right = leftSize;
    }

    [SpecialName]
    public static std.allocator_List_Nodeptr* PointerAllocatorConstruct(std.allocator_List_Nodeptr* @this, std.allocator_DevData* __unnamed000)
    {
        return @this;
    }

    [SpecialName]
    public static std.allocator_List_Node* NodeAllocatorConstruct(std.allocator_List_Node* @this, std.allocator_DevData* __unnamed000)
    {
        return @this;
    }

    /// <summary>
    /// A null pointer is skipped, so freeing an empty buffer never reaches free.
    /// </summary>
    public static void DeallocateMemory(void* _Ptr)
    {
        if (_Ptr != null)
        {
            free(_Ptr);
        }
    }

    public static std._List_nod_DevData._Node* AllocateNodes(uint _Count, std._List_nod_DevData._Node* __unnamed001)
    {
        return (std._List_nod_DevData._Node*)@new(_Count * 408u);
    }

    /// <summary>
    /// Flags 0 make NodeDelete run the value teardown without freeing the memory.
    /// </summary>
    public static void DestroyNode(std._List_nod_DevData._Node* _Ptr)
    {
        NodeDelete(_Ptr, 0u);
    }

    public static void ConstructNodePointer(std._List_nod_DevData._Node** _Ptr, std._List_nod_DevData._Node** _Val)
    {
        std._List_nod_DevData._Node** ptr = (std._List_nod_DevData._Node**)@new(4u, (void*)_Ptr);

        if (ptr != null)
        {
            *ptr = *_Val;
        }
    }

    /// <summary>
    /// A node pointer owns nothing, so there is no teardown to do.
    /// </summary>
    public static void DestroyNodePointer(std._List_nod_DevData._Node** _Ptr)
    {
    }

    /// <summary>
    /// Same flag rule as the other deleting helpers: the teardown always runs, and bit 0 decides
    /// whether delete frees the memory.
    /// </summary>
    public static void* NodeDelete(std._List_nod_DevData._Node* @this, uint flags)
    {
        NodeDestructor(@this);

        if ((flags & 1u) != 0u)
        {
            delete((void*)@this);
        }

        return (void*)@this;
    }

    /// <summary>
    /// Only the DevData at offset 8 needs teardown, which is passed to jz. The two links are raw
    /// pointers that are left as they are.
    /// </summary>
    public static void NodeDestructor(std._List_nod_DevData._Node* @this)
    {
        jz((DevData*)((byte*)@this + 8));
    }

    /// <summary>
    /// These tag helpers return the tag storage unchanged. Their second parameter only selects the
    /// overload.
    /// </summary>
    public static std.bidirectional_iterator_tag* GetIteratorCategory(std.bidirectional_iterator_tag* @this, std.list_DevData.const_iterator* __unnamed000)
    {
        return @this;
    }

    public static std.bidirectional_iterator_tag* GetIteratorCategory(std.bidirectional_iterator_tag* @this, std.list_DevData.iterator* __unnamed000)
    {
        return @this;
    }

    /// <summary>
    /// ScanBufferDestroy calls this with flags 1, so the list is destroyed and its memory freed in
    /// one call.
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

    /// <summary>
    /// A default-constructed iterator holds a null node, so it must be assigned before it is
    /// dereferenced or stepped.
    /// </summary>
    [SpecialName]
    public static std.list_DevData.iterator* IteratorConstruct(std.list_DevData.iterator* @this)
    {
        ConstIteratorConstruct((std.list_DevData.const_iterator*)@this);

        return @this;
    }

    [SpecialName]
    public static std.list_DevData.const_iterator* ConstIteratorConstruct(std.list_DevData.const_iterator* @this)
    {
        *(void**)@this = null;

        return @this;
    }

    /// <summary>
    /// Takes an untyped pointer, the shape a thread entry routine receives. The pointer is cast to
    /// CChipControl and handed to qa.
    /// </summary>
    public static void ThreadProcWrapper(void* obj)
    {
        qa((CChipControl*)obj);
    }

    /// <summary>
    /// Sets byte 448 and then polls byte 451 every 100 ms. The loop can only end early if some
    /// other code clears byte 451. If the byte is already zero, the method returns 1 without
    /// sleeping. Otherwise pollCount is one more than the number of sleeps, and the loop stops
    /// after the 40th sleep with pollCount at 41. A return of 41 therefore means the roughly
    /// 4-second wait ran out, whether or not the byte cleared during that last sleep.
    /// </summary>
    public static int WaitForThreadExit(CChipControl* @this)
    {
        *(sbyte*)((byte*)@this + 448) = 1;
        int pollCount = 1;

        while (*(byte*)((byte*)@this + 451) != 0)
        {
            Sleep(100u);

            pollCount++;

            // The break fires without checking byte 451 again, so a flag that cleared during the
            // 40th sleep still reports 41.
            if (pollCount > 40)
            {
                break;
            }
        }

        return pollCount;
    }

    /// <summary>
    /// Idle means byte 449 is zero. Any non-zero value reports busy.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsIdle(CChipControl* @this)
    {
        int idle;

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
    /// The flag is stored as one byte at offset 450, beside the other state bytes at 448, 449, 451
    /// and 452.
    /// </summary>
    public static void SetForceClear(CChipControl* @this, [MarshalAs(UnmanagedType.U1)] bool force_clear)
    {
        *(bool*)((byte*)@this + 450) = force_clear;
    }

    /// <summary>
    /// The session is a 4-byte int at offset 460. GetLocalSession reads the same slot.
    /// </summary>
    public static void SetLocalSession(CChipControl* @this, int session)
    {
        *(int*)((byte*)@this + 460) = session;
    }

    public static int GetLocalSession(CChipControl* @this)
    {
        return *(int*)((byte*)@this + 460);
    }

    /// <summary>
    /// Reads the byte at offset 452. Any non-zero value counts as logged in.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsLocalLogined(CChipControl* @this)
    {
        return *(byte*)((byte*)@this + 452) != 0;
    }

    /// <summary>
    /// The result is the negation of qm applied to the same two lists.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool ListsNotEqual(std.list_DevData* _Left, std.list_DevData* _Right)
    {
        byte notEqual = (!qm(_Left, _Right)) ? (byte)1 : (byte)0;

        return notEqual != 0;
    }

    /// <summary>
    /// The critical section at offset 8 guards the device list pointer at offset 4. The list is
    /// destroyed and freed while the section is held, the section is left, and only then is it
    /// deleted. Deleting it earlier would make the Leave call act on a destroyed section. A null
    /// list pointer is skipped, but the section is still entered, left and deleted.
    /// </summary>
    public static void ScanBufferDestroy(CScanBuffer* @this)
    {
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)@this + 8));

        CDevDataList* devlist = *(CDevDataList**)((byte*)@this + 4);

        if (devlist != null)
        {
            DevDataListDelete(devlist, 1u);
        }

        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)@this + 8));

        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)@this + 8));
    }

    /// <summary>
    /// The lock flag is the first byte of the scan buffer object. Any non-zero value reports
    /// locked.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsScanBufferLocked(CScanBuffer* @this)
    {
        byte bLockFlag = *(byte*)@this;

        return bLockFlag != 0;
    }

    /// <summary>
    /// Clears the list at offset 4 in place, keeping its sentinel so it can be reused. Unlike
    /// ScanBufferDestroy, it neither takes the critical section at offset 8 nor checks the pointer
    /// for null.
    /// </summary>
    public static void ScanBufferClear(CScanBuffer* @this)
    {
        ListClear(*(std.list_DevData**)((byte*)@this + 4));
    }

    /// <summary>
    /// The socket handle sits at offset 0. It is closed before WSACleanup, because after that
    /// cleanup the Winsock calls for this process no longer work until WSAStartup runs again.
    /// </summary>
    public static void UdpCommDestroy(CUdpComm* @this)
    {
        closesocket(*(uint*)@this);

        WSACleanup();
    }

    /// <summary>
    /// from and dst go to rm unchanged, with 10 added as the last argument, and rm's pointer result
    /// is returned as is.
    /// </summary>
    public static sbyte* UdpReceive(CUdpComm* @this, sbyte* from, uint* dst)
    {
        return rm(@this, from, dst, 10);
    }
}
