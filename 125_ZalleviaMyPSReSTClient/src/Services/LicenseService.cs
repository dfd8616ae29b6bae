/*
 * Fetches and posts licensing data under the wibu/tickets path of the backend: a ticket list
 * filtered by product key, one ticket, a ticket's licenses, one license, and a posted license.
 * Every method follows the same flow. It builds a request config from ServiceBase, appends path
 * segments in order, creates a ServiceResult that the completion lambda fills, then hands config
 * and callbacks to HttpClient and calls Execute. Data, progress and errors reach the caller only
 * through its handlers. The static logger is the only shared state; each call owns its own config
 * and result.
 */
using System;
using System.Collections.Generic;
using Zallevia.MyPS.HttpClient;
using Zallevia.MyPS.Model.Common;
using Zallevia.MyPS.Model.PostedDataModels;
using Zallevia.MyPS.Model.ResponseModels;
using Zallevia.MyPS.Model.ResponseModels.WibuLicensing;
using log4net;
using Newtonsoft.Json;

namespace Zallevia.MyPS.ReSTClient.Services
{
    /// <summary>
    /// This class implements the <see cref="ILicenseService"/>.
    /// </summary>
    /// <seealso cref="ILicenseService" />
    /// <seealso cref="ServiceBase" />
    public class LicenseService : ServiceBase, ILicenseService
    {
        #region Members

        /// <summary>
        /// Named logger shared by all instances; every log call below sits behind a level check, so
        /// the long interpolated strings are only built when that level is on.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("LicenseService");

        #endregion
        #region Constructors

        /// <inheritdoc />
        /// <summary>
        /// Initializes a new instance of an <see cref="ServiceBase" /> class.
        /// </summary>
        /// <param name="baseUrl">The base URL.</param>
        public LicenseService(Uri baseUrl) : base(baseUrl)
        {
        }

        #endregion

