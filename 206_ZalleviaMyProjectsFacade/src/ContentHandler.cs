/*
 * Serves document and firmware content, reading it from the local datastore first and falling back
 * to the remote Projects host through the cloud client, then writing downloaded content back into
 * the datastore. The two GetContentCachedAsync overloads look in the document or firmware
 * repository and build a synthetic 200/Complete result on a hit; on a miss they call
 * GetDocumentContentRemotelyAsync or GetContentRemotelyAsync. Both remote methods run their work
 * inside ExecuteWithErrorHandlerAsync. That method turns most exceptions into error results and
 * clears the shared static IsRemoteHostReachable flag when a name lookup or connection fails, and
 * the remote methods check that flag before each request. Further methods upload a file, store a
 * firmware buffer or stream in the cache, and download a blob straight to a file.
 */
namespace Zallevia.MyProjects.Facade
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;

    using Zallevia.Cloud.Client;
    using Zallevia.Cloud.Interfaces;
    using Zallevia.MyProjects.Datastore;
    using Zallevia.MyProjects.Datastore.Entities;
    using Zallevia.ToolSuite.SDK.Data;
    using Zallevia.ToolSuite.SDK.Threading;

    using log4net;
    using log4net.Core;

    using HttpRequestException = System.Net.Http.HttpRequestException;

    /// <summary>
    /// The content handler implementation.
    /// </summary>
    public class ContentHandler : HandlerBase, Interfaces.IContentHandler, Interfaces.IBlobHandler
    {
        /// <summary>
        /// The log provider.
        /// </summary>
        private static readonly log4net.ILog Log = LogManager.GetLogger("ContentHandler");

        /// <summary>The datastore reference.</summary>
        private readonly IDatastore _datastore;

        /// <summary>
        /// Initializes a new instance of the <see cref="ContentHandler"/> class.
        /// </summary>
        /// <param name="client">
        /// The client reference.
        /// </param>
        /// <param name="datastore">The datastore reference.</param>
        /// <param name="timeOutSec">
        /// The time out in seconds.
        /// </param>
        public ContentHandler(ICloudClient client, IDatastore datastore, int timeOutSec = 30)
            : base(client, timeOutSec)
        {
            // The IsDebugEnabled guards used throughout skip building the interpolated message
            // strings when debug logging is off.
            if (Log.IsDebugEnabled)
            {
                Log.Debug("ContentHandler - Entered constructor.");
            }

            // A null datastore fails construction here rather than on the first cache lookup;
            // every content method below reads its repositories from this field.
            _datastore = datastore ?? throw new ArgumentNullException(nameof(datastore));

            if (Log.IsDebugEnabled)
            {
                Log.Debug("ContentHandler - Leaving constructor.");
            }
        }

        /// <summary>
        /// Returns the content for the document from the remote host.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <param name="progress">The progress reporter.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>
        /// the <see cref="ServiceResult{T}"/>.
        /// </returns>
        public async Task<ServiceResult<IBuffer>> GetDocumentContentRemotelyAsync(
            QueryDocumentInfo query,
            IProgress<HttpProgressEventArgs> progress = null,
            CancellationToken cancellationToken = default)
        {
            await TaskContext.ToThreadPool();

            if (Log.IsDebugEnabled)
            {
                Log.Debug(
                    $"{nameof(this.GetDocumentContentRemotelyAsync)}: Task<ServiceResult<IBuffer>>" +
                    $" - Entered method.");
            }

            // The whole download runs inside ExecuteWithErrorHandlerAsync without an
            // httpErrorCode. An exception thrown by the lambda, including the ApplicationException
            // below, therefore comes back as a result whose ResponseInfo carries only the wrapped
            // exception and no ResponseStatus, while a connect or name-resolution failure comes
            // back as HostNotReachable.
            return await ExecuteWithErrorHandlerAsync<IBuffer>(
                       async () =>
                           {
                               // Fetching the content takes two requests: the documents service
                               // resolves the query to a ResourceInfo holding the content URL, and
                               // the content service then downloads the bytes from that URL.
                               var documentsService = this.Client.DocumentsHandler;
                               var contentService = this.Client.ContentHandler;

                               // When an earlier failure cleared the shared reachability flag, the
                               // host is probed again before any request is sent. If the probe
                               // fails, the caller gets a HostNotReachable result with no Data and
                               // no exception.
                               if (!IsRemoteHostReachable)
                               {
                                   var isReachable = await ProjectsHostReachableAsync();

                                   if (!isReachable)
                                   {
                                       string errorMessage = $"Unable to reach \"{Client.ProjectsBaseUri}\"";
                                       Log.Error(errorMessage);
                                       return new ServiceResult<IBuffer>
                                                  {
                                                      ResponseInfo = new HttpResponseInfo
                                                                         {
                                                                             RequestStatus =
                                                                                 HttpRequestStatusType.HostNotReachable
                                                                         }
                                                  };
                                   }
                               }

                               // Pass the documentInfo to the cloudservice so that it can figure out the content url to get:
                               var contentUriResult =
                                   await documentsService.GetContentUrlAsync(query, progress, cancellationToken);

                               // A missing ResponseInfo, an incomplete request or any status other
                               // than 200 counts as failure; for example a Complete request
                               // answered with 404 still takes this branch.
                               if (contentUriResult.ResponseInfo == null
                                   || (contentUriResult.ResponseInfo.RequestStatus
                                       != HttpRequestStatusType.Complete
                                       || contentUriResult.ResponseInfo.ResponseStatus != 200))
                               {
                                   // The failing URL result is logged with its response details
                                   // before it is disposed.
                                   HandlerCompletedLogHelper.
                                       LogServiceResult<ResourceInfo>(
                                           $"{nameof(this.GetDocumentContentRemotelyAsync)}: Task<ServiceResult<IBuffer>>",
                                           contentUriResult,
                                           Log);

                                   // The URL result is disposed before throwing, so it is released
                                   // even though control leaves through
                                   // ExecuteWithErrorHandlerAsync's catch.
                                   contentUriResult.Dispose();
                                   throw new ApplicationException("Unable to complete request for content URL!");
                               }

                               // The ResourceInfo reference is taken out of the result before the
                               // result is disposed; only its ResourceUrl is used afterwards.
                               var contentResource = contentUriResult.Data;
                               contentUriResult.Dispose();

                               if (Log.IsInfoEnabled)
                               {
                                   Log.Info(
                                       $"{nameof(this.GetDocumentContentRemotelyAsync)}: Task<ServiceResult<IBuffer>>" +
                                       $" - Received a resource info object: {contentResource}.");
                               }

                               // Load the binaries: 
                               var serviceResult =
                                   await contentService.GetContentAsync(
                                       contentResource.ResourceUrl,
                                       progress,
                                       cancellationToken);

                               // Unlike the URL step, a failed download is returned rather than
                               // thrown, so the caller sees the host's own ResponseInfo, such as
                               // its status code, instead of a wrapped exception.
                               if (serviceResult.ResponseInfo == null
                                   || (serviceResult.ResponseInfo.RequestStatus
                                       != HttpRequestStatusType.Complete
                                       || serviceResult.ResponseInfo.ResponseStatus != 200))
                               {
                                   HandlerCompletedLogHelper.
                                       LogServiceResult<IBuffer>(
                                           $"{nameof(this.GetDocumentContentRemotelyAsync)}: Task<ServiceResult<IBuffer>>",
                                           serviceResult,
                                           Log);

                                   // A fresh result holding just the ResponseInfo is returned so
                                   // that the failed result, and whatever Data it held, can be
                                   // disposed here.
                                   var errorResult = new ServiceResult<IBuffer>
                                                         {
                                                             ResponseInfo = serviceResult.ResponseInfo
                                                         };

                                   serviceResult.Dispose();
                                   return errorResult;
                               }

                               if (Log.IsInfoEnabled)
                               {
                                   Log.Info(
                                       $"{nameof(this.GetDocumentContentRemotelyAsync)}: Task<ServiceResult<IBuffer>>" +
                                       $" - Downloaded the requested document: {contentResource.ResourceUrl}.");
                               }

                               // On success the download result itself is returned undisposed,
                               // with its Data buffer intact.
                               return serviceResult;
                           },
                       $"{nameof(this.GetDocumentContentRemotelyAsync)}: Task<ServiceResult<IBuffer>>",
                       this.Client.ProjectsBaseUri);
        }

        /// <summary>The execute with error handler async.</summary>
        /// <param name="action">The action to perform.</param>
        /// <param name="methodName">The name of the method or operation to be performed.</param>
        /// <param name="projectsBaseUri">The base URL for the Projects Portal Host.</param>
        /// <param name="httpErrorCode">The HTTP Error Code that is to be injected into the response.</param>
        /// <returns>
        /// The <see cref="Task"/>.
        /// </returns>
        public static async Task<ServiceResult<T>> ExecuteWithErrorHandlerAsync<T>(
            Func<Task<ServiceResult<T>>> action,
            string methodName,
            Uri projectsBaseUri,
            int? httpErrorCode = null)
        {
            await TaskContext.ToThreadPool();

            if (Log.IsDebugEnabled)
            {
                Log.Debug($"{methodName} - Entered method.");
            }

            // Only exceptions are handled here; a result the action returns, successful or not,
            // passes through unchanged.
            try
            {
                // The result:
                var result = await action();

                return result;
            }
            catch (HttpRequestException rtEx)
            {
                // Only an HttpRequestException wrapping a WebException with status
                // NameResolutionFailure or ConnectFailure is turned into a result. Every other
                // HttpRequestException is logged and rethrown, and because an exception thrown
                // inside a catch block is not caught by the sibling catch (Exception) clause, it
                // propagates out of this method to the caller.
                if (rtEx.InnerException != null)
                {
                    if (rtEx.InnerException is WebException wEx)
                    {
                        if (wEx.Status == WebExceptionStatus.NameResolutionFailure
                            || wEx.Status == WebExceptionStatus.ConnectFailure)
                        {
                            // Clearing the static flag makes the next remote call in this class
                            // probe the host with ProjectsHostReachableAsync before sending its
                            // request.
                            IsRemoteHostReachable = false;

                            // The nested initializer sets Host on the HttpRequestConfig instance
                            // the new HttpResponseInfo already holds rather than creating a config
                            // object. The result records which host could not be reached and
                            // carries no Data and no exception.
                            return new ServiceResult<T>
                                       {
                                           ResponseInfo = new HttpResponseInfo
                                                              {
                                                                  HttpRequestConfig =
                                                                      {
                                                                          Host = projectsBaseUri
                                                                      },
                                                                  RequestStatus = HttpRequestStatusType.HostNotReachable
                                                              }
                                       };
                        }

                        Log.Error($"{methodName} - Unable to complete request.", rtEx);
                        throw;
                    }

                    Log.Error($"{methodName} - Unable to complete request.", rtEx);
                    throw;
                }
                else
                {
                    Log.Error($"{methodName} - Unable to complete request.", rtEx);
                    throw;
                }
            }
            catch (Exception ex)
            {
                // Any other exception, including ones the action throws deliberately, becomes a
                // result carrying the exception wrapped in HttpClientException, so callers must
                // check ResponseInfo.Exception as well as the status.
                if (Log.IsErrorEnabled)
                {
                    Log.Error($"{methodName} - Download failed: ", ex);
                }

                var result = new ServiceResult<T>
                                 {
                                     ResponseInfo = new HttpResponseInfo
                                                        {
                                                            Exception = new HttpClientException(ex.Message, ex)
                                                        }
                                 };

                // The optional code lets a caller stamp a status on such failures.
                // GetContentRemotelyAsync passes 500, so its exceptions look like a server error,
                // while GetDocumentContentRemotelyAsync passes none and leaves ResponseStatus
                // unset.
                if (httpErrorCode.HasValue)
                {
                    result.ResponseInfo.ResponseStatus = httpErrorCode.Value;
                }

                return result;
            }
        }

        /// <summary>
        /// Returns the content for the document from the local repository if it exists and
        /// otherwise returns the content from the remote host.
        /// </summary>
        /// <param name="documentInfo">The basic document info.</param>
        /// <param name="progress">The event handler for the progress event.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        /// <returns>
        ///     The <see cref="ServiceResult{T}" /> containing the requested content or response
        ///     info.
        /// </returns>
        public async Task<ServiceResult<IBuffer>> GetContentCachedAsync(
            DocumentInfo documentInfo,
            IProgress<HttpProgressEventArgs> progress = null,
            CancellationToken cancellationToken = default)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug(
                    $"{nameof(this.GetContentCachedAsync)}(DocumentInfo, EventHandler<ServiceResult<IBuffer>>, EventHandler<HttpProgressEventArgs>, EventHandler<HttpErrorEventArgs>, double): void - Entered method.");
            }

            // The cache phase has its own try: any exception here ends the method with an error
            // result that has no status code, and the remote host is not tried.
            try
            {
                if (Log.IsDebugEnabled)
                {
                    Log.Debug(
                        $"{nameof(this.GetContentCachedAsync)}(DocumentInfo, EventHandler<ServiceResult<IBuffer>>, EventHandler<HttpProgressEventArgs>, EventHandler<HttpErrorEventArgs>, double): void - Trying to fetch content from database.");
                }

                // 1. Check database for the requested document
                var repository = _datastore.DocumentRepository;
                if (repository == null)
                {
                    // This exception is caught by the handler below and returned as an error
                    // result, so a missing repository never reaches the caller as an exception.
                    throw new ArgumentNullException("documentRepository");
                }

                //only have one default partnumber
                var partNumber = documentInfo.ProductIdentifiers.FirstOrDefault()?.PartNumber; 
                if (!string.IsNullOrEmpty(partNumber))
                {
                    // Look for the entity for the given identifiers in the database
                    var docEntity = repository
                                    .GetByPartNumberAndLanguage(partNumber, documentInfo.Language, true)
                                    .FirstOrDefault(doc => doc.Id == documentInfo.Id.ToString());

                    var content = docEntity?.Content;

                    // An entity without stored content is treated as a cache miss and falls
                    // through to the remote download.
                    if (content != null)
                    {
                        if (Log.IsDebugEnabled)
                        {
                            Log.Debug(
                                $"{nameof(this.GetContentCachedAsync)}(DocumentInfo, EventHandler<ServiceResult<IBuffer>>, EventHandler<HttpProgressEventArgs>, EventHandler<HttpErrorEventArgs>, double): void - Found {docEntity.Filename}.");
                        }

                        // A cache hit also backfills metadata: each localised string missing for
                        // this language, and each product identifier the entity lacks, is copied
                        // from documentInfo. The entity is saved only when at least one item was
                        // added, so a fully populated hit does no write.
                        var updateRequired = false;

                        // Existing strings are never overwritten; only a null lookup triggers an
                        // add, so a changed Title on documentInfo is ignored once a Title exists
                        // for that language.
                        if (docEntity.GetLocalisedString("Title", documentInfo.Language) == null)
                        {
                            docEntity.AddLocalisedString(
                                documentInfo.Language,
                                "Title",
                                documentInfo.Title);
                            updateRequired = true;
                        }

                        if (docEntity.GetLocalisedString("SubTitle", documentInfo.Language) == null)
                        {
                            docEntity.AddLocalisedString(
                                documentInfo.Language,
                                "SubTitle",
                                documentInfo.SubTitle);
                            updateRequired = true;
                        }

                        if (docEntity.GetLocalisedString("Description", documentInfo.Language)
                            == null)
                        {
                            docEntity.AddLocalisedString(
                                documentInfo.Language,
                                "Description",
                                documentInfo.Description);
                            updateRequired = true;
                        }

                        if (docEntity.GetLocalisedString("TypeString", documentInfo.Language) == null)
                        {
                            docEntity.AddLocalisedString(
                                documentInfo.Language,
                                "TypeString",
                                documentInfo.TypeString);
                            updateRequired = true;
                        }

                        // Each identifier is matched on document Id, part number and type code
                        // together, so the same part number with a different type code is added as
                        // a new identifier.
                        foreach (var productIdentifier in documentInfo.ProductIdentifiers.ToList())
                        {
                            var result = docEntity.GetProductIdentifier(
                                documentInfo.Id.ToString(), productIdentifier.PartNumber, productIdentifier.TypeCode);

                            if (result == null)
                            {
                                docEntity.AddProductIdentifier(
                                    documentInfo.Id.ToString(), productIdentifier.PartNumber, productIdentifier.TypeCode);
                                updateRequired = true;
                            }
                        }

                        if (updateRequired)
                        {
                            repository.SaveOrUpdate(docEntity);
                        }

                        // The synthetic result mimics a completed 200 response so callers treat
                        // cached and downloaded content alike; Buffer is empty and ContentLength
                        // comes from the cached content, e.g. 2048 bytes of content reports 2048.
                        var serviceResult = new ServiceResult<IBuffer>
                                                {
                                                    Data = content,
                                                    ResponseInfo = new HttpResponseInfo
                                                                       {
                                                                           Buffer = Array.Empty<byte>(),
                                                                           ContentLength = content.Length,
                                                                           ResponseStatus = 200,
                                                                           RequestStatus =
                                                                               HttpRequestStatusType.Complete
                                                                       }
                                                };

                        return serviceResult;
                    }
                }
            }
            catch (Exception ex)
            {
                if (Log.IsErrorEnabled)
                {
                    Log.Error(
                        $"{nameof(this.GetContentCachedAsync)}(DocumentInfo, EventHandler<ServiceResult<IBuffer>>, EventHandler<HttpProgressEventArgs>, EventHandler<HttpErrorEventArgs>, double): void - Download failed: ",
                        ex);
                }

                var result = new ServiceResult<IBuffer>
                                 {
                                     ResponseInfo = new HttpResponseInfo
                                                        {
                                                            Exception = new HttpClientException(ex.Message, ex)
                                                        }
                                 };

                return result;
            }

            // Reached on a cache miss: no part number, no matching entity, or an entity without
            // content.
            try
            {
                // 2. Fall back to retrieving the content from the server:
                var queryInfo = new QueryDocumentInfo(documentInfo);
                // Exceptions that GetDocumentContentRemotelyAsync lets through, such as a rethrown
                // HttpRequestException, are caught below and become a 500 result.
                var serviceResult = await this.GetDocumentContentRemotelyAsync(queryInfo, progress, cancellationToken);

                // On failure only the ResponseInfo is passed on, so nothing is cached and no Data
                // reaches the caller.
                if (serviceResult.ResponseInfo == null
                    || (serviceResult.ResponseInfo.RequestStatus != HttpRequestStatusType.Complete
                        || serviceResult.ResponseInfo.ResponseStatus != 200))
                {
                    HandlerCompletedLogHelper.
                        LogServiceResult<IBuffer>(
                            $"{nameof(this.GetContentCachedAsync)}(DocumentInfo, EventHandler<ServiceResult<IBuffer>>, EventHandler<HttpProgressEventArgs>, EventHandler<HttpErrorEventArgs>, double): void",
                            serviceResult,
                            Log);

                    var errorResult = new ServiceResult<IBuffer>
                                          {
                                              ResponseInfo = serviceResult.ResponseInfo
                                          };

                    return errorResult;
                }
                
                // 3. Insert content into the cache unconditionally:
                var repository = _datastore.DocumentRepository;
                // A new entity built from documentInfo is saved whether or not one already exists
                // for this document, marked with the Local location and fixed tags; the same Data
                // buffer is both stored and returned to the caller.
                var docEntity = new DocumentEntity(documentInfo)
                                    {
                                        Content = serviceResult.Data,
                                        DocumentLocation = ItemLocationType.Local,
                                        Tags =  "Local,Remote,Released"
                                    };
                // If saving fails, the catch below returns a 500 result and the downloaded content
                // is not returned, even though the download succeeded.
                repository.SaveOrUpdate(docEntity);

                return serviceResult;
            }
            catch (Exception ex)
            {
                if (Log.IsErrorEnabled)
                {
                    Log.Error(
                        $"{nameof(this.GetContentCachedAsync)}(DocumentInfo, EventHandler<ServiceResult<IBuffer>>, EventHandler<HttpProgressEventArgs>, EventHandler<HttpErrorEventArgs>, double): void - Download failed: ",
                        ex);
                }

                // The 500 status separates failures in the download-and-store phase from
                // cache-phase failures, which carry no status.
                var result = new ServiceResult<IBuffer>
                                 {
                                     ResponseInfo = new HttpResponseInfo
                                                        {
                                                            ResponseStatus = 500,
                                                            Exception = new HttpClientException(ex.Message, ex)
                                                        }
                                 };

                return result;
            }
        }

        /// <summary>
        /// Returns the content for the firmware from the local repository if it exists and
        /// otherwise returns the content from the remote host.
        /// </summary>
        /// <param name="firmwareModel">The basic firmware info.</param>
        /// <param name="locationType">The location Type.</param>
        /// <param name="progress">The event handler for the progress event.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        /// <returns>
        ///     The <see cref="ServiceResult{T}" /> containing the requested content or response
        ///     info.
        /// </returns>
        public async Task<ServiceResult<IBuffer>> GetContentCachedAsync(
            FirmwareModel firmwareModel,
            ItemLocationType locationType = ItemLocationType.LocalAndRemote,
            IProgress<HttpProgressEventArgs> progress = null,
            CancellationToken cancellationToken = default)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug(
                    $"{nameof(this.GetContentCachedAsync)}(FirmwareModel, EventHandler<ServiceResult<IBuffer>>, EventHandler<HttpProgressEventArgs>, EventHandler<HttpErrorEventArgs>, double): void - Entered method.");
            }

            // As in the document overload, an exception during the cache lookup ends the call with
            // an error result lacking a status, without trying the remote host.
            try
            {
                if (Log.IsDebugEnabled)
                {
                    Log.Debug(
                        $"{nameof(this.GetContentCachedAsync)}(FirmwareModel, EventHandler<ServiceResult<IBuffer>>, EventHandler<HttpProgressEventArgs>, EventHandler<HttpErrorEventArgs>, double): void - Trying to fetch content from database.");
                }

                // 1. Check database for the requested firmware
                var repository = _datastore.FirmwareRepository;
                if (repository == null)
                {
                    // Like the document overload, this is caught just below and returned as an
                    // error result rather than thrown to the caller.
                    throw new ArgumentNullException("firmwareRepository");
                }

                // Firmware is looked up by DocumentId alone, and a null result is the only
                // cache-miss case.
                var content = repository.GetFirmware(firmwareModel.DocumentId);

                if (content != null)
                {
                    if (Log.IsDebugEnabled)
                    {
                        Log.Debug(
                            $"{nameof(this.GetContentCachedAsync)}(FirmwareModel, EventHandler<ServiceResult<IBuffer>>, EventHandler<HttpProgressEventArgs>, EventHandler<HttpErrorEventArgs>, double): void - Found {firmwareModel.Name}.");
                    }

                    // Same synthetic completed 200 result as for cached documents, with
                    // ContentLength taken from the stored firmware content.
                    var serviceResult = new ServiceResult<IBuffer>
                                            {
                                                Data = content,
                                                ResponseInfo = new HttpResponseInfo
                                                                   {
                                                                       Buffer = Array.Empty<byte>(),
                                                                       ContentLength = content.Length,
                                                                       ResponseStatus = 200,
                                                                       RequestStatus =
                                                                           HttpRequestStatusType.Complete
                                                                   }
                                            };

                    return serviceResult;
                }
            }
            catch (Exception ex)
            {
                if (Log.IsErrorEnabled)
                {
                    Log.Error(
                        $"{nameof(this.GetContentCachedAsync)}(FirmwareModel, EventHandler<ServiceResult<IBuffer>>, EventHandler<HttpProgressEventArgs>, EventHandler<HttpErrorEventArgs>, double): void - Download failed: ",
                        ex);
                }

                var result = new ServiceResult<IBuffer>
                                 {
                                     ResponseInfo = new HttpResponseInfo
                                                        {
                                                            Exception = new HttpClientException(ex.Message, ex)
                                                        }
                                 };

                return result;
            }

            // locationType is tested as a flag set. When it lacks the Remote bit, a miss returns a
            // new ServiceResult with nothing assigned rather than an error, and no request is
            // made.
            if (!locationType.HasFlag(ItemLocationType.Remote))
            {
                return new ServiceResult<IBuffer>();
            }
            
            try
            {
                // 2. Fall back to retrieving the content from the server:
                var serviceResult = await this.GetContentRemotelyAsync(firmwareModel, progress, cancellationToken);
                if (serviceResult.ResponseInfo != null)
                {
                    // Only a completed 200 download is written to the firmware repository.
                    if (serviceResult.ResponseInfo.RequestStatus == HttpRequestStatusType.Complete
                        && serviceResult.ResponseInfo.ResponseStatus == 200)
                    {
                        // 3. Insert content into the cache unconditionally:
                        var repository = _datastore.FirmwareRepository;
                        // After saving, Data is replaced with what the repository returns for this
                        // DocumentId, so the caller receives the content as read back from the
                        // store rather than the buffer the download produced.
                        var firmwareItem = FirmwareHandler.CreateFirmwareEntity(firmwareModel);
                        firmwareItem.Content = serviceResult.Data;
                        repository.SaveOrUpdate(firmwareItem);
                        serviceResult.Data = repository.GetFirmware(firmwareModel.DocumentId);
                    }
                }

                return serviceResult;
            }
            catch (Exception ex)
            {
                // A failure while saving or reading back is reported as 500 even though the
                // download itself succeeded.
                if (Log.IsErrorEnabled)
                {
                    Log.Error(
                        $"{nameof(this.GetContentCachedAsync)}(FirmwareModel, EventHandler<ServiceResult<IBuffer>>, EventHandler<HttpProgressEventArgs>, EventHandler<HttpErrorEventArgs>, double): void - Download failed: ",
                        ex);
                }

                var result = new ServiceResult<IBuffer>
                                 {
                                     ResponseInfo = new HttpResponseInfo
                                                        {
                                                            ResponseStatus = 500,
                                                            Exception = new HttpClientException(ex.Message, ex)
                                                        }
                                 };

                return result;
            }
        }

        /// <summary>
        /// Gets firmware from the remote host.
        /// </summary>
        /// <param name="firmwareModel">The firmware info.</param>
        /// <param name="progress">The event handler for the progress event.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        /// <returns>
        ///     The <see cref="ServiceResult{T}" /> containing the requested content or response
        ///     info.
        /// </returns>
        public async Task<ServiceResult<IBuffer>> GetContentRemotelyAsync(
            FirmwareModel firmwareModel,
            IProgress<HttpProgressEventArgs> progress = null,
            CancellationToken cancellationToken = default)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug(
                    $"{nameof(this.GetContentRemotelyAsync)}(FirmwareModel, EventHandler<ServiceResult<IBuffer>>, EventHandler<HttpProgressEventArgs>, EventHandler<HttpErrorEventArgs>, double): void - Entered method.");
            }

            // The trailing 500 makes ExecuteWithErrorHandlerAsync stamp that status on results
            // built from exceptions. For example, a null or malformed firmwareModel.Url makes the
            // Uri constructor throw inside the lambda, and the caller gets a 500 result.
            return await ExecuteWithErrorHandlerAsync<IBuffer>(
                       async () =>
                           {
                               var contentService = Client.ContentHandler;

                               // Same reachability check as the document download: a failed probe
                               // returns HostNotReachable without sending the request.
                               if (!IsRemoteHostReachable)
                               {
                                   var isReachable = await ProjectsHostReachableAsync();

                                   if (!isReachable)
                                   {
                                       string errorMessage = $"Unable to reach \"{Client.ProjectsBaseUri}\"";
                                       Log.Error(errorMessage);
                                       return new ServiceResult<IBuffer>
                                                  {
                                                      ResponseInfo = new HttpResponseInfo
                                                                         {
                                                                             RequestStatus =
                                                                                 HttpRequestStatusType.HostNotReachable
                                                                         }
                                                  };
                                   }
                               }

                               // Load the firmware: 
                               var serviceResult =
                                   await contentService.GetContentAsync(
                                       new Uri(firmwareModel.Url),
                                       progress,
                                       cancellationToken);

                               // Any incomplete or non-200 download is returned as a new result
                               // with the same ResponseInfo, so the failed result can be disposed
                               // before returning.
                               if (serviceResult.ResponseInfo == null
                                   || (serviceResult.ResponseInfo.RequestStatus
                                       != HttpRequestStatusType.Complete
                                       || serviceResult.ResponseInfo.ResponseStatus != 200))
                               {
                                   HandlerCompletedLogHelper.
                                       LogServiceResult<IBuffer>(
                                           $"{nameof(this.GetContentRemotelyAsync)}(FirmwareModel, EventHandler<ServiceResult<IBuffer>>, EventHandler<HttpProgressEventArgs>, EventHandler<HttpErrorEventArgs>, double): void",
                                           serviceResult,
                                           Log);

                                   var errorResult = new ServiceResult<IBuffer>
                                                         {
                                                             ResponseInfo = serviceResult.ResponseInfo
                                                         };

                                   serviceResult.Dispose();
                                   return errorResult;
                               }

                               return serviceResult;
                           },
                       $"{nameof(this.GetContentRemotelyAsync)}(FirmwareModel, EventHandler<ServiceResult<IBuffer>>, EventHandler<HttpProgressEventArgs>, EventHandler<HttpErrorEventArgs>, double): void",
                       Client.ProjectsBaseUri,
                       500);
        }

        /// <summary>Saves the content with the supplied buffer</summary>
        /// <param name="buffer">The buffer.</param>
        /// <param name="firmwareModel">The firmware model.</param>
        public void SaveContent(IBuffer buffer, FirmwareModel firmwareModel)
        {
            // Runs without error handling, so repository or entity-creation exceptions reach the
            // caller; the entity is built fresh from the model on every call.
            var repository = _datastore.FirmwareRepository;
            var firmwareItem = FirmwareHandler.CreateFirmwareEntity(firmwareModel);
            firmwareItem.Content = buffer;
            repository.SaveOrUpdate(firmwareItem);
        }

        /// <summary>Puts the content of this firmware to the remote host</summary>
        /// <param name="content">The local file to upload.</param>
        /// <param name="uploadUrl">The location where to upload the local file</param>
        /// <param name="progress">The progress reporter.</param>
        /// <param name="cancellationToken">The optional cancellation token.</param>
        public async Task<PutContentResult> PutContentAsync(
            FileInfo content,
            Uri uploadUrl,
            IProgress<int> progress,
            CancellationToken cancellationToken = default)
        {
            ServiceResult<CompletedRequestInfo> serviceResult = null;

            // Only exceptions from the upload call itself become an Error conclusion; the status
            // checks below run outside the try.
            try
            {
                 serviceResult = await Client.ContentHandler.PutContentAsync(
                                    content,
                                    uploadUrl,
                                    new Progress<HttpProgressEventArgs>(
                                        (args) =>
                                            {
                                                // The inner progress is scaled by 100 and truncated
                                                // to an int, so a Percentage of 0.425 reports 42;
                                                // with a null progress the reports are dropped.
                                                progress?.Report((int)(args.Percentage * 100));
                                            }),
                                    cancellationToken);
            }
            catch (Exception ex)
            {
                return new PutContentResult(PutContentResult.PutContentConclusion.Error, ex);
            }
           
            // Success needs a completed request with status 201, the HTTP created response, and
            // passes back the support token from the response data; a 200 falls through to Error.
            if (serviceResult.ResponseInfo.RequestStatus == HttpRequestStatusType.Complete
                && serviceResult.ResponseInfo.ResponseStatus == 201)
            {
                return new PutContentResult(PutContentResult.PutContentConclusion.Success, null, serviceResult.Data.SupportToken);
            }

            // Any other outcome is logged with its response info and reported as Error without an
            // exception.
            HandlerCompletedLogHelper.LogServiceResult<CompletedRequestInfo>(
                $"{nameof(this.PutContentAsync)}(FileInfo, Uri, IProgress<int>, CancellationToken: void",
                serviceResult,
                Log);
            return new PutContentResult(PutContentResult.PutContentConclusion.Error);
        }

        /// <summary>Puts the content of this firmware to the cache</summary>
        /// <param name="stream">The stream.</param>
        /// <param name="firmwareModel">The firmware model.</param>
        public PutContentResult PutContent(Stream stream, FirmwareModel firmwareModel)
        {
            ServiceResult<CompletedRequestInfo> serviceResult = null;
            try
            {
                var repository = _datastore.FirmwareRepository;
                // The firmware must already exist in the repository: with no entity for this
                // DocumentId nothing is written, yet Success is still returned.
                var firmwareItem = repository.GetById(firmwareModel.DocumentId.ToString());

                if (firmwareItem != null)
                {
                    // The stream is wrapped in a TempFileBuffer that becomes the entity's content
                    // before it is saved.
                    firmwareItem.Content = new TempFileBuffer(stream, true);
                    repository.SaveOrUpdate(firmwareItem);
                }

                return new PutContentResult(PutContentResult.PutContentConclusion.Success);
            }
            catch (Exception ex)
            {
                // Lookup and save exceptions become an Error conclusion carrying the exception
                // instead of propagating.
                return new PutContentResult(PutContentResult.PutContentConclusion.Error, ex);
            }
            finally
            {
                HandlerCompletedLogHelper.LogServiceResult<CompletedRequestInfo>(
                    $"{nameof(this.PutContentAsync)}(FileInfo, FirmwareModel, IProgress<int>, CancellationToken: void",
                    serviceResult,
                    Log);
            }
        }

        /// <summary>
        /// Downloads a blob from uri into the file at path and reports the outcome as an
        /// UpdateResult instead of throwing; every conclusion carries a Content naming the path and
        /// the uri.
        /// </summary>
        public async Task<UpdateResult> DownloadBlobToFileAsync(
            Uri uri,
            string path,
            IProgress<HttpProgressEventArgs> reporter = null,
            CancellationToken cancellationToken = default)
        {
            try
            {
                // FileMode.Create creates the file, or truncates an existing one, before any bytes
                // arrive.
                using (var stream = File.Open(path, FileMode.Create))
                {
                    // A null reporter is replaced with a fresh Progress instance, so the client
                    // call always receives one.
                    await Client.ContentHandler.DownloadBlobToStreamAsync(
                        uri,
                        stream,
                        reporter ?? new Progress<HttpProgressEventArgs>(),
                        cancellationToken);
                }
            }
            catch (Exception ex)
            {
                // By the time this catch runs, the using block has disposed the stream, so the
                // partly written file can be deleted; a failed delete is ignored so the download
                // error is still reported.
                try
                {
                    File.Delete(path);
                }
                catch (Exception)
                {
                    // Nothing.
                }

                // Cancellation is judged from the token rather than from the exception type, so
                // any failure after cancellation was requested, e.g. an IOException, is reported
                // as Canceled.
                if (cancellationToken.IsCancellationRequested)
                {
                    return new UpdateResult(
                        UpdateResult.UpdateConclusion.Canceled,
                        new Content
                            {
                                BlobName = path,
                                Uri = uri
                            },
                        ex);
                }

                return new UpdateResult(
                    UpdateResult.UpdateConclusion.Error,
                    new Content
                        {
                            BlobName = path,
                            Uri = uri
                        },
                    ex);
            }

            // Reached only when the download finished without an exception.
            return new UpdateResult(
                UpdateResult.UpdateConclusion.Success,
                new Content
                    {
                        BlobName = path,
                        Uri = uri
                    });
        }
    }
}
