/*
 * Contract for downloading the blob at a URI into a file path, reporting HTTP progress and
 * returning an UpdateResult.
 */
using Zallevia.Cloud.Interfaces;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.MyProjects.Facade.Interfaces
{
    public interface IBlobHandler
    {
        Task<UpdateResult> DownloadBlobToFileAsync(Uri uri, string path,
            IProgress<HttpProgressEventArgs> reporter = default, CancellationToken cancellationToken = default);
    }
}
