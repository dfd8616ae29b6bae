/*
 * Downloads one app from the app repository, then transfers the downloaded data to devices, and
 * fails all download helpers and posts a suite notification when something goes wrong.
 * MainExecuteAsync hands off to DownloadAndTransferAsync. That method holds a busy reason while it
 * downloads and starts the transfers, then waits for the transfer tasks after the busy scope ends.
 * DownloadAppAsync marks every helper as Downloading, pushes percentage progress into each helper,
 * and turns each failed result into a null return after reporting it, so the caller only has to
 * test for null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Cloud.Interfaces;
using Zallevia.Connection.Contract.Device.DeviceJob;
using Zallevia.ToolSuite.Core.Busy;
using Zallevia.ToolSuite.Core.Common;
using Zallevia.ToolSuite.Core.Managers.AppRepository;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.Managers.DeviceServices;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.Core.Services;
using Zallevia.ToolSuite.SDK.Busy;

namespace Zallevia.ToolSuite.Core.Workflows
{
    public class AppDownloadAndTransferWorkflow : AppTransferWorkflow
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(nameof(AppDownloadAndTransferWorkflow));

        public AppDownloadAndTransferWorkflow(IComponentManager componentManager,
            IAppRepositoryManager appRepositoryManager, 
            IDeviceJobScheduler jobScheduler, 
            IDeviceServicesManager deviceServicesManager,
            IBusyService busyService, 
            ISuiteNotificationService notificationService,
            List<AppDownloadHelperBase> appDownloadHelpers,
            Action downloadFailedAction = null)
            : base(componentManager, jobScheduler, deviceServicesManager, busyService, notificationService, appDownloadHelpers, appRepositoryManager, downloadFailedAction)
        {
        }

        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            return await DownloadAndTransferAsync();
        }

        private async Task<bool> DownloadAndTransferAsync()
        {
            IEnumerable<Task> transferTasks;

            // The busy reason covers only the download and the start of the transfers; the using
            // block ends before Task.WhenAll, so the wait for transfers happens after the busy
            // state is released.
            using (_busyService.SetBusy(BusyReasons.LockAppCloseAndFileOps))
            {
                try
                {
                    // download app
                    ServiceResult<Zallevia.ToolSuite.SDK.Data.IBuffer> downloadResult = await DownloadAppAsync();

                    // A null result means DownloadAppAsync has already failed the helpers and
                    // posted a notification, so nothing more is reported here.
                    if (downloadResult == null)
                    {
                        // download was failed
                        return false;
                    }

                    // start transfer app data
                    transferTasks = await StartTransferAppsAsync(downloadResult.Data, CancellationToken.None);
                }
                catch (HttpClientException httpClientException) // Catch 4xx or 5xx status
                {
                    // HTTP errors are reported through SuiteCore_DownloadFailed with the exception
                    // message, while the general catch below uses SuiteCore_AppTransferFailed.
                    Log.Error("App download failed for app " + AppInfo.Name);

                    String errorMessageTransferFailed = string.Format(Resources.SuiteCore_DownloadFailed, AppInfo.Name, httpClientException.Message);
                    Log.Error(httpClientException);

                    FailAllDownloads(errorMessageTransferFailed);

                    _notificationService.AddSuiteNotification(Resources.SuiteCore_AppDownload, errorMessageTransferFailed);
                    return false;
                }
                catch (Exception exception)
                {
                    // concatenate error message
                    var errorMessageEnumeratingDevices = "App transfer failed for possible devices:\n";

                    // Builds a list of product type codes joined by a comma and newline; the
                    // reference check against the last product leaves out the separator after it,
                    // so products A and B give "A,\nB".
                    foreach (SupportedProduct supportedProduct in AppInfo.SupportedProducts.ToList())
                    {
                        errorMessageEnumeratingDevices += supportedProduct.TypeCode;

                        if (!ReferenceEquals(AppInfo.SupportedProducts.LastOrDefault(), supportedProduct))
                        {
                            errorMessageEnumeratingDevices += ",\n";
                        }
                    }

                    // log error message
                    Log.Error(errorMessageEnumeratingDevices, exception);

                    // Add error message
                    var errorMessageTransferFailed = string.Format(Resources.SuiteCore_AppTransferFailed, AppInfo.Name, exception.Message);

                    FailAllDownloads(errorMessageTransferFailed);

                    _notificationService.AddSuiteNotification(Resources.SuiteCore_AppDownload, errorMessageTransferFailed);
                    return false;
                }
            }

            // wait for all transfer app data tasks to complete
            await Task.WhenAll(transferTasks);

            // Reached only after every transfer task finishes; an exception from a transfer task
            // comes out of WhenAll here, outside the catch blocks above.
            return true;
        }

        private async Task<ServiceResult<Zallevia.ToolSuite.SDK.Data.IBuffer>> DownloadAppAsync()
        {
            // Each helper is marked Downloading before the request. The progress callback writes
            // the same text to all helpers, with one decimal place, so 42.5 becomes "42.5%".
            _appDownloadHelpers.ForEach(h => h.AppDownloadStatus = AppDownloadStatus.Downloading);

            // download the App resource object.
            ServiceResult<Zallevia.ToolSuite.SDK.Data.IBuffer> downloadResult = await _appRepositoryManager.DownloadAppAsync(AppInfo, percent =>
                _appDownloadHelpers.ForEach(h => h.ProgressValue = $"{percent:F1}%"));

            // This default message carries the text Unknown Error! and is used unchanged by the
            // both-null case and the missing-ResponseInfo case; the other failure cases replace
            // it.
            var errorMessageTransferFailed = string.Format(Resources.SuiteCore_DownloadFailed, AppInfo.Name, "Unknown Error!");

            // unknown error
            if (downloadResult.Data == null && downloadResult.ResponseInfo == null)
            {
                // Only this case sets ErrorOccurred and ErrorText on the helpers directly; the
                // other failures only call FailAllDownloads.
                _appDownloadHelpers.ForEach(h => h.ErrorOccurred=true);
                _appDownloadHelpers.ForEach(h => h.ErrorText = "Unknown Error!");

                FailAllDownloads(errorMessageTransferFailed);
                _notificationService.AddSuiteNotification(Resources.SuiteCore_AppDownload, errorMessageTransferFailed);

                // unknown error. 
                return null;
            }

            if (downloadResult.Data == null)
            {
                // The exception message is read before ResponseInfo is disposed; when there is no
                // exception, the error text in the message is null.
                var error = downloadResult.ResponseInfo.Exception?.Message;

                ((IDisposable)downloadResult.ResponseInfo).Dispose();

                errorMessageTransferFailed = string.Format(Resources.SuiteCore_DownloadFailed, AppInfo.Name, error);

                FailAllDownloads(errorMessageTransferFailed);
                _notificationService.AddSuiteNotification(Resources.SuiteCore_AppDownload, errorMessageTransferFailed);
                return null;
            }

            // Data arrived but there is no response status to check, so the result is disposed and
            // reported with the unknown-error message.
            if (downloadResult.ResponseInfo == null)
            {
                downloadResult.Dispose();

                FailAllDownloads(errorMessageTransferFailed);
                _notificationService.AddSuiteNotification(Resources.SuiteCore_AppDownload, errorMessageTransferFailed);
                return null;
            }

            // if download was not successful, return null. otherwise, return the response object.
            string responseText = OnlineStatus.GetResponseText(downloadResult.ResponseInfo.ResponseStatus, 0, true);
            // Only an empty or whitespace response text counts as success and hands the undisposed
            // result to the caller; any other text is disposed and becomes the reason in the
            // failure message.
            if (string.IsNullOrWhiteSpace(responseText))
            {
                return downloadResult;
            }

            downloadResult.Dispose();

            errorMessageTransferFailed = string.Format(Resources.SuiteCore_DownloadFailed, AppInfo.Name, responseText);

            FailAllDownloads(errorMessageTransferFailed);
            _notificationService.AddSuiteNotification(Resources.SuiteCore_AppDownload, errorMessageTransferFailed);
            return null;
        }
    }
}
