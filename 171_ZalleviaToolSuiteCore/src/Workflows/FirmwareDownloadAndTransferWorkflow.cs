/*
 * Downloads a firmware container from the firmware repository and then passes it to the inherited
 * transfer logic. DownloadFirmwareAsync marks all download helpers as downloading, forwards
 * progress percentages and reports every failure through FailAllDownloads and a suite notification
 * before returning null. DownloadAndTransferAsync holds a busy lock during the download and the
 * start of the transfers, chooses a firmware reader by probing the container, and waits for the
 * transfer tasks only after the lock has been released. FirmwareReaderBuffer lets the transfer
 * read the firmware file inside the container while Name, Length and IsDisposed still describe the
 * container.
 */
using Zallevia.Cloud.Interfaces;
using Zallevia.Connection.Contract.Device.DeviceJob;
using Zallevia.Firmware.Adapter.Reader;
using Zallevia.Firmware.Adapter.Reader.Exceptions;
using Zallevia.Notifications.Contract;
using Zallevia.ToolSuite.Core.Busy;
using Zallevia.ToolSuite.Core.Common;
using Zallevia.ToolSuite.Core.Managers;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.Managers.DeviceServices;
using Zallevia.ToolSuite.Core.Managers.FirmwareRepository;
using Zallevia.ToolSuite.Core.Managers.Reports;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Core.Services;
using Zallevia.ToolSuite.Core.ViewModels.Firmware;
using Zallevia.ToolSuite.SDK.Busy;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Watchdog;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.DeviceServices.Model;

namespace Zallevia.ToolSuite.Core.Workflows
{
    /// <summary>
    /// Replaces the base MainExecuteAsync so the firmware is downloaded first and only then
    /// transferred.
    /// </summary>
    public class FirmwareDownloadAndTransferWorkflow : FirmwareTransferWorkflow
    {
        /// <summary>
        /// Used only in DownloadFirmwareAsync, to fetch the firmware described by FirmwareInfo.
        /// </summary>
        private readonly IFirmwareRepositoryManager _firmwareRepositoryManager;

        private static readonly ILog Log =
            LogManager.GetLogger("FirmwareDownloadAndTransferWorkflow");

        public FirmwareDownloadAndTransferWorkflow(
            IComponentManager componentManager,
            IFirmwareRepositoryManager firmwareRepositoryManager,
            IDeviceJobScheduler jobScheduler,
            IDeviceServicesManager deviceServicesManager,
            IBusyService busyService,
            ISuiteNotificationService notificationService,
            RescanDeviceHandler rescanHandler,
            List<FirmwareDownloadHelperBase> firmwareDownloadHelpers,
            IReportManager reportManager,
            Func<Task<string>> requestPasswordAsync,
            Action downloadFailedAction = null) : base(componentManager, jobScheduler, deviceServicesManager, busyService,
            notificationService, rescanHandler, firmwareDownloadHelpers, reportManager, requestPasswordAsync, downloadFailedAction)
        {
            _firmwareRepositoryManager = firmwareRepositoryManager;
        }

        /// <summary>
        /// Buffer that encapsulates a firmware file inside of a container, represented by an IBuffer instance.
        /// This enables us to make available the original buffer so that information absent from the 
        /// processed buffer may be transferred.
        /// </summary>
        private class FirmwareReaderBuffer : IBuffer
        {
            private readonly IBuffer _containerBuffer;
            private readonly IFirmwareReader2 _firmwareReader;
            /// <summary>
            /// The two streams are non-null exactly while a stream returned by Open is still
            /// undisposed. That state is what makes a second Open throw.
            /// </summary>
            private Stream _containerStream;
            private Stream _firmwareStream;

            public FirmwareReaderBuffer(IFirmwareReader2 firmwareReader, IBuffer containerBuffer)
            {
                _firmwareReader = firmwareReader;
                _containerBuffer = containerBuffer;
            }

            /// <summary>
            /// Does nothing; open streams are released only by disposing the stream that Open
            /// returned.
            /// </summary>
            public void Dispose()
            {
            }

