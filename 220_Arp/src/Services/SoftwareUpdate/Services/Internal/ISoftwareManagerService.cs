/*
 * Declares the software manager interface and a Component struct made of two 512-character
 * strings. Apart from GetSoftwareList, each of the nine numbered methods identifies its target by
 * a SoftwareKind together with a name of at most 512 characters, and returns a StatusCode.
 */
using Arp.Base.Rsc.Commons.Services;

namespace Arp.Services.SoftwareUpdate.Services.Internal
{
    [Wbm]
    public struct Component
    {
        [MaxStringSize(512)]
        public string Id;
        [MaxStringSize(512)]
        public string Name;
    }

    [RscService("Arp"), Secure]
    public interface ISoftwareManagerService
    {
        [RscMethod(1)]
        SoftwareInformation[] GetSoftwareList();

        [RscMethod(2)]
        StatusCode GetSoftwareInformation(SoftwareKind kind, [MaxStringSize(512)] string name, out SoftwareInformation information);

        /// <summary>
        /// Besides the StatusCode, returns the InstallationState and a text status of up to 512
        /// characters through out parameters.
        /// </summary>
        [RscMethod(3)]
        StatusCode GetStatus(
            SoftwareKind kind,
            [MaxStringSize(512)] string name,
            out InstallationState state,
            [MaxStringSize(512)] out string updateStatus);

        /// <summary>
        /// Takes a file name in addition to kind and name, and returns error text through
        /// errorMessage, the only error text output in this interface.
        /// </summary>
        [RscMethod(4)]
        StatusCode SetSoftwarePackage(
            SoftwareKind kind,
            [MaxStringSize(512)] string name,
            [MaxStringSize(512)] string fileName,
            [MaxStringSize(512)] out string errorMessage);
        
        [RscMethod(5)]
        StatusCode InstallSoftwarePackage(SoftwareKind kind, [MaxStringSize(512)] string name);

        [RscMethod(6)]
        StatusCode UninstallSoftwarePackage(SoftwareKind kind, [MaxStringSize(512)] string name);

        [RscMethod(7)]
        StatusCode UpdateSoftwarePackage(SoftwareKind kind, [MaxStringSize(512)] string name);

        [RscMethod(8)]
        StatusCode Resume(SoftwareKind kind, [MaxStringSize(512)] string name);

        [RscMethod(9)]
        StatusCode Clear(SoftwareKind kind, [MaxStringSize(512)] string name);
    }
}
