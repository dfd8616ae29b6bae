/*
 * Moves content between callers and a remote store, either through the project's HTTP client or
 * directly against Azure Blob Storage. GetContentAsync issues an HTTP GET, reports the outcome
 * through callbacks and names the returned stream from the Content-Disposition header.
 * DownloadBlobToStreamAsync and PutContentAsync split the URL into storage host, container, blob
 * name and query string, build a blob client from them, and wrap the data stream in a
 * ProgressStream so byte counts become progress reports. When StorageAccount is set,
 * createBlobClient uses it instead of the credentials carried in the URL's query.
 */
using Zallevia.MyPS.HttpClient;
using Zallevia.MyPS.HttpClient.Streaming;
using Zallevia.MyPS.Model.Common;
using log4net;
using Microsoft.WindowsAzure.Storage.Blob;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.MyPS.ReSTClient.Services
{
    public sealed class ContentService : ServiceBase, IContentService
    {
        private static readonly ILog Log = LogManager.GetLogger(nameof(ContentService));

        public ContentService(Uri baseUrl) : base(baseUrl) { }

        public string ConnectionString { get; set; }

        /// <summary>
        /// When non-null, createBlobClient builds every blob client from this account and ignores
        /// the host and query taken from the URL.
        /// </summary>
        public Microsoft.WindowsAzure.Storage.CloudStorageAccount StorageAccount { get; set; }

        public string ContainerName { get; set; }

        /// <summary>
        /// The result reaches the caller only through callbacks: completedHandler runs each time
        /// the client delivers a response, and Data is filled only for status 200. errorHandler
        /// fires at most once, whether the failure comes from a non-200 status or from the client's
        /// error callback. If Get throws immediately, completedHandler still receives the result
        /// with an exception attached.
        /// </summary>
        public void GetContentAsync(Uri downloadUrl, EventHandler<ServiceResult<BufferedFileStream>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("GetContentAsync(Uri, EventHandler<ServiceResult<DocumentInfo>>, EventHandler<ProgressEventArgs>, CultureInfo, int): void - Entered method.");
            }

            // Created before the request so the catch block can still hand a result to
            // completedHandler.
            var todo = new ServiceResult<BufferedFileStream> { Data = null, ResponseInfo = new HttpResponseInfo() };
            var requestInfo = configureGetRequest();
            requestInfo.Host = downloadUrl;

            if (Log.IsDebugEnabled)
            {
                Log.Debug($"GetContentAsync(Uri, EventHandler<ServiceResult<DocumentInfo>>, EventHandler<ProgressEventArgs>, CultureInfo, int): void - Using request URL '{requestInfo.Url}'.");
            }
            // Captured by both the response callback and the error callback, so whichever path
            // reports a failure first suppresses the other.
            bool processedError = false;
            try
            {
                IHttpClient client = new Zallevia.MyPS.HttpClient.HttpClient();
                // The progress callback forwards the client's arguments unchanged, but with this
                // service as the sender.
                client.Get(requestInfo, delegate (object sender, IHttpResponseInfo info)
                 {
                     // Stored before any status check, so callers can inspect the status and
                     // headers even when the request fails.
                     todo.ResponseInfo = info;
                     // For any request status other than Complete, neither the switch nor
                     // errorHandler runs, and completedHandler receives Data as null.
                     if (info.RequestStatus == HttpRequestStatusType.Complete)
                     {
                         switch (info.ResponseStatus)
                         {
                             case 200:
                                 {
                                     todo.Data = info.ResponseStream;
                                     // Without the header, the break leaves the switch: Data keeps
                                     // the stream but OriginalName stays unset, and only a warning
                                     // is logged.
                                     if (!todo.ResponseInfo.Headers.ContainsKey("Content-Disposition"))
                                     {
                                         if (Log.IsWarnEnabled)
                                         {
                                             Log.Warn($"GetContentAsync(Uri, EventHandler<ServiceResult<DocumentInfo>>, EventHandler<ProgressEventArgs>, CultureInfo, int): void - Failure when trying to get the file name: Header information 'Content-Disposition' is missing. Requested Uri: {info.HttpRequestConfig.Url}, Response Uri: '{todo.ResponseInfo?.Response?.ResponseUri}', Redirected: {todo.ResponseInfo?.Redirected}.");
                                         }
                                         break;
                                     }

                                     // For the header value attachment; filename=report.pdf this
                                     // yields report.pdf; if the value is quoted, the quotes stay
                                     // part of the name.
                                     string fileName = extractFilename(todo.ResponseInfo.Headers["Content-Disposition"]);
                                     // Keeps only the last path segment, so docs/sub/a.txt becomes
                                     // a.txt.
                                     if (fileName.Contains("/"))
                                     {
                                         var filePos = fileName.LastIndexOf("/", StringComparison.InvariantCultureIgnoreCase);
                                         fileName = fileName.Substring(filePos + 1);
                                     }
                                     todo.Data.OriginalName = fileName;
                                 }
                                 break;

                             // Every status other than 200, including other 2xx codes, is reported
                             // as an error.
                             default:
                                if (!processedError)
                                {
                                    processedError = true;
                                    errorHandler?.Invoke(this, new HttpErrorEventArgs { Message = "The received response status could not be evaluated.", ResponseInfo = info, RequestConfig = info.HttpRequestConfig });
                                }
                                break;
                         }
                     }
                     // Runs after any error callback for this response, so callers see
                     // errorHandler before completedHandler.
                     completedHandler?.Invoke(this, todo);
                 }, (sender, args) => { progressHandler?.Invoke(this, args); }, (sender, error) => { if (!processedError) { processedError = true; errorHandler?.Invoke(this, error); } }, true);
            }
            catch (Exception ex)
            {
                if (Log.IsErrorEnabled)
                {
                    Log.Error("GetContentAsync(Uri, EventHandler<ServiceResult<DocumentInfo>>, EventHandler<ProgressEventArgs>, CultureInfo, int): void - ", ex);
                }
                // The message embeds the full exception text, including its stack trace, because
                // the interpolation calls ToString on the exception.
                todo.ResponseInfo.Exception = new HttpClientException($"The service request failed with: {ex}.");
                completedHandler?.Invoke(this, todo);
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug("GetContentAsync(Uri, EventHandler<ServiceResult<DocumentInfo>>, EventHandler<ProgressEventArgs>, CultureInfo, int): void - Leaving method.");
            }
        }

        /// <summary>
        /// Fails with FileNotFoundException when the blob is missing. The blob's size is read
        /// before the download so that each progress report carries a total. Report is called on
        /// reporter without a null check, so a reporter must be supplied.
        /// </summary>
        public async Task DownloadBlobToStreamAsync(Uri downloadUrl, Stream stream, IProgress<HttpProgressEventArgs> reporter, CancellationToken token)
        {
            disectUrl(downloadUrl, out Uri storageUri, out string sasUrl, out string containerName, out string blobReference);
            // Re-parses the same URL purely for debug logging; it catches its own exceptions, so
            // it cannot stop the download.
            logAzureCredentials(downloadUrl);
            var client = createBlobClient(storageUri, sasUrl);
            var blob = client.GetContainerReference(containerName).GetBlockBlobReference(blobReference);
            // Exists and FetchAttributes are blocking calls that run before the awaited download
            // begins.
            if (!blob.Exists())
            {
                throw new FileNotFoundException("Requested blob does not exist in Azure.");
            }

            // Fills blob.Properties.Length; before this call the length is not known.
            blob.FetchAttributes();
            var blobSize = blob.Properties.Length;

            using (var progressStream = new ProgressStream(stream))
            {
                progressStream.BytesWritten += (sender, args) =>
                {
                    // StreamPosition is the position in the written stream, so CurrentBytes is
                    // cumulative rather than the size of one chunk.
                    reporter.Report(new HttpProgressEventArgs { CurrentBytes = args.StreamPosition, TotalBytes = blobSize });
                };

                await blob.DownloadToStreamAsync(progressStream, token);
            }
        }

        public void GetContentListAsync(Uri downloadUrl, EventHandler<ServiceResult<string>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("GetContentListAsync(Uri, EventHandler<ServiceResult<DocumentInfo>>, EventHandler<ProgressEventArgs>, CultureInfo, int): void - Leaving method.");
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug("GetContentListAsync(Uri, EventHandler<ServiceResult<DocumentInfo>>, EventHandler<ProgressEventArgs>, CultureInfo, int): void - Leaving method.");
            }
        }

        /// <summary>
        /// Uploads the file to the blob named by the last segment of the URL. On success
        /// completedHandler gets a response built here with status 201 Created. On any exception
        /// only errorHandler is called, with the exception, and completedHandler is not.
        /// </summary>
        public void PutContentAsync(FileInfo content, Uri uploadUrl, EventHandler<ServiceResult<CompletedRequestInfo>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("PutContentAsync(FileInfo, Uri, EventHandler<ServiceResult<HttpStatusCode>>, EventHandler<HttpProgressEventArgs>, EventHandler<HttpErrorEventArgs>): void - Entered method.");
            }

            //  Provide upload status and perform upload
            try
            {
                disectUrl(uploadUrl, out Uri storageUri, out string sasUrl, out string containerName, out string blobReference);
                CloudBlobClient client = createBlobClient(storageUri, sasUrl);
                CloudBlockBlob blob = client.GetContainerReference(containerName).GetBlockBlobReference(blobReference);
                CompletedRequestInfo res;

                // The file path comes from content.ToString().
                using (var fileStream = System.IO.File.OpenRead(content.ToString()))
                {
                    long blobSize = fileStream.Length;
                    // Blob metadata records the size as a decimal string and the local file name
                    // as its label.
                    blob.Metadata.Add("blobsize", blobSize.ToString());
                    blob.Metadata.Add("label", content.Name);

                    var progress = new ProgressStream(fileStream);
                    // Fires as the upload reads the file; the sender passed on is the
                    // ProgressStream, not this service.
                    progress.BytesRead += (sender, args) =>
                    {
                        progressHandler?.Invoke(sender, new HttpProgressEventArgs { CurrentBytes = args.StreamPosition, TotalBytes = blobSize });
                    };
                    blob.UploadFromStream(progress);
                }
                // SupportToken is the blob name, so for host/uploads/abc123?sv=x it is abc123.
                res = new CompletedRequestInfo { IsSuccess = true, SupportToken = blobReference };
                completedHandler?.Invoke(this, new ServiceResult<CompletedRequestInfo> { Data = res, ResponseInfo = new HttpResponseInfo { HttpRequestConfig = new HttpRequestConfig { Host = storageUri }, RequestStatus = HttpRequestStatusType.Complete, ResponseStatus = 201, StatusText = "Created" } });
            }
            catch (Exception ex)
            {
                Log.Error($"PutContentAsync(FileInfo, Uri, EventHandler<ServiceResult<HttpStatusCode>>, EventHandler<HttpProgressEventArgs>, EventHandler<HttpErrorEventArgs>): void - Unable to upload content with support token {content} to Azure.", ex);
                errorHandler?.Invoke(this, new HttpErrorEventArgs { Exception = ex });
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug("PutContentAsync(FileInfo, Uri, EventHandler<ServiceResult<HttpStatusCode>>, EventHandler<HttpProgressEventArgs>, EventHandler<HttpErrorEventArgs>): void - Leaving method.");
            }
        }

        /// <summary>
        /// Splits on ';' and requires the first part to be attachment or inline, in any letter
        /// case, or throws FormatException. It returns the text after the first '=' in the second
        /// part, cut at the next '=' if there is one, so attachment; filename="f.ext" gives "f.ext"
        /// with its quotes.
        /// </summary>
        private static string extractFilename(string headerValue)
        {
            var parts = headerValue.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            //  Expected format example: attachment; filename="fname.ext"
            if (!parts[0].Equals("attachment", StringComparison.OrdinalIgnoreCase) && !parts[0].Equals("inline", StringComparison.OrdinalIgnoreCase))
            {
                throw new FormatException("Wrong Content-Disposition!");
            }

            parts = parts[1].Split(new[] { '=' });
            return parts[1];
        }

        private void disectUrl(Uri url, out Uri baseUrl, out string sasToken, out string containerName, out string blobReference)
        {
            baseUrl = new Uri($"{url.Scheme}://{url.Host}");
            string path = url.AbsolutePath;
            int lastPathDelimiterPos = path.LastIndexOf('/');
            containerName = path.Substring(1, lastPathDelimiterPos - 1);
            blobReference = path.Substring(lastPathDelimiterPos + 1);
            // Uri.Query includes the leading '?'.
            sasToken = url.Query;
        }

        /// <summary>
        /// With no StorageAccount, the client authenticates with the URL's query string as SAS
        /// credentials against baseUrl; otherwise both arguments are ignored.
        /// </summary>
        private CloudBlobClient createBlobClient(Uri baseUrl, string sasToken)
        {
            CloudBlobClient retVal;
            if (StorageAccount == null)
            {
                var storageCredentials = new Microsoft.WindowsAzure.Storage.Auth.StorageCredentials(sasToken);
                retVal = new CloudBlobClient(baseUrl, storageCredentials);
            }
            else
            {
                retVal = StorageAccount.CreateCloudBlobClient();
            }

            return retVal;
        }

        /// <summary>
        /// Finds st= and se= anywhere in the full URL text and parses the 20 characters after each.
        /// This assumes values in the second-precision UTC form yyyy-MM-ddTHH:mm:ssZ, as given (not
        /// URL-encoded).
        /// </summary>
        private void extractTimes(Uri url, out DateTime startTime, out DateTime endTime)
        {
            var rawUri = url.ToString();
            var st = rawUri.IndexOf("st=", StringComparison.InvariantCultureIgnoreCase) + 3;
            var se = rawUri.IndexOf("se=", StringComparison.InvariantCultureIgnoreCase) + 3;
            startTime = DateTime.Parse(rawUri.Substring(st, 20));
            endTime = DateTime.Parse(rawUri.Substring(se, 20));
        }

        /// <summary>
        /// Parses the URL and builds a client even when debug logging is off. Any exception is
        /// swallowed, and only the URL without its query is logged.
        /// </summary>
        private void logAzureCredentials(Uri downloadUrl)
        {
            try
            {
                disectUrl(downloadUrl, out Uri baseUrl, out string sasToken, out string containerName, out string blobReference);

                var client = createBlobClient(baseUrl, sasToken);
                var c = client.Credentials;

                extractTimes(downloadUrl, out DateTime startTime, out DateTime endTime);

                if (Log.IsDebugEnabled)
                {
                    Log.Debug("Azure Credentials:");
                    // Writes *** when a signature is present and nothing otherwise, so the secret
                    // value never reaches the log.
                    Log.Debug($"- Signature:      {(string.IsNullOrEmpty(c.SASSignature) ? string.Empty : "***")}");
                    Log.Debug($"- Key Name:       {c.KeyName}");
                    Log.Debug($"- SAS Token:      {(string.IsNullOrEmpty(c.SASToken) ? string.Empty : "***")}");
                    Log.Debug($"- Account:        {c.AccountName}");
                    Log.Debug($"- Validity from:  {startTime}");
                    Log.Debug($"- Validity to:    {endTime}");
                }
            }
            catch
            {
                if (Log.IsDebugEnabled)
                {
                    // GetLeftPart(UriPartial.Path) drops the query string, so the SAS token is not
                    // written out.
                    Log.Debug($"logAzureCredentials(Uri): void - Using URL: {downloadUrl?.GetLeftPart(UriPartial.Path)}.");
                }
            }
        }
    }
}
