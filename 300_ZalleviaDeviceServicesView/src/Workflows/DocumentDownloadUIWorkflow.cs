/*
 * Downloads a document through the inherited workflow and hands it to the user.
 * DownloadAndSaveFileAsync awaits the download, runs CompletedHandler on the UI dispatcher and
 * then disposes the result. On success it tags the document "Local" when the response completed
 * with HTTP 200. CompletedHandler saves the data to a temporary file, opens it with the program
 * Windows associates with it or, when none is found, asks for a save location and copies the file
 * there. Progress and status text are written to the shared DocumentDownloadInfo; failures are
 * shown in dialogs and return false.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.Cloud.Interfaces;
using Zallevia.Common.Commandline;
using Zallevia.DialogService;
using Zallevia.Common.Utilities;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.ToolSuite.Core.Common;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.DeviceServices.View.Workflows
{
    /// <summary>
    /// Workflow to download a file.
    /// From the Cloud or from a Device (with the Firmware Adapter)
    /// </summary>
    public class DocumentDownloadUIWorkflow : DocumentDownloadWorkflow
    {
        private readonly IDialogService _dialogService;
        /// <summary>
        /// Shared instance that stores downloaded data as temporary files before they are opened or
        /// copied.
        /// </summary>
        private readonly TemporaryFolderManager _temporaryFolderManager;

        //To know the default viewer of the selected file.
        [DllImport("shell32.dll", EntryPoint = "FindExecutable")]
        private static extern long FindExecutable(string lpFile, string lpDirectory, StringBuilder lpResult);

        /// <summary>
        /// Workflow to download a file.
        /// From the Cloud or from a Device (with the Firmware Adapter)
        /// </summary>
        /// <param name="downloadInfo">used to get the DocumentType Local/Cloud/Device and if Device the DeviceUri too</param>
        public DocumentDownloadUIWorkflow(
            IDialogService dialogService,
            IContentHandler contentHandler,
            DocumentDownloadInfo downloadInfo) : base(contentHandler, downloadInfo)
        {
            _dialogService = dialogService;
            _temporaryFolderManager = TemporaryFolderManager.Instance;
        }

        protected override async Task<bool> DownloadAndSaveFileAsync()
        {
            try
            {
                var serviceResult = await DownloadFileAsync();
                try
                {
                    // The handler reads the data before the finally block disposes the result, and
                    // disposal still happens if the handler throws.
                    CompletedHandler(serviceResult);
                }
                finally
                {
                    serviceResult?.Dispose();
                }

                // adapter os download successful
                if (serviceResult?.ResponseInfo != null && 
                    serviceResult.ResponseInfo.RequestStatus == HttpRequestStatusType.Completed && 
                    serviceResult.ResponseInfo.ResponseStatus == 200)
                {
                    DocumentDownloadInfo.Tags.Add("Local");
                }
            }
            catch (AggregateException aex)
            {
                // Only the first inner exception is reported; the user sees one dialog from
                // DownloadFailed and then a second one with the raw message.
                DownloadFailed(aex.InnerExceptions[0]);
                await _dialogService.ShowMessageDialogAsync(aex.InnerExceptions[0].Message, Resources.Suite_DeviceServicesView_TitleDownloadFailed, DialogIcon.Error, DialogButtons.Ok);
                return false;
            }
            catch (Exception ex)
            {
                DownloadFailed(ex);
                await _dialogService.ShowMessageDialogAsync( ex.Message, Resources.Suite_DeviceServicesView_TitleDownloadFailed, DialogIcon.Error, DialogButtons.Ok);
                return false;
            }
            return true;
        }

        private void CompletedHandler(ServiceResult<IBuffer> serviceResult)
        {
            // Called from a background thread, the handler re-enters itself synchronously on the
            // UI dispatcher and returns, so its body always runs on the UI thread.
            if (!Application.Current.Dispatcher.CheckAccess())
            {
                Application.Current.Dispatcher.Invoke(() => { CompletedHandler(serviceResult); });
                return;
            }

            DocumentDownloadInfo.ActionText = Resources.Suite_DeviceServicesView_ActionOpeningFile;
            DocumentDownloadInfo.ProgressValue = "100%";

            //succesfull download
            if (serviceResult?.Data != null)
            {
                using (var stream = serviceResult.Data.Open())
                {
                    //save temp file
                    var tempFile = _temporaryFolderManager.SaveFileStream(stream, DocumentDownloadInfo.DocumentInfo.Name);
                    
                    //open with windows support
                    if (!string.IsNullOrWhiteSpace(FindExecutable(tempFile)))
                    {
                        var process = FluentProcess.Create().WithFileName(tempFile);
                        // IsDownloading is cleared before the process starts, so the view no
                        // longer shows the download as running.
                        DocumentDownloadInfo.IsDownloading = false;
                        process.Start();
                    }
                    else
                    {
                        // Manuelly save
                        var fd = new FileDialogViewModel() { CheckFileExists = false, FileName = DocumentDownloadInfo.DocumentInfo.Name };
                        // The handler is synchronous, so the save dialog's result is taken
                        // synchronously here.
                        var result= _dialogService.ShowSaveFileDialogAsync(fd).ResultEx();
                        // Only Ok is handled; for any other result nothing is copied and
                        // IsDownloading stays as it was.
                        switch (result)
                        {
                            case DialogResult.Ok:
                                DocumentDownloadInfo.IsDownloading = false;
                                if (string.IsNullOrWhiteSpace(fd.FileName))
                                {
                                    // An empty or blank target name ends the handler without
                                    // copying.
                                    return;
                                }
                                // The third argument lets the copy overwrite an existing file at
                                // the chosen path.
                                System.IO.File.Copy(tempFile, fd.FileName, true);
                                break;
                        }
                    }
                }
            }
            //Error downloading, format a message.
            else
            {
                if (serviceResult?.ResponseInfo != null)
                {
                    // Turns the HTTP response status into text for the failure message.
                    var responseText = OnlineStatus.GetResponseText(serviceResult.ResponseInfo.ResponseStatus, 0, true);
                    _dialogService.ShowMessageDialogAsync(
                        string.Format(Resources.Suite_DeviceServicesView_DownloadFailedWithParam, DocumentDownloadInfo.DocumentInfo.Name, responseText), 
                        Resources.Suite_DeviceServicesView_TitleDownloadFailed, 
                        DialogIcon.Error, 
                        DialogButtons.Ok).WaitEx();
                }
                else
                {
                    // Without response info there is no status to describe, so a fixed error text
                    // is formatted in.
                    _dialogService.ShowMessageDialogAsync(
                        string.Format(Resources.Suite_DeviceServicesView_DownloadFailedWithParam, DocumentDownloadInfo.DocumentInfo.Name, "UnknownError Error"), 
                        Resources.Suite_DeviceServicesView_TitleDownloadFailed, 
                        DialogIcon.Error, 
                        DialogButtons.Ok).WaitEx();
                }
            }
        }

        private void DownloadFailed(Exception ex)
        {
            // Cleared first so the view stops showing progress before the dialog blocks.
            DocumentDownloadInfo.IsDownloading = false;
            _dialogService.ShowMessageDialogAsync(string.Format(Resources.Suite_DeviceServicesView_TitleDownloadFailed, DocumentDownloadInfo.DocumentInfo.Name, ex.Message), Resources.Suite_DeviceServicesView_TitleDownloadFailed, DialogIcon.Error, DialogButtons.Ok).WaitEx();
        }

        private string FindExecutable(string path)
        {
            // The shell writes the associated program's path into this 1024-character buffer; an
            // empty string means none was found.
            var sb = new StringBuilder(1024);
            FindExecutable(path, string.Empty, sb);
            return sb.ToString();
        }
    }
}