        /// <inheritdoc />
        /// <summary>
        /// Gets the wibu tickets containing licenseinformation asynchronously.
        /// The request is performed asychnroniously. The call returns immediately and event handlers are called upon completion.
        /// </summary>
        /// <param name="productKey">The product key.</param>
        /// <param name="completedHandler">The completed handler.</param>
        /// <param name="progressHandler">The progress handler.</param>
        /// <param name="errorHandler">The error handler.</param>
        public void GetWibuTicketsAsync(string productKey, EventHandler<ServiceResult<IList<Ticket>>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null)
        {
            // Both entry messages share one level check; the second records the product key so a
            // failed lookup can be matched to its input.
            if (Log.IsDebugEnabled)
            {
                Log.Debug(
                    $"{nameof(GetWibuTicketsAsync)}(string, EventHandler<ServiceResult<{nameof(Ticket)}>>, EventHandler<{nameof(HttpProgressEventArgs)}>, EventHandler<{nameof(HttpErrorEventArgs)}>): void - Entered method.");

                Log.Debug(
                    $"{nameof(GetWibuTicketsAsync)}(string, EventHandler<ServiceResult<{nameof(Ticket)}>>, EventHandler<{nameof(HttpProgressEventArgs)}>, EventHandler<{nameof(HttpErrorEventArgs)}>): void - Trying to retrieve all tickets for productkey '{productKey}'.");
            }

            // The config is built before the try block, so an exception from configureGetRequest
            // or from adding segments reaches the caller directly instead of errorHandler.
            var config = configureGetRequest();

            // Segments are appended in this order and form the path under the base URL; the list
            // request has no id segment.
            config.PathComponents.Add("wibu");
            config.PathComponents.Add("tickets");
            // The product key goes in as a request parameter named productkey rather than a path
            // segment, so the same wibu/tickets path returns tickets filtered by key; the key is
            // not checked for null or empty here.
            config.Parameters.Add("productkey", productKey);

            // Logged after every segment and parameter is added, so the message shows the URL as
            // the config reports it at this point.
            if (Log.IsDebugEnabled)
                Log.Debug($"{nameof(GetWibuTicketsAsync)}(string, EventHandler<ServiceResult<{nameof(Ticket)}>>, EventHandler<{nameof(HttpProgressEventArgs)}>, EventHandler<{nameof(HttpErrorEventArgs)}>): void - Using request URL '{config.Url}'.");

            // One result object per call, captured by the completion lambda, which fills it and
            // hands that same instance to completedHandler.
            var result = new ServiceResult<IList<Ticket>>();
            // The try covers only creating the client and calling Execute, turning a failure
            // thrown there into an errorHandler call.
            try
            {
                // The completion lambda is the only place the response becomes data;
                // progressHandler and errorHandler are handed to HttpClient as they are, so the
                // sender they see is whatever HttpClient passes, not this service, unlike the
                // wrapped callbacks in PostWibuTicketLicenseAsync.
                var client = new HttpClient.HttpClient(config,
                    (sender, info) =>
                    {
                        // Host is read from the config the lambda closed over, not from the
                        // response info.
                        if (Log.IsDebugEnabled)
                            Log.Debug($"{nameof(GetWibuTicketsAsync)}(string, EventHandler<ServiceResult<{nameof(Ticket)}>>, EventHandler<{nameof(HttpProgressEventArgs)}>, EventHandler<{nameof(HttpErrorEventArgs)}>): void - HttpClient host = {config.Host}");

                        // ResponseInfo is stored before the status check, so the caller can read
                        // status and response even when Data stays empty.
                        result.ResponseInfo = info;
                        // Data is filled only for a completed request with status 200; a completed
                        // request answered with 404 skips this block, leaves Data null and still
                        // reaches completedHandler below.
                        if (info.RequestStatus == HttpRequestStatusType.Complete && info.ResponseStatus == 200)
                        {
                            // The body is turned into a string with the encoding
                            // GetContentEncoding picks from the response content type (null when
                            // there is no Response), then parsed as a list of Ticket; a parse
                            // exception is not caught inside this lambda.
                            var deserializedLicense =
                                JsonConvert.DeserializeObject<IList<Ticket>>(
                                    info.Data.ToString(GetContentEncoding(info.Response?.ContentType)));

                            result.Data = deserializedLicense;
                        }
                        // completedHandler runs on every path through this lambda that does not
                        // throw, successful or not, so a caller has to check Data for null or the
                        // status in ResponseInfo itself.
                        completedHandler?.Invoke(this, result);
                    },
                    progressHandler,
                    errorHandler);
                // Execute starts the request; the response is handled only through the lambdas
                // passed above.
                client.Execute();
            }
            catch (Exception e)
            {
                // Errors are logged with the exception attached before the caller is told.
                if (Log.IsErrorEnabled)
                    Log.Error(
                        $"{nameof(GetWibuTicketsAsync)}(string, EventHandler<ServiceResult<{nameof(Ticket)}>>, EventHandler<{nameof(HttpProgressEventArgs)}>, EventHandler<{nameof(HttpErrorEventArgs)}>): void - ",
                        e);
                // Only Exception is set on these args; Message, RequestConfig and ResponseInfo
                // stay unset because no request config or response is tied to this failure.
                errorHandler?.Invoke(this, new HttpErrorEventArgs { Exception = e });
            }

            // Reached on both the normal and the catch path, since the catch block does not
            // return.
            if (Log.IsDebugEnabled)
                Log.Debug($"{nameof(GetWibuTicketsAsync)}(string, EventHandler<ServiceResult<{nameof(Ticket)}>>, EventHandler<{nameof(HttpProgressEventArgs)}>, EventHandler<{nameof(HttpErrorEventArgs)}>): void - Leaving method.");
        }

