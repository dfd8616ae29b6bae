using System;
using Zallevia.MyPS.HttpClient;
using Zallevia.MyPS.Model;
using Zallevia.MyPS.Model.Common;
using Zallevia.MyPS.Model.PageableResponseModels;
using Zallevia.MyPS.Model.PostedDataModels;
using Zallevia.MyPS.Model.QueryModels;
using Zallevia.MyPS.Model.ResponseModels;

namespace Zallevia.MyPS.Contract
{
    /// <summary>
    /// Contract interface to handle System-Requests.
    /// </summary>
    public interface ISystemApiHandler
    {
        /// <summary>
        /// Sends an error report to the server.
        /// </summary>
        /// <param name="report">The error report information.</param>
        /// <param name="completedHandler">The callback handler.</param>
        /// <param name="progressHandler">The progress callback handler.</param>
        /// <param name="errorHandler">The error callback handler.</param>
        void PostReportAsync(PostErrorReportInfo report, EventHandler<ServiceResult<ResourceInfo>> completedHandler,
            EventHandler<HttpProgressEventArgs> progressHandler = null,
            EventHandler<HttpErrorEventArgs> errorHandler = null);
    }
}
