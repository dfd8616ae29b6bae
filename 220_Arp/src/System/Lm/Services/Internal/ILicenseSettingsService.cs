/*
 * Offers one query, returning ContainerSetting entries through an out array with a
 * LicenseServiceError as the outcome.
 */
namespace Arp.System.Lm.Services.Internal
{
    using Arp.Base.Rsc.Commons.Services;

    [WbmAttribute]
    [RscService("Arp")]
    [Secure]
    public interface ILicenseSettingsService
    {
        [RscMethod(1)]
        LicenseServiceError GetContainerSettings(out ContainerSetting[] containerSettings);
    }
}
