using System.IO;
using Arp.Base.Rsc.Commons.Services;

namespace Arp.System.Commons.Services.Io
{
    /// <summary>
    /// Zallevia.PLCnext.Rsc.Connection copies firmware images, app packages and licence files to and
    /// from the controller with it. Paths are the controller's.
    /// </summary>
    [RscService("Arp")]
    public interface IFileService
    {
        /// <summary>
        /// Reads a file; traits selects which of its traits come back beside the data.
        /// </summary>
        [RscMethod(1)]
        FileSystemError Read(Traits traits, string filePath, out Stream data, out TraitItem[] traitItems);

        /// <summary>
        /// Writes a file from the data stream, replacing an existing one when overwrite is set.
        /// </summary>
        [RscMethod(2)]
        FileSystemError Write(string filePath, bool overwrite, TraitItem[] traitItems, Stream data);

        [RscMethod(3)]
        FileSystemError Delete(string filePath);
    }
}
