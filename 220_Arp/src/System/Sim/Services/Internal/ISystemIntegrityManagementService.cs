using Arp.Base.Rsc.Commons;
using Arp.Base.Rsc.Commons.Services;

// ReSharper disable once CheckNamespace
namespace Arp.System.Sim.Services.Internal
{
    /// <summary>
    /// None is the zero value and means the query succeeded.
    /// </summary>
    public enum FileIntegrityCheckError
    {
        None,
        /// <summary>
        /// Returned when the failure matches none of the specific cases below.
        /// </summary>
        Unknown,
        /// <summary>
        /// An internal log for the boot check exist, but the content is invalid.
        /// </summary>
        LogfileInvalid,
        /// <summary>
        /// The tools needed by the boot check are missing.
        /// </summary>
        ToolMissing,
        /// <summary>
        /// The boot check was not performed at all.
        /// </summary>
        NotPerformed
    }

    /// <summary>
    /// The boolean result gives no reason for failure; the two list methods return a
    /// FileIntegrityCheckError that explains why a list may be empty.
    /// </summary>
    [RscService("Arp")]
    [Secure]
    [WbmAttribute]
    public interface ISystemIntegrityManagementService
    {
        /// <summary>
        /// Determines of the result of the FileIntegrityCheck at boot was successfull
        /// </summary>
        [RscMethod(1)]
        bool DidFileintegrityCheckOnBootSucceed();

        /// <summary>
        /// Determines all the files monitored by the file integrity checker in the stage boot.
        /// </summary>
        /// <param name="monitoredFiles">The file names of all files checked during boot. Can be used to look up the result.</param>
        [RscMethod(2)]
        FileIntegrityCheckError GetAllMonitoredFilesOnBoot([MaxStringSize(256)] out string[] monitoredFiles);

        /// <summary>
        /// Determines all the files that did not match the reference data checked by the file integrity checker in the stage boot.
        /// </summary>
        /// <param name="invalidFiles">The file names of all files marked as invalid during boot integrity check.</param>
        [RscMethod(3)]
        FileIntegrityCheckError GetInvalidFilesFromCheckOnBoot([MaxStringSize(256)] out string[] invalidFiles);
    }
}
