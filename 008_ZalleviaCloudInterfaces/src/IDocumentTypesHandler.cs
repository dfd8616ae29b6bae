/*
 * Declares one call that lists document types, with an optional language, progress and
 * cancellation, wrapped in a ServiceResult.
 */
namespace Zallevia.Cloud.Interfaces
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Threading;
    using System.Threading.Tasks;

    public interface IDocumentTypesHandler
    {
        /// <summary>
        /// A null language is the default, so callers may omit it.
        /// </summary>
        Task<ServiceResult<IList<DocumentTypeInfo>>> GetAllAsync(CultureInfo language = null, IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default);
    }
}
