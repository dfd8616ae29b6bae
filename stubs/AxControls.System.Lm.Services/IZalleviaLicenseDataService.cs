// Stand-in for the licence data service contract of the controller's "AxControls" service provider
// (not in the checkout): only what Zallevia.PLCnext.Rsc.Connection calls.
using Arp.Base.Rsc.Commons.Services;

namespace AxControls.System.Lm.Services
{
    /// <summary>
    /// Read access to the controller's licence containers, their firm items and product items.
    /// </summary>
    [RscService("AxControls")]
    public interface IZalleviaLicenseDataService
    {
        [RscMethod(1)]
        LicenseServiceError GetContainerIdsAll(out string[] containerIds);

        [RscMethod(2)]
        LicenseServiceError GetContainer(string containerId, out Container container);

        [RscMethod(3)]
        LicenseServiceError GetFirmItems(string containerId, out FirmItem[] firmItems);

        [RscMethod(4)]
        LicenseServiceError GetProductItems(string containerId, uint firmCode, out ProductItem[] productItems);
    }
}
