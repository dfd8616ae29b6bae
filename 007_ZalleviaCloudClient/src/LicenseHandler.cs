/*
 * Fetches tickets for a product key and posts a license to a ticket over the web API, both through
 * the inherited HttpAction helper relative to BaseUri. Each method builds a relative path, sends
 * it, and deserializes the response body with default Newtonsoft settings before checking the
 * status. The returned ServiceResult marks the request Complete in both methods whatever the
 * status code; Data is set only when the status is 200 OK, otherwise null. Debug messages are
 * written only when debug logging is enabled.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Cloud.Interfaces;
using Zallevia.ToolSuite.SDK.Logging;
using Newtonsoft.Json;

namespace Zallevia.Cloud.Client
{
    public class LicenseHandler : HandlerBase, ILicenseHandler
    {
        private static readonly ILog Log = LogManager.GetLogger("LicenseHandler");

        /// <inheritdoc />
        public async Task<ServiceResult<IList<Ticket>>> GetWibuTicketsAsync(
            string productKey,
            IProgress<HttpProgressEventArgs> progress = default,
            CancellationToken cancellationToken = default)
        {
            // The guard keeps the debug strings from being passed to the logger when debug output
            // is off.
            if (Log.IsDebugEnabled)
            {
                Log.Debug(
                    "GetWibuTicketsAsync(string, EventHandler<ServiceResult<Ticket>>, EventHandler<HttpProgressEventArgs>, EventHandler<HttpErrorEventArgs>): void - Entered method.");
                Log.Debug(
                    "GetWibuTicketsAsync(string, EventHandler<ServiceResult<Ticket>>, EventHandler<HttpProgressEventArgs>, EventHandler<HttpErrorEventArgs>): void - Trying to retrieve all tickets for the given productkey.");
            }

            // The product key is appended as-is to a query string relative to BaseUri; for key ABC
            // the path is ?productkey=ABC.
            var relPath = "?productkey=" + productKey;

            if (Log.IsDebugEnabled)
            {
                // The logged URL masks the product key as *** so the key does not appear in log
                // output.
                Log.Debug(
                    "GetWibuTicketsAsync(string, EventHandler<ServiceResult<Ticket>>, EventHandler<HttpProgressEventArgs>, EventHandler<HttpErrorEventArgs>): void - Using request URL '?productkey=***'.");
            }

            (string responseContent, HttpStatusCode statusCode) = await HttpAction(
                       cancellationToken,
                       relPath,
                       ActionMode.Get);
            // Deserialization runs before the status check, so the body is parsed even for non-OK
            // responses.
            var result = JsonConvert.DeserializeObject<IList<Ticket>>(responseContent);

            if (Log.IsDebugEnabled)
            {
                Log.Debug(
                    $"GetWibuTicketsAsync(string, EventHandler<ServiceResult<Ticket>>, EventHandler<HttpProgressEventArgs>, EventHandler<HttpErrorEventArgs>): void - Leaving method.");
            }

            // A 201 or 204 status yields null Data even though the status type is Complete;
            // callers must check Data or the status code.
            return new ServiceResult<IList<Ticket>>()
            {
                ResponseInfo = new HttpResponseInfo(BaseUri, relPath, statusCode, HttpRequestStatusType.Complete),
                Data = statusCode == HttpStatusCode.OK ? result : null
            };
        }
        
        /// <inheritdoc />
        public async Task<ServiceResult<License>> PostWibuTicketLicenseAsync(
            string ticketId,
            PostLicense postLicense,
            IProgress<HttpProgressEventArgs> progress = default,
            CancellationToken cancellationToken = default)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug(
                    "PostWibuTicketLicenseAsync(string, PostLicense, EventHandler<ServiceResult<License>>, EventHandler<HttpProgressEventArgs>, EventHandler<HttpErrorEventArgs>): void - Entered method.");
            }

            // A null postLicense throws here before any request; ticket T1 with license id L7
            // gives T1/licenses/L7.
            var relPath = ticketId + "/licenses/" + postLicense.Id;

            if (Log.IsDebugEnabled)
            {
                Log.Debug(
                    $"PostWibuTicketLicenseAsync(string, PostLicense, EventHandler<ServiceResult<License>>, EventHandler<HttpProgressEventArgs>, EventHandler<HttpErrorEventArgs>): void - Using request URL '{relPath}'.");
            }

            (string responseContent, HttpStatusCode statusCode) = await HttpAction(
                       cancellationToken,
                       relPath,
                       ActionMode.Post,
                       JsonConvert.SerializeObject(postLicense));
            var result = JsonConvert.DeserializeObject<License>(responseContent);

            if (Log.IsDebugEnabled)
            {
                Log.Debug(
                    $"PostWibuTicketLicenseAsync(string, PostLicense, EventHandler<ServiceResult<License>>, EventHandler<HttpProgressEventArgs>, EventHandler<HttpErrorEventArgs>): void - Leaving method.");
            }

            // Same result shape as the ticket query: Data only on 200 OK.
            return new ServiceResult<License>()
            {
                ResponseInfo = new HttpResponseInfo(BaseUri, relPath, statusCode, HttpRequestStatusType.Complete),
                Data = statusCode == HttpStatusCode.OK ? result : null
            };
        }
        
    }
}
