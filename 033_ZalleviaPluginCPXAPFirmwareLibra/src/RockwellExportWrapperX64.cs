/*
 * Binds the export and buffer-release entry points of the native library at the x64 path, using
 * cdecl calls. RunExport forwards to the native export and takes the module count from the array's
 * length, not from the modulesLength argument. Free passes the buffer back to free_buffer in that
 * same library, pairing it with the library that filled it.
 */
using System;
using System.Runtime.InteropServices;

namespace Zallevia.Plugin.CPX_AP.FirmwareLibrary.Wrapper
{
    internal class RockwellExportWrapperX64 : RockwellExportWrapperBase
    {
        [DllImport(@"x64\FirmwareLibrary.dll", EntryPoint = "run_rockwell_export", CallingConvention = CallingConvention.Cdecl)]
        private static extern int run_rockwell_export(RockwellExportOptions options, ApModuleIdentification[] modules, uint moduleCount, PluginCallbacks callbacks, ref IntPtr buffer);

        [DllImport(@"x64\FirmwareLibrary.dll", EntryPoint = "free_buffer", CallingConvention = CallingConvention.Cdecl)]
        private static extern void free_buffer(IntPtr buffer);

        protected override int RunExport(RockwellExportOptions options, ApModuleIdentification[] modules, uint modulesLength,
            PluginCallbacks callbacks, ref IntPtr buffer)
        {
            return run_rockwell_export(options, modules, (uint) modules.Length, callbacks, ref buffer);
        }

        protected override void Free(IntPtr ptr)
        {
            free_buffer(ptr);
        }
    }
}
