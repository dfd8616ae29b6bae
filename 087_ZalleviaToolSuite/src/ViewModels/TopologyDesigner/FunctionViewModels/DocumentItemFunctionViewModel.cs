/*
 * Backs the detail pane of one document: it exposes the document's metadata, downloads its content
 * through the content handler while reporting progress, then opens the file with the program the
 * shell associates with it or offers a save dialog. Setting IsDownloading disables the default
 * button and hides the three location flags until the work ends. ShowLanguageList merges this
 * document into the shared per-language dictionary and shows a language list. Destroy detaches the
 * internal PropertyChanged handler and drops the content handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Windows;
using System.Windows.Input;
using Zallevia.Cloud.Interfaces;
using Zallevia.Common.Commandline;
using Zallevia.Common.Utilities;
using Zallevia.DialogService;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core.Commands;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.ViewModels.MainMenu;

namespace Zallevia.ToolSuite.ViewModels.TopologyDesigner.FunctionViewModels
{
    public class DocumentItemFunctionViewModel : IListItemFunctionViewModel, IOverrideFunctionHostDefaultButton
    {
        private readonly IFunctionHost _functionHost;
        private IContentHandler _contentHandler;
        private readonly TemporaryFolderManager _temporaryFolderManager;
        private readonly SystemInstances _systemInstances;
        private string _progressValue;
        private string _actionText;
        private bool _isDownloading;
        private double _progressInt;
        private log4net.ILog _log = log4net.LogManager.GetLogger(typeof(DocumentItemFunctionViewModel));
        /// <summary>
        /// Field initializers run before the constructor body, so the Command is attached in the
        /// constructor; GetDefaultButtonSettings returns this same instance, so later IsEnabled
        /// changes reach whoever holds it.
        /// </summary>
        private readonly DefaultButtonSettings _defaultButtonSettings = new DefaultButtonSettings()
        {
            IsEnabled = true,
            Title = Resources.Suite_DocumentOpenDocument,
        };

        public DocumentItemFunctionViewModel(IFunctionHost host, IFunctionViewModel previousFunctionViewModel, 
                                             DocumentInfo mainInfo,
                                             IDictionary<System.Globalization.CultureInfo, IList<DocumentInfo>> additionalInfos,
                                             IContentHandler contentHandler, SystemInstances systemInstances)
        {
            PreviousFunctionViewModel = previousFunctionViewModel;
            _systemInstances = systemInstances;
            _functionHost = host;
            _contentHandler = contentHandler;
            DocumentInfo = mainInfo;
            AdditionalInfos = additionalInfos;
            _defaultButtonSettings.Command = new RelayCommand(DownloadFile);
            ShowLanguageListCommand = new RelayCommand(ShowLanguageList);
            _temporaryFolderManager = TemporaryFolderManager.Instance;
            ActivateCommand = new RelayCommand(ActivateAction);

            // Subscribing to its own event keeps the default button's enabled state in step with
            // IsDownloading; Destroy removes this handler.
            PropertyChanged += OnPropertyChanged;
        }

        private void OnPropertyChanged(object o, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            switch (propertyChangedEventArgs.PropertyName)
            {
                case nameof(IsDownloading):
                    // While a download runs the button is disabled, so a second click cannot start
                    // another download of the same document.
                    _defaultButtonSettings.IsEnabled = !IsDownloading;
                    break;
            }
        }

        private void ActivateAction(object o)
        {
            // Shows this view model in the host first, then moves focus to the host's hero button.
            this._functionHost.SetContent(this);
            this.SetFocus();
        }

        public ICommand ActivateCommand { get; }

        public void SetFocus()
        {
            _functionHost.InitFocusToHeroButton();
        }
        
        [DllImport("shell32.dll", EntryPoint = "FindExecutable")]
        private static extern long FindExecutable(string lpFile, string lpDirectory, StringBuilder lpResult);

        /// <summary>
        /// The shell writes the path of the program associated with the file's type into a
        /// 1024-character buffer; an empty result makes CompletedHandler fall back to the save
        /// dialog.
        /// </summary>
        private string FindExecutable(string path)
        {
            var sbOut = new StringBuilder(1024);
            FindExecutable(path, string.Empty, sbOut);
            return sbOut.ToString();
        }

        public bool ShowLanguagesHyperLink => AdditionalInfos != null;

        private void ShowLanguageList(object o)
        {
            if(AdditionalInfos == null)
                return;
            // Ensures the current document is listed under its own language before the list is
            // shown, creating that language entry if absent and skipping it if already present;
            // this changes the dictionary passed to the constructor.
            if(AdditionalInfos.ContainsKey(DocumentInfo.Language))
            {
                if(!AdditionalInfos[DocumentInfo.Language].Contains(DocumentInfo))
                    AdditionalInfos[DocumentInfo.Language].Add(DocumentInfo);
            }
            else
                AdditionalInfos.Add(DocumentInfo.Language, new List<DocumentInfo>{DocumentInfo});

            LanguageVm = new LanguageListFunctionViewModel(_functionHost, this, _systemInstances, AdditionalInfos, Resources.Suite_ComponentDetails_Language);
            LanguageVm.ActivateCommand.Execute(null);
        }

        public LanguageListFunctionViewModel LanguageVm { get; private set; }

        public IDictionary<CultureInfo, IList<DocumentInfo>> AdditionalInfos { get; }

        /// <summary>
        /// Command entry point: awaits the fetch, hands the result to CompletedHandler, and on
        /// success ORs LocalOnly into the document's location flags. IsDownloading is reset on
        /// every path, including failures, which re-enables the default button.
        /// </summary>
        private async void DownloadFile(object o)
        {
            try
            {
                using (var response = await DownloadFile())
                {
                    CompletedHandler(o, response);
                    if (response?.Data != null)
                        DocumentInfo.DocumentInfoLocation |= ItemLocationType.LocalOnly;
                }
                // Raised explicitly because the location may have changed while IsDownloading did
                // not, for example when CompletedHandler already reset it before starting a
                // process, so the setter below returns early.
                OnPropertyChanged(nameof(IsLocalOnly));
                OnPropertyChanged(nameof(IsRemoteOnly));
                OnPropertyChanged(nameof(IsRemoteAndLocal));
                IsDownloading = false;
            }
            catch (AggregateException aggregateException)
            {
                // Only the first inner exception's message reaches the dialog; any others are
                // dropped.
                DownloadFailed(aggregateException.InnerExceptions[0]);
                IsDownloading = false;
            }
            catch (Exception exception)
            {
                DownloadFailed(exception);
                IsDownloading = false;
            }
        }

        /// <summary>
        /// Sets IsDownloading and the action text before awaiting, so callers of this public
        /// overload also see the busy state; it does not reset IsDownloading itself.
        /// </summary>
        public async Task<ServiceResult<BufferedFileStream>> DownloadFile()
        {
            IsDownloading = true;
            ActionText = Core.Properties.Resources.SuiteCore_DownloadDoc;
            // Progress<T> invokes this callback on the synchronization context captured at
            // construction; a percentage of 42.36 shows as "42.4%", while ProgressInt keeps the
            // raw 42.36.
            var progress = new Progress<HttpProgressEventArgs>(args =>
            {
                ProgressValue = $"{args.Percentage:F1}%";
                ProgressInt = args.Percentage;
            });
            return await _contentHandler.GetContentCachedAsync(DocumentInfo, progress);

        }

        private void DownloadFailed(Exception ex)
        {
            _systemInstances.DialogService.ShowMessageDialogAsync(string.Format(Resources.Suite_DownloadFailed, DocumentInfo.Name, ex.Message), Resources.Suite_TitleDownloadFailed,
                    DialogIcon.Error).WaitEx();
        }

        /// <summary>
        /// Must run on the dispatcher thread: when called from another thread it re-invokes itself
        /// synchronously through the dispatcher and returns.
        /// </summary>
        private void CompletedHandler(object o, ServiceResult<BufferedFileStream> serviceResult)
        {
            if (!_systemInstances.Dispatcher.CheckAccess())
            {
                _systemInstances.Dispatcher.Invoke(() =>
                {
                    CompletedHandler(o, serviceResult);
                });
                return;
            }
            ActionText = Resources.Suite_ActionOpeningFile;
            ProgressValue = "100%";
            if (serviceResult?.Data != null)
            {
                using (var dataStream = serviceResult.Data.ToReadableStream())
                {
                    // The content is first written to a temporary folder under the document's
                    // name; both the open branch and the save branch work from that temporary
                    // copy.
                    var savedFile = this._temporaryFolderManager.SaveFileStream(dataStream, DocumentInfo.Name);
                    var executable = FindExecutable(savedFile);
                    // A non-empty program path means the shell can open the file, so it is started
                    // directly and the save dialog is skipped.
                    if (!string.IsNullOrWhiteSpace(executable))
                    {
                        var process = FluentProcess.Create().WithFileName(savedFile);
                        IsDownloading = false;
                        process.Start();
                        return;
                    }

                    {
                        var saveViewModel = new FileDialogViewModel
                        {
                            CheckFileExists = false,
                            FileName = DocumentInfo.Name,
                        };
                        // Otherwise the user picks a target path; on Yes with a non-blank name the
                        // temporary file is copied there, overwriting any existing file.
                        var result = _systemInstances.DialogService.ShowSaveFileDialogAsync(saveViewModel).ResultEx();
                        if (result == DialogResult.Yes)
                        {

                            IsDownloading = false;
                            if (string.IsNullOrWhiteSpace(saveViewModel.FileName))
                            {
                                return;
                            }
                            System.IO.File.Copy(savedFile, saveViewModel.FileName, true);
                        }
                    }
                }
            }
            else if (serviceResult?.ResponseInfo != null)
            {
                // Passes docCount 0 with ignoreCnt true, so a 2xx status yields an empty reason
                // rather than the no-documents text.
                string responseText = GetResponseText( serviceResult.ResponseInfo.ResponseStatus, 0, true);
                _systemInstances.DialogService.ShowMessageDialogAsync(string.Format(Resources.Suite_DownloadFailed, DocumentInfo.Name, responseText), Resources.Suite_TitleDownloadFailed,
                    DialogIcon.Error).WaitEx();
            }
            else
            {
                // Also reached when serviceResult itself is null.
                _systemInstances.DialogService.ShowMessageDialogAsync(string.Format(Resources.Suite_DownloadFailed, DocumentInfo.Name, "UnknownError Error"), Resources.Suite_TitleDownloadFailed,
                    DialogIcon.Error).WaitEx();
            }
        }

        #region Bindings
        public DocumentInfo DocumentInfo { get; }

        public ICommand ShowLanguageListCommand { get; }
        
        /// <summary>
        /// Each flag needs exact equality with the location value rather than a flag test, and all
        /// three are false while a download runs.
        /// </summary>
        public bool IsLocalOnly => DocumentInfo.DocumentInfoLocation == ItemLocationType.LocalOnly && !IsDownloading;
        public bool IsRemoteOnly => DocumentInfo.DocumentInfoLocation == ItemLocationType.RemoteOnly && !IsDownloading;
        public bool IsRemoteAndLocal => DocumentInfo.DocumentInfoLocation == ItemLocationType.RemoteAndLocal && !IsDownloading;

        public bool IsDownloading
        {
            get { return _isDownloading; }
            set
            {
                // The early return avoids redundant notifications, and the raised names include
                // the three location flags, which depend on this value.
                if (value == _isDownloading)
                    return;
                _isDownloading = value;
                OnPropertyChanged(nameof(IsLocalOnly));
                OnPropertyChanged(nameof(IsRemoteOnly));
                OnPropertyChanged(nameof(IsRemoteAndLocal));
                OnPropertyChanged(nameof(IsDownloading));
            }
        }

        public string ActionText
        {
            get => _actionText;
            set
            {
                if (value == _actionText)
                    return;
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
                    return;
                _progressValue = value;
                OnPropertyChanged(nameof(ProgressValue));
            }
        }

        public double ProgressInt
        {
            get => _progressInt;
            set
            {
                if (value.Equals(_progressInt))
                    return;
                _progressInt = value;
                OnPropertyChanged(nameof(ProgressInt));
            }
        }
        public string Title => DocumentInfo.Title;
        /// <summary>
        /// Decoded twice, so doubly encoded text such as "&amp;amp;lt;" ends up as "&lt;".
        /// </summary>
        public string SubTitle => HttpUtility.HtmlDecode(HttpUtility.HtmlDecode(DocumentInfo.SubTitle));
        public string Version => DocumentInfo.Version;
        public string Date => DocumentInfo.DateTime.ToShortDateString();
        public string Description => HttpUtility.HtmlDecode(DocumentInfo.Description);

        public bool IsActive { get; set; }

        public IFunctionViewModel PreviousFunctionViewModel { get; }

        /// <summary>
        /// Afterwards the content handler is null, so no further content can be fetched through
        /// this instance.
        /// </summary>
        public void Destroy()
        {
            PropertyChanged -= OnPropertyChanged;
            _contentHandler = null;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion Bindings
        /// <summary>
        /// Maps an HTTP-like status to a message: 408 gives the timeout text, any other 4xx the
        /// no-documents text, 503 the unavailable text, other 5xx the server-error text, and 901
        /// the file-mismatch text. A 2xx gives the no-documents text only when ignoreCnt is false
        /// and docCount is 0; otherwise 2xx and every unlisted status return an empty string.
        /// </summary>
        private string GetResponseText(int responseStatus, int docCount, bool ignoreCnt)
        {
            switch (responseStatus)
            {
                case int n when n >= 200 && n <= 299:
                    if (!ignoreCnt && docCount == 0)
                    {
                        return Resources.Suite_NoDownloadDocs;
                    }

                    break;
                case int n when n >= 400 && n <= 499:
                    switch (n)
                    {
                        case 408: return Resources.Suite_ServerTimeout;
                        default: return Resources.Suite_NoDownloadDocs;
                    }

                case int n when n >= 500 && n <= 599:
                    switch (n)
                    {
                        case 503: return Resources.Suite_ServerUnavailable;
                        default: return Resources.Suite_ServerError;
                    }

                case 901: return Resources.Suite_FileMismatch;
            }

            return string.Empty;
        }

        public DefaultButtonSettings GetDefaultButtonSettings()
        {
            return _defaultButtonSettings;
        }
    }
}