            /// <summary>
            /// Opens the buffer and retrieves the internal firmware file.
            /// </summary>
            /// <returns>A stream containing the firmware file</returns>
            /// <exception cref="FirmwareReadUnreachableStreamException">The firmware file is no longer reachable.
            /// This may happen if the underlying buffer implementation has close the stream.
            /// </exception>
            public Stream Open()
            {
                if (_containerStream != null)
                {
                    throw new InvalidOperationException("Buffer is already open. Please call dispose on previously opened stream.");
                }

                // Now open the container buffer, followed by a firmware stream representing the internal 
                // firmware file
                _containerStream = _containerBuffer.Open();
                try
                {
                    // If the reader cannot extract the firmware, the container stream is closed
                    // and cleared so the buffer can be opened again.
                    _firmwareStream = _firmwareReader.GetStream(_containerStream);
                }
                catch
                {
                    _containerStream.Dispose();
                    _containerStream = null;
                    throw;
                }

                // We make a callback on the file stream in order to know when it is disposed and 
                // perform cleanup.
                return new CallbackStream(_firmwareStream, s =>
                {
                    // Disposes the inner firmware stream before its container, then clears both
                    // fields so Open can be called again.
                    _firmwareStream.Dispose();
                    _containerStream.Dispose();

                    _firmwareStream = null;
                    _containerStream = null;
                });
            }

            /// <summary>
            /// Gets the name of the buffer.
            /// </summary>
            public string Name
            {
                get
                {
                    return _containerBuffer.Name;
                }

                set
                {
                    _containerBuffer.Name = value;
                }
            }

            /// <summary>
            /// Gets a value indicating whether the buffer is disposed or not.
            /// </summary>
            public bool IsDisposed
            {
                get
                {
                    return _containerBuffer.IsDisposed;
                }
            }

            /// <summary>
            /// Gets the length of the underlying container buffer.
            /// </summary>
            public long Length
            {
                get
                {
                    return _containerBuffer.Length;
                }
            }
        }

        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            // The cancellation token is not passed on to the download or the transfer.
            return await DownloadAndTransferAsync();
        }

        private async Task<bool> DownloadAndTransferAsync()
        {
            // Declared outside the busy scope so the transfers can be awaited after the scope has
            // ended.
            IEnumerable<Task> transferTasks;

            using (_busyService.SetBusy(BusyReasons.LockAppCloseAndFileOps))
            {
                try
                {
                    // A null result means DownloadFirmwareAsync has already failed the downloads
                    // and posted a notification.
                    var firmwareResult = await DownloadFirmwareAsync();
                    if (firmwareResult == null)
                    {
                        return false;
                    }

                    // Try to locate a firmware reader based on the name of the firmware 
                    // contained in the downloaded container. For instance, a firmware
                    // container in fxsp format will contain a .project
                    // file with the firmware file. 
                    List<IFirmwareReader2> firmwareReaders;
                    // This stream is used only to probe the container against FirmwareInfo.Name
                    // and is disposed before the transfer. The transfer reopens the buffer itself.
                    using (var containerStream = firmwareResult.Data.Open())
                    {
                        firmwareReaders = FirmwareAdapterManager.Instance.GetMatchingFirmwareReaders(containerStream, FirmwareInfo.Name).OfType<IFirmwareReader2>().ToList();
                    }
                    if (firmwareReaders.Any())
                    {
                        // Only the first matching reader is used. The wrapper hands the transfer
                        // the inner firmware stream instead of the raw container.
                        transferTasks = await StartTransferFirmwaresAsync(new FirmwareReaderBuffer(firmwareReaders[0], firmwareResult.Data));
                    }
                    else
                    {
                        // When no reader matches, the downloaded bytes are transferred unchanged.
                        transferTasks = await StartTransferFirmwaresAsync(firmwareResult.Data);
                    }
                }
                catch (HttpClientException ex)
                {
                    Log.Error($"Firmware download failed for firmware {FirmwareInfo.Name}");
                    var errorShortInfo = string.Format(Resources.SuiteCore_DownloadFailed, FirmwareInfo.Name);
                    Log.Error(ex);
                    FailAllDownloads(errorShortInfo);
                    _notificationService.AddSuiteNotification(Resources.SuiteCore_FirmwareDownload, errorShortInfo);
                    return false;
                }
                catch (Exception ex)
                {
                    var possibleDevicesMessage = "Firmware transfer failed for possible devices:\n";
                    // Builds a list of the supported products' type codes with ",\n" after each
                    // code except the last, for example "...devices:\nA,\nB".
                    foreach (var product in FirmwareInfo.SupportedProducts.ToList())
                    {
                        possibleDevicesMessage += product.TypeCode;
                        if (FirmwareInfo.SupportedProducts.LastOrDefault() != product)
                        {
                            possibleDevicesMessage += ",\n";
                        }
                    }
                    Log.Error(possibleDevicesMessage, ex);
                    var errorShortInfo = string.Format(Resources.SuiteCore_FirmwareTransferFailed, FirmwareInfo.Name, ex.Message);
                    FailAllDownloads(errorShortInfo);
                    _notificationService.AddSuiteNotification(Resources.SuiteCore_FirmwareDownload, errorShortInfo);
                    return false;
                }
            }
            // Runs outside the busy scope, so the lock covers only the download and the start of
            // the transfers, not their completion.
            await Task.WhenAll(transferTasks);
            return true;
        }

