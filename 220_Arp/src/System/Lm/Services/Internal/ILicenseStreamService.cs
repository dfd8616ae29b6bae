/*
 * System.IO supplies Stream, which takes the place of the file paths used by ILicenseFileService:
 * context info comes back as an out Stream, and the update goes in as a Stream.
 */
using System.IO;

namespace Arp.System.Lm.Services.Internal
{
    using Arp.Base.Rsc.Commons.Services;

    [WbmAttribute]
    [RscService("Arp")]
    [Secure]
    public interface ILicenseStreamService
    {
        [RscMethod(1)]
        LicenseServiceResult CreateContextInfo(
			[MaxStringSize(512)] string containerId,
			uint [] firmCodes,
			out Stream contextInfo
		);

        [RscMethod(2)]
        LicenseServiceResult ExecuteLicenseUpdate(Stream update, out LicenseUpdateResult[] results);
    }
}
