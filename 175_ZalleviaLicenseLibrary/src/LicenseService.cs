/*
 * Wraps a JSON-over-HTTP licensing service. Each public async method checks its string arguments,
 * builds an anonymous JSON body with languageCode "en", posts it to BaseUrl plus an endpoint name
 * through PostApiResponseAsync, and deserializes the reply. A non-success status code fills the
 * Result part of the returned root object and a success fills the typed response part, so callers
 * must inspect both. Every failure after the argument checks, including number parsing, network
 * errors, cancellation and malformed JSON, surfaces as a LicenseException carrying only the
 * original message. BaseUrl and ApiKey must be set, by the two-argument constructor or the
 * properties, before any call.
 */
using Zallevia.LicenseLibrary.LicenseMatching;
using GraphQL;
using GraphQL.Client.Http;
using GraphQL.Client.Serializer.Newtonsoft;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.LicenseLibrary
{
    public class LicenseService : ILicenseService
    {

        #region Private Fields

        /// <summary>
        /// Backing store for BaseUrl, so the setter can normalize the trailing slash before
        /// storing.
        /// </summary>
        private string _baseUrl;

        #endregion

        #region Public Properties

        /// <summary>
        /// Sent as the x-apikey header on every request; it is read at send time, so changing it
        /// affects only later calls.
        /// </summary>
        public string ApiKey { get; set; }

        /// <summary>
        /// Every endpoint URL is built by plain string concatenation of BaseUrl and a bare endpoint
        /// name, so the trailing slash matters.
        /// </summary>
        public string BaseUrl
        {
            get { return _baseUrl; }
            set
            {
                // Appends a slash only when missing, so "api/v1" becomes "api/v1/" and then
                // "api/v1/ticketInformation"; without it the name would fuse into
                // "api/v1ticketInformation". Null and empty values are stored unchanged, and
                // concatenating onto null yields just the endpoint name.
                if (!String.IsNullOrEmpty(value) && !value.EndsWith("/"))
                {
                    value += "/";
                }

                _baseUrl = value;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Leaves BaseUrl and ApiKey null; both properties must be set before any call.
        /// </summary>
        public LicenseService()
        {
        }

        /// <summary>
        /// Routes baseUrl through the BaseUrl setter so the slash normalization applies here too.
        /// </summary>
        public LicenseService(string baseUrl, string apiKey)
        {
            this.BaseUrl = baseUrl;
            this.ApiKey = apiKey;
        }

        #endregion

        /// <summary>
        /// Sends one JSON POST and hands the undisposed response to the caller, which disposes it
        /// in its finally block. A new HttpClient is created per call, so headers from one request
        /// never carry over to the next.
        /// </summary>
        private async Task<HttpResponseMessage> PostApiResponseAsync(string requestUrl, StringContent requestContent, string identityToken = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // StringContent defaults to text/plain, so the content type is replaced with
            // application/json; this changes the caller's content object.
            requestContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");

            // The post is awaited inside the using block, because returning the task unawaited
            // would dispose the client mid-request. PostAsync buffers the whole body by default,
            // so the caller can still read it after the client is disposed.
            using (var httpClient = new HttpClient())
            {
                httpClient.DefaultRequestHeaders.Add("x-apikey", this.ApiKey);
                httpClient.DefaultRequestHeaders.Add("Accept", "application/json");

                // The bearer header is added only for a non-empty token; the customer and
                // container calls pass one, all others pass null.
                if (!String.IsNullOrEmpty(identityToken))
                {
                    httpClient.DefaultRequestHeaders.Add("Authorization", $"Bearer {identityToken}");
                }

                return await httpClient.PostAsync(requestUrl, requestContent, cancellationToken);
            }
        }

        /// <summary>
        /// Get Ticket information with a Ticket token
        /// </summary>
        /// <param name="ticketId">Ticket token</param>
        public async Task<TicketRoot> GetTicketInformationAsync(string ticketId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Both start null and at most one gets filled, so the returned root never carries
            // both.
            TicketResponse returnResponse = null;
            Result returnResult = null;
            // Declared outside try so finally can dispose it; it stays null when the post itself
            // throws.
            HttpResponseMessage response = null;

            // Checked before try, so a null or empty id throws ArgumentNullException directly
            // instead of being wrapped in LicenseException.
            if (String.IsNullOrEmpty(ticketId))
            {
                throw new ArgumentNullException(nameof(ticketId));
            }

            try
            {
                // Produces a body like {"languageCode":"en","ticketId":"..."}; the ticket id is
                // sent as a string, unparsed.
                var content = new StringContent(JsonConvert.SerializeObject(new
                {
                    languageCode = "en",
                    ticketId = ticketId
                }));

                var url = this.BaseUrl + "ticketInformation";

                // No identity token, so this request carries only the x-apikey and Accept headers.
                response = await PostApiResponseAsync(url, content, null, cancellationToken);

                // The body is read on both paths because error replies also carry JSON, which is
                // parsed into Result.
                string responseMessage = await response.Content.ReadAsStringAsync();
                // Any non-2xx status, such as 404 or 500, routes the body to Result; the numeric
                // status code itself is not kept.
                if (!response.IsSuccessStatusCode)
                {
                    returnResult = JsonConvert.DeserializeObject<Result>(responseMessage);
                }
                else
                {
                    returnResponse = JsonConvert.DeserializeObject<TicketResponse>(responseMessage);
                }
            }
            catch (Exception ex)
            {
                // Also catches network errors, cancellation and malformed JSON; only ex.Message
                // survives, and the original exception is not attached as inner. The bare name
                // binds to Zallevia.LicenseLibrary.LicenseException, because types of the
                // enclosing namespace are found before those brought in by using directives.
                throw new LicenseException(ex.Message);
            }
            finally
            {
                // Null when PostApiResponseAsync threw; otherwise this releases the response on
                // both the success and error paths.
                response?.Dispose();
            }

            // Callers should check Result first: a non-null Result marks an error status and
            // leaves TicketResponse null.
            return new TicketRoot() { Result = returnResult, TicketResponse = returnResponse };
        }

        /// <summary>
        /// Get License information
        /// </summary>
        /// <param name="firmCode">Customer Number that you assigned for your customer</param>
        /// <param name="containerType">Container (Hardware/Software/Consumable)</param>
        public async Task<LicenseRoot> GetLicenseInformationAsync(string firmCode, string containerType, CancellationToken cancellationToken = default(CancellationToken))
        {
            LicenseResponse returnResponse = null;
            Result returnResult = null;
            HttpResponseMessage response = null;

            // Emptiness is checked here, but numeric format is not; non-numeric text only fails
            // later at int.Parse inside try.
            if (String.IsNullOrEmpty(firmCode))
            {
                throw new ArgumentNullException(nameof(firmCode));
            }

            if (String.IsNullOrEmpty(containerType))
            {
                throw new ArgumentNullException(nameof(containerType));
            }

            try
            {
                // int.Parse turns "1234" into the JSON number 1234; "12a" throws FormatException
                // and "99999999999" OverflowException, both rethrown as LicenseException.
                var content = new StringContent(JsonConvert.SerializeObject(new
                {
                    languageCode = "en",
                    firmCode = int.Parse(firmCode),
                    cmContainerType = containerType
                }));

                // The reply is read as a LicenseResponse, whose result holds Content, Length and
                // Md5.
                var url = this.BaseUrl + "getLicenseInformationFile";

                response = await PostApiResponseAsync(url, content, null, cancellationToken);

                string responseMessage = await response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                {
                    returnResult = JsonConvert.DeserializeObject<Result>(responseMessage);
                }
                else
                {
                    returnResponse = JsonConvert.DeserializeObject<LicenseResponse>(responseMessage);
                }
            }
            catch (Exception ex)
            {
                throw new LicenseException(ex.Message);
            }
            finally
            {
                response?.Dispose();
            }

            // As with the ticket calls, a non-null Result means LicenseResponse is null.
            return new LicenseRoot() { Result = returnResult, LicenseResponse = returnResponse };
        }

        /// <summary>
        /// Get Tickets information by customer
        /// </summary>
        /// <param name="customerId">Customer id</param>
        /// <param name="identityToken">Identity token</param>
        public async Task<TicketRoot> GetCustomerInformationAsync(string customerId, string identityToken, CancellationToken cancellationToken = default(CancellationToken))
        {
            TicketResponse returnResponse = null;
            Result returnResult = null;
            HttpResponseMessage response = null;

            if (String.IsNullOrEmpty(customerId))
            {
                throw new ArgumentNullException(nameof(customerId));
            }

            // Required here because PostApiResponseAsync silently skips the Authorization header
            // when the token is empty.
            if (String.IsNullOrEmpty(identityToken))
            {
                throw new ArgumentNullException(nameof(identityToken));
            }

            try
            {
                // customerId must parse as an int and goes out as a JSON number; the trailing
                // comma in the initializer is legal and adds no member.
                var content = new StringContent(JsonConvert.SerializeObject(new
                {
                    languageCode = "en",
                    customerId = int.Parse(customerId),
                }));

                var url = this.BaseUrl + "customerInformation";

                // Token forwarded, so this request carries both x-apikey and a bearer
                // Authorization header.
                response = await PostApiResponseAsync(url, content, identityToken, cancellationToken);

                string responseMessage = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    returnResult = JsonConvert.DeserializeObject<Result>(responseMessage);
                }
                else
                {
                    // Reuses TicketResponse, so the reply has the same shape as
                    // GetTicketInformationAsync.
                    returnResponse = JsonConvert.DeserializeObject<TicketResponse>(responseMessage);
                }
            }
            catch (Exception ex)
            {
                throw new LicenseException(ex.Message);
            }
            finally
            {
                response?.Dispose();
            }

            return new TicketRoot() { Result = returnResult, TicketResponse = returnResponse };
        }

        /// <summary>
        /// Get Container information.
        /// </summary>
        /// <param name="containerId">Hardware ID or container serial</param>
        /// <param name="identityToken">Identity token</param>
        public async Task<TicketRoot> GetContainerInformationAsync(string containerId, string identityToken, CancellationToken cancellationToken = default(CancellationToken))
        {
            TicketResponse returnResponse = null;
            Result returnResult = null;
            HttpResponseMessage response = null;

            if (String.IsNullOrEmpty(containerId))
            {
                throw new ArgumentNullException(nameof(containerId));
            }

            if (String.IsNullOrEmpty(identityToken))
            {
                throw new ArgumentNullException(nameof(identityToken));
            }

            try
            {
                // The container id is sent unparsed as the cmNum string, so serial and hardware-id
                // forms both pass through unchanged.
                var content = new StringContent(JsonConvert.SerializeObject(new
                {
                    languageCode = "en",
                    cmNum = containerId
                }));

                var url = this.BaseUrl + "containerInformation";

                // Token forwarded as in GetCustomerInformationAsync; the other calls send none.
                response = await PostApiResponseAsync(url, content, identityToken, cancellationToken);

                string responseMessage = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    returnResult = JsonConvert.DeserializeObject<Result>(responseMessage);
                }
                else
                {
                    returnResponse = JsonConvert.DeserializeObject<TicketResponse>(responseMessage);
                }
            }
            catch (Exception ex)
            {
                throw new LicenseException(ex.Message);
            }
            finally
            {
                response?.Dispose();
            }

            return new TicketRoot() { Result = returnResult, TicketResponse = returnResponse };
        }

        /// <summary>
        ///  Activate License
        /// </summary>
        /// <param name="licenseId">License id</param>
        /// <param name="ticketId">Ticket id</param>
        /// <param name="firmCode">Customer Number</param>
        /// <param name="containerType">Hardware/Software/Consumable Container</param>
        /// <param name="containerId">Hardware Id</param>
        /// <param name="content">License file content</param>
        public async Task<LicenseRoot> ActivateLicenseAsync(string licenseId, string ticketId, string firmCode, string containerType, string containerId, string content, CancellationToken cancellationToken = default(CancellationToken))
        {
            LicenseResponse returnResponse = null;
            Result returnResult = null;
            HttpResponseMessage response = null;

            // Checks run as ticketId, licenseId, firmCode, containerType, containerId, content,
            // which differs from the parameter order; the first empty one names the exception.
            if (String.IsNullOrEmpty(ticketId))
            {
                throw new ArgumentNullException(nameof(ticketId));
            }

            if (String.IsNullOrEmpty(licenseId))
            {
                throw new ArgumentNullException(nameof(licenseId));
            }

            if (String.IsNullOrEmpty(firmCode))
            {
                throw new ArgumentNullException(nameof(firmCode));
            }

            if (String.IsNullOrEmpty(containerType))
            {
                throw new ArgumentNullException(nameof(containerType));
            }

            if (String.IsNullOrEmpty(containerId))
            {
                throw new ArgumentNullException(nameof(containerId));
            }

            if (String.IsNullOrEmpty(content))
            {
                throw new ArgumentNullException(nameof(content));
            }

            // The file content is sent as Base64 of its UTF-8 bytes, e.g. "abc" becomes "YWJj", so
            // quotes and line breaks travel as plain ASCII inside one JSON string.
            var encodedLicenseContent = Convert.ToBase64String(Encoding.UTF8.GetBytes(content));

            try
            {
                // Anonymous object serialized as the JSON POST body; ticketId and licenseId stay
                // strings while firmCode becomes a number.
                var graphQlContent = new
                {
                    languageCode = "en",
                    ticketId = ticketId,
                    licenseId = licenseId,
                    firmCode = int.Parse(firmCode),
                    cmContainerType = containerType,
                    cmNum = containerId,
                    licenseFileContent = encodedLicenseContent
                };

                var url = this.BaseUrl + "activateLicense";
                var stringContent = new StringContent(JsonConvert.SerializeObject(graphQlContent));

                // Sent with the API key header only, no bearer token.
                response = await PostApiResponseAsync(url, stringContent, null, cancellationToken);

                string responseMessage = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    returnResult = JsonConvert.DeserializeObject<Result>(responseMessage);
                }
                else
                {
                    returnResponse = JsonConvert.DeserializeObject<LicenseResponse>(responseMessage);
                }
            }
            catch (Exception ex)
            {
                throw new LicenseException(ex.Message);
            }
            finally
            {
                response?.Dispose();
            }

            return new LicenseRoot() { Result = returnResult, LicenseResponse = returnResponse };
        }

        /// <summary>
        /// Deactivate License
        /// </summary>
        /// <param name="licenseId"> License Guid</param>
        /// <param name="ticketId">Ticket Guid</param>
        /// <param name="firmCode">Customer Number</param>
        /// <param name="containerType">Container</param>
        /// <param name="containerId">Hardware Id</param>
        /// <param name="content">License file content</param>
        public async Task<LicenseRoot> DeactivateLicenseAsync(string licenseId, string ticketId, string firmCode, string containerType, string containerId, string content, CancellationToken cancellationToken = default(CancellationToken))
        {
            LicenseResponse returnResponse = null;
            Result returnResult = null;
            HttpResponseMessage response = null;

            // Same validation order, body and encoding as ActivateLicenseAsync; the two methods
            // differ only in the endpoint name.
            if (String.IsNullOrEmpty(ticketId))
            {
                throw new ArgumentNullException(nameof(ticketId));
            }

            if (String.IsNullOrEmpty(licenseId))
            {
                throw new ArgumentNullException(nameof(licenseId));
            }

            if (String.IsNullOrEmpty(firmCode))
            {
                throw new ArgumentNullException(nameof(firmCode));
            }

            if (String.IsNullOrEmpty(containerType))
            {
                throw new ArgumentNullException(nameof(containerType));
            }

            if (String.IsNullOrEmpty(containerId))
            {
                throw new ArgumentNullException(nameof(containerId));
            }

            if (String.IsNullOrEmpty(content))
            {
                throw new ArgumentNullException(nameof(content));
            }

            // Same UTF-8 then Base64 step as activation, done before try.
            var encodedLicenseContent = Convert.ToBase64String(Encoding.UTF8.GetBytes(content));

            try
            {
                var graphQlContent = new
                {
                    languageCode = "en",
                    ticketId = ticketId,
                    licenseId = licenseId,
                    firmCode = int.Parse(firmCode),
                    cmContainerType = containerType,
                    cmNum = containerId,
                    licenseFileContent = encodedLicenseContent
                };

                // The one line that distinguishes this call from ActivateLicenseAsync.
                var url = this.BaseUrl + "deactivateLicense";
                var stringContent = new StringContent(JsonConvert.SerializeObject(graphQlContent));

                response = await PostApiResponseAsync(url, stringContent, null, cancellationToken);

                string responseMessage = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    returnResult = JsonConvert.DeserializeObject<Result>(responseMessage);
                }
                else
                {
                    returnResponse = JsonConvert.DeserializeObject<LicenseResponse>(responseMessage);
                }
            }
            catch (Exception ex)
            {
                throw new LicenseException(ex.Message);
            }
            finally
            {
                response?.Dispose();
            }

            return new LicenseRoot() { Result = returnResult, LicenseResponse = returnResponse };
        }

        /// <summary>
        /// In the online evaluation, the last returned value from the CM will send with this operation to inform the server.
        /// </summary>
        /// <param name="ticketId">Ticket Guid</param>
        /// <param name="content"> content from cm</param>
        public async Task<LicenseConfirmRoot> ConfirmLicenseAsync(string ticketId, string content, CancellationToken cancellationToken = default(CancellationToken))
        {
            LicenseConfirmResponse returnResponse = null;
            Result returnResult = null;
            HttpResponseMessage response = null;

            // content is checked before ticketId here, the reverse of the parameter order.
            if (String.IsNullOrEmpty(content))
            {
                throw new ArgumentNullException(nameof(content));
            }

            if (String.IsNullOrEmpty(ticketId))
            {
                throw new ArgumentNullException(nameof(ticketId));
            }

            // Encoded the same way as license files, but sent under the cmResponse key.
            var encodedLicenseContent = Convert.ToBase64String(Encoding.UTF8.GetBytes(content));

            try
            {
                var graphQlContent = new
                {
                    languageCode = "en",
                    ticketId = ticketId,
                    cmResponse = encodedLicenseContent
                };

                var url = this.BaseUrl + "confirmLicense";
                var stringContent = new StringContent(JsonConvert.SerializeObject(graphQlContent));

                response = await PostApiResponseAsync(url, stringContent, null, cancellationToken);

                string responseMessage = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    returnResult = JsonConvert.DeserializeObject<Result>(responseMessage);
                }
                else
                {
                    // A success yields a LicenseConfirmResponse whose result holds only a Status
                    // string.
                    returnResponse = JsonConvert.DeserializeObject<LicenseConfirmResponse>(responseMessage);
                }
            }
            catch (Exception ex)
            {
                throw new LicenseException(ex.Message);
            }
            finally
            {
                response?.Dispose();
            }

            return new LicenseConfirmRoot() { Result = returnResult, LicenseConfirmResponse = returnResponse };
        }

        /// <summary>
        ///  After the evaluation, the API returns back the license files. This action lets you to reprint the license files again.
        /// </summary>
        /// <param name="ticketId">Ticket Guid </param>
        /// <param name="containerId">Hardware Id</param>
        public async Task<LicenseRoot> GetLicenseAgainAsync(string ticketId, string containerId, CancellationToken cancellationToken = default(CancellationToken))
        {
            LicenseResponse returnResponse = null;
            Result returnResult = null;
            HttpResponseMessage response = null;

            // Needs only ticketId and containerId; no firm code or file content is sent.
            if (String.IsNullOrEmpty(ticketId))
            {
                throw new ArgumentNullException(nameof(ticketId));
            }

            if (String.IsNullOrEmpty(containerId))
            {
                throw new ArgumentNullException(nameof(containerId));
            }

            try
            {
                var graphQlContent = new
                {
                    languageCode = "en",
                    ticketId = ticketId,
                    cmNum = containerId
                };

                // The reply uses the same LicenseResponse shape as activation, so callers can
                // process both alike.
                var url = this.BaseUrl + "getLicenseUpdateFileAgain";
                var stringContent = new StringContent(JsonConvert.SerializeObject(graphQlContent));

                response = await PostApiResponseAsync(url, stringContent, null, cancellationToken);

                string responseMessage = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    returnResult = JsonConvert.DeserializeObject<Result>(responseMessage);
                }
                else
                {
                    returnResponse = JsonConvert.DeserializeObject<LicenseResponse>(responseMessage);
                }
            }
            catch (Exception ex)
            {
                throw new LicenseException(ex.Message);
            }
            finally
            {
                response?.Dispose();
            }

            return new LicenseRoot() { Result = returnResult, LicenseResponse = returnResponse };
        }
    }
}