        /// <summary>
        /// Returns the downloaded buffer only when data and response info are both present and the
        /// response status produces no error text. Every other outcome reports the failure and
        /// returns null.
        /// </summary>
        private async Task<ServiceResult<IBuffer>> DownloadFirmwareAsync()
        {
            _firmwareDownloadHelpers.ForEach(h => h.FirmwareDownloadStatus = FirmwareDownloadStatus.Downloading);
            var firmwareResult = await _firmwareRepositoryManager.DownloadFirmwareAsync(FirmwareInfo,
                percent =>
                {
                    // Each progress callback writes the percentage to every helper with one
                    // decimal place, so 42.36 is shown as "42.4%".
                    _firmwareDownloadHelpers.ForEach(h => h.ProgressValue = $"{percent:F1}%");
                });
            // Default error text, used when no more specific reason is known.
            var errorShortInfo = string.Format(Resources.SuiteCore_DownloadFailed, FirmwareInfo.Name, "Unknown Error!");

            if (firmwareResult.Data == null)
            {
                // With neither data nor response info, the helpers are also marked as errored with
                // an "Unknown Error!" text.
                if (firmwareResult.ResponseInfo == null)
                {
                    _firmwareDownloadHelpers.ForEach(h => h.ErrorOccurred = true);
                    _firmwareDownloadHelpers.ForEach(h => h.ErrorText = "Unknown Error!");
                    FailAllDownloads(errorShortInfo);
                    _notificationService.AddSuiteNotification(Resources.SuiteCore_FirmwareDownload, errorShortInfo);
                    return null;
                }
                // The exception message is read before the response info is disposed and is used
                // as the failure reason.
                var exceptionMessage = firmwareResult.ResponseInfo.Exception?.Message;
                firmwareResult.ResponseInfo?.Dispose();
                errorShortInfo = string.Format(Resources.SuiteCore_DownloadFailed, FirmwareInfo.Name, exceptionMessage);
                FailAllDownloads(errorShortInfo);
                _notificationService.AddSuiteNotification(Resources.SuiteCore_FirmwareDownload, errorShortInfo);
                return null;
            }
            if (firmwareResult.ResponseInfo == null)
            {
                // Data arrived without response info, so the result is disposed and the generic
                // error text is reported.
                firmwareResult.Dispose();
                FailAllDownloads(errorShortInfo);
                _notificationService.AddSuiteNotification(Resources.SuiteCore_FirmwareDownload, errorShortInfo);
                return null;
            }
            // An empty or whitespace response text counts as success; any other text becomes the
            // failure reason.
            var responseError = OnlineStatus.GetResponseText(firmwareResult.ResponseInfo.ResponseStatus, 0, true);

            if (!string.IsNullOrWhiteSpace(responseError))
            {
                firmwareResult.Dispose();
                errorShortInfo = string.Format(Resources.SuiteCore_DownloadFailed, FirmwareInfo.Name, responseError);
                FailAllDownloads(errorShortInfo);
                _notificationService.AddSuiteNotification(Resources.SuiteCore_FirmwareDownload, errorShortInfo);
                return null;
            }

            // The caller now owns the returned result and its buffer.
            return firmwareResult;
        }
    }
}
