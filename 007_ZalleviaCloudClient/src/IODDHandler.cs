using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Zallevia.ToolSuite.SDK.Logging;
using Newtonsoft.Json.Serialization;
using Zallevia.Cloud.Interfaces;

namespace Zallevia.Cloud.Client
{
    /// <summary>
    ///     The IODDHandler component handles incoming/outgoing content via the web API.
    /// </summary>
    public class IODDHandler : HandlerBase, IIODDHandler, ISecondaryHandler
    {
        private static readonly ILog Log = LogManager.GetLogger("ContentHandler");

        /// <inheritdoc />
        public HttpClient SecondaryClient { get; set; }

        /// <summary>
        ///     The Json serializer settings
        /// </summary>
        private readonly JsonSerializerSettings _settings = new JsonSerializerSettings
        {
            ContractResolver = new CamelCasePropertyNamesContractResolver()
        };

        /// <summary>
        ///     This method calls the web API to check if a new updated version of the IODD file is available.
        /// </summary>
        /// <param name="request">The specific request - <see cref="SearchUpdateRequest"/></param>
        /// <param name="cancellationToken">The cancellation token</param>
        /// <exception cref="TaskCanceledException">In case of a cancellation</exception>
        /// <returns><see cref="SearchUpdateResponse"/> containing the update result.</returns>
        public async Task<ServiceResult<SearchUpdateResponse>> SearchUpdateAsync(SearchUpdateRequest request, CancellationToken cancellationToken)
        {
            // Nothing is thrown for a non-success status; callers must check ResponseInfo, and
            // Data stays null unless the call succeeded.
            var serviceResult = new ServiceResult<SearchUpdateResponse>();
            var jsonRequest = new StringContent(JsonConvert.SerializeObject(request, _settings), Encoding.UTF8, "application/json");

            // The serialized request travels in the body, while only IncludeAllVersions is
            // repeated as a query parameter on the base address.
            var uri = CreateWithBaseUri(BaseUri, ("IncludeAllVersions", request.IncludeAllVersions));

            var requestMessage = new HttpRequestMessage
            {
                Method = HttpMethod.Post,
                RequestUri = uri,
                Content = jsonRequest
            };


            using (var response = await Client.SendAsync(requestMessage, cancellationToken))
            {
                if (response.IsSuccessStatusCode)
                {
                    // Uses the same camel-case settings as the request, so response property names
                    // are matched in camel case.
                    serviceResult.Data = JsonConvert.DeserializeObject<SearchUpdateResponse>(await response.Content.ReadAsStringAsync(), _settings);
                    serviceResult.ResponseInfo =
                        new HttpResponseInfo(uri, response.StatusCode, HttpRequestStatusType.Complete);
                }
                else
                {
                    serviceResult.ResponseInfo = new HttpResponseInfo(
                        uri,
                        response.StatusCode, HttpRequestStatusType.Error);
                }
            }

            return serviceResult;
        }

        /// <summary>
        ///     The call to download the IODD Archive for the specified indices.
        /// </summary>
        /// <param name="request">The specific request - <see cref="DownloadDeviceDescriptionArchiveRequest"/></param>
        /// <param name="cancellationToken">The cancellation token</param>
        /// <exception cref="TaskCanceledException">In case of a cancellation</exception>
        /// <returns><see cref="DownloadDeviceDescriptionArchiveResponse"/> containing the downloaded archive.</returns>
        public async Task<ServiceResult<DownloadDeviceDescriptionArchiveResponse>> DownloadIoddAsync(DownloadDeviceDescriptionArchiveRequest request, CancellationToken cancellationToken)
        {
            var serviceResult = new ServiceResult<DownloadDeviceDescriptionArchiveResponse>();
            var uri = CreateUri(("VendorId", request.VendorId), ("IoddId", request.IoddId));

            // Reading headers only avoids buffering a body, since this first call is expected to
            // answer with a redirect, not the file.
            HttpResponseMessage message = await Client.GetAsync(uri, HttpCompletionOption.ResponseHeadersRead, cancellationToken);

            // Read File redirection
            var fileLocation = message.Headers.Location;

            // Read api key of the first request and use it in the next one
            if (fileLocation == null || !message.Headers.TryGetValues("X-API-KEY", out IEnumerable<string> apiKeyValues))
            {
                // Returns a result with neither Data nor ResponseInfo set, so callers cannot tell
                // this case from other failures by status code.
                Log.Warn($"No redirection location ({fileLocation}) or x-api-key found");
                message.Dispose();

                return serviceResult;
            }

            message.Dispose();
             Log.Debug($"Try to acquire file from redirected location: {fileLocation}");

            // The second request goes through SecondaryClient, so that client must be set before
            // this method is called or it fails with a null reference.
            using (var requestMessage = new HttpRequestMessage(HttpMethod.Get, fileLocation))
            {
                // Every X-API-KEY value returned by the first response is copied onto the
                // redirected request.
                requestMessage.Headers.Add("X-API-KEY", apiKeyValues);
                // On success this response is not disposed, because the stream handed to the caller reads
                // from it; the caller owns RemoteStream and must dispose it.
                var response = await SecondaryClient.SendAsync(requestMessage, HttpCompletionOption.ResponseHeadersRead, cancellationToken);

                if (response.IsSuccessStatusCode)
                {
                    serviceResult.Data = new DownloadDeviceDescriptionArchiveResponse
                    {
                        RemoteStream = await response.Content.ReadAsStreamAsync(),
                        OriginalFileName = FileName(response, fileLocation)
                    };
                    // ResponseInfo records the first request's URI, while the status code comes
                    // from the redirected download.
                    serviceResult.ResponseInfo = new HttpResponseInfo(uri, response.StatusCode,
                        HttpRequestStatusType.Complete);

                }
                else
                {
                    Log.Warn($"Fail to download file from location {fileLocation}");
                    response.Dispose();
                    serviceResult.ResponseInfo = new HttpResponseInfo(
                        uri,
                        response.StatusCode, HttpRequestStatusType.Error);
                }
            }

            return serviceResult;
        }

