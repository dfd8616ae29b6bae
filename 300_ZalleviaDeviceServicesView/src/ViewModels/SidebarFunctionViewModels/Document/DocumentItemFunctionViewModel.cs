using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

using Zallevia.Cloud.Interfaces;
using Zallevia.Cloud.Interfaces.Model;
using Zallevia.DialogService;
using Zallevia.DialogService.Views.Main.DownloadDocument;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Localization;
using Zallevia.ToolSuite.Core.Managers;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Suite.Design.ComponentDetails.Views.Main.Sidebar.DeviceDetails;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using System.Web;
using IContentHandler = Zallevia.MyProjects.Facade.Interfaces.IContentHandler;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Document
{
    /// <summary>
    /// View model for document item function.
    /// </summary>
    public class DocumentItemFunctionViewModel : BaseListItemFunctionViewModel
    {
        #region private fields
        private IContentHandler _contentHandler;

        private bool _showReleaseNotes;
        private readonly SystemInstancesBase _systemInstances;
        private readonly IDialogService _dialogService;
        private readonly DocumentDownloadInfo _downloadInfo;
        #endregion

        #region ctor
        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentItemFunctionViewModel"/> class.
        /// </summary>
        /// <param name="functionHost">The function host</param>
        /// <param name="previousFunctionViewModel">The previous Function. Can be null.</param>
        /// <param name="mainInfo">The document to display in item.</param>
        /// <param name="additionalInfos">The other language documents</param>
        /// <param name="contentHandler">The content hanlder service</param>
        /// <param name="systemInstances">SystemInstances</param>
        /// <param name="dialogService">Provides access to dialogs</param>
        public DocumentItemFunctionViewModel(IFunctionHost functionHost, IFunctionViewModel previousFunctionViewModel, DocumentInfo mainInfo,
            IDictionary<System.Globalization.CultureInfo, IList<DocumentInfo>> additionalInfos, IContentHandler contentHandler,
            SystemInstancesBase systemInstances, IDialogService dialogService)
            : base(functionHost, previousFunctionViewModel, "123456")
        {
            PreviousFunctionViewModel = previousFunctionViewModel;
            _systemInstances = systemInstances;
            _dialogService = dialogService;
            _contentHandler = contentHandler;
            AdditionalInfos = additionalInfos;
            // commmands
            this.ShowLanguageListCommand = new RelayCommand(ShowLanguageList);

            this._downloadInfo = new DocumentDownloadInfo(mainInfo);
            this._downloadInfo.PropertyChanged += this.DownloadInfoOnPropertyChanged;

            // Makes sure the dictionary holds the main document under its own language, creating
            // the list if the language is missing. The language list shown later then always
            // includes it. The caller's dictionary is changed in place, and Contains on the list
            // uses DocumentInfo's own equality.
            if (AdditionalInfos != null)
            {
                if (AdditionalInfos.ContainsKey(_downloadInfo.DocumentInfo.Language))
                {
                    if (!AdditionalInfos[_downloadInfo.DocumentInfo.Language].Contains(_downloadInfo.DocumentInfo))
                    {
                        AdditionalInfos[_downloadInfo.DocumentInfo.Language].Add(_downloadInfo.DocumentInfo);
                    }
                }
                else
                {
                    AdditionalInfos.Add(_downloadInfo.DocumentInfo.Language, new List<DocumentInfo> { _downloadInfo.DocumentInfo });
                }
            }

            Title = _downloadInfo.DocumentInfo.Title;

            CommandButtonSettings = new CommandButtonSettings
            {
                IsEnabled = true,
                IsVisible = true,
                Title = Resources.Suite_DeviceServicesView_CommandNameOpenDocument,
                ActivateCommand = new RelayCommand(o => DownloadFileAsync().ApplyExceptionHandler()),
                AutomationId = HomeAutomationIds.ComponentDetailsActionButtonId
            };
        }
        #endregion

        #region public ICommands
        /// <summary>
        /// Gets the command that shows the language list.
        /// </summary>
        public ICommand ShowLanguageListCommand { get; }
        #endregion public ICommands

        #region public properties
        /// <summary>
        /// Gets the document download info.
        /// </summary>
        public DocumentDownloadInfo DocumentDownloadInfo
        {
            get { return this._downloadInfo; }
        }

        /// <summary>
        /// Gets a value indicating whether the document is available locally. 
        /// </summary>
        public bool IsLocalOnly
        {
            get { return this._downloadInfo.IsLocalOnly; }
        }

        /// <summary>
        /// Gets a value indicating whether the document is available remote only.
        /// </summary>
        public bool IsRemoteOnly
        {
            get { return this._downloadInfo.IsRemoteOnly; }
        }

        /// <summary>
        /// Gets a value indicating whether the document is available remote and local. 
        /// </summary>
        public bool IsRemoteAndLocal
        {
            get { return this._downloadInfo.IsRemoteAndLocal; }
        }

        /// <summary>
        /// Gets a value indicating whether the document is downloading. 
        /// </summary>
        public bool IsDownloading
        {
            get { return this._downloadInfo.IsDownloading; }
        }

        /// <summary>
        /// Gets the action text depending on availability of the document to display in the HyperlinkControl.
        /// </summary> 
        public string ActionText
        {
            get { return this._downloadInfo.ActionText; }
        }

        /// <summary>
        /// Gets the formatted progress value.
        /// </summary>
        public string ProgressValue
        {
            get { return this._downloadInfo.ProgressValue; }
        }

        /// <summary>
        /// Gets or sets the progress value for UI-binding (x/100).
        /// </summary>
        public double ProgressInt
        {
            get { return this._downloadInfo.ProgressInt; }
            // Writes straight through to the download info. The change notification comes back
            // through DownloadInfoOnPropertyChanged.
            set { _downloadInfo.ProgressInt = value; }
        }

        /// <summary>
        /// Gets or sets whether the release notes will be shown
        /// </summary>
        public bool ShowReleaseNotes
        {
            get { return _showReleaseNotes; }
            set { SetProperty(ref _showReleaseNotes, value); }
        }

        /// <summary>
        /// Gets the sub title of the document
        /// </summary>
        public string SubTitle
        {
           // Decoded twice, so text that was HTML-encoded twice (for example "&amp;amp;" becoming
           // "&") ends up as plain text. Description is decoded only once.
           get { return HttpUtility.HtmlDecode(HttpUtility.HtmlDecode(this._downloadInfo.DocumentInfo.SubTitle)); }
        }

        /// <summary>
        /// Gets the version of the document
        /// </summary>
        public string Version
        {
            get { return this._downloadInfo.DocumentInfo.Version; }
        }

        /// <summary>
        /// Gets the date of the document
        /// </summary>
        public string Date
        {
            // Formatted with the current culture's short date pattern, so the same date reads
            // differently between locales.
            get { return this._downloadInfo.DocumentInfo.DateTime.ToShortDateString(); }
        }

        /// <summary>
        /// Gets the description of the document
        /// </summary>
        public string Description
        {
            get { return HttpUtility.HtmlDecode(this._downloadInfo.DocumentInfo.Description); }
        }

        /// <summary>
        ///  Gets the VM of the language list
        /// </summary>
        public LanguageListFunctionViewModel LanguageVm { get; private set; }

        /// <summary>
        ///  Gets the document translations
        /// </summary>
        public IDictionary<System.Globalization.CultureInfo, IList<DocumentInfo>> AdditionalInfos { get; }

        #endregion properties

        public override void SetFocus()
        {
            this._functionHost.InitFocusToHeroButton();
        }

        /// <summary>
        /// Gets the visibility of the languages hyperlink.
        /// </summary>
        public bool ShowLanguagesHyperLink
        {
            get
            {
                // The hyperlink depends only on the dictionary being non-null. An empty dictionary
                // still shows it, and the constructor always adds the main document to a non-null
                // one.
                return this.AdditionalInfos != null;
            }
        }

        private void ShowLanguageList(object o)
        {
            // A new language list is built on every call, with this item as its previous view
            // model. That is the chain UpdateSelectedDocumentTags walks back along.
            this.LanguageVm = new LanguageListFunctionViewModel(this._functionHost, this, this._systemInstances, this._dialogService, this.AdditionalInfos, Resources.Suite_DeviceServicesView_Languages);
            this.LanguageVm.ActivateCommand.Execute(null);
        }

        #region protected methods
        protected override void Dispose(bool disposing)
        {
            // Detaches from the download info so it no longer holds this view model through the
            // event handler after disposal.
            this._downloadInfo.PropertyChanged -= this.DownloadInfoOnPropertyChanged;
            this._contentHandler = null;
            base.Dispose(disposing);
        }

        private async Task DownloadFileAsync()
        {
            // Tags are updated only when the workflow reports success. The telemetry event below
            // is sent whatever the result. An exception from the workflow skips both and is left
            // to ApplyExceptionHandler.
            if (await new DocumentOpenWorkflow(this._contentHandler, this._downloadInfo).ExecuteAsync())
            {
                UpdateSelectedDocumentTags();
            }
            TrackDownloadDocumentEvent(this._downloadInfo.DocumentInfo.TypeId.ToString());
        }

        /// <summary>
        /// Only applies when this item was reached through a version list, itself opened from a
        /// language list, itself opened from a document item. For any other chain of previous view
        /// models nothing happens. The outer item is tagged "Local" only when its document Id
        /// equals the Id of the one just opened.
        /// </summary>
        private void UpdateSelectedDocumentTags()
        {
            var versionVm = this.PreviousFunctionViewModel as VersionListFunctionViewModel;
            if (versionVm != null)
            {
                var translationVm = versionVm.PreviousFunctionViewModel as LanguageListFunctionViewModel;
                if (translationVm != null)
                {
                    var documentItemVm = translationVm.PreviousFunctionViewModel as DocumentItemFunctionViewModel;
                    if (documentItemVm != null)
                    {
                        var model = documentItemVm.DocumentDownloadInfo;
                        if (model?.DocumentInfo?.Id != null)
                        {
                            if (this._downloadInfo?.DocumentInfo?.Id != null &&
                                model.DocumentInfo.Id.Equals(this._downloadInfo.DocumentInfo.Id))
                            {
                                // Tags is added to without a duplicate check, so opening the same
                                // document twice adds "Local" twice.
                                model.Tags.Add("Local");
                            }
                        }
                    }
                }
            }
        }

        private void TrackDownloadDocumentEvent(string typeId)
        {
            // TypeId is sent lower-cased. The invariant type name is added only when
            // KnownDocumentTypes recognises the id, so events for unknown types carry TypeId
            // alone.
            var kp = new Dictionary<string, string>
            {
                {TelemetryNames.TypeId, typeId.ToLower()}
            };

            // The lookup uses the id as given, not the lower-cased value sent above.
            var type = KnownDocumentTypes.GetInvariantName(typeId);

            if (type != null)
            {
                kp.Add(TelemetryNames.Type, type);
            }

            this._systemInstances.TelemetryManager.TrackEvent(TelemetryNames.RightSidebarDeviceDetailsDownloadDocument, kp);
        }

        protected override void ActivateAction(object o)
        {
            base.ActivateAction(o);
            // The content is placed in the host before focus is set, so the hero button exists
            // when InitFocusToHeroButton runs.
            this._functionHost.SetContent(this, true);
            this.SetFocus();
        }

        /// <summary>
        /// Relays every DocumentDownloadInfo change under the same property name, so the wrapper
        /// properties here (IsDownloading, ProgressValue, ActionText and so on) refresh without
        /// raising their own notifications. The name passed on must match a property of this class
        /// for the binding to update.
        /// </summary>
        private void DownloadInfoOnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == nameof(DocumentDownloadInfo.IsDownloading))
            {
                // The open button is disabled for as long as a download runs, so a second
                // DocumentOpenWorkflow cannot be started on the same download info.
                this.CommandButtonSettings.IsEnabled = !this.IsDownloading;
            }

            OnPropertyChanged(args.PropertyName);
        }
        #endregion
    }
}
