/*
 * Owns a native library handle, treating 0 or -1 as invalid and freeing it through
 * NativeMethods.FreeLibrary.
 */
using Microsoft.Win32.SafeHandles;

namespace Syritia.CommonRemoting
{
	internal sealed class SafeLibraryHandle : SafeHandleZeroOrMinusOneIsInvalid
	{
		private SafeLibraryHandle() : base(true)
		{
		}

		protected override bool ReleaseHandle()
		{
            return NativeMethods.FreeLibrary(this.handle);
		}
	}
}
