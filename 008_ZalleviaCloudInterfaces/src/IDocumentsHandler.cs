/*
 * Declares document metadata lookups for a part number: all documents, those of one document type,
 * or a single one by Guid. It also resolves a content URL from a QueryDocumentInfo, and every
 * result is wrapped in a ServiceResult.
 */
namespace Zallevia.Cloud.Interfaces
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Threading;
    using System.Threading.Tasks;

    public interface IDocumentsHandler
    {
        /// <summary>
        /// The count defaults to -1 and the language to null, which lets callers omit both.
        /// </summary>
        Task<ServiceResult<IList<DocumentInfo>>> GetDocumentInfosByDocumentTypeAsync(string partNumber, Guid documentTypeId, CultureInfo language = null, int count = -1, IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default);
        /// <summary>
        /// The single lookup takes neither a progress reporter nor a cancellation token.
        /// </summary>
        Task<ServiceResult<DocumentInfo>> GetDocumentInfoAsync(string partNumber, Guid id, CultureInfo language = null);
        Task<ServiceResult<IList<DocumentInfo>>> GetDocumentInfosAsync(string partNumber, CultureInfo language = null, int count = -1, IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default);
        Task<ServiceResult<ResourceInfo>> GetContentUrlAsync(QueryDocumentInfo query, IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default);
    }
}
