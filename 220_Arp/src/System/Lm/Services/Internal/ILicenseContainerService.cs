/*
 * Declares operations on license containers and their types: listing types, creating containers by
 * firm code or by CmActId, resetting storage, removing containers, and mapping between container
 * types and CmActIds. Queries return a bare LicenseServiceError, while the create, reset and
 * remove calls return a LicenseServiceResult that adds a uint ErrorCode.
 */
namespace Arp.System.Lm.Services.Internal
{
    using Arp.Base.Rsc.Commons.Services;

    [WbmAttribute]
    [RscService("Arp")]
    [Secure]
    public interface ILicenseContainerService
    {
        [RscMethod(1)]
        LicenseServiceError GetContainerTypes(out ContainerType[] containerTypes);

        [RscMethod(2)]
        LicenseServiceError GetContainerType(
        [MaxStringSize(512)] string containerTypeName,
        out ContainerType containerType);

        /// <summary>
        /// Each LicenseUpdateResult entry carries its own ContainerId, FirmCode and Error, apart
        /// from the returned overall result.
        /// </summary>
        [RscMethod(3)]
        LicenseServiceResult CreateContainer(
             [MaxStringSize(512)] string containerType,
             uint firmCode,
             out LicenseUpdateResult[] results);

        [RscMethod(4)]
        LicenseServiceResult ResetStorage([MaxStringSize(512)] string containerType);

        /// <summary>
        /// Methods 5 and 6 look up in opposite directions: one gives the CmActIds for a firm code
        /// and container type, the other gives the container type for a firm code and CmActId.
        /// </summary>
        [RscMethod(5)]
        LicenseServiceError GetCmActIdsByContainerType(
        uint firmCode,
        [MaxStringSize(512)] string containerType,
        [MaxStringSize(512)] out string[] cmActIds);

        [RscMethod(6)]
        LicenseServiceError GetContainerTypeByCmActId(
        uint firmCode,
        [MaxStringSize(512)] string cmActId,
        [MaxStringSize(512)] out string containerType);

        [RscMethod(7)]
        LicenseServiceResult RemoveContainer(
        [MaxStringSize(512)] string containerId);

        [RscMethod(8)]
        LicenseServiceResult CreateContainerByCmActId(
        [MaxStringSize(512)] string containerType,
        uint firmCode,
        [MaxStringSize(512)] string cmActId,
        out LicenseUpdateResult[] results);
    }
}
