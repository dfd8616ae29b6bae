using System;
using System.Runtime.InteropServices;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.Export.Rockwell
{
    /// <summary>
    /// Implementation of the arg structure.
    /// </summary>
    /// <remarks>
    /// See eio_sourcecode_rev0.0.9/eio_library/eio_library/esdtypes.h
    /// </remarks>
#pragma warning disable SA1649 // File name must match first type name
    [StructLayout(LayoutKind.Explicit)]
    public struct arg_t
    {
        /// <summary>
        /// Gets or sets the S.
        /// </summary>
        [FieldOffset(0)]
        public IntPtr s;

        /// <summary>
        /// Gets or sets the C.
        /// </summary>
        [FieldOffset(0)]
        public char c;

        /// <summary>
        /// Gets or sets the Integer.
        /// </summary>
        [FieldOffset(0)]
        public int i;

        /// <summary>
        /// Gets or sets the F.
        /// </summary>
        [FieldOffset(0)]
        public float f;
    }
#pragma warning restore SA1649 // File name must match first type name
}
