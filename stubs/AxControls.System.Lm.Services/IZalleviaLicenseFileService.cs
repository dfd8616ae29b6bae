// Stand-in for the licence file service contract of the controller's "AxControls" service provider
// (not in the checkout): only what Zallevia.PLCnext.Rsc.Connection calls.
using Arp.Base.Rsc.Commons.Services;

namespace AxControls.System.Lm.Services
{
    /// <summary>
    /// Licence context and update exchange through files on the controller: CreateContextInfo writes
    /// the context of a container's firm codes to a file, ExecuteLicenseUpdate applies an update file.
    /// </summary>
    [RscService("AxControls")]
    public interface IZalleviaLicenseFileService
    {
        [RscMethod(1)]
        LicenseServiceResult CreateContextInfo(string containerId, uint[] firmCodes, string path);

        [RscMethod(2)]
        LicenseServiceResult ExecuteLicenseUpdate(string path, out LicenseUpdateResult[] results);
    }
}
