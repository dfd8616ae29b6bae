/* Stand-in for the one kernel32 entry the managed Kernel32 stand-in (PInvoke.cs) calls on Mono: SetLastError.
   Mono keeps errno as the last Win32 error of a call made with SetLastError = true, so setting errno here
   makes Marshal.GetLastWin32Error() return the code. Built by gcc during the build on Linux, mapped by
   _3S.CoDeSys.Core.dll.config. */
#include <errno.h>

void SetLastError(unsigned int code)
{
    errno = (int)code;
}
