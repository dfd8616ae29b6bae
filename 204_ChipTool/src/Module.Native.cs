using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

/// <summary>
/// Native functions of the ChipFind scanner that the module calls and does not declare. The scanner's own calls
/// (control, scan, device list) come from ChipFind.dll; the C++ library helpers the module's list and string code
/// uses are declared like the module's other natives.
/// </summary>
internal unsafe partial class Module
{
    private const string ChipFindLibrary = "ChipFind.dll";

    /// <summary>
    /// std::string::npos: erase or copy up to the end.
    /// </summary>
    internal const uint ed = uint.MaxValue;

    [DllImport(ChipFindLibrary)]
    public static extern CChipControl* ChipControlCreate();

    [DllImport(ChipFindLibrary)]
    public static extern CDevDataList* ChipControlDeviceList(CChipControl* control);

    /// <summary>
    /// Deleting destructor of the control; bit 0 of flags frees it.
    /// </summary>
    [DllImport(ChipFindLibrary)]
    public static extern void* kq(CChipControl* control, uint flags);

    /// <summary>
    /// Starts the scan thread.
    /// </summary>
    [DllImport(ChipFindLibrary)]
    public static extern int pw(CChipControl* control);

    /// <summary>
    /// Stops the scan thread and waits for it.
    /// </summary>
    [DllImport(ChipFindLibrary)]
    public static extern int px(CChipControl* control);

    [DllImport(ChipFindLibrary)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool py(CChipControl* control);

    /// <summary>
    /// True once after the device list changed.
    /// </summary>
    [DllImport(ChipFindLibrary)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool qd(CChipControl* control);

    /// <summary>
    /// Sets the field the next sort orders by.
    /// </summary>
    [DllImport(ChipFindLibrary)]
    public static extern void qq(CDevDataList* list, int sortItem);

    /// <summary>
    /// Sorts the list by its sort field.
    /// </summary>
    [DllImport(ChipFindLibrary)]
    public static extern void mk(CDevDataList* list);

    [DllImport(ChipFindLibrary)]
    public static extern int DevDataListCount(CDevDataList* list);

    [DllImport(ChipFindLibrary)]
    public static extern int DevDataListGet(CDevDataList* list, int index, out DevDataRecord record);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void kt(std.basic_string_char_DebugHeapAllocator* p0, std.basic_string_char_DebugHeapAllocator* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void la(std.basic_istream_wchar_t._Sentry_base* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ld(std.basic_istream_char._Sentry_base* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void lh(std.list_DevData* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void lh(std.list_DevData* p0, std.list_DevData* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void lk(std.list_DevData* p0, std.list_DevData* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void pv(CChipControl* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void mn(std.list_DevData* p0, uint p1, DevData* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void mq(std.list_DevData* p0, std.list_DevData.iterator p1, uint p2, DevData* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void oc(std.basic_string_char_DebugHeapAllocator* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void oj(std.basic_string_char_DebugHeapAllocator* p0, uint p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ka(DevData* p0, DevData* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void jz(DevData* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void qa(CChipControl* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool qm(std.list_DevData* p0, std.list_DevData* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern sbyte* rm(CUdpComm* p0, sbyte* p1, uint* p2, int p3);
}

/// <summary>
/// One device as the scanner hands it out: the DevData fields in DDLSortItem order up to the gateway.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
internal struct DevDataRecord
{
    public uint Snr;
    public int Dhcp;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
    public string Name;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
    public string IP;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
    public string Netmask;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
    public string Gateway;
}
