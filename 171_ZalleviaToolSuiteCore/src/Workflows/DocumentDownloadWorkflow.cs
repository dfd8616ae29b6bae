using Zallevia.Cloud.Interfaces;
using System;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.ToolSuite.Core.Common;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Workflows;
using IContentHandler = Zallevia.MyProjects.Facade.Interfaces.IContentHandler;

namespace Zallevia.ToolSuite.Core.Workflows
{
    /// <summary>
    /// Workflow for document download.
    /// </summary>
    /// <seealso cref="Zallevia.ToolSuite.SDK.Workflows.Workflow" />
    public class DocumentDownloadWorkflow : Workflow
    {
        /// <summary>
        /// The content handler.
        /// </summary>
        private readonly IContentHandler _contentHandler;

        /// <summary>
        /// Value, if no messages shall be shown
        /// </summary>
        private readonly bool _silent;

        private readonly Func<ServiceResult<IBuffer>, Task> _completedHandlerAsync;

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentDownloadWorkflow" /> class.
        /// </summary>
        /// <param name="contentHandler">The content handler.</param>
        /// <param name="downloadInfo">The download info object.</param>
        /// <param name="silent">Value, if no messages shall be shown</param>
        /// <param name="completedHandlerAsync">Handler called when the download has completed.</param>
        public DocumentDownloadWorkflow(
            IContentHandler contentHandler,
            DocumentDownloadInfo downloadInfo,
            bool silent = false,
            Func<ServiceResult<IBuffer>, Task> completedHandlerAsync = null)
        {
            _contentHandler = contentHandler;
            DocumentDownloadInfo = downloadInfo;
            _silent = silent;
            _completedHandlerAsync = completedHandlerAsync;
        }

        /// <summary>
        /// Object that contains the information about the concrete download and display it.
        /// </summary>
        protected DocumentDownloadInfo DocumentDownloadInfo { get; }

        /// <summary>
        /// Performs the actual main workflow execution.
        /// </summary>
        /// <returns><c>True</c> if the main execution was successful and shall continue, else <c>False</c></returns>
        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            ServiceResult<IBuffer> result = null;
            try
            {
                // The busy flag is cleared in the inner finally, before the completion handler
                // runs, even when the request throws.
                DocumentDownloadInfo.IsDownloading = true;
                try
                {
                    DocumentDownloadInfo.ActionText = Resources.SuiteCore_DownloadDoc;
                    // Progress posts to the context it was created on, so the bound properties
                    // update on that thread; 42.25 shows as "42.3%".
                    IProgress<HttpProgressEventArgs> progress =
                        new Progress<HttpProgressEventArgs>(args =>
                        {
                            DocumentDownloadInfo.ProgressValue = string.Format("{0:F1}%", args.Percentage);
                            DocumentDownloadInfo.ProgressInt = args.Percentage;
                        });
                    result = await _contentHandler
                        .GetContentCachedAsync(DocumentDownloadInfo.DocumentInfo, progress);
                }
                finally
                {
                    DocumentDownloadInfo.IsDownloading = false;
                }
                // The completion handler sees the result before it is disposed in the outer
                // finally and before any failure is reported.
                await OnCompletedAsync(result);
                // Either a completed request status or HTTP 200 marks the document as held
                // locally.
                if (result?.ResponseInfo != null && (result.ResponseInfo.RequestStatus == HttpRequestStatusType.Complete ||
                                                     result.ResponseInfo.ResponseStatus == 200))
                {
                    // local save ok!
                    DocumentDownloadInfo.Tags.Add(DocumentDownloadInfo.TagLocal);
                }
                // Success depends on data being present, not on the status check above.
                if (result?.Data != null)
                {
                    LastError = string.Empty;
                    return true;
                }
                // The error text comes from the HTTP status when response info exists; otherwise a
                // generic text is used.
                LastError = result?.ResponseInfo != null
                    ? OnlineStatus.GetResponseText(result.ResponseInfo.ResponseStatus, 0, true)
                    : Resources.SuiteCore_UnknownError;
                await ShowMessageAsync(string.Format(Resources.SuiteCore_DownloadFailedWithParam, DocumentDownloadInfo.DocumentInfo.Name, LastError), Resources.SuiteCore_TitleDownloadFailed, SeverityLevel.Error);
                return false;
            }
            catch (Exception ex)
            {
                await ShowMessageAsync(ex.Message, Resources.SuiteCore_TitleDownloadFailed, SeverityLevel.Error);
                LastError = ex.Message;
                // The message is shown and recorded, then the exception is rethrown to the caller.
                throw;
            }
            finally
            {
                // The result is always disposed here, so handlers must not keep its buffer after
                // OnCompletedAsync returns.
                result?.Dispose();
            }
        }

        private Task ShowMessageAsync(string message, string caption, SeverityLevel severity)
        {
            // In silent mode messages are dropped, but LastError is still set.
            if (_silent)
                return Task.CompletedTask;
            return MessageHandler.ShowMessageAsync(message, caption, severity);
        }

        protected virtual Task OnCompletedAsync(ServiceResult<IBuffer> serviceResult)
        {
            return _completedHandlerAsync?.Invoke(serviceResult) ?? Task.CompletedTask;
        }
    }
}
