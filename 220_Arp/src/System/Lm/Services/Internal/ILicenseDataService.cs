/*
 * Declares read operations on license data: finding container ids overall, by firm code, by type
 * or by CmActId; reading a container, its firm items and its product items; forcing a cache
 * update; and checking one feature's license status. Every method except
 * GetLicenseStatusWithErrorInfo returns a LicenseServiceError, with any data delivered through out
 * parameters.
 */
namespace Arp.System.Lm.Services.Internal
{
    using Arp.Base.Rsc.Commons.Services;

    [WbmAttribute]
    [RscService("Arp")]
    [Secure]
    public interface ILicenseDataService
    {
        [RscMethod(1)]
        LicenseServiceError GetContainerIdsAll(
           [MaxStringSize(512)] out string[] containerIds);

        [RscMethod(2)]
        LicenseServiceError GetContainerIdsByFirmCode(
            uint firmCode,
            [MaxStringSize(512)] out string[] containerIds);

        [RscMethod(3)]
        LicenseServiceError GetContainerId(
            uint firmCode,
            [MaxStringSize(512)] string containerType,
            [MaxStringSize(512)] out string containerId);

        [RscMethod(4)]
        LicenseServiceError GetContainer(
            [MaxStringSize(512)] string containerId,
            out Container container);

        [RscMethod(5)]
        LicenseServiceError GetFirmItems(
            [MaxStringSize(512)] string containerId,
            out FirmItem[] firmItems);

        [RscMethod(6)]
        LicenseServiceError GetProductItems(
            [MaxStringSize(512)] string containerId,
            uint firmCode,
            out ProductItem[] productItems);

        /// <summary>
        /// A product item is addressed by container id, firm code, product code and a ushort
        /// ProductItemReference, the last two matching fields of ProductItem.
        /// </summary>
        [RscMethod(7)]
        LicenseServiceError GetProductItem(
            [MaxStringSize(512)] string containerId,
            uint firmCode,
            uint productCode,
            ushort productItemReference,
            out ProductItem productItem);

        [RscMethod(8)]
        LicenseServiceError ForceCacheUpdate();

        /// <summary>
        /// Returns a LicenseStatus rather than an error code, so the bool Status and its Result
        /// arrive together.
        /// </summary>
        [RscMethod(9)]
        LicenseStatus GetLicenseStatusWithErrorInfo(
            uint firmCode,
            uint productCode,
            uint featureCode,
            bool allocate);
        
        [RscMethod(10)]
        LicenseServiceError GetContainerIdByCmActId(
            uint firmCode,
            [MaxStringSize(512)] string containerType,
            [MaxStringSize(512)] string cmActId,
            [MaxStringSize(512)] out string containerId);
    }
}
