using Arp.Base.Rsc.Commons.Services;

namespace Arp.System.Commons.Services.Io
{
    /// <summary>
    /// Zallevia.PLCnext.Rsc.Connection makes sure the upload folders exist.
    /// </summary>
    [RscService("Arp")]
    public interface IDirectoryService
    {
        [RscMethod(1)]
        bool Exists(string directoryPath);

        [RscMethod(2)]
        FileSystemError Create(string directoryPath);
    }
}
