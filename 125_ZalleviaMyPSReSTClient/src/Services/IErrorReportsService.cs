namespace Zallevia.MyPS.ReSTClient.Services
{
    using System;

    using MyPS.HttpClient;
    using MyPS.Model.Common;

    using MyPS.Model.PostedDataModels;
    using MyPS.Model.ResponseModels;

    /// <summary>
    /// Rest service for posting error report.
    /// </summary>
    public interface IErrorReportsService : IServiceBase
    {
        /// <summary>
        /// Posts the report asynchronous.
        /// </summary>
        /// <param name="report">The report.</param>
        /// <param name="completedHandler">Handler to be called upon request completion.</param>
        /// <param name="progressHandler">Handler to be called upon request progress.</param>
        /// <param name="errorHandler">Handler to be called upon request error.</param>
        void PostReportAsync(PostErrorReportInfo report, EventHandler<ServiceResult<ResourceInfo>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null);
    }
}
