/*
 * Works with file paths: CreateContextInfo takes a container id, firm codes and a path, and
 * ExecuteLicenseUpdate takes a path and reports results for each container. ILicenseStreamService
 * has the same two methods with Stream in place of the path.
 */
namespace Arp.System.Lm.Services.Internal
{
    using Arp.Base.Rsc.Commons.Services;

    [WbmAttribute]
    [RscService("Arp")]
    [Secure]
    public interface ILicenseFileService
    {
        [RscMethod(1)]
        LicenseServiceResult CreateContextInfo(
			[MaxStringSize(512)] string containerId,
			uint [] firmCodes,
			[MaxStringSize(512)] string path
		);

        [RscMethod(2)]
        LicenseServiceResult ExecuteLicenseUpdate(
			[MaxStringSize(512)] string path,
			out LicenseUpdateResult[] results
		);
    }
}
