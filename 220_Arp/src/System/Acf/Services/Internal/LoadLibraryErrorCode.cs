/*
 * None is 0 and Success is 1, so a default LoadLibraryResult never reads as Success; the failure
 * codes run from 2 to 6.
 */
namespace Arp.System.Acf.Services.Internal
{
    public enum LoadLibraryErrorCode : uint
    {
        None = 0,
        Success = 1,
        FileNotFound = 2,
        ShadowCopyFailed = 3,
        ErrorLoadingLibrary = 4,
        DeprecatedMainEntry = 5,
        NoMainEntry = 6
    }
}
