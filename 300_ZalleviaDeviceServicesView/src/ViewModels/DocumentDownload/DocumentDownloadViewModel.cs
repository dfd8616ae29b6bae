/*
 * Drives the page for one cloud document: it shows the document's metadata, downloads its content
 * with progress, and then opens or saves the file. DownloadCommand runs DownloadExecute, which
 * calls DownloadFile through the content handler and maps the response status to a message with
 * GetResponseText. On success the data goes to a temporary file, which is started with its
 * associated program, found through the shell32 FindExecutable call, or offered in a save dialog
 * when no program is associated. IsDownloading, ActionText, ProgressValue and ProgressInt are the
 * state shared between the download steps and the bound view, and each raises PropertyChanged only
 * on a real change. Failures show dialogs and navigate back through the breadcrumb parent, while
 * ShowLanguageListCommand swaps in a LanguageListViewModel instead.
 */
using Zallevia.Cloud.Interfaces;
using Zallevia.Common.Commandline;
using Zallevia.Common.Utilities;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DialogService;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Zallevia.DeviceServices.View.ViewModels.DocumentDownload
{
    // DocumentDownloadViewModel fetches the document files from the API  
    public class DocumentDownloadViewModel : IFunctionViewModel, INotifyPropertyChanged
    {
        private static readonly Log _log = new Log(nameof(DocumentDownloadViewModel));

        /// <summary>
        /// Percentage text shown in the view, such as "42.4%", or a single space once the download
        /// ends.
        /// </summary>
        private string _progressValue;

        private string _actionText;

        /// <summary>
        /// True from the start of DownloadFile until DownloadExecute finishes or fails; it blocks a
        /// second download and hides the three location flags.
        /// </summary>
        private bool _isDownloading;
        /// <summary>
        /// ErrorOccured and ErrorText are only set when the response status maps to a message.
        /// </summary>
        private bool _errorOccured;
        private string _errorText;
        private readonly IInfoApiHandler _apiHandler;
        private readonly IContentHandler _contentHandler;

        private readonly IDialogService _dialogService;
        private readonly IBreadCrumbViewModel _parent;
        /// <summary>
        /// Shared singleton instance that writes the temporary file before the document is opened
        /// or moved.
        /// </summary>
        private readonly TemporaryFolderManager _temporaryFolderManager;
        /// <summary>
        /// Windows shell lookup that writes the path of the program associated with a file into
        /// lpResult; the FindExecutable(string) wrapper below reads that buffer.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "FindExecutable")]
        static extern long FindExecutable(string lpFile, string lpDirectory, StringBuilder lpResult);

        public virtual string CommandName { get; } = Resources.Suite_DeviceServicesView_CommandNameOpenDocument;

        /// <summary>
        /// Item must be non-null, because DocumentLocation is read from it here.
        /// additionalInformations may be null, which hides the language link; otherwise
        /// ShowLanguageList extends it in place.
        /// </summary>
        public DocumentDownloadViewModel(IBreadCrumbViewModel parent, DocumentInfo item, Dictionary<CultureInfo, List<DocumentInfo>> additionalInformations, IInfoApiHandler apiHandler, IContentHandler contentHandler, IDialogService dialogService)
        {
            Item = item;
            DownloadCommand = new RelayCommand(DownloadExecute);
            AdditionalInformations = additionalInformations;
            _apiHandler = apiHandler;
            _contentHandler = contentHandler;
            _dialogService = dialogService;
            _parent = parent;
            _temporaryFolderManager = TemporaryFolderManager.Instance;
            ShowLanguageListCommand = new RelayCommand(ShowLanguageList);
            DocumentLocation = Item.DocumentInfoLocation;
        }

        /// <summary>
        /// Decodes HTML entities twice so double-encoded text comes out plain, e.g. "&amp;amp;lt;b"
        /// becomes "&amp;lt;b" and then "&lt;b".
        /// </summary>
        public string Description => System.Web.HttpUtility.HtmlDecode(System.Web.HttpUtility.HtmlDecode(Item.Description));

        public string Name => Item.Name;

        public string Title => Item.Title;

        /// <summary>
        /// Decodes three times, e.g. "&amp;amp;amp;quot;" becomes "&amp;amp;quot;", then
        /// "&amp;quot;", then a quote character.
        /// </summary>
        public string SubTitle => System.Web.HttpUtility.HtmlDecode(System.Web.HttpUtility.HtmlDecode(System.Web.HttpUtility.HtmlDecode(Item.SubTitle)));

        public string Version => Item.Version;

        public DateTime Date => Item.DateTime;

        /// <summary>
        /// A change raises events for the three derived flags so bindings on them refresh.
        /// </summary>
        public ItemLocationType DocumentLocation
        {
            get => _documentLocation;
            set
            {
                if (value == _documentLocation)
                {
                    return;
                }

                _documentLocation = value;
                OnPropertyChanged(nameof(IsLocalOnly));
                OnPropertyChanged(nameof(IsRemoteOnly));
                OnPropertyChanged(nameof(IsRemoteAndLocal));
            }
        }

        /// <summary>
        /// Each of the three flags matches one exact location value and is false during a download,
        /// so at most one is true at a time and none while IsDownloading is set.
        /// </summary>
        public bool IsLocalOnly => DocumentLocation == ItemLocationType.LocalOnly && !IsDownloading;

        public bool IsRemoteOnly => DocumentLocation == ItemLocationType.RemoteOnly && !IsDownloading;

        public bool IsRemoteAndLocal => DocumentLocation == ItemLocationType.BothSame && !IsDownloading;

        public DocumentInfo Item { get; set; }

        public ICommand DownloadCommand { get; set; }

        public Dictionary<CultureInfo, List<DocumentInfo>> AdditionalInformations { get; }

        public ICommand ShowLanguageListCommand { get; }

        /// <summary>
        /// The language link is offered only when a dictionary of other languages was passed in.
        /// </summary>
        public bool ShowLanguagesHyperLink => AdditionalInformations != null;
        private double _progressInt;
        private ItemLocationType _documentLocation;

        /// <summary>
        /// Adds the current document under its own language to the shared dictionary, creating the
        /// list when that language has none yet. It then hands the whole set to a new
        /// LanguageListViewModel, which replaces this page through the parent.
        /// </summary>
        private void ShowLanguageList(object o)
        {
            if (AdditionalInformations == null)
            {
                return;
            }

            //Add current Item to the list, because it was initiated from the Metadata List view model
            if (AdditionalInformations.ContainsKey(Item.Language))
            {
                AdditionalInformations[Item.Language].Add(Item);
            }
            else
            {
                AdditionalInformations.Add(Item.Language, new List<DocumentInfo> { Item });
            }

            var languageListViewModel = new LanguageListViewModel(_parent, _dialogService, AdditionalInformations, _apiHandler, _contentHandler);
            _parent.SetFunctionViewModel(languageListViewModel);
        }

        /// <summary>
        /// Besides its own event, a change re-raises the three location flags because each of them
        /// includes !IsDownloading.
        /// </summary>
        public bool IsDownloading
        {
            get => _isDownloading;
            set
            {
                if (value == _isDownloading)
                {
                    return;
                }

                _isDownloading = value;
                OnPropertyChanged(nameof(IsLocalOnly));
                OnPropertyChanged(nameof(IsRemoteOnly));
                OnPropertyChanged(nameof(IsRemoteAndLocal));
                OnPropertyChanged(nameof(IsDownloading));
            }
        }

        public bool ErrorOccured
        {
            get => _errorOccured;
            set
            {
                if (value == _errorOccured)
                {
                    return;
                }

                _errorOccured = value;
                OnPropertyChanged(nameof(ErrorOccured));
            }
        }

        public string ErrorText
        {
            get => _errorText;
            set
            {
                if (value == _errorText)
                {
                    return;
                }

                _errorText = value;
                OnPropertyChanged(nameof(ErrorText));
            }
        }

        public string ActionText
        {
            get => _actionText;
            set
            {
                if (value == _actionText)
                {
                    return;
                }

                _actionText = value;
                OnPropertyChanged(nameof(ActionText));
            }
        }

        public string ProgressValue
        {
            get => _progressValue;

            set
            {
                if (value == _progressValue)
                {
                    return;
                }

                _progressValue = value;
                OnPropertyChanged(nameof(ProgressValue));
            }
        }

        public bool IsVisible { get; set; }
        public ICommand CloseCommand { get; set; }
        /// <summary>
        /// Numeric percentage from the progress reports, kept beside the text form in
        /// ProgressValue; Equals is used for the double comparison, so an equal value raises no
        /// event.
        /// </summary>
        public double ProgressInt
        {
            get => _progressInt;

            set
            {
                if (value.Equals(_progressInt))
                {
                    return;
                }

                _progressInt = value;
                OnPropertyChanged(nameof(ProgressInt));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Marks the download as running, then awaits the content handler's cached fetch for Item.
        /// Each progress report updates both percentage forms, e.g. 42.37 gives "42.4%" and 42.37.
        /// Progress&lt;T&gt; raises its callback on the context captured when it was created, here
        /// the caller's. No cancellation is possible because the default token is passed.
        /// </summary>
        public async Task<ServiceResult<BufferedFileStream>> DownloadFile()
        {
            IsDownloading = true;
            ActionText = Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_DownloadDoc;
            return await _contentHandler.GetContentCachedAsync(Item, new Progress<HttpProgressEventArgs>((args) =>
            {
                ProgressValue = $"{args.Percentage:F1}%";
                ProgressInt = args.Percentage;
            }), default(CancellationToken));
        }


        /// <summary>
        /// Handler for DownloadCommand; it is async void, so exceptions are caught here and turned
        /// into dialogs. A call while IsDownloading is true does nothing.
        /// </summary>
        private async void DownloadExecute(object o)
        {
            if (IsDownloading)
            {
                return;
            }

            ServiceResult<BufferedFileStream> result = null;
            try
            {
                ActionText = Resources.Suite_DeviceServicesView_ActionDownloadingDocumentFromMyPS;
                result = await DownloadFile();
                // A null result has no status to read, so a generic reason is shown and the page
                // navigates back.
                if (result is null)
                {
                    await _dialogService.ShowMessageDialogAsync(string.Format(Resources.Suite_DeviceServicesView_DownloadFailed, Item.Name, "Unknown Error"), Resources.Suite_DeviceServicesView_TitleDownloadFailed, DialogIcon.Warning, DialogButtons.Ok);
                    ConcludeDownload(this);
                    return;
                }
                // The document count is ignored, so a 2xx status yields an empty text and only
                // 4xx, 5xx and 901 stop the download here.
                var responseText = GetResponseText(result.ResponseInfo.ResponseStatus, 0, true);
                if (!string.IsNullOrWhiteSpace(responseText))
                {
                    ErrorOccured = true;
                    ErrorText = responseText;
                    await _dialogService.ShowMessageDialogAsync(string.Format(Resources.Suite_DeviceServicesView_DownloadFailed, Item.Name, responseText), Resources.Suite_DeviceServicesView_TitleDownloadFailed, DialogIcon.Warning, DialogButtons.Ok);
                    result.Dispose();
                    IsDownloading = false;
                    ActionText = " ";
                    ProgressValue = " ";
                    ConcludeDownload(this);
                    return;
                }
                ActionText = Resources.Suite_DeviceServicesView_ActionOpeningFile;
                ProgressValue = "100%";

                using (var stream = result.Data.ToReadableStream())
                {
                    var tempFileName = _temporaryFolderManager.SaveFileStream(stream, Item.Name);
                    // A non-empty path means Windows knows a program for this file type, so the
                    // temporary file is started with it; otherwise the user picks a location to
                    // keep the file.
                    if (!string.IsNullOrWhiteSpace(FindExecutable(tempFileName)))
                    {
                        var process = FluentProcess.Create().WithFileName(tempFileName);
                        process.Start(null, false);
                    }
                    else
                    {
                        var fd = new FileDialogViewModel() { CheckFileExists = false, FileName = Item.Name };
                        var r = await _dialogService.ShowSaveFileDialogAsync(fd);
                        if (r == DialogResult.Ok)
                        {
                            if (string.IsNullOrWhiteSpace(fd.FileName))
                            {
                                return;
                            }
                            // The existing file is deleted first because File.Move fails when the
                            // destination already exists.
                            if (File.Exists(fd.FileName))
                            {
                                File.Delete(fd.FileName);
                            }
                            // Moves the temporary file so that the chosen name holds the download.
                            File.Move(tempFileName, fd.FileName);
                        }
                    }
                }

                result?.Dispose();
                // Bitwise OR adds the LocalOnly bits to the current location; the setter then
                // raises the flag events if the value changed.
                DocumentLocation |= ItemLocationType.LocalOnly;
                IsDownloading = false;
                ActionText = " ";
                ProgressValue = " ";
            }
            catch (AggregateException aggregateException)
            {
                // Result is still null when DownloadFile itself threw, so status 0 is passed and
                // the reason text in the first dialog is empty.
                var responseText = GetResponseText(result?.ResponseInfo.ResponseStatus ?? 0, 0, true);
                result?.Dispose();
                await _dialogService.ShowMessageDialogAsync(string.Format(Resources.Suite_DeviceServicesView_DownloadFailed, Item.Name, responseText), Resources.Suite_DeviceServicesView_TitleDownloadFailed, DialogIcon.Warning, DialogButtons.Ok);
                IsDownloading = false;
                IsDownloading = false;
                ActionText = " ";
                ProgressValue = " ";
                // The second dialog shows the message of the first inner exception wrapped by the
                // aggregate.
                await _dialogService.ShowMessageDialogAsync(aggregateException.InnerExceptions[0].Message, Resources.Suite_DeviceServicesView_TitleDownloadFailed, DialogIcon.Warning, DialogButtons.Ok);
                ConcludeDownload(this);
            }
            catch (Exception exception)
            {
                // Same steps as the AggregateException branch, with this exception's own message
                // in the second dialog.
                var responseText = GetResponseText(result?.ResponseInfo.ResponseStatus ?? 0, 0, true);
                result?.Dispose();

                await _dialogService.ShowMessageDialogAsync(string.Format(Resources.Suite_DeviceServicesView_DownloadFailed, Item.Name, responseText), Resources.Suite_DeviceServicesView_TitleDownloadFailed, DialogIcon.Warning, DialogButtons.Ok);
                IsDownloading = false;
                IsDownloading = false;
                ActionText = " ";
                ProgressValue = " ";
                await _dialogService.ShowMessageDialogAsync(exception.Message, Resources.Suite_DeviceServicesView_TitleDownloadFailed, DialogIcon.Warning, DialogButtons.Ok);
                ConcludeDownload(this);
            }
        }

        /// <summary>
        /// Clears the progress texts and navigates back through the parent. The failure paths call
        /// this, while a successful download keeps this page open.
        /// </summary>
        private void ConcludeDownload(DocumentDownloadViewModel downloadVm)
        {
            downloadVm.ActionText = " ";
            downloadVm.ProgressValue = " ";
            _parent.GoBack(_parent);
        }

        /// <summary>
        /// Returns the associated program path, or an empty string when the shell finds none; the
        /// buffer holds up to 1024 characters.
        /// </summary>
        private string FindExecutable(string path)
        {
            var sbPath = new StringBuilder(1024);
            FindExecutable(path, string.Empty, sbPath);
            return sbPath.ToString();
        }

        /// <summary>
        /// Returns an error message (if any) based on the statusNumber passed, else empty
        /// </summary>
        private string GetResponseText(int responseStatus, int docCount, bool ignoreCnt)
        {
            // Maps an HTTP-style status to a message. For example, 408 gives the timeout text, 404
            // the no-documents text, 503 the unavailable text, 500 the server error text and 901
            // the file mismatch text, while 0 or 200 give an empty string. A 2xx status only
            // yields text when ignoreCnt is false and docCount is 0.
            switch (responseStatus)
            {
                case var value when value >= 200 && value <= 299:
                    if (ignoreCnt == false && docCount == 0)
                    {
                        return Resources.Suite_DeviceServicesView_NoDownloadDocs;
                    }

                    break;
                case var value when value >= 400 && value <= 499:
                    switch (responseStatus)
                    {
                        case 408:
                            return Resources.Suite_DeviceServicesView_ServerTimeout;
                    }

                    return Resources.Suite_DeviceServicesView_NoDownloadDocs;
                case var value when value >= 500 && value <= 599:
                    switch (responseStatus)
                    {
                        case 503:
                            return Resources.Suite_DeviceServicesView_ServerUnavailable;
                    }

                    return Resources.Suite_DeviceServicesView_ServerError;
                // 901 lies outside the HTTP ranges and is handled as a separate case.
                case 901:
                    return Resources.Suite_DeviceServicesView_FileMismatch;
            }

            return string.Empty;
        }
    }
}
