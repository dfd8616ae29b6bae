/// <summary>
/// Declares the native entry points of TtcCompiler.dll as static extern methods so managed code can
/// call the compiler and archive functions directly. Each import uses the stdcall convention and
/// SetLastError, so the Win32 error code left by the native call can be read afterwards with
/// Marshal.GetLastWin32Error. Text parameters are raw sbyte pointers, so callers must supply
/// null-terminated byte buffers and free them themselves, as the TTCCompiler wrapper does.
/// </summary>
internal class Module1 {
    /// <summary>
    /// Returns an int status that the wrapper casts to ArchiveResult; the wrapper passes source
    /// file, target directory and password in that order.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("TtcCompiler.dll",
      CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, 
      SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int TtcArchiveExtract(
        sbyte* p0, 
        sbyte* p1, 
        sbyte* p2
    );

    /// <summary>
    /// The wrapper passes target file, project directory and password, then 0, 0 and a null pointer
    /// for the last three parameters.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("TtcCompiler.dll",
      CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, 
      SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int TtcArchiveCreate(
        sbyte* p0, 
        sbyte* p1, 
        sbyte* p2, 
        uint p3, 
        uint p4, 
        sbyte* p5
    );

    /// <summary>
    /// The bool result is marshaled as a single byte (U1) rather than the default four-byte Win32
    /// BOOL; the other bool imports below do the same.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("TtcCompiler.dll",
      CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, 
      SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static extern unsafe bool TtcGetErrors(
        TTtcError* p0, 
        int* p1
    );

    [System.Runtime.InteropServices.DllImport("TtcCompiler.dll",
      CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, 
      SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static extern unsafe bool TtcDestroy(
        sbyte* p0
    );

    [System.Runtime.InteropServices.DllImport("TtcCompiler.dll",
      CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, 
      SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static extern unsafe bool TtcBuild(
        sbyte* p0
    );

    /// <summary>
    /// The second pointer may be null: the wrapper passes null when it is given an empty library
    /// path.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("TtcCompiler.dll",
      CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, 
      SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static extern unsafe bool TtcInit(
        sbyte* p0, 
        sbyte* p1
    );

    /// <summary>
    /// Returns a pointer to a null-terminated byte string, which the wrapper copies into a managed
    /// string without freeing the pointer.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("TtcCompiler.dll",
      CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, 
      SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* TtcGetVersion();
}
