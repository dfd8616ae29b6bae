using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Cloud.Interfaces;

namespace Zallevia.Cloud.Client
{
    /// <summary>
    /// Document types of the projects portal (manual, firmware, ...), in the requested language.
    /// </summary>
    public class DocumentTypesHandler : HandlerBase, IDocumentTypesHandler
    {
        public Task<ServiceResult<IList<DocumentTypeInfo>>> GetAllAsync(CultureInfo language = null, IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default)
        {
            return GetResultAsync<IList<DocumentTypeInfo>>(Query(("language", language?.Name)), cancellationToken);
        }
    }
}