        /// <inheritdoc />
        /// <summary>
        /// Gets the wibu ticket containing licenseinformation asynchronously.
        /// The request is performed asychnroniously. The call returns immediately and event handlers are called upon completion.
        /// </summary>
        /// <param name="ticketId">Id of the ticket.</param>
        /// <param name="completedHandler">The completed handler.</param>
        /// <param name="progressHandler">The progress handler.</param>
        /// <param name="errorHandler">The error handler.</param>
        public void GetWibuTicketAsync(string ticketId, EventHandler<ServiceResult<Ticket>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null)
        {
            // The second message records the ticket id so a failed lookup can be traced back to
            // its input.
            if (Log.IsDebugEnabled)
            {
                Log.Debug(
                    $"{nameof(GetWibuTicketsAsync)}(string, EventHandler<ServiceResult<{nameof(Ticket)}>>, EventHandler<{nameof(HttpProgressEventArgs)}>, EventHandler<{nameof(HttpErrorEventArgs)}>): void - Entered method.");

                Log.Debug(
                    $"{nameof(GetWibuTicketsAsync)}(string, EventHandler<ServiceResult<{nameof(Ticket)}>>, EventHandler<{nameof(HttpProgressEventArgs)}>, EventHandler<{nameof(HttpErrorEventArgs)}>): void - Trying to retrieve ticket with id '{ticketId}'.");
            }

            // As in the list call, the config is built outside the try, so a failure here reaches
            // the caller rather than errorHandler.
            var config = configureGetRequest();

            config.PathComponents.Add("wibu");
            config.PathComponents.Add("tickets");
            // The ticket id becomes its own path segment, e.g. id 'T1' gives wibu/tickets/T1; it
            // is not checked for null or empty before being appended.
            config.PathComponents.Add(ticketId);

            if (Log.IsDebugEnabled)
                Log.Debug($"{nameof(GetWibuTicketsAsync)}(string, EventHandler<ServiceResult<{nameof(Ticket)}>>, EventHandler<{nameof(HttpProgressEventArgs)}>, EventHandler<{nameof(HttpErrorEventArgs)}>): void - Using request URL '{config.Url}'.");

            // Typed as a single Ticket, so the body is expected to be one JSON object rather than
            // an array.
            var result = new ServiceResult<Ticket>();
            try
            {
                var client = new HttpClient.HttpClient(config,
                    (sender, info) =>
                    {
                        if (Log.IsDebugEnabled)
                            Log.Debug($"{nameof(GetWibuTicketAsync)}(string, EventHandler<ServiceResult<{nameof(License)}>>, EventHandler<{nameof(HttpProgressEventArgs)}>, EventHandler<{nameof(HttpErrorEventArgs)}>): void - HttpClient host = {config.Host}");

                        // Stored first so the response is visible to the caller whatever its
                        // status.
                        result.ResponseInfo = info;
                        // Same rule as the list call: Data is set only for a completed 200
                        // response; otherwise completedHandler still runs with Data left null.
                        if (info.RequestStatus == HttpRequestStatusType.Complete && info.ResponseStatus == 200)
                        {
                            // Parsed without a try/catch, so malformed JSON throws out of the
                            // lambda and completedHandler is not reached for that response.
                            var deserializedLicense =
                                JsonConvert.DeserializeObject<Ticket>(
                                    info.Data.ToString(GetContentEncoding(info.Response?.ContentType)));

                            result.Data = deserializedLicense;
                        }
                        // Called with the same result instance created above.
                        completedHandler?.Invoke(this, result);
                    },
                    progressHandler,
                    errorHandler);
                // Starts the request; results arrive through the lambda above.
                client.Execute();
            }
            catch (Exception e)
            {
                if (Log.IsErrorEnabled)
                    Log.Error($"{nameof(GetWibuTicketAsync)}(string, EventHandler<ServiceResult<{nameof(License)}>>, EventHandler<{nameof(HttpProgressEventArgs)}>, EventHandler<{nameof(HttpErrorEventArgs)}>): void - ", e);
                // Carries only the exception, as in the other GET methods.
                errorHandler?.Invoke(this, new HttpErrorEventArgs { Exception = e });
            }

            if (Log.IsDebugEnabled)
                Log.Debug($"{nameof(GetWibuTicketAsync)}(string, EventHandler<ServiceResult<{nameof(License)}>>, EventHandler<{nameof(HttpProgressEventArgs)}>, EventHandler<{nameof(HttpErrorEventArgs)}>): void - Leaving method.");
        }

