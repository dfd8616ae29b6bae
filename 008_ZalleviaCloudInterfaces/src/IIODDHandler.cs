/*
 * Declares four request-response calls: update search, description archive download, free-text
 * search and detail retrieval. Each takes a request object and a required cancellation token and
 * returns a ServiceResult.
 */
using System.Threading.Tasks;

namespace Zallevia.Cloud.Interfaces
{
    public interface IIODDHandler
    {
        Task<ServiceResult<SearchUpdateResponse>> SearchUpdateAsync(SearchUpdateRequest request, System.Threading.CancellationToken cancellationToken);
        Task<ServiceResult<DownloadDeviceDescriptionArchiveResponse>> DownloadIoddAsync(DownloadDeviceDescriptionArchiveRequest request, System.Threading.CancellationToken cancellationToken);
        Task<ServiceResult<FreeTextSearchResponse>> FreeTextSearchAsync(FreeTextSearchRequest request, System.Threading.CancellationToken cancellationToken);
        /// <summary>
        /// The result type carries a device description together with its variants.
        /// </summary>
        Task<ServiceResult<DeviceDescriptionWithVariantsDto>> GetDetailsAsync(DeviceDescriptionDetailRequest request, System.Threading.CancellationToken cancellationToken);
    }
}
