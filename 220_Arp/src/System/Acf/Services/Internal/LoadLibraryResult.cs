/*
 * Returned by LoadLibrary; pairs an error code with a message of size 512.
 */
namespace Arp.System.Acf.Services.Internal
{
    using File = Arp.Base.Rsc.Commons.Services.MaxStringSizeAttribute;

    public struct LoadLibraryResult
    {
        public LoadLibraryErrorCode ErrorCode;
        [File(512)]
        public string Message;
    }
}
