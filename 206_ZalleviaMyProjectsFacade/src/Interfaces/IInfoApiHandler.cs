/*
 * Contract for document metadata looked up by part number and document type. It offers a combined
 * lookup, two local-only lookups (one without a part number) and a remote lookup with a count
 * limit, each returning a ServiceResult list. The remaining members write to the local store: they
 * add document and product-info entities, delete a DocumentInfo, and update an entity's tags by
 * id.
 */
using Zallevia.Cloud.Interfaces;
using Zallevia.MyProjects.Datastore.Entities;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.MyProjects.Facade.Interfaces
{
    public interface IInfoApiHandler
    {
        /// <summary>
        /// ignoreRemoteErrors exists only on this combined lookup. On every lookup, language
        /// defaults to null and progress is optional.
        /// </summary>
        Task<ServiceResult<IList<DocumentInfo>>> GetDocumentInfosAsync(string partNumber,
            Guid documentTypeId, CultureInfo language = null, bool ignoreRemoteErrors = false,
            IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default);

        Task<ServiceResult<IList<DocumentInfo>>> GetDocumentInfosLocallyAsync(
            string partNumber, Guid documentTypeId, CultureInfo language = null,
            IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default);

        Task<ServiceResult<IList<DocumentInfo>>> GetDocumentInfosLocallyAsync(
            Guid documentTypeId, CultureInfo language = null,
            IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default);

        Task<ServiceResult<IList<DocumentInfo>>> GetDocumentInfosRemotelyAsync(string partNumber,
            Guid documentTypeId, CultureInfo language = null, int count = -1,
            IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default);

        Task DeleteDocumentInfoLocallyAsync(DocumentInfo documentInfo, CancellationToken cancellationToken = default);

        Task AddDocumentEntityLocallyAsync(DocumentEntity info, CancellationToken cancellationToken = default);

        Task AddProductInfoEntitiesLocallyAsync(IList<ProductInfoEntity> productInfos,
            CancellationToken cancellationToken = default);

        Task UpdateDocumentEntityTagsAsync(string id, string tags, CancellationToken cancellationToken = default);
    }
}
