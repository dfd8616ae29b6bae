/*
 * Declares asynchronous reads of ApVariant records and of meta infos, where each variant or meta
 * info has a separate call that resolves its Content for download. Every call requires a
 * cancellation token.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zallevia.Cloud.Interfaces
{
    public interface IApddHandler
    {
        /// <summary>
        /// Paged search in which offset and count pick the window. The token has no default and
        /// sits before apVariantIds, so callers must pass both.
        /// </summary>
        Task<List<ApVariant>> GetVariantsAsync(string search, int offset, int count, System.Threading.CancellationToken cancellationToken, IEnumerable<(long, long)> apVariantIds);
        Task<ApVariant> GetVariantAsync(long apVariantId, System.Threading.CancellationToken cancellationToken);
        Task<Content> GetApddContentAsync(long apVariantId, System.Threading.CancellationToken cancellationToken);
        Task<List<MetaInfo>> GetApddMetaInfosAsync(System.Threading.CancellationToken cancellationToken);
        Task<MetaInfo> GetApddMetaInfoAsync(long metaId, System.Threading.CancellationToken cancellationToken);
        Task<Content> GetApddMetaInfoContentAsync(long metaId, System.Threading.CancellationToken cancellationToken);
    }
}
