/*
 * Builds the backstage repositories page, which groups three fixed repository sub-items with one
 * item per device repository that function tools report. The constructor adds the plugin,
 * extension and firmware items in that order, then starts discovery without awaiting it. Discovery
 * appends each view to both SubItems and DeviceRepositories, so either can grow after the
 * constructor returns. Navigating to the page records a telemetry event before the base navigation
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.Theme.Icons;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.ViewModels.Backstage.Repositories;

namespace Zallevia.ToolSuite.ViewModels.Backstage
{
    public class RepositoryMultiItemViewModel : MultiItemViewModel
    {
        private static readonly Log Log = new Log(nameof(RepositoryMultiItemViewModel));
        private readonly SystemInstances _systemInstances;

        /// <summary>
        /// Filled only by the asynchronous discovery, so it may still be empty or partial right
        /// after construction.
        /// </summary>
        public List<DeviceRepositoryViewModel> DeviceRepositories { get; } = new List<DeviceRepositoryViewModel>();

        /// <summary>
        /// initializes a new instance of the RepositoryMultiItemViewModel class.
        /// </summary>
        /// <param name="systemInstances">The system instances.</param>
        /// <param name="backstageViewModel">The backstage view model.</param>
        public RepositoryMultiItemViewModel(SystemInstances systemInstances, ProjectBackstageViewModel backstageViewModel)
        {
            _systemInstances = systemInstances;
            BackstageViewModel = backstageViewModel;

            Caption = Resources.Suite_Repositories;
            AutomationId = BackstageAutomationIds.RepositoriesId;
            Icon = ControlIcons.GetIcon("database2");
            UseAnimations = false;
            SubItems = new System.Collections.ObjectModel.ObservableCollection<BackstageItemViewModel>();

            PluginRepository = new DeviceToolStatusViewModel(systemInstances, backstageViewModel);
            SubItems.Add(PluginRepository);

            ExtensionRepository = new FunctionToolStatusViewModel(systemInstances, backstageViewModel);
            SubItems.Add(ExtensionRepository);

            FirmwareRepository = new FirmwareRepositoryViewModel(systemInstances, backstageViewModel);
            SubItems.Add(FirmwareRepository);

            // Runs fire-and-forget; an exception ends discovery for the remaining monitors and is
            // only logged with its message.
            InitDeviceRepositoriesAsync()
                .ApplyExceptionHandler(e => Log.Error($"InitDeviceRepositoriesAsync failed. {e.Message}"));

            // This is always PluginRepository, because discovered items are appended after the
            // three fixed ones.
            PrimaryItem = SubItems.First();
        }

        public FirmwareRepositoryViewModel FirmwareRepository { get; }

        public DeviceToolStatusViewModel PluginRepository { get; }

        public FunctionToolStatusViewModel ExtensionRepository { get; }

        private async Task InitDeviceRepositoriesAsync()
        {
            foreach (var toolMonitor in _systemInstances.ToolManager.FunctionToolMonitors)
            {
                var deviceRepositoryService = await toolMonitor.Instance.GetServiceAsync<IDeviceRepositoryService>();

                // Tools that do not provide the service contribute no sub-items.
                if (deviceRepositoryService != null)
                {
                    // Each view receives the token of the tool that reported its repository, so
                    // items from different tools stay tied to their source.
                    var toolToken = toolMonitor.Token;
                    foreach (var deviceRepository in deviceRepositoryService.DeviceRepositories)
                    {
                        var deviceRepoView =
                            new DeviceRepositoryViewModel(_systemInstances, deviceRepository, toolToken);
                        SubItems.Add(deviceRepoView);
                        DeviceRepositories.Add(deviceRepoView);
                    }
                }
            }
        }

        /// <summary>
        /// Executes anything that needs to be completed when the item is navigated to.
        /// </summary>
        public override void OnNavigateToItem()
        {
            // The event is tracked before the base call, so it is recorded even if base navigation
            // throws.
            _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.BackstageItemRepository);
            base.OnNavigateToItem();
        }
    }
}
