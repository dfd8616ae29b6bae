/*
 * Picks the wrapper whose native library matches the process bitness: x64 for a 64-bit process,
 * x86 otherwise.
 */
using System;

namespace Zallevia.Plugin.CPX_AP.FirmwareLibrary.Wrapper
{
    public class RockwellExportWrapperFactory : IRockwellExportWrapperFactory
    {
        public IRockwellExportWrapper GetWrapper()
        {
            return Environment.Is64BitProcess ? new RockwellExportWrapperX64() : (IRockwellExportWrapper)new RockwellExportWrapperX86();
        }
    }
}
