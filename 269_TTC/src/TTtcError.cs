// The error record the native compiler fills in TtcGetErrors (Module1), the counterpart of TTCCompiler.CompilerError.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct TTtcError
{
    public const int cMaxFileName = 260;
    public const int cMaxParam = 256;

    public int errorNr;
    /// <summary>File of the error, relative to the work path, null-terminated ANSI.</summary>
    public fixed sbyte fileName[cMaxFileName];
    public int line;
    public int column;
    /// <summary>The text the error is about (an identifier or token), null-terminated ANSI.</summary>
    public fixed sbyte param[cMaxParam];
}