        /// <summary>
        ///     The call to get a free text search result.
        /// </summary>
        /// <param name="request">The specific request - <see cref="FreeTextSearchRequest"/></param>
        /// <param name="cancellationToken">The cancellation token</param>
        /// <returns><see cref="FreeTextSearchResponse"/> containing the Search result.</returns>
        public async Task<ServiceResult<FreeTextSearchResponse>> FreeTextSearchAsync(FreeTextSearchRequest request,
            CancellationToken cancellationToken)
        {
            // new Uri(BaseUri, "search") replaces the last path segment of BaseUri unless it ends
            // with a slash, so a base of ".../iodd" resolves to ".../search".
            var uri = CreateWithBaseUri(
                 new Uri(BaseUri, "search"),
                ("DeviceVendorName", request.DeviceVendorName)
            );

            var serviceResult = new ServiceResult<FreeTextSearchResponse>();

            // Unlike the download, this waits for the whole body, since it is read as a string and
            // deserialized.
            using (var response = await Client.GetAsync(uri, cancellationToken))
            {
                if (response.IsSuccessStatusCode)
                {
                    serviceResult.Data = JsonConvert.DeserializeObject<FreeTextSearchResponse>(await response.Content.ReadAsStringAsync(), _settings);
                    serviceResult.ResponseInfo =
                        new HttpResponseInfo(uri, response.StatusCode, HttpRequestStatusType.Complete);
                }

                else
                {
                    serviceResult.ResponseInfo = new HttpResponseInfo(
                        uri,
                        response.StatusCode, HttpRequestStatusType.Error);
                }

              
            }

            return serviceResult;
           
        }

        /// <summary>
        /// Gets specific IODD with its Variants
        /// </summary>
        /// <param name="request">The specific request - <see cref="DeviceDescriptionDetailRequest"/></param>
        /// <param name="cancellationToken">The cancellation token</param>
        /// <returns><see cref="DeviceDescriptionWithVariantsDto"/> object containing the matched IODD details</returns>
        public async Task<ServiceResult<DeviceDescriptionWithVariantsDto>> GetDetailsAsync(
            DeviceDescriptionDetailRequest request,
            CancellationToken cancellationToken)
        {
            var serviceResult = new ServiceResult<DeviceDescriptionWithVariantsDto>();

            // All three identifiers are always sent; a null one fails in CreateWithBaseUri before
            // any request is made.
            var uri = CreateWithBaseUri(
                new Uri(BaseUri, "details"),
                ("DeviceId", request.DeviceId),
                ("VendorId", request.VendorId),
                ("Id", request.Id)
            );

            using (var response = await Client.GetAsync(uri, cancellationToken))
            {
                if (response.IsSuccessStatusCode)
                {
                    serviceResult.Data = JsonConvert.DeserializeObject<DeviceDescriptionWithVariantsDto>(await response.Content.ReadAsStringAsync(), _settings);
                    serviceResult.ResponseInfo =
                        new HttpResponseInfo(uri, response.StatusCode, HttpRequestStatusType.Complete);
                }

                else
                {
                    serviceResult.ResponseInfo = new HttpResponseInfo(
                        uri,
                        response.StatusCode, HttpRequestStatusType.Error);
                }
            }

            return serviceResult;
        }

        /// <summary>
        /// Uses the Content-Disposition file name when one is present, otherwise a random GUID name
        /// with a .zip extension, so the result is never empty.
        /// </summary>
        private static string FileName(HttpResponseMessage message, Uri fileLocation)
        {
            string fileName = message.Content.Headers.ContentDisposition?.FileName;

            if (!string.IsNullOrEmpty(fileName))
            {
                return fileName;
            }

            // If the key is not available
            Log.Warn(
                $"{nameof(IODDHandler)}.{nameof(DownloadIoddAsync)}(...): void - Failure when trying to get the file name: Header information 'Content-Disposition inline' is missing. Requested Uri: {fileLocation}.");

            // The "D" format gives 32 hex digits with hyphens, for example
            // "0f8fad5b-d9cb-469f-a165-70867728950e.zip".
            fileName = $"{Guid.NewGuid():D}.zip";

            return fileName;
        }

        /// <summary>
        /// Builds "?k1=v1&amp;k2=v2" with QueryString encoding and resolves it against baseUri,
        /// which keeps the path and replaces any existing query.
        /// </summary>
        private static Uri CreateWithBaseUri(Uri baseUri, params (string, object)[] keyValues)
        {
            var queryString = QueryString.Empty;

            foreach (var (key, value) in keyValues)
            {
                // value.ToString() throws on a null value. A bool is written as "True" or "False".
                queryString = queryString.Add(key, value.ToString());
            }

            var qs = queryString.ToUriComponent();

            return new Uri( baseUri, qs);
        }

        /// <summary>
        /// Targets BaseUri directly, with no extra path segment.
        /// </summary>
        private Uri CreateUri(params (string, object)[] keyValues) => CreateWithBaseUri(BaseUri, keyValues);
    }

}