        /// <inheritdoc />
        /// <summary>
        /// Gets the wibu ticket licenses asynchronously.
        /// The request is performed asychnroniously. The call returns immediately and event handlers are called upon completion.
        /// </summary>
        /// <param name="ticketId">The ticket identifier.</param>
        /// <param name="completedHandler">The completed handler.</param>
        /// <param name="progressHandler">The progress handler.</param>
        /// <param name="errorHandler">The error handler.</param>
        public void GetWibuTicketLicensesAsync(string ticketId, EventHandler<ServiceResult<List<License>>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null)
        {
            // The second message records the ticket id whose licenses are requested.
            if (Log.IsDebugEnabled)
            {
                Log.Debug(
                    $"{nameof(GetWibuTicketLicensesAsync)}(string, EventHandler<ServiceResult<List<{nameof(License)}>>>, EventHandler<{nameof(HttpProgressEventArgs)}>, EventHandler<{nameof(HttpErrorEventArgs)}>): void - Entered method.");

                Log.Debug(
                    $"{nameof(GetWibuTicketLicensesAsync)}(string, EventHandler<ServiceResult<List<{nameof(License)}>>>, EventHandler<{nameof(HttpProgressEventArgs)}>, EventHandler<{nameof(HttpErrorEventArgs)}>): void - Trying to retrieve licenses for ticket with id '{ticketId}'.");
            }

            // Built outside the try, so a failure here reaches the caller directly.
            var config = configureGetRequest();

            config.PathComponents.Add("wibu");
            config.PathComponents.Add("tickets");
            config.PathComponents.Add(ticketId);
            // Order matters: ticket id first, then the fixed licenses segment, e.g. ticketId 'T1'
            // gives wibu/tickets/T1/licenses, the collection of that ticket's licenses.
            config.PathComponents.Add("licenses");

            if (Log.IsDebugEnabled)
                Log.Debug($"{nameof(GetWibuTicketLicensesAsync)}(string, EventHandler<ServiceResult<List<{nameof(License)}>>>, EventHandler<{nameof(HttpProgressEventArgs)}>, EventHandler<{nameof(HttpErrorEventArgs)}>): void - Using request URL '{config.Url}'.");

            // Uses List<License> to match the handler type callers pass in; JsonConvert then
            // creates a concrete List directly.
            var result = new ServiceResult<List<License>>();
            try
            {
                var client = new HttpClient.HttpClient(config,
                    (sender, info) =>
                    {
                        if (Log.IsDebugEnabled)
                            Log.Debug($"{nameof(GetWibuTicketLicensesAsync)}(string, EventHandler<ServiceResult<List<{nameof(License)}>>>, EventHandler<{nameof(HttpProgressEventArgs)}>, EventHandler<{nameof(HttpErrorEventArgs)}>): void - HttpClient host = {config.Host}");

                        result.ResponseInfo = info;
                        // Data is set only for a completed request with status 200; any other
                        // outcome leaves it null.
                        if (info.RequestStatus == HttpRequestStatusType.Complete && info.ResponseStatus == 200)
                        {
                            // Parsed as an array of License objects, without a try/catch around
                            // it.
                            var deserializedLicense =
                                JsonConvert.DeserializeObject<List<License>>(
                                    info.Data.ToString(GetContentEncoding(info.Response?.ContentType)));

                            result.Data = deserializedLicense;
                        }
                        // Runs whether or not Data was filled.
                        completedHandler?.Invoke(this, result);
                    },
                    progressHandler,
                    errorHandler);
                // Starts the request; the lambdas above handle the outcome.
                client.Execute();
            }
            catch (Exception e)
            {
                if (Log.IsErrorEnabled)
                    Log.Error($"{nameof(GetWibuTicketLicensesAsync)}(string, EventHandler<ServiceResult<List<{nameof(License)}>>>, EventHandler<{nameof(HttpProgressEventArgs)}>, EventHandler<{nameof(HttpErrorEventArgs)}>): void - ", e);
                // Only Exception is set on the args passed to the caller.
                errorHandler?.Invoke(this, new HttpErrorEventArgs { Exception = e });
            }

            if (Log.IsDebugEnabled)
                Log.Debug($"{nameof(GetWibuTicketLicensesAsync)}(string, EventHandler<ServiceResult<List<{nameof(License)}>>>, EventHandler<{nameof(HttpProgressEventArgs)}>, EventHandler<{nameof(HttpErrorEventArgs)}>): void - Leaving method.");
        }

