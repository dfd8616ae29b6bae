/*
 * Backstage import page that lists engineering results from the online project store, shows a
 * preview image for the single selected result and imports its JSON file into the data model.
 * Selection changes set SelectedTopology and the preview flags, and downloaded previews are cached
 * per result Id until the next project sync clears them. Import either downloads the JSON of
 * SelectedTopology or reads a local file picked by the user, and in both cases runs ImportWorkflow
 * with an SstImporter. A successful import hides the backstage and navigates to the topology
 * designer. Project loading starts when a TokenHandlerChanged message delivers a token refresh
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Zallevia.Cloud.Interfaces;
using Zallevia.Common.ExtensionMethods;
using Zallevia.DialogService;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Importer;
using Zallevia.ToolSuite.MyProjects.Operations.Resources;
using Zallevia.ToolSuite.MyProjects.Operations.View;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Event;
using static Zallevia.ToolSuite.SDK.Extensions;
using Zallevia.ToolSuite.SDK.Messenger;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.Shared.Services.SystemService;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Import
{
    /// <summary>
    /// All the stuff needed for import viewmodel of the system configurator!
    /// </summary>
    public class SystemConfiguratorImportViewModel : ImportViewModelBase
    {
        #region Globals
        private readonly Log _log = new Log(typeof(SystemConfiguratorImportViewModel));

        /// <summary>
        /// A new Uri is created on every access.
        /// </summary>
        private static Uri _url => new Uri("https://www.vendor.example/sc");
        /// <summary>
        /// _lock is true while the selection handler runs; _pendingChange records that another
        /// selection change arrived during that time.
        /// </summary>
        private bool _lock = false;
        private bool _pendingChange = false;
        
        /// <summary>
        /// Keyed by result Id; null results are stored as well, so a failed download is not retried
        /// until SyncProjects clears the cache.
        /// </summary>
        private readonly Dictionary<string, BitmapImage> _previewImageCash = new Dictionary<string, BitmapImage>();

        /// <summary>
        /// Gets or sets the selected topology from the UI
        /// </summary>
        public EngineeringResultViewModel SelectedTopology { get; set; }

        #endregion

        /// <summary>
        /// Constructor taking a systemInstances 
        /// and a backstageviewmodel
        /// </summary>
        /// <param name="systemInstances"></param>
        /// <param name="backstageViewModel"></param>
        public SystemConfiguratorImportViewModel(SystemInstances systemInstances, CustomWindow.BackstageViewModels.BackstageViewModel backstageViewModel) :
            base(systemInstances, backstageViewModel)
        {
            AutomationId = AutomationIds.BackstageAutomationIds.ImportElectricMotionSizingId;
            BackstageViewModel = backstageViewModel;
            Caption = "System Configurator";
            IsLoginHintVisible = true;
            IsProjectTreeVisible = true;
            IsRefreshing = false;
            Info = Properties.Resources.Suite_SystemConfiguratorInfo;
            // Only host and path are shown, without the scheme.
            Url = _url.Host + _url.AbsolutePath;
            ImagePath = "../../../Resources/Images/SST_icon.png";
            // Single selection is requested, though the handler still checks that exactly one item
            // is selected.
            SelectionMode = SelectionMode.Single;

            SelectedItems.CollectionChanged += SelectedItems_CollectionChanged;
        }

        /// <summary>
        /// Runs once per change of the selection; the awaits inside let further changes arrive
        /// before this handler finishes, and _lock defers those, so a selection made while a preview
        /// downloads is processed once the current run has finished.
        /// </summary>
        private async void SelectedItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (_lock)
            {
                _pendingChange = true;
                return;
            }
           
            _lock = true;

            // Any other state, such as no selection or a non-result item, clears the selection and
            // hides the preview.
            if (SelectedItems.Count == 1 &&
                SelectedItems.FirstOrDefault() is EngineeringResultViewModel topology)
            {
                SelectedTopology = topology;
                IsPreviewVisible = false;
                IsPreviewLoading = true;
                
                if (!_previewImageCash.TryGetValue(topology.Id, out var previewImage))
                {
                    // GetTopologyPreview reads SelectedTopology, which is why it is assigned above
                    // before this call.
                    previewImage = await GetTopologyPreview();
                    _previewImageCash[topology.Id] = previewImage;
                }
                
                // The same image is applied both from the cache and after a fresh download, and a
                // null image marks the result as having no preview.
                topology.HasPreviewImage = previewImage != null;
                topology.PreviewImage = previewImage;
                
                IsPreviewLoading = false;
                IsPreviewVisible = true;
            }
            else
            {
                SelectedTopology = null;
                IsPreviewVisible = false;
                IsPreviewLoading = false;
            }

            // SelectedTopology is a plain auto-property, so its change notification is raised here
            // by hand.
            OnPropertyChanged(nameof(SelectedTopology));
            
            _lock = false;

            if (_pendingChange)
            {
                _pendingChange = false;
                // The rerun reads the current SelectedItems, so several changes during one run
                // collapse into a single pass over the latest selection.
                SelectedItems_CollectionChanged(sender, e);
            }
        }

        //downloads the preview image of the selected topology
        private async Task<BitmapImage> GetTopologyPreview()
        {
            // Captured up front, so a selection change during the download cannot switch which
            // result the image belongs to.
            var topology = SelectedTopology;
            var topologyPreviewImage = new BitmapImage();

            try
            {
                // Downloads the first file whose name ends in .png, ignoring case; if none exists
                // the file name passed is null.
                using (var image = await SystemInstances.Create<Zallevia.MyProjects.Facade.Interfaces.IProjectHandler>().GetFileAsync(topology.Project.Visibility, topology.Project.Id, topology.Id,
                           topology.Files?.FirstOrDefault(f => f.Name.ToLower().EndsWith(".png"))?.Name, RefreshTokenHandler, CancellationToken.None))
                {
                    //login is not possible
                    if (image == null)
                    {

                        // A null file means sign-in is not possible; the user is warned and no
                        // image is returned.
                        await SystemInstances.DialogService.ShowMessageDialogAsync(
                            Properties.Resources.Suite_SignInNoInternet, 
                            Properties.Resources.Suite_SCImportCaption,
                            DialogIcon.Warning, 
                            DialogButtons.Ok);

                        return null;
                    }

                    using (var stream = image.Open())
                    {
                        stream.Reset();
                        
                        topologyPreviewImage.BeginInit();
                        
                        // OnLoad reads the whole stream during EndInit, which allows the stream to
                        // be disposed right after.
                        topologyPreviewImage.CacheOption = BitmapCacheOption.OnLoad;
                        topologyPreviewImage.StreamSource = stream;
                        
                        topologyPreviewImage.EndInit();
                        // Freezing makes the image read-only and usable from threads other than
                        // the one that created it.
                        topologyPreviewImage.Freeze();
                    }

                    return topologyPreviewImage;
                }
            }
            catch (Exception e)
            {
                // Errors are only logged, with no dialog, and the caller receives null.
                _log.Error($"Failed to get topology preview for project '{topology.Project.Name}'. \n Exception message: {e.Message}");
            }
            return null;
        }

        protected override async Task BrowseImportPathAndImportAsync()
        {
            var fileDialog = new FileDialogViewModel
            {
                Title = Properties.Resources.Suite_SelectMyZalleviaProjectFileTitle,
                Filter = "MyZallevia Project (*.json)|*.json",
                DefaultExt = "json",
                AddExtension = true
            };

            if (SystemInstances.DialogService.ShowOpenFileDialogAsync(fileDialog).ResultEx() == DialogResult.Cancel)
            {
                return;
            }

            // The buffer is named after the full path of the chosen file.
            var linkedFileBuffer = new LinkedFileBuffer(new FileInfo(fileDialog.FileName), true)
            {
                Name = fileDialog.FileName
            };

            var importWorkflow = new ImportWorkflow(new SstImporter(), SystemInstances.DataModelRunner, SystemInstances.ProductInstallationHelper, linkedFileBuffer);
            // The backstage stays open when the workflow reports failure.
            if (await importWorkflow.ExecuteAsync())
            {
                BackstageViewModel.IsBackstageVisible = false;
                SystemInstances.MainNavigator.NavigateToTopologyDesigner();
            }
        }

        /// <summary>
        /// Runs when the mediator publishes TokenHandlerChanged; loading is fire-and-forget, with
        /// errors routed through ApplyExceptionHandler.
        /// </summary>
        [MediatorMessageSink("TokenHandlerChanged")]
        protected void LoadEngineeringProjects(Func<bool, Task<string>> refreshTokenHandler)
            => LoadEngineeringProjectsAsync(refreshTokenHandler).ApplyExceptionHandler(null);

        protected override bool Filter(EngineeringResult engineeringResult)
        {
            // Accepts only results from either of the two tool names, ignoring case, that have at
            // least one .json and one .png file; for example a result with only plant.json is
            // rejected.
            if (engineeringResult.ToolName.ToLower() == "system configurator" || engineeringResult.ToolName.ToLower() == "system sizing tool")
                if (engineeringResult.Files != null)
                    if (engineeringResult.Files.Any(f => f.Name.ToLower().EndsWith(".json")))
                        if (engineeringResult.Files.Any(f => f.Name.ToLower().EndsWith(".png")))
                            return true;
            
            return false;
        }

        protected override async void SyncProjects(List<Project> projects)
        {
            // Clearing first forces previews to be downloaded again for the refreshed projects.
            _previewImageCash.Clear();
            
            if (projects == null)
                IsPreviewVisible = false;
            
            //sync the cloud projects to the viewmodel
            base.SyncProjects(projects);

            // The selection survives a sync only if a project with its project Id still contains a
            // result with its Id; otherwise it is cleared.
            if (SelectedTopology != null)
            {
                var topologyProject = Projects
                    .FirstOrDefault(x => x.Id == SelectedTopology.Project.Id);
            
                var topology = topologyProject
                    ?.Results
                    .FirstOrDefault(y => y.Id == SelectedTopology.Id);
            
                if (topology != null)
                {
                    // The old SelectedTopology instance receives the new image, not the matching
                    // instance in Projects, and the image is not put into the cache.
                    var topologyToReAssignThePreview = SelectedTopology;
                    var previewImage = await GetTopologyPreview();
            
                    topologyToReAssignThePreview.PreviewImage = previewImage;
                }
                else
                {
                    SelectedTopology = null;
                    IsPreviewVisible = false;
                }
             }
    
        }

        protected override async Task GetDataAndImportAsync()
        {
            // Telemetry is tracked on every attempt, even when nothing is selected.
            SystemInstances.TelemetryManager?.TrackEvent(TelemetryNames.SystemConfiguratorImport);
            // Reset first so early returns and exceptions leave the property reporting failure.
            LastImportResult = false;
            
            //get the selected topology
            if (SelectedTopology == null)
                return;

            var result = SelectedTopology;
            
            var progress = new ProgressDialogViewModel
            {
                Caption = Zallevia.ToolSuite.Properties.Resources.Suite_ImportStartPageCaption,
                Message = Zallevia.ToolSuite.Properties.Resources.Suite_HGOImportProgressDataIntoProject
            };
            // The progress dialog is shown before the download and closed in the finally block.
            await SystemInstances.DialogService.ShowProgressDialogAsync(progress);

            bool lastImportResult;
            // Downloads the first .json file of the selected result, ignoring case, with the same
            // token refresh handler as the preview.
            try
            {
                //download the topology json
                using (var json = await SystemInstances.Create<Zallevia.MyProjects.Facade.Interfaces.IProjectHandler>().
                           GetFileAsync(result.Project.Visibility, result.Project.Id, result.Id,
                           result.Files?.FirstOrDefault(f => f.Name.ToLower().EndsWith(".json"))?.Name, 
                           RefreshTokenHandler, CancellationToken.None))
                {
                    //login is not possible
                    if (json == null)
                    {
                        // The warning is not awaited, so the progress dialog closes while the
                        // message is shown.
                        _ = SystemInstances.DialogService.ShowMessageDialogAsync(Properties.Resources.Suite_SignInNoInternet, Properties.Resources.Suite_SCImportCaption, DialogIcon.Warning, DialogButtons.Ok);
                        progress.FireCompleted();
                        return;
                    }

                    // The imported data is named after the project rather than the downloaded
                    // file.
                    json.Name = result.Project.Name;

                    var importWorkflow = new ImportWorkflow(new SstImporter(), SystemInstances.DataModelRunner, SystemInstances.ProductInstallationHelper, json);


                    lastImportResult = await importWorkflow.ExecuteAsync();
                }
            }
            finally
            {
                progress.FireCompleted();
            }

            // Reached only when the workflow ran; an exception skips this and propagates with
            // LastImportResult still false.
            LastImportResult = lastImportResult;

            //navigate to graph
            if (lastImportResult)
            {
                BackstageViewModel.IsBackstageVisible = false;
                SystemInstances.MainNavigator.NavigateToTopologyDesigner();
            }
        }
        
        public bool LastImportResult { get; private set; }

        /// <summary>
        /// Enabled whenever any selected item is a result view model, independent of whether
        /// SelectedTopology has been set yet.
        /// </summary>
        protected override bool CanImportData(object obj)
        {
            return SelectedItems.Any(o => o is EngineeringResultViewModel);
        }
    }
}
