using System;
using Zallevia.MyPS.HttpClient;
using Zallevia.MyPS.Model.Common;
using Zallevia.MyPS.Model.PostedDataModels;
using Zallevia.MyPS.Model.ResponseModels;
using log4net;
using Newtonsoft.Json;

namespace Zallevia.MyPS.ReSTClient.Services
{
    /// <summary>
    /// This class implements the <see cref="IErrorReportsService"/>.
    /// </summary>
    /// <seealso cref="IErrorReportsService" />
    /// <seealso cref="ServiceBase" />
    public sealed class ErrorReportsService : ServiceBase, IErrorReportsService
    {
        #region Members

        private static readonly ILog Log = LogManager.GetLogger("ErrorReportsService");

        #endregion
        #region Constructors

        /// <inheritdoc />
        /// <summary>
        /// Initializes a new instance of an <see cref="ServiceBase" /> class.
        /// </summary>
        /// <param name="baseUrl">The base URL.</param>
        public ErrorReportsService(Uri baseUrl) : base(baseUrl)
        {
        }

        #endregion

        /// <inheritdoc/>
        /// <summary>
        /// Post an error report to the backend.
        /// The request is performed asychnroniously. The call returns immediately and event handlers are called upon completion.
        /// </summary>
        /// <param name="report">the <see cref="PostErrorReportInfo" /> containing information about the happned error.</param>
        /// <param name="completedHandler">Method used to handle successful execution of asynch get request.</param>
        /// <param name="progressHandler">Method used to handle progress information. (optional, can be null)</param>
        /// <param name="errorHandler">Method used to handle error cases.</param>
        public void PostReportAsync(PostErrorReportInfo report, EventHandler<ServiceResult<ResourceInfo>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null)
        {
            // Any exception thrown while building the request config or constructing and starting
            // the client is caught below and reported through errorHandler only. In that case
            // completedHandler never runs, so callers must supply an errorHandler to learn about
            // the failure.
            if (Log.IsDebugEnabled)
                Log.Debug($"{nameof(PostReportAsync)}({nameof(PostErrorReportInfo)}, EventHandler<ServiceResult<IList<DocumentInfo>>>, EventHandler<ProgressEventArgs>): void - Entered method.");

            // The report is handed to configurePostRequest before the path is built. The path
            // segments are then appended in order, giving the route system/errors relative to the
            // base URL.
            var config = configurePostRequest(report);
            config.PathComponents.Add("system");
            config.PathComponents.Add("errors");
            if (Log.IsDebugEnabled)
                Log.Debug($"{nameof(PostReportAsync)}({nameof(PostErrorReportInfo)}, EventHandler<ServiceResult<IList<DocumentInfo>>>, EventHandler<ProgressEventArgs>): void - Using request URL '{config.Url}'.");

            // The result object is created before the request starts and is captured by the
            // completion callback. The callback fills it and passes it on, so every request needs
            // its own instance.
            var result = new ServiceResult<ResourceInfo>();
            try
            {
                var client = new HttpClient.HttpClient(config, (sender, info) =>
                {
                    if (Log.IsDebugEnabled)
                        Log.Debug($"{nameof(PostReportAsync)}: HttpClient host = {config.Host}");

                    // ResponseInfo is set before the status is checked. A non-successful request
                    // therefore still reaches completedHandler, with Data left null and the raw
                    // response available for inspection.
                    result.ResponseInfo = info;
                    // Unlike the GET calls, this only checks RequestStatus and not ResponseStatus
                    // == 200. Any successful request status leads to an attempt to deserialize the
                    // body.
                    if (info.RequestStatus == HttpRequestStatusType.Complete)
                    {
                        // A body that fails to deserialize is reported through errorHandler, and
                        // the early return skips completedHandler. The caller sees exactly one of
                        // the two handlers for this response.
                        try
                        {
                            // Fix unexpected end of Json string: https://github.com/JamesNK/Newtonsoft.Json/issues/223
                            string infoString = info.Data.ToString(GetContentEncoding(info.Response?.ContentType));

                            // The body is decoded with the charset from the response Content-Type
                            // before it is parsed. Response is null-conditional, so
                            // GetContentEncoding receives null when there is no response object.
                            result.Data = JsonConvert.DeserializeObject<ResourceInfo>(infoString);
                        }
                        catch (Exception e)
                        {
                            if (Log.IsDebugEnabled)
                                Log.Debug("Error occured when trying to deserialize ErrorReportInfo.");

                            errorHandler?.Invoke(this, new HttpErrorEventArgs
                            {
                                Exception = e,
                                Message = e.Message,
                                RequestConfig = info.HttpRequestConfig,
                                ResponseInfo = info
                            });
                            return;
                        }
                    }
                    completedHandler?.Invoke(this, result);
                },
                (sender, args) => progressHandler?.Invoke(this, args),
                (sender, error) => errorHandler?.Invoke(this, error));
                // Execute is expected to start the request and return. The completion, progress
                // and error callbacks above then run later, possibly on another thread than the
                // caller's.
                client.Execute();
            }
            catch (Exception e)
            {
                if (Log.IsErrorEnabled)
                    Log.Error($"{nameof(PostReportAsync)}({nameof(PostErrorReportInfo)}, EventHandler<ServiceResult<IList<DocumentInfo>>>, EventHandler<ProgressEventArgs>): void - ", e);
                // Only the exception is filled in here. RequestConfig and ResponseInfo stay unset,
                // because no response exists at this point.
                errorHandler?.Invoke(this, new HttpErrorEventArgs { Exception = e });
            }

            if (Log.IsDebugEnabled)
                Log.Debug($"{nameof(PostReportAsync)}({nameof(PostErrorReportInfo)}, EventHandler<ServiceResult<IList<DocumentInfo>>>, EventHandler<ProgressEventArgs>): void - Leaving method.");
        }
    }
}