        /// <inheritdoc />
        /// <summary>
        /// Gets the wibu ticket license asynchronously.
        /// The request is performed asychnroniously. The call returns immediately and event handlers are called upon completion.
        /// </summary>
        /// <param name="ticketId">The ticket identifier.</param>
        /// <param name="licenseId">The license identifier.</param>
        /// <param name="completedHandler">The completed handler.</param>
        /// <param name="progressHandler">The progress handler.</param>
        /// <param name="errorHandler">The error handler.</param>
        public void GetWibuTicketLicenseAsync(string ticketId, string licenseId, EventHandler<ServiceResult<License>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null)
        {
            // Entry logging records both ids so a failed lookup can be matched to its inputs.
            if (Log.IsDebugEnabled)
            {
                Log.Debug(
                    $"{nameof(GetWibuTicketLicenseAsync)}(string, string, EventHandler<ServiceResult<{nameof(License)}>>, EventHandler<{nameof(HttpProgressEventArgs)}>, EventHandler<{nameof(HttpErrorEventArgs)}>): void - Entered method.");

                Log.Debug(
                    $"{nameof(GetWibuTicketLicenseAsync)}(string, string, EventHandler<ServiceResult<{nameof(License)}>>, EventHandler<{nameof(HttpProgressEventArgs)}>, EventHandler<{nameof(HttpErrorEventArgs)}>): void - Trying to retrieve license '{licenseId}' for ticket with id '{ticketId}'.");
            }

            // Built outside the try, so a failure here reaches the caller directly.
            var config = configureGetRequest();

            config.PathComponents.Add("wibu");
            config.PathComponents.Add("tickets");
            config.PathComponents.Add(ticketId);
            config.PathComponents.Add("licenses");
            // Both ids become segments, e.g. 'T1' and 'L2' give wibu/tickets/T1/licenses/L2;
            // swapping the arguments would address a different resource with no error raised here.
            config.PathComponents.Add(licenseId);

            if (Log.IsDebugEnabled)
                Log.Debug($"{nameof(GetWibuTicketLicenseAsync)}(string, string, EventHandler<ServiceResult<{nameof(License)}>>, EventHandler<{nameof(HttpProgressEventArgs)}>, EventHandler<{nameof(HttpErrorEventArgs)}>): void - Using request URL '{config.Url}'.");

            // A single License result, filled by the completion lambda.
            var result = new ServiceResult<License>();
            try
            {
                var client = new HttpClient.HttpClient(config,
                    (sender, info) =>
                    {
                        if (Log.IsDebugEnabled)
                            Log.Debug($"{nameof(GetWibuTicketLicenseAsync)}(string, string, EventHandler<ServiceResult<{nameof(License)}>>, EventHandler<{nameof(HttpProgressEventArgs)}>, EventHandler<{nameof(HttpErrorEventArgs)}>): void - HttpClient host = {config.Host}");

                        result.ResponseInfo = info;
                        // Same rule as the other GET methods: only a completed 200 response fills
                        // Data.
                        if (info.RequestStatus == HttpRequestStatusType.Complete && info.ResponseStatus == 200)
                        {
                            // The body is decoded with the response's content encoding and parsed
                            // as one License object, without a try/catch.
                            var deserializedLicense =
                                JsonConvert.DeserializeObject<License>(
                                    info.Data.ToString(GetContentEncoding(info.Response?.ContentType)));

                            result.Data = deserializedLicense;
                        }
                        // Runs whether or not Data was filled.
                        completedHandler?.Invoke(this, result);
                    },
                    progressHandler,
                    errorHandler);
                client.Execute();
            }
            catch (Exception e)
            {
                if (Log.IsErrorEnabled)
                    Log.Error($"{nameof(GetWibuTicketLicenseAsync)}(string, string, EventHandler<ServiceResult<{nameof(License)}>>, EventHandler<{nameof(HttpProgressEventArgs)}>, EventHandler<{nameof(HttpErrorEventArgs)}>): void - ", e);
                // Only Exception is set on the args passed to the caller.
                errorHandler?.Invoke(this, new HttpErrorEventArgs { Exception = e });
            }

            // Reached on both the normal and the catch path.
            if (Log.IsDebugEnabled)
                Log.Debug($"{nameof(GetWibuTicketLicensesAsync)}(string, EventHandler<ServiceResult<List<{nameof(License)}>>>, EventHandler<{nameof(HttpProgressEventArgs)}>, EventHandler<{nameof(HttpErrorEventArgs)}>): void - Leaving method.");
        }

