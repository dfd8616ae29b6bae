/*
 * None is 0 and differs from Nothing (1), so an unset option never equals Nothing.
 */
using Arp.Base.Rsc.Commons.Services;


namespace Arp.System.Commons.Runtime
{
    public enum SharedLibraryMemoryLockOption : uint
	{
		None						= 0,
		Nothing						= 1,
		Library						= 2,
		LibraryAndDependencies		= 3
	}
}
