/*
 * Fetches remote content over HTTP and moves files to and from Azure Blob Storage.
 * GetContentAsStringAsync reads a whole response body into a string with the shared Client.
 * GetContentAsync streams a body into a temporary file buffer with SecondaryClient, retries with
 * InfiniteClient on most failure codes, and runs a watchdog that cancels the transfer once no
 * bytes have arrived for longer than Client.Timeout. The blob methods split a SAS-style URL into
 * host, container, blob name and query with DisectUrl, then build a client with CreateBlobClient,
 * which prefers StorageAccount when it is set. The HTTP methods report failures inside the
 * returned ServiceResult, while the blob methods throw them to the caller.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Cloud.Interfaces;
using Zallevia.ToolSuite.SDK.Data;
using Microsoft.Azure.Storage;
using Microsoft.Azure.Storage.Auth;
using Microsoft.Azure.Storage.Blob;
using CloudStorageAccount = Microsoft.Azure.Storage.CloudStorageAccount;

namespace Zallevia.Cloud.Client
{
    /// <summary>
    /// Serves both the primary and the secondary content-handler roles; the client and storage
    /// properties are expected to be assigned before any method that uses them is called.
    /// </summary>
    public sealed class ContentHandler : HandlerBase, IContentHandler, ISecondaryHandler
    {
        /// <summary>
        /// A single logger shared by all instances; each debug or warn message is guarded by its
        /// level check, so message strings are only built when that level is on.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(nameof(ContentHandler));

        /// <summary>
        /// Default configuration for blob storage operations
        /// </summary>
        public CloudStorageAccount StorageAccount { get; set; }

        /// <summary>
        /// An http client that allows for infinite time for
        /// the request to complete.
        /// </summary>
        public HttpClient InfiniteClient { get; set; }

        /// <summary>
        /// A client for secondary http requests.
        /// </summary>
        public HttpClient SecondaryClient { get; set; }

        /// <summary>
        /// Sends one GET with Client and returns the body as text only for a 200 response; every
        /// other outcome is described by ResponseInfo and leaves Data null. Exceptions are caught
        /// and turned into an error result, so the returned task does not fault.
        /// </summary>
        public async Task<ServiceResult<string>> GetContentAsStringAsync(Uri downloadUrl)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug($"GetContentAsStringAsync(Uri): void - Entered method.");
            }

            // The default ResponseInfo is kept for non-200 responses, so only its Exception is
            // filled in on that path.
            var serviceResult = new ServiceResult<string> { Data = null, ResponseInfo = new HttpResponseInfo() };
            if (Log.IsDebugEnabled)
            {
                Log.Debug(
                    $"GetContentAsStringAsync(Uri): void - Using request URL '{downloadUrl}'.");
            }

            // Declared outside the try so the finally block can dispose whatever response was
            // received, even when reading the body throws.
            HttpResponseMessage res = null;
            try
            {
                // Send the HTTP request ...
                res = await Client.GetAsync(downloadUrl, HttpCompletionOption.ResponseHeadersRead);
                // Only 200 is treated as success; a redirect or any other status that reaches this
                // point goes to the else branch.
                if (res.StatusCode == HttpStatusCode.OK)
                {
                    // With ResponseHeadersRead the body has not been buffered yet, so it is read
                    // in full here.
                    serviceResult.Data = await res.Content.ReadAsStringAsync();
                    serviceResult.ResponseInfo = new HttpResponseInfo(downloadUrl, res.StatusCode,
                        HttpRequestStatusType.Complete);

                    // A missing Content-Disposition header is only logged; the string result still
                    // counts as complete.
                    if (!res.Content.Headers.Contains("Content-Disposition") && Log.IsWarnEnabled)
                    {
                        Log.Warn(
                            $"GetContentAsStringAsync(Uri): void - " +
                            $"Failure when trying to get the file name: Header information 'Content-Disposition' is missing. " +
                            $"Requested Uri: {res.RequestMessage.RequestUri}, " +
                            $"Response Uri: '{serviceResult.ResponseInfo?.Response?.ResponseUri}', " +
                            $"Redirected: {serviceResult.ResponseInfo?.Redirected}.");
                    }
                }
                else
                {
                    // No status code is copied into ResponseInfo here, only an exception naming
                    // the received code.
                    serviceResult.ResponseInfo.Exception =
                        new HttpClientException($"Received response code {res.StatusCode} in GET request.");
                }
            }
            catch (Exception ex)
            {
                if (Log.IsErrorEnabled)
                    Log.Error(
                        $"GetContentAsStringAsync(Uri): void - ", ex);

                // Marks the response object as failed before the finally block disposes it.
                if (res != null)
                    res.StatusCode = HttpStatusCode.InternalServerError;

                // Replaces any partial result, including one set after a successful status, so a
                // failure while reading the body is reported as an error.
                serviceResult.ResponseInfo = new HttpResponseInfo(downloadUrl, HttpStatusCode.InternalServerError,
                    HttpRequestStatusType.Error)
                {
                    Exception =
                        new HttpClientException($"The service request failed due to an exception: {ex}."),
                    ResponseStatus = (int)HttpRequestStatusType.Error
                };
            }
            finally
            {
                // Content and response are both disposed; the null-conditional calls cover
                // failures that happen before any response arrives.
                res?.Content.Dispose();
                res?.Dispose();
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug($"GetContentAsStringAsync(Uri): void - Leaving method.");
            }
            return serviceResult;
        }

        /// <summary>
        /// Downloads into a TempFileBuffer with progress reports. A 200 from SecondaryClient is
        /// used directly, a 302 is returned as a failure without a retry, and any other status
        /// triggers one retry with InfiniteClient. Timeouts, caller cancellation and other
        /// exceptions each map to their own ResponseInfo.
        /// </summary>
        public async Task<ServiceResult<IBuffer>> GetContentAsync(Uri downloadUrl,
            IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug(
                    $"GetContentAsync(Uri, EventHandler<ServiceResult<DocumentInfo>>, EventHandler<ProgressEventArgs>, CultureInfo, int): void - Entered method.");
            }

            var serviceResult = new ServiceResult<IBuffer> { Data = null, ResponseInfo = new HttpResponseInfo() };
            if (Log.IsDebugEnabled)
            {
                Log.Debug(
                    $"GetContentAsync(Uri, EventHandler<ServiceResult<DocumentInfo>>, EventHandler<ProgressEventArgs>, CultureInfo, int): void" +
                    $" - Using request URL '{downloadUrl}'.");
            }

            HttpResponseMessage res = null;
            // This token is passed to both GET calls and to the body copy, so cancelling it stops
            // whichever step is running; only the watchdog below cancels it.
            var forwardCancellation = new CancellationTokenSource();

            try
            {
                // Stops the watchdog loop once the request has finished, whatever its outcome.
                using var taskCancellation = new CancellationTokenSource();
                // Measures idle time: it is restarted when headers arrive and on every chunk read,
                // so the timeout applies to gaps between activity rather than to the whole
                // download.
                var watch = new Stopwatch();
                watch.Restart();
                // Watchdog polling every 250 ms; it forwards caller cancellation and enforces the
                // idle timeout.
                var streamingTimeoutTask = Task.Run(async () =>
                {
                    do
                    {
                        // Client.Timeout is the limit even though SecondaryClient or
                        // InfiniteClient performs the request. For example, with a 100 s timeout,
                        // a download that keeps delivering bytes can run for hours, but a 101 s
                        // stall is cancelled.
                        if (cancellationToken.IsCancellationRequested || watch.Elapsed > Client.Timeout)
                        {
                            forwardCancellation.Cancel();
                            break;
                        }
                        // When taskCancellation fires, the delay throws TaskCanceledException,
                        // which ends the loop and is swallowed where the task is awaited.
                        await Task.Delay(250, taskCancellation.Token);
                    } while (!taskCancellation.Token.IsCancellationRequested);
                }, taskCancellation.Token);

                // First attempt; headers only, so the body can be streamed through the progress
                // wrapper afterwards.
                res = await SecondaryClient.GetAsync(downloadUrl,
                    HttpCompletionOption.ResponseHeadersRead, forwardCancellation.Token);

                // Restarted so that time spent waiting for headers does not count against the body
                // transfer.
                watch.Restart();

                switch (res.StatusCode)
                {
                    case HttpStatusCode.OK:
                        await ProcessResponse(res);
                        break;
                    // A 302 is reported as a failure with its status code and text; no fallback
                    // request is made for it.
                    case HttpStatusCode.Found:
                        watch.Stop();
                        serviceResult.ResponseInfo.Exception =
                            new HttpClientException($"Received response code {res.StatusCode} in GET request.");
                        serviceResult.ResponseInfo.ResponseStatus = (int)res.StatusCode;
                        serviceResult.ResponseInfo.StatusText = res.StatusCode.ToString();
                        break;
                    // The first response is disposed before res is overwritten, because the
                    // finally block can only dispose the last one.
                    default:
                        res.Dispose();
                        res = await InfiniteClient.GetAsync(downloadUrl,
                            HttpCompletionOption.ResponseHeadersRead, forwardCancellation.Token);
                        // Gives the retry a fresh idle window before its body is read.
                        watch.Restart();

                        if (res.StatusCode == HttpStatusCode.OK)
                        {
                            await ProcessResponse(res);
                        }
                        else
                        {
                            watch.Stop();
                            serviceResult.ResponseInfo.Exception =
                                new HttpClientException($"Received response code {res.StatusCode} in GET request.");
                            serviceResult.ResponseInfo.ResponseStatus = (int)res.StatusCode;
                            serviceResult.ResponseInfo.StatusText = res.StatusCode.ToString();
                        }
                        break;
                }

                // Must run before awaiting the watchdog, otherwise its loop never exits and the
                // await would hang.
                taskCancellation.Cancel();
                try
                {
                    await streamingTimeoutTask;
                }
                catch (TaskCanceledException)
                {
                    // expected unhandled behavior from Task.Run!
                }

                // Local function that captures serviceResult, watch, progress and
                // forwardCancellation, so both successful branches share the same copy and
                // file-name logic.
                async Task ProcessResponse(HttpResponseMessage result)
                {
                    serviceResult.ResponseInfo = new HttpResponseInfo(downloadUrl,
                        result.StatusCode, HttpRequestStatusType.Complete);

                    // -1 stands for an unknown length when the server sends no Content-Length
                    // header.
                    var contentLength = result.Content.Headers.ContentLength ?? -1;
                    var progressStream = new ProgressStream(await result.Content.ReadAsStreamAsync(), contentLength);
                    // Every read restarts the idle stopwatch, which keeps the watchdog from
                    // cancelling a transfer that is still moving.
                    progressStream.BytesRead += (sender, args) =>
                    {
                        watch.Restart();
                        progress?.Report(new HttpProgressEventArgs
                        { CurrentBytes = args.StreamPosition, TotalBytes = args.StreamLength });
                    };
                    // The buffer is assigned before copying, so if the copy fails or is cancelled,
                    // Data may already point at a partially written buffer.
                    serviceResult.Data = new TempFileBuffer();
                    using (var s = serviceResult.Data.Open())
                    {
                        // Copies in 81920-byte chunks and honours the watchdog token, so a stalled
                        // stream is aborted mid-copy.
                        await progressStream.CopyToAsync(s, 81920, forwardCancellation.Token);
                    }
                    // Stopping freezes Elapsed, so the watchdog cannot fire while headers are
                    // parsed after the copy.
                    watch.Stop();

                    // This not a complete implementation for 
                    // getting file name from HTTP Response.
                    // For complete implementation of this check the below link
                    // https://stackoverflow.com/questions/20661652/getting-file-name-from-http-response/20662842#20662842
                    if (!result.Content.Headers.Contains("Content-Disposition"))
                    {
                        if (Log.IsWarnEnabled)
                        {
                            Log.Warn(
                                $"GetContentAsync(Uri, EventHandler<ServiceResult<DocumentInfo>>, EventHandler<ProgressEventArgs>, CultureInfo, int): void - " +
                                $"Failure when trying to get the file name: Header information 'Content-Disposition' is missing. " +
                                $"Requested Uri: {result.RequestMessage.RequestUri}, " +
                                $"Response Uri: '{serviceResult.ResponseInfo?.Response?.ResponseUri}', " +
                                $"Redirected: {serviceResult.ResponseInfo?.Redirected}.");
                        }
                        // The downloaded data is still returned as a success; only Data.Name is
                        // left unset.
                        return;
                    }

                    var fileName = "";
                    // The typed header is preferred; the raw-text scan below is used only when the
                    // header exists but could not be parsed into ContentDisposition.
                    if (result.Content.Headers.ContentDisposition != null)
                    {
                        fileName = result.Content.Headers.ContentDisposition.FileName;

                        // Keeps only the last path segment, so a file name of "docs/report.pdf"
                        // becomes "report.pdf".
                        if (fileName.Contains("/"))
                        {
                            var lastIndexCheck = fileName.LastIndexOf("/", StringComparison.InvariantCultureIgnoreCase);
                            fileName = fileName.Substring(lastIndexCheck + 1);
                        }
                    }
                    else
                    {
                        // Falls back to scanning the raw header text, which lists one header per
                        // line.
                        var headers = result.Content.Headers.ToString();
                        // Searching the upper-cased copy makes the match case-insensitive; the
                        // indexes are then applied to the original text, which has the same
                        // length.
                        var fileNameIndex = headers.ToUpperInvariant().IndexOf("FILENAME=", StringComparison.Ordinal);
                        if (fileNameIndex == -1)
                        {
                            if (Log.IsWarnEnabled)
                            {
                                Log.Warn(
                                    $"GetContentAsync(Uri, EventHandler<ServiceResult<DocumentInfo>>, EventHandler<ProgressEventArgs>, CultureInfo, int): void - " +
                                    $"Failure when trying to get the file name: Header information 'Content-Disposition inline' is missing. " +
                                    $"Requested Uri: {result.RequestMessage.RequestUri}, " +
                                    $"Response Uri: '{serviceResult.ResponseInfo?.Response?.ResponseUri}', " +
                                    $"Redirected: {serviceResult.ResponseInfo?.Redirected}.");
                            }
                        }
                        else
                        {
                            // Takes everything after the '=' up to the end of that header line.
                            // For example, "Content-Disposition: inline; filename=a.txt" followed
                            // by CRLF yields "a.txt".
                            var filenameEqual = headers.ToUpperInvariant().IndexOf("=", fileNameIndex, StringComparison.Ordinal);
                            var lastOfFilename = headers.ToUpperInvariant()
                                .IndexOf("\r\n", filenameEqual, StringComparison.Ordinal);
                            fileName = headers.Substring(filenameEqual + 1, lastOfFilename - filenameEqual - 1);
                        }
                    }

                    serviceResult.Data.Name = fileName;
                }
            }
            catch (TaskCanceledException ex)
            {
                // Both the watchdog and HttpClient's own timeout surface as TaskCanceledException.
                // The caller's token tells them apart: if the caller did not cancel, the request
                // is reported as a timeout.
                if (!cancellationToken.IsCancellationRequested)
                {
                    var msg =
                        $"The timeout {Client.Timeout} was reached while accessing '{downloadUrl}' on '{BaseUri}', " +
                        $"so the request was canceled!";
                    if (Log.IsErrorEnabled)
                        Log.Error(msg);

                    serviceResult.ResponseInfo = new HttpResponseInfo(downloadUrl, HttpStatusCode.RequestTimeout,
                        HttpRequestStatusType.Timeout)
                    {
                        Exception = new HttpClientException("The service request has timed out.",
                            new TimeoutException(msg, ex)),
                        ResponseStatus = (int)HttpRequestStatusType.Error
                    };
                }
                else
                {
                    // Caller-requested cancellation is reported as an abort rather than an error.
                    serviceResult.ResponseInfo = new HttpResponseInfo(downloadUrl, HttpStatusCode.InternalServerError,
                        HttpRequestStatusType.Abort)
                    {
                        Exception = new HttpClientException("The service request was canceled.", ex),
                        ResponseStatus = (int)HttpRequestStatusType.Abort
                    };
                }
            }
            catch (Exception ex)
            {
                // Any other failure, including errors while writing the temp buffer or parsing the
                // file name, becomes a generic error result.
                if (Log.IsErrorEnabled)
                    Log.Error(
                        $"GetContentAsync(Uri, EventHandler<ServiceResult<DocumentInfo>>, EventHandler<ProgressEventArgs>, CultureInfo, int): void - ", ex);

                serviceResult.ResponseInfo = new HttpResponseInfo(downloadUrl, HttpStatusCode.InternalServerError,
                    HttpRequestStatusType.Error)
                {
                    Exception = new HttpClientException($"The service request failed due to an exception: {ex}."),
                    ResponseStatus = (int)HttpRequestStatusType.Error
                };
            }
            finally
            {
                // Only the last response assigned to res is disposed here; an earlier one from the
                // fallback path was already disposed in the switch.
                res?.Content.Dispose();
                res?.Dispose();
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug(
                    $"GetContentAsync(Uri, EventHandler<ServiceResult<DocumentInfo>>, EventHandler<ProgressEventArgs>, CultureInfo, int): void - Leaving method.");
            }
            return serviceResult;
        }

        /// <summary>
        /// Downloads a blob into the caller's stream and reports progress against the blob's stored
        /// length. Errors are not caught here: a missing blob throws FileNotFoundException and
        /// storage errors propagate.
        /// </summary>
        public async Task DownloadBlobToStreamAsync(Uri downloadUrl, Stream stream,
            IProgress<HttpProgressEventArgs> reporter, CancellationToken token)
        {
            DisectUrl(downloadUrl, out var baseUrl, out var sasToken, out var containerName, out var blobReference);

            // Only writes diagnostics and swallows its own failures, so it cannot stop the
            // download.
            LogAzureCredentials(downloadUrl);

            var cloudBlobClient = CreateBlobClient(baseUrl, sasToken);

            var container = cloudBlobClient.GetContainerReference(containerName);
            var blob = container.GetBlockBlobReference(blobReference);

            // Exists and FetchAttributes are synchronous storage calls that block the calling
            // thread before the asynchronous download starts.
            if (!blob.Exists())
            {
                throw new FileNotFoundException("Requested blob does not exist in Azure.");
            }

            // Loads the blob properties, without which Properties.Length would not hold the real
            // size.
            blob.FetchAttributes();
            var blobSize = blob.Properties.Length;

            using (var progressStream = new ProgressStream(stream))
            {
                progressStream.BytesWritten += (sender, args) =>
                {
                    // reporter is invoked without a null check, so callers must supply one.
                    reporter.Report(new HttpProgressEventArgs { CurrentBytes = args.StreamPosition, TotalBytes = blobSize });
                };

                await blob.DownloadToStreamAsync(progressStream, token);
            }
        }

        /// <summary>
        /// Uploads a local file as a block blob, tagging it with its byte size and file name as
        /// metadata. The success result, including status 201 and the blob name as SupportToken, is
        /// built locally rather than read from a service response. Any exception is logged and
        /// rethrown.
        /// </summary>
        public async Task<ServiceResult<CompletedRequestInfo>> PutContentAsync(FileInfo content, Uri uploadUrl,
            IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug(
                    $"PutContentAsync(FileInfo, Uri, EventHandler<ServiceResult<HttpStatusCode>>, EventHandler<HttpProgressEventArgs>, EventHandler<HttpErrorEventArgs>): void - Entered method.");
            }

            try
            {
                // The upload URL must carry the SAS query when StorageAccount is not set, since
                // that query becomes the credential.
                DisectUrl(uploadUrl, out var baseUrl, out var sasToken, out var containerName, out var blobReference);

                var cloudBlobClient = CreateBlobClient(baseUrl, sasToken);

                var container = cloudBlobClient.GetContainerReference(containerName);
                var blob = container.GetBlockBlobReference(blobReference);

                using (var fs = File.OpenRead(content.ToString()))
                {
                    var blobSize = fs.Length;

                    // Metadata is added before the upload so it is sent along with the blob
                    // content.
                    blob.Metadata.Add("blobsize", blobSize.ToString());
                    blob.Metadata.Add("label", content.Name);

                    using (var progressStream = new ProgressStream(fs))
                    {
                        // Progress follows reads from the file, which happen as the storage client
                        // consumes the stream for upload.
                        progressStream.BytesRead += (sender, args) =>
                        {
                            progress?.Report(new HttpProgressEventArgs { CurrentBytes = args.StreamPosition,
                                TotalBytes = blobSize });
                        };

                        await blob.UploadFromStreamAsync(progressStream, cancellationToken);
                    }
                }

                // Only reached after the upload completes without throwing.
                var serviceResult = new ServiceResult<CompletedRequestInfo>
                {
                    Data = new CompletedRequestInfo { IsSuccess = true, SupportToken = blobReference },
                    ResponseInfo = new HttpResponseInfo
                    {
                        HttpRequestConfig = new HttpRequestConfig { Host = baseUrl },
                        RequestStatus = HttpRequestStatusType.Complete,
                        ResponseStatus = 201,
                        StatusText = "Created"
                    }
                };

                if (Log.IsDebugEnabled)
                {
                    Log.Debug(
                        $"PutContentAsync(FileInfo, Uri, EventHandler<ServiceResult<HttpStatusCode>>, EventHandler<HttpProgressEventArgs>, EventHandler<HttpErrorEventArgs>): void - Leaving method.");
                }
                return serviceResult;
            }
            catch (Exception ex)
            {
                Log.Error($"PutContentAsync(FileInfo, Uri, EventHandler<ServiceResult<HttpStatusCode>>, EventHandler<HttpProgressEventArgs>, EventHandler<HttpErrorEventArgs>): void - " +
                          $"Unable to upload content with support token {content} to Azure.", ex);
                throw;
            }
        }

        /// <summary>
        /// Splits a blob URL at the last slash of its path. For example, the path "/a/b/c.txt"
        /// gives container "a/b" and blob "c.txt". baseUrl keeps only the scheme and host, so any
        /// port is not carried over, and sasToken is the raw query including its leading '?'.
        /// </summary>
        private void DisectUrl(Uri url, out Uri baseUrl, out string sasToken, out string containerName,
            out string blobReference)
        {
            baseUrl = new Uri(url.Scheme + "://" + url.Host);

            var path = url.AbsolutePath;
            var index = path.LastIndexOf('/');

            containerName = path.Substring(1, index - 1);
            blobReference = path.Substring(index + 1);

            sasToken = url.Query;
        }

        /// <summary>
        /// When StorageAccount is set, its own endpoint and credentials are used and both arguments
        /// are ignored; otherwise the SAS query alone authenticates against baseUrl.
        /// </summary>
        private CloudBlobClient CreateBlobClient(Uri baseUrl, string sasToken)
        {
            CloudBlobClient cloudBlobClient;
            if (StorageAccount == null)
            {
                var storageCredentials = new StorageCredentials(sasToken);
                cloudBlobClient = new CloudBlobClient(baseUrl, storageCredentials);
            }
            else
            {
                cloudBlobClient = StorageAccount.CreateCloudBlobClient();
            }

            return cloudBlobClient;
        }

        /// <summary>
        /// Reads the SAS start ("st=") and expiry ("se=") values from the unescaped URL as fixed
        /// 20-character slices. Any parse failure propagates to the caller, which catches it.
        /// </summary>
        private void ExtractTimes(Uri url, out DateTime startTime, out DateTime endTime)
        {
            var urlString = Uri.UnescapeDataString(url.ToString());

            // Get the formal validity dates
            var startIndex = urlString.IndexOf("st=", StringComparison.InvariantCultureIgnoreCase) + 3;
            var endIndex = urlString.IndexOf("se=", StringComparison.InvariantCultureIgnoreCase) + 3;

            startTime = DateTime.Parse(urlString.Substring(startIndex, 20));
            endTime = DateTime.Parse(urlString.Substring(endIndex, 20));
        }

        /// <summary>
        /// Logs a debug summary of the SAS credentials with the signature and token shown only as
        /// placeholders. Client creation and time parsing run even when debug logging is off. Any
        /// failure is swallowed and, at debug level, replaced by the URL without its query.
        /// </summary>
        private void LogAzureCredentials(Uri downloadUrl)
        {
            try
            {
                DisectUrl(downloadUrl, out var baseUrl, out var sasToken, out _, out _);

                var credentials = CreateBlobClient(baseUrl, sasToken).Credentials;

                ExtractTimes(downloadUrl, out var startTime, out var endTime);

                if (Log.IsDebugEnabled)
                {
                    Log.Debug("Azure Credentials:");
                    Log.Debug("- Signature:      <redacted>");
                    Log.Debug("- Key Name:       " + credentials.KeyName);
                    Log.Debug("- SAS Token:      <redacted>");
                    Log.Debug("- Account:        " + credentials.AccountName);
                    Log.Debug($"- Validity from:  {startTime}");
                    Log.Debug($"- Validity to:    {endTime}");
                }
            }
            catch
            {
                if (Log.IsDebugEnabled)
                {
                    // GetLeftPart(UriPartial.Path) drops the query, so the SAS token is not
                    // written to the log.
                    Log.Debug($"logAzureCredentials(Uri): void - Using URL: {downloadUrl.GetLeftPart(UriPartial.Path)}.");
                }
            }
        }
    }
}
