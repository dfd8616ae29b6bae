/*
 * Reads and writes configuration as arrays of key/value Parameter entries; both calls return a
 * bare LicenseServiceError, and GetParameters hands the list back through an out array.
 */
namespace Arp.System.Lm.Services.Internal
{
    using Arp.Base.Rsc.Commons.Services;

    [WbmAttribute]
    [RscService("Arp")]
    [Secure]
    public interface ILicenseConfigService
    {
        [RscMethod(1)]
        LicenseServiceError SetParameters(Parameter[] parameters);

        [RscMethod(2)]
        LicenseServiceError GetParameters(out Parameter[] parameters);
    }
}
