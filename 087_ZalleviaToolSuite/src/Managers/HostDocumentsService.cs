/*
 * Serves document metadata and content by calling the info and content handlers created from
 * SystemInstances, converting between the contract and cloud document types. Each public fetch
 * blocks its caller until the asynchronous call completes. Each passes its result through an
 * instance field guarded by a one-slot semaphore, one for metadata lists and one for content.
 * Completion handlers require response status 200, convert the data into that field and dispose
 * the service result. Errors are logged and reach callers as null or false. On failure the error
 * paths release the semaphore, and on success the outer method does.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Cloud.Interfaces;
using Zallevia.Documents.Contract;
using Zallevia.Documents.Contract.HostService;
using Zallevia.MyProjects.Datastore.Helpers;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers.File;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite.Managers
{
    using Log = Core.Log;
    using IContentHandler = Zallevia.MyProjects.Facade.Interfaces.IContentHandler;

    public class HostDocumentsService : IDocumentsAccess
    {
        private static readonly Log Log = new Log(nameof(HostDocumentsService));
        /// <summary>
        /// Tag names inside a document's tag string: TransformItemDocumentLocationType reads them
        /// and TransformDocumentLocationType writes them.
        /// </summary>
        private const string TagLocal = "Local";
        private const string TagRemote = "Remote";
        private readonly SystemInstances _systemInstances;
        private readonly IInfoApiHandler _infoHandler;
        private readonly IContentHandler _contentHandler;
        /// <summary>
        /// Each semaphore has one slot, so only one fetch of its kind runs at a time, though a
        /// metadata fetch and a content fetch can overlap.
        /// </summary>
        private readonly SemaphoreSlim _documentInfoMutex;
        private readonly SemaphoreSlim _documentContentMutex;
        /// <summary>
        /// Written by the completion handlers and read back by the fetching method; a value belongs
        /// to a fetch only while that fetch holds its semaphore.
        /// </summary>
        private List<DocumentMetaData> _documentInfoResult;
        /// <summary>
        /// Set by GetDocument before the content call so ContentCompletedHandler can pair the
        /// downloaded stream with its metadata.
        /// </summary>
        private DocumentMetaData _documentContentMetaDataResult;
        private Document _documentContentResult;

        public HostDocumentsService(SystemInstances systemInstances)
        {
            _documentInfoMutex = new SemaphoreSlim(1, 1);
            _documentContentMutex = new SemaphoreSlim(1, 1);
            _systemInstances = systemInstances;
            _infoHandler = _systemInstances.Create<IInfoApiHandler>();
            _contentHandler = _systemInstances.Create<IContentHandler>();
        }

        /// <summary>
        /// Holds _documentInfoMutex from the wait until the result has been read or the error path
        /// releases it.
        /// Any exception yields null instead of a list.
        /// </summary>
        private async Task<List<DocumentMetaData>> GetMyProjectDocumentInfos(string partNumber, Guid typeId, string twoLetterIsoLanguageName = null)
        {
            List<DocumentMetaData> documentInfos = null;
            try
            {
                // The blocking Wait runs on a thread-pool thread, and the await resumes once the
                // slot is taken.
                await Task.Run(() =>
                {
                    _documentInfoMutex.Wait();
                });

                _documentInfoResult = new List<DocumentMetaData>();

                await GetMyProjectsDocumentInfosInternal(partNumber, typeId, twoLetterIsoLanguageName);
                // Read before the release, because the next fetch overwrites the field as soon as
                // it gets the semaphore.
                documentInfos = _documentInfoResult;
                _documentInfoMutex.Release();
            }
            catch (Exception ex)
            {
                // When the inner call fails it has already released the semaphore before
                // rethrowing, so this catch does not release it again.
                Log.Error(ex.Message, ex);
                documentInfos = null;
            }

            return documentInfos;
        }

        /// <summary>
        /// A null or empty language name passes a null culture to the info handler. On failure the
        /// semaphore is released here before the rethrow, because the caller releases it only after success.
        /// </summary>
        private async Task GetMyProjectsDocumentInfosInternal(string partNumber, Guid typeId, string twoLetterIsoLanguageName = null)
        {
            try
            {
                CultureInfo language = null;
                if (!string.IsNullOrEmpty(twoLetterIsoLanguageName))
                {
                    // A name unknown to .NET makes the CultureInfo constructor throw, which the
                    // catch below turns into a release and rethrow.
                    language = new CultureInfo(twoLetterIsoLanguageName);
                }

                var serviceResult = await _infoHandler.GetDocumentInfosAsync(partNumber, typeId, language, false, null, default);
                // The handler fills _documentInfoResult or throws, and its exceptions also reach
                // the catch here.
                GetDocumentInfosCompletedHandler(serviceResult);
            }
            catch (Exception ex)
            {
                _documentInfoResult = null;
                Log.Error("Error during MyProject-Call", ex);
                _documentInfoMutex.Release();
                throw;
            }
        }

        /// <summary>
        /// A response that is missing or not status 200 throws, and the result becomes null. Null
        /// data gives an empty list. The semaphore stays held for the caller to release.
        /// </summary>
        private void GetDocumentInfosCompletedHandler(ServiceResult<IList<DocumentInfo>> e)
        {
            try
            {
                // Throws before any conversion when the response is missing or not 200, so a
                // failed response never leaves a partial list.
                ResponeInfoErrorHandling(e?.ResponseInfo);
                _documentInfoResult = new List<DocumentMetaData>();
                foreach (var documentInfo in (e?.Data).Safe())
                {
                    // A conversion that throws, for example on a document whose Language is null,
                    // discards the whole list through the catch below.
                    _documentInfoResult.Add(TransformDocumentInfo(documentInfo));
                }
            }
            catch (Exception ex)
            {
                _documentInfoResult = null;
                Log.Error("Error after DocumentInfoCompleted", ex);
                throw;
            }
            finally
            {
                // Disposed on every path, after the data has been copied into new metadata
                // objects.
                e?.Dispose();
            }
        }

        /// <summary>
        /// Maps a cloud DocumentInfo onto the contract metadata by constructor position. The
        /// location is derived from the tag string and the language from the culture's two-letter
        /// ISO name. TransformDocumentMetaData is the reverse mapping.
        /// </summary>
        private DocumentMetaData TransformDocumentInfo(DocumentInfo documentInfo)
        {
            return new DocumentMetaData(documentInfo.Id, TransformItemDocumentLocationType(documentInfo.Tags), TransformProductIdentifiers(documentInfo.ProductIdentifiers),
                documentInfo.Language.TwoLetterISOLanguageName, documentInfo.Title, documentInfo.SubTitle, documentInfo.Description, documentInfo.TypeString,
                documentInfo.TypeId, documentInfo.Name, documentInfo.Version, documentInfo.Size, documentInfo.CheckSum, documentInfo.DateTime, documentInfo.GroupId, documentInfo.Url);
        }

        /// <summary>
        /// Language is rebuilt from the two-letter name, so a name CultureInfo does not know throws
        /// here.
        /// </summary>
        private DocumentInfo TransformDocumentMetaData(DocumentMetaData documentMetaData)
        {
            return new DocumentInfo()
            {
                Id = documentMetaData.DocumentId,
                Tags = TransformDocumentLocationType(documentMetaData.DocumentLocation),
                ProductIdentifiers = TransformProductIdentifiers(documentMetaData.AssociatedProducts),
                Language = new CultureInfo(documentMetaData.TwoLetterIsoLanguageName),
                Title = documentMetaData.Title,
                SubTitle = documentMetaData.SubTitle,
                Description = documentMetaData.Description,
                TypeString = documentMetaData.Type,
                TypeId = documentMetaData.TypeId,
                Name = documentMetaData.Name,
                Version = documentMetaData.Version,
                Size = documentMetaData.Size,
                CheckSum = documentMetaData.CheckSum,
                DateTime = documentMetaData.CreationDate,
                GroupId = documentMetaData.GroupId,
                Url = documentMetaData.Url
            };
        }

        /// <summary>
        /// Copies each part number and type code into a new cloud identifier; a null input gives an
        /// empty list, never null.
        /// </summary>
        private IList<Zallevia.Cloud.Interfaces.ProductIdentifier> TransformProductIdentifiers(IEnumerable<Zallevia.Documents.Contract.ProductIdentifier> associatedProducts)
        {
            var productIdentifiers = new List<Zallevia.Cloud.Interfaces.ProductIdentifier>();
            if (associatedProducts != null)
            {
                foreach (var item in associatedProducts)
                {
                    var productIdentifier = new Zallevia.Cloud.Interfaces.ProductIdentifier()
                    {
                        PartNumber = item.PartNumber,
                        TypeCode = item.TypeCode
                    };
                    productIdentifiers.Add(productIdentifier);
                }
            }

            return productIdentifiers;
        }

        /// <summary>
        /// The reverse copy into contract identifiers, also returning an empty list for null input.
        /// </summary>
        private IEnumerable<Zallevia.Documents.Contract.ProductIdentifier> TransformProductIdentifiers(IList<Zallevia.Cloud.Interfaces.ProductIdentifier> productIdentifiers)
        {
            var productIdentifiersToReturn = new List<Zallevia.Documents.Contract.ProductIdentifier>();
            if (productIdentifiers != null)
            {
                foreach (var item in productIdentifiers)
                {
                    productIdentifiersToReturn.Add(new Zallevia.Documents.Contract.ProductIdentifier(item.PartNumber, item.TypeCode));
                }
            }

            return productIdentifiersToReturn;
        }

        /// <summary>
        /// Wraps the tag string in Tags through a setter and getter over the parameter. Remote is
        /// tested after Local, so a string holding both tags maps to Remote, and one holding
        /// neither stays Unknown.
        /// </summary>
        private DocumentLocationType TransformItemDocumentLocationType(string documentTags)
        {
            var tags = new Tags(
                s => documentTags = s,
                () => documentTags);
            DocumentLocationType documentLocationType = DocumentLocationType.Unknown;
            if (tags.Contains(TagLocal))
            {
                documentLocationType = DocumentLocationType.Local;
            }
            if (tags.Contains(TagRemote))
            {
                documentLocationType = DocumentLocationType.Remote;
            }
            if (!tags.Contains(TagLocal) && !tags.Contains(TagRemote))
            {
                documentLocationType = DocumentLocationType.Unknown;
            }

            return documentLocationType;
        }

        /// <summary>
        /// Lets Tags write into the local documentTags. Unknown, or any value with neither flag,
        /// returns null. A value with both Local and Remote set adds both tags.
        /// </summary>
        private string TransformDocumentLocationType(DocumentLocationType documentLocationType)
        {
            string documentTags = null;
            var tags = new Tags(
                s => documentTags = s,
                () => documentTags);
            if (documentLocationType == DocumentLocationType.Unknown)
            {
                return documentTags;
            }

            if (documentLocationType.HasFlag(DocumentLocationType.Local))
            {
                tags.Add(TagLocal);
            }

            if (documentLocationType.HasFlag(DocumentLocationType.Remote))
            {
                tags.Add(TagRemote);
            }

            return documentTags;
        }

        /// <inheritdoc />
        public IEnumerable<DocumentMetaData> GetDocumentsMetaData(string partNumber, Guid typeId, string twoLetterIsoLanguageName)
        {
            // Blocks the calling thread on Result until the fetch finishes; a failed fetch yields
            // null, not an empty sequence.
            return GetMyProjectDocumentInfos(partNumber, typeId, twoLetterIsoLanguageName).Result;
        }

        /// <inheritdoc />
        public IEnumerable<DocumentMetaData> GetDocumentsMetaData(string partNumber, Guid typeId)
        {
            // Passes no language, so the info handler receives a null culture.
            return GetMyProjectDocumentInfos(partNumber, typeId).Result;
        }

        /// <inheritdoc />
        public bool OpenDocument(DocumentMetaData documentMetaData)
        {
            try
            {
                // GetDocument returns null on failure, and the null-conditional test also rejects
                // a document without content.
                var document = GetDocument(documentMetaData);
                if (document?.Content != null)
                {
                    _systemInstances.Get<IFileManager>().OpenFileFromStream(document.Value.Content, document.Value.DocumentMetaData.Name);
                }
                else
                {
                    Log.Error("GetDocument in Opendocument failed");
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.Error("OpenDocument failed", ex);
                return false;
            }

            return true;
        }

        /// <inheritdoc />
        public bool EnsureDocumentsAvailiableOffline(IEnumerable<DocumentMetaData> documents)
        {
            try
            {
                // Each document is fetched only for the call's effect, and the returned content is
                // discarded. The loop stops at the first failed fetch with false, an empty
                // sequence gives true, and a null sequence throws into the catch.
                foreach (var documentMetaData in documents)
                {
                    var document = GetDocument(documentMetaData);
                    if (!document.HasValue)
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("EnsureDocumentsAvailibaleOffline failed", ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Serialises content fetches through _documentContentMutex. The error handler, or this method
        /// after reading the result, releases it, and the shared metadata and result fields are only valid while it is held.
        /// </summary>
        public Document? GetDocument(Zallevia.Documents.Contract.DocumentMetaData documentMetaData)
        {
            try
            {
                // Built before the semaphore is taken, so an invalid language name reaches the
                // outer catch with nothing to release.
                var queryDocumentInfo = new QueryDocumentInfo()
                {
                    Id = documentMetaData.DocumentId,
                    DocumentTypeId = documentMetaData.TypeId,
                    Language = new CultureInfo(documentMetaData.TwoLetterIsoLanguageName),
                    PartNumber = documentMetaData.AssociatedProducts?.FirstOrDefault().PartNumber
                };

                _documentContentMutex.Wait();
                _documentContentMetaDataResult = documentMetaData;

                try
                {
                    // The request receives the metadata converted back to a DocumentInfo, and
                    // Task.Run moves the asynchronous call off the current thread while this
                    // thread waits for its result.
                    var serviceResult = Task.Run(async () => await _contentHandler.GetContentCachedAsync(this.TransformDocumentMetaData(documentMetaData), null, default)).ResultEx();
                    ContentCompletedHandler(serviceResult);
                }
                catch (Exception ex)
                {
                    // ContentErrorHandler releases the semaphore and rethrows, so the read and
                    // release below are skipped and the outer catch returns null.
                    ContentErrorHandler(ex);
                }

                // Reads the shared result before releasing the semaphore.
                var document = _documentContentResult;
                _documentContentMutex.Release();
                return document;
            }
            catch (Exception ex)
            {
                Log.Error("GetDocument failed", ex);
                return null;
            }
        }

        /// <summary>
        /// Logs the error, releases the content semaphore in the finally block and lets the
        /// exception propagate to GetDocument's outer catch.
        /// </summary>
        private void ContentErrorHandler(Exception ex)
        {
            try
            {
                Log.Error("DocumentContentErrorHandler: " + ex.Message, ex);
                throw ex;
            }
            finally
            {
                _documentContentMutex.Release();
            }
        }

        /// <summary>
        /// Copies the whole buffer into a new MemoryStream and stores it with the metadata saved by
        /// GetDocument. A null buffer still yields a Document with an empty stream, while a bad
        /// response throws before any copy.
        /// </summary>
        private void ContentCompletedHandler(ServiceResult<IBuffer> e)
        {
            try
            {
                ResponeInfoErrorHandling(e?.ResponseInfo);
                MemoryStream memoryStream = new MemoryStream();
                var buffer = e?.Data;
                if (buffer != null)
                {
                    using (var contentStream = buffer.Open())
                    {
                        contentStream.CopyTo(memoryStream);
                    }
                }
                _documentContentResult = new Document(_documentContentMetaDataResult, memoryStream);
            }
            catch (Exception ex)
            {
                _documentContentResult = default;
                Log.Error("Error in DocumentContentCompleted", ex);
                throw;
            }
            finally
            {
                // The copy is complete before disposal, so the stored MemoryStream no longer needs
                // the service result.
                e?.Dispose();
            }
        }

        /// <summary>
        /// Any status other than 200 counts as failure, including other success codes such as 204;
        /// a null response info is logged with a null exception.
        /// </summary>
        private void ResponeInfoErrorHandling(IHttpResponseInfo responseInfo)
        {
            if (responseInfo == null || responseInfo.ResponseStatus != 200)
            {
                Log.Error("Response: " + responseInfo, responseInfo?.Exception);
                throw new System.Exception("An error ocurred");
            }
        }
    }
}
