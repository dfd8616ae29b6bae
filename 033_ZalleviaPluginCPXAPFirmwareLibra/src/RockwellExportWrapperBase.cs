/*
 * Calls the native export, reads the returned unmanaged ANSI string, converts line endings and
 * writes it as ASCII to the stream. Subclasses supply the native call and the matching release
 * routine. A non-zero native result is returned unchanged, and separate codes report a null buffer
 * (14), a blank string (12) or a read or write exception (13).
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Zallevia.Plugin.CPX_AP.FirmwareLibrary.Wrapper
{
    internal abstract class RockwellExportWrapperBase : IRockwellExportWrapper
    {
        public int RunRockwellExport(RockwellExportOptions options, ApModuleIdentification[] modules, PluginCallbacks callbacks, Stream stream)
        {
            IntPtr buffer = IntPtr.Zero;

            // modules.Length throws on a null array before any native call is made.
            var result = RunExport(options, modules, (uint) modules.Length, callbacks, ref buffer);
            if (result != 0)
            {
                return result;
            }

            if (buffer == IntPtr.Zero)
            {
                return 14;
            }

            try
            {
                var str = Marshal.PtrToStringAnsi(buffer);
                if (string.IsNullOrEmpty(str) || string.IsNullOrWhiteSpace(str))
                {
                    return 12;
                }

                // Each LF becomes CRLF, so text already holding "\r\n" ends up as "\r\r\n".
                str = str.Replace("\n", "\r\n");
                // ASCII encoding yields one byte per char, so str.Length equals the byte count.
                stream.Write(Encoding.ASCII.GetBytes(str), 0, str.Length);
            }
            catch (Exception)
            {
                return 13;
            }
            finally
            {
                // Runs on every path once the buffer is non-null, including the blank-string and
                // exception returns.
                Free(buffer);
            }
            return result;
        }

        protected abstract int RunExport(RockwellExportOptions options, ApModuleIdentification[] modules, uint modulesLength, PluginCallbacks callbacks, ref IntPtr buffer);

        protected abstract void Free(IntPtr ptr);
    }
}
