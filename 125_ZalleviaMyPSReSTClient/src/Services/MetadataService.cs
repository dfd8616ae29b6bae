/*
 * Reads service metadata from the backend: a version value from the version path and a list of
 * endpoint names from the endpoints path. Both methods build a GET config from ServiceBase, add
 * one path segment, create a ServiceResult that the completion lambda fills, and start the request
 * with HttpClient.Execute. Outcomes reach the caller only through its handlers, and progress and
 * error callbacks are wrapped so those handlers get this service as sender. The static logger is
 * the only shared state.
 */
using System;
using System.Collections.Generic;
using Zallevia.MyPS.HttpClient;
using Zallevia.MyPS.Model.Common;
using log4net;
using Newtonsoft.Json;

namespace Zallevia.MyPS.ReSTClient.Services
{
    /// <summary>
    /// This class implements the <see cref="IMetadataService"/>.
    /// </summary>
    /// <seealso cref="IMetadataService" />
    /// <seealso cref="ServiceBase" />
    public class MetadataService : ServiceBase, IMetadataService
    {
        #region Members

        /// <summary>
        /// Named logger shared by all instances; calls are guarded by level checks so strings are
        /// built only when needed.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("MetadataService");

        #endregion
        #region Constructors

        /// <inheritdoc />
        /// <summary>
        /// Initializes a new instance of an <see cref="ServiceBase" /> class.
        /// </summary>
        /// <param name="baseUrl">The base URL.</param>
        public MetadataService(Uri baseUrl) : base(baseUrl)
        {
        }

        #endregion

        /// <inheritdoc />
        /// <summary>
        /// Gets the version asynchronously.
        /// The request is performed asychnroniously. The call returns immediately and event handlers are called upon completion.
        /// </summary>
        /// <param name="completedHandler">The completed handler.</param>
        /// <param name="progressHandler">The progress handler.</param>
        /// <param name="errorHandler">The error handler.</param>
        public void GetVersionAsync(EventHandler<ServiceResult<Version>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null)
        {
            if (Log.IsDebugEnabled)
                Log.Debug($"GetVersion(EventHandler<ServiceResult<{nameof(Version)}>>, EventHandler<ProgressEventArgs>): void - Entered method.");

            // Built outside the try, so a failure creating the config reaches the caller directly
            // rather than errorHandler.
            var config = configureGetRequest();
            // One segment, so the request targets version directly under the base URL.
            config.PathComponents.Add("version");

            if (Log.IsDebugEnabled)
                Log.Debug($"GetVersion(EventHandler<ServiceResult<{nameof(Version)}>>, EventHandler<ProgressEventArgs>): void - Using request URL '{config.Url}'.");

            // One result per call, captured and filled by the completion lambda.
            var result = new ServiceResult<Version>();
            try
            {
                var client = new HttpClient.HttpClient(config,
                    (sender, info) =>
                    {
                        // Stored before the status check so the caller can read the response even
                        // when Data stays empty.
                        result.ResponseInfo = info;
                        // Only a completed 200 response fills Data; a completed 500, for example,
                        // leaves Data null and still reaches completedHandler.
                        if (info.RequestStatus == HttpRequestStatusType.Complete && info.ResponseStatus == 200)
                        {
                            // The body is deserialized without a try/catch. A parse error leaves
                            // the completion callback, and HttpClient reports it to errorHandler.
                            var deserializedVersion =
                                JsonConvert.DeserializeObject<Version>(
                                    info.Data.ToString(GetContentEncoding(info.Response?.ContentType)));

                            result.Data = deserializedVersion;
                        }
                        // Runs for every outcome of this lambda that does not throw, so callers
                        // check Data or ResponseInfo rather than assume success.
                        completedHandler?.Invoke(this, result);
                    },
                    (sender, progess) =>
                    {
                        // Wrapping replaces the sender with this service before the caller's
                        // handler sees the progress args.
                        progressHandler?.Invoke(this, progess);
                    },
                    (sender, error) =>
                    {
                        // Same wrapping for errors, so error handlers also see this service as
                        // sender.
                        errorHandler?.Invoke(this, error);
                    });
                // Starts the request; the lambdas above handle the outcome.
                client.Execute();
            }
            catch (Exception e)
            {
                if (Log.IsErrorEnabled)
                    Log.Error($"GetVersion(EventHandler<ServiceResult<{nameof(Version)}>>, EventHandler<ProgressEventArgs>) void - ", e);
                // Only Exception is set; no request config or response is tied to this failure.
                errorHandler?.Invoke(this, new HttpErrorEventArgs { Exception = e });
            }

            if (Log.IsDebugEnabled)
                Log.Debug($"GetVersion(EventHandler<ServiceResult<{nameof(Version)}>>, EventHandler<ProgressEventArgs>): void - Leaving method.");
        }

        /// <inheritdoc />
        /// <summary>
        /// Gets the endpoints asynchronously.
        /// The request is performed asychnroniously. The call returns immediately and event handlers are called upon completion.
        /// </summary>
        /// <param name="completedHandler">The completed handler.</param>
        /// <param name="progressHandler">The progress handler.</param>
        /// <param name="errorHandler">The error handler.</param>
        public void GetEndpointsAsync(EventHandler<ServiceResult<IList<string>>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null)
        {
            if (Log.IsDebugEnabled)
                Log.Debug("GetEndpoints(EventHandler<ServiceResult<IList<string>>>, EventHandler<ProgressEventArgs>): void - Entered method.");

            // Built outside the try, as in GetVersionAsync.
            var config = configureGetRequest();
            // One segment, so the request targets endpoints directly under the base URL.
            config.PathComponents.Add("endpoints");

            if (Log.IsDebugEnabled)
                Log.Debug($"GetEndpoints(EventHandler<ServiceResult<IList<string>>>, EventHandler<ProgressEventArgs>): void - Using request URL '{config.Url}'.");

            // Holds the endpoint list, filled by the completion lambda.
            var result = new ServiceResult<IList<string>>();
            try
            {
                var client = new HttpClient.HttpClient(config,
                    (sender, info) =>
                    {
                        result.ResponseInfo = info;
                        // Same rule as GetVersionAsync: Data is set only for a completed 200
                        // response.
                        if (info.RequestStatus == HttpRequestStatusType.Complete && info.ResponseStatus == 200)
                        {
                            // Parsed as a JSON array of strings, without a try/catch around it.
                            var deserializedEndpoints =
                                JsonConvert.DeserializeObject<IList<string>>(
                                    info.Data.ToString(GetContentEncoding(info.Response?.ContentType)));

                            result.Data = deserializedEndpoints;
                        }
                        // Called whether or not Data was filled.
                        completedHandler?.Invoke(this, result);
                    },
                    (sender, progess) =>
                    {
                        progressHandler?.Invoke(this, progess);
                    },
                    (sender, error) =>
                    {
                        errorHandler?.Invoke(this, error);
                    });
                // Starts the request; results come back through the lambdas above.
                client.Execute();
            }
            catch (Exception e)
            {
                if (Log.IsErrorEnabled)
                    Log.Error("GetEndpoints(EventHandler<ServiceResult<IList<string>>>, EventHandler<ProgressEventArgs>) void - ", e);
                // Only Exception is set on the args passed to the caller.
                errorHandler?.Invoke(this, new HttpErrorEventArgs { Exception = e });
            }

            if (Log.IsDebugEnabled)
                Log.Debug("GetEndpoints(EventHandler<ServiceResult<IList<string>>>, EventHandler<ProgressEventArgs>): void - Leaving method.");
        }
    }
}
