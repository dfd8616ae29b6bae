/*
 * Builds the Repositories backstage entry: a parent item whose sub-items are four fixed repository
 * views created in the constructor, plus device repositories found asynchronously through the tool
 * manager's function tools. Every sub-item's PropertyChanged goes to one handler. That handler
 * sums update counts into this item's badge and writes changed column widths back to the settings
 * manager. Device repository discovery starts in the constructor and is not awaited, so SubItems
 * and DeviceRepositories keep growing after construction, and a failure there is only logged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Constants;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Theme.Icons;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Properties;
using System.ComponentModel;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Repositories
{
    public class RepositoryMultiItemViewModel : MultiItemViewModel
    {
        private static readonly Log Log = new Log(nameof(RepositoryMultiItemViewModel));
        private readonly SystemInstances _systemInstances;

        /// <summary>
        /// Filled only by InitDeviceRepositoriesAsync, so it is empty right after construction and
        /// stays empty if no function tool offers an IDeviceRepositoryService; each entry is also
        /// appended to SubItems.
        /// </summary>
        public List<DeviceRepositoryViewModel> DeviceRepositories { get; } = new List<DeviceRepositoryViewModel>();

        public RepositoryMultiItemViewModel(SystemInstances systemInstances, ProjectBackstageViewModel backstageViewModel)
        {
            _systemInstances = systemInstances;
            BackstageViewModel = backstageViewModel;

            Caption = Resources.Suite_Repositories;
            AutomationId = BackstageAutomationIds.RepositoriesId;
            Icon = ControlIcons.GetIcon("database2");
            UseAnimations = false;

            // The order of the adds below fixes the order of SubItems, and PrimaryItem takes the
            // first one.
            SubItems = new ObservableCollection<BackstageItemViewModel>();
            PluginRepository = new DeviceToolStatusViewModel(systemInstances, backstageViewModel);
            SubItems.Add(PluginRepository);

            ExtensionRepository = new FunctionToolStatusViewModel(systemInstances, backstageViewModel);
            SubItems.Add(ExtensionRepository);

            FirmwareRepository = new FirmwareRepositoryViewModel(systemInstances.DialogService, _systemInstances.FirmwareRepositoryManager, _systemInstances.UpdateManager, _systemInstances.SettingsManager, _systemInstances.Mediator, _systemInstances.NotificationService);
            SubItems.Add(FirmwareRepository);

            AppRepository = new AppRepositoryViewModel(systemInstances.DialogService, _systemInstances.AppRepositoryManager, _systemInstances.UpdateManager, _systemInstances.SettingsManager, _systemInstances.Mediator, _systemInstances.NotificationService);
            SubItems.Add(AppRepository);

            // These four subscriptions let the fixed items feed the badge sum and the width
            // settings; device repositories subscribe later, as they are created.
            PluginRepository.PropertyChanged += this.OnItemPropertyChanged;
            ExtensionRepository.PropertyChanged += this.OnItemPropertyChanged;
            FirmwareRepository.PropertyChanged += this.OnItemPropertyChanged;
            AppRepository.PropertyChanged += this.OnItemPropertyChanged;

            // The constructor does not wait for this task; the callback only logs the exception
            // message, so any device repositories added before the failure remain.
            InitDeviceRepositoriesAsync().ApplyExceptionHandler(e =>
            {
                Log.Error($"InitDeviceRepositoriesAsync failed. {e.Message}");
            });

            // This is always PluginRepository: even if discovery runs ahead, device repositories
            // are only appended after the four fixed items.
            PrimaryItem = SubItems.First();
        }

        public FirmwareRepositoryViewModel FirmwareRepository { get; }
        public AppRepositoryViewModel AppRepository { get; }
        public DeviceToolStatusViewModel PluginRepository { get; }
        public FunctionToolStatusViewModel ExtensionRepository { get; }

        private async Task InitDeviceRepositoriesAsync()
        {
            // All pairs are gathered first so that the sort below spans every tool's repositories,
            // not each tool on its own.
            var repos = new List<(IToolToken toolToken, IDeviceRepository repository)>();

            foreach (var toolMonitor in _systemInstances.ToolManager.FunctionToolMonitors)
            {
                var repoService = await toolMonitor.Instance.GetServiceAsync<IDeviceRepositoryService>();
                // A tool that returns no repository service adds nothing and is skipped.
                if (repoService is null)
                    continue;

                repos.AddRange(repoService.DeviceRepositories.Select((IDeviceRepository repository) =>
                    (toolMonitor.Token, repository)));
            }

            // OrderBy is stable, so repositories with equal Identifier keep the order in which
            // their tools were visited.
            foreach (var repo in repos.OrderBy(r => r.repository.Identifier))
            {
                var enableFoldout = true;
                var defaultEnableRefreshState = true;

                // For the AP extension tool, the default refresh state follows DebugEnable rather
                // than true, and its items use ApItemComparer.Descending; every other tool keeps
                // both defaults.
                bool isAp = repo.toolToken.Manifest.ToolGuid == ToolSuiteConstants.ToolGuid.APExtension;
                if (isAp)
                {
                    defaultEnableRefreshState = _systemInstances.SettingsManager.DebugEnable;
                }
                var deviceRepositoryViewModel = new DeviceRepositoryViewModel(_systemInstances.DialogService, _systemInstances.SettingsManager, repo.repository, repo.toolToken, enableFoldout, defaultEnableRefreshState);

                if (isAp)
                {
                    deviceRepositoryViewModel.ItemComparer = ApItemComparer.Descending;
                }

                // Every device repository starts from the same stored width,
                // RecentRepositoriesIoddsWidth, and the handler writes any device repository's
                // change back to that one setting.
                deviceRepositoryViewModel.RecentRepositoriesWidth = _systemInstances.SettingsManager.RecentRepositoriesIoddsWidth;
                SubItems.Add(deviceRepositoryViewModel);

                // Device repositories are subscribed here; the four fixed items are subscribed in
                // the constructor.
                deviceRepositoryViewModel.PropertyChanged += this.OnItemPropertyChanged;

                DeviceRepositories.Add(deviceRepositoryViewModel);
            }
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The badge is recomputed from all RepositoryViewModel sub-items rather than adjusted
            // by a delta; for example, counts 2, 0 and 3 give 5. The UpdateCount setter raises
            // only on a real change, so unchanged values trigger no recount.
            if (e.PropertyName == nameof(RepositoryViewModel.UpdateCount))
            {
                var updateCount = SubItems.OfType<RepositoryViewModel>().Sum(r => r.UpdateCount);
                this.MapUpdateCountToBadge(updateCount);
            }

            // The sender's type picks the setting: a firmware repository writes the firmwares
            // width and a device repository writes the IODDs width; any other sender is not
            // persisted.
            if (e.PropertyName == nameof(RepositoryViewModel.RecentRepositoriesWidth))
            {
                var firmwareRepository = sender as FirmwareRepositoryViewModel;
                if (firmwareRepository != null)
                {
                    _systemInstances.SettingsManager.RecentRepositoriesFirmwaresWidth = firmwareRepository.RecentRepositoriesWidth;
                }
                var iodd = sender as DeviceRepositoryViewModel;
                if (iodd != null)
                {
                    _systemInstances.SettingsManager.RecentRepositoriesIoddsWidth = iodd.RecentRepositoriesWidth;
                }
            }
            // Only the plugin status item persists this width; the same property raised by another
            // type is ignored.
            if (e.PropertyName == nameof(RepositoryViewModel.RecentRepositoriesPluginsWidth))
            {
                var pluginRepository = sender as DeviceToolStatusViewModel;
                if (pluginRepository != null)
                {
                    _systemInstances.SettingsManager.RecentRepositoriesPluginsWidth = pluginRepository.RecentRepositoriesPluginsWidth;
                }
            }
            // Only the extension status item persists this width.
            if (e.PropertyName == nameof(RepositoryViewModel.RecentRepositoriesExtensionsWidth))
            {
                var extensionRepository = sender as FunctionToolStatusViewModel;
                if (extensionRepository != null)
                {
                    _systemInstances.SettingsManager.RecentRepositoriesExtensionsWidth = extensionRepository.RecentRepositoriesExtensionsWidth;
                }
            }
        }

        public override void OnNavigateToItem()
        {
            // The telemetry event is recorded before base navigation runs.
            _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.BackstageItemRepository);

            base.OnNavigateToItem();
        }
    }
}