        /// <inheritdoc />
        /// <summary>
        /// Posts the wibu ticket license asynchronously.
        /// The request is performed asychnroniously. The call returns immediately and event handlers are called upon completion.
        /// </summary>
        /// <param name="ticketId">The ticket identifier.</param>
        /// <param name="postLicense">The post license.</param>
        /// <param name="completedHandler">The completed handler.</param>
        /// <param name="progressHandler">The progress handler.</param>
        /// <param name="errorHandler">The error handler.</param>
        public void PostWibuTicketLicenseAsync(string ticketId, PostLicense postLicense, EventHandler<ServiceResult<License>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null)
        {
            // Entry log; the level check avoids building the string when debug is off.
            if (Log.IsDebugEnabled)
                Log.Debug($"{nameof(PostWibuTicketLicenseAsync)}(string, {nameof(PostLicense)}, EventHandler<ServiceResult<{nameof(License)}>>, EventHandler<{nameof(HttpProgressEventArgs)}>, EventHandler<{nameof(HttpErrorEventArgs)}>): void - Entered method.");

            // configurePostRequest receives the posted object, so the body is prepared from
            // postLicense before any path segment is added; the same object also supplies the last
            // segment below.
            var config = configurePostRequest(postLicense);
            config.PathComponents.Add("wibu");
            config.PathComponents.Add("tickets");
            config.PathComponents.Add(ticketId);
            config.PathComponents.Add("licenses");
            // The license's own Id names the target, so path and body come from the same object; a
            // null postLicense fails at or before this line, outside the try, and the exception
            // reaches the caller instead of errorHandler.
            config.PathComponents.Add(postLicense.Id);

            if (Log.IsDebugEnabled)
                Log.Debug($"{nameof(PostWibuTicketLicenseAsync)}(string, {nameof(PostLicense)}, EventHandler<ServiceResult<{nameof(License)}>>, EventHandler<{nameof(HttpProgressEventArgs)}>, EventHandler<{nameof(HttpErrorEventArgs)}>): void - Using request URL '{config.Url}'.");

            // The result is created before the client so the completion lambda can fill it.
            var result = new ServiceResult<License>();
            try
            {
                // Unlike the GET methods, the progress and error callbacks are wrapped below so
                // the caller's handlers receive this service as sender.
                var client = new HttpClient.HttpClient(config, (sender, info) =>
                {
                    if (Log.IsDebugEnabled)
                        Log.Debug($"{nameof(PostWibuTicketLicenseAsync)}: HttpClient host = {config.Host}");

                    // Stored before parsing so ResponseInfo is set even if parsing fails.
                    result.ResponseInfo = info;
                    // Only RequestStatus is checked, not the HTTP status, so a completed non-200
                    // body is also parsed as a License; a body that does not fit either
                    // deserializes with whatever fields match or throws into the catch below.
                    if (info.RequestStatus == HttpRequestStatusType.Complete)
                    {
                        // Unlike the GET methods, parsing is guarded here, so a bad body is
                        // reported instead of escaping the lambda.
                        try
                        {
                            // Fix unexpected end of Json string: https://github.com/JamesNK/Newtonsoft.Json/issues/223
                            string infoString = info.Data.ToString(GetContentEncoding(info.Response?.ContentType));

                            result.Data = JsonConvert.DeserializeObject<License>(infoString);
                        }
                        catch (Exception e)
                        {
                            // Logged at debug level only; the full exception goes to errorHandler
                            // below.
                            if (Log.IsDebugEnabled)
                                Log.Debug("Error occured when trying to deserialize ErrorReportInfo.");

                            // The error args carry the exception, its message, the request config
                            // and the response info, so the caller can see what came back.
                            errorHandler?.Invoke(this, new HttpErrorEventArgs
                            {
                                Exception = e,
                                Message = e.Message,
                                RequestConfig = info.HttpRequestConfig,
                                ResponseInfo = info
                            });
                            // Returning here skips completedHandler, so for one response the
                            // caller gets either the error or the result, not both.
                            return;
                        }
                    }
                    // Reached for a parsed response and for any request whose status is not
                    // Complete; in that second case Data stays null.
                    completedHandler?.Invoke(this, result);
                },
                (sender, args) => progressHandler?.Invoke(this, args),
                (sender, error) => errorHandler?.Invoke(this, error));
                // Starts the request; the lambdas above handle the outcome.
                client.Execute();
            }
            catch (Exception e)
            {
                // Failures from creating the client or from Execute are logged with the exception.
                if (Log.IsErrorEnabled)
                    Log.Error($"{nameof(PostWibuTicketLicenseAsync)}(string, {nameof(PostLicense)}, EventHandler<ServiceResult<{nameof(License)}>>, EventHandler<{nameof(HttpProgressEventArgs)}>, EventHandler<{nameof(HttpErrorEventArgs)}>): void - ", e);
                // Only Exception is set here, unlike the richer args built for parse failures.
                errorHandler?.Invoke(this, new HttpErrorEventArgs { Exception = e });
            }

            // Reached on both the normal and the catch path.
            if (Log.IsDebugEnabled)
                Log.Debug($"{nameof(PostWibuTicketLicenseAsync)}(string, {nameof(PostLicense)}, EventHandler<ServiceResult<{nameof(License)}>>, EventHandler<{nameof(HttpProgressEventArgs)}>, EventHandler<{nameof(HttpErrorEventArgs)}>): void - Leaving method.");
        }
    }
}
