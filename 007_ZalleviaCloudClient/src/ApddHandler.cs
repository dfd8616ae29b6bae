using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Cloud.Interfaces;

namespace Zallevia.Cloud.Client
{
    /// <summary>
    /// CPX-AP device descriptions (APDD) of the ID service: module variants, their files and the meta-information files.
    /// </summary>
    public class ApddHandler : HandlerBase, IApddHandler
    {
        public Task<List<ApVariant>> GetVariantsAsync(string search, int offset, int count, CancellationToken cancellationToken, IEnumerable<(long, long)> apVariantIds)
        {
            // Each id pair is (vendor id, module code).
            var ids = apVariantIds?.Select(i => i.Item1 + ":" + i.Item2).ToList();
            var relPath = "variants" + Query(("search", search), ("offset", offset), ("count", count),
                ("ids", ids == null || ids.Count == 0 ? null : string.Join(",", ids)));
            return GetOrThrowAsync<List<ApVariant>>(relPath, cancellationToken);
        }

        public Task<ApVariant> GetVariantAsync(long apVariantId, CancellationToken cancellationToken)
        {
            return GetOrThrowAsync<ApVariant>($"variants/{apVariantId}", cancellationToken);
        }

        public Task<Content> GetApddContentAsync(long apVariantId, CancellationToken cancellationToken)
        {
            return GetContentAsync($"variants/{apVariantId}/content", cancellationToken);
        }

        public Task<List<MetaInfo>> GetApddMetaInfosAsync(CancellationToken cancellationToken)
        {
            return GetOrThrowAsync<List<MetaInfo>>("metainfos", cancellationToken);
        }

        public Task<MetaInfo> GetApddMetaInfoAsync(long metaId, CancellationToken cancellationToken)
        {
            return GetOrThrowAsync<MetaInfo>($"metainfos/{metaId}", cancellationToken);
        }

        public Task<Content> GetApddMetaInfoContentAsync(long metaId, CancellationToken cancellationToken)
        {
            return GetContentAsync($"metainfos/{metaId}/content", cancellationToken);
        }

        private async Task<Content> GetContentAsync(string relPath, CancellationToken cancellationToken)
        {
            var (content, httpStatus) = await HttpAction(cancellationToken, relPath);
            if (httpStatus == HttpStatusCode.OK)
                return ProxyContent(content);
            throw new HttpRequestException(content);
        }
    }
}
