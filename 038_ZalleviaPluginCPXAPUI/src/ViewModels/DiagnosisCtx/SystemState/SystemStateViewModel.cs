/*
 * Drives the diagnosis system-state view. It keeps a table view model only while the AP system is
 * online, and it builds chart pages under the system-state navigation link once cable-quality
 * analysis starts. Online changes arrive through the messenger and analysis-state changes through
 * the cable-quality provider event; both are wired in Initialize and unwired in Dispose. Going
 * online rebuilds the table, while going offline disposes it and removes the chart subpages. The
 * first analysis start adds an overview page plus one page per device, and later starts only reset
 * their data; Resume adds the table or charts if they are absent while online or analysing.
 */
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Contexts;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Common.Navigation;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.Charts;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.Charts.Analysable;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.SystemState
{
    public class SystemStateViewModel : DiagnosisMainViewModelBase, INeedCableQualityAnalyzer, INeedResolveNeedsMethod, INeedOnlineModeManager
    {
        private static readonly Zallevia.Common.Contract.Log.ILogAdapter _logger = Zallevia.Common.Contract.Log.LogInstances.Manager.GetLogger(nameof(SystemStateViewModel));

        private SystemStateTableViewModel _tableViewModel;
        /// <summary>
        /// Set after the overview and device pages are added, and cleared only when going offline.
        /// While it is true, a new analysis start resets the existing charts instead of adding a
        /// second set of pages.
        /// </summary>
        internal bool DiagnosisChartsExist;

        public SystemStateTableViewModel TableViewModel 
        { 
            get => _tableViewModel; 
            internal set
            {
                // Identical assignments are ignored; otherwise the change is raised for ShowTable
                // too, because that property is derived from the same field.
                if (_tableViewModel == value)
                {
                    return;
                }

                _tableViewModel = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(ShowTable));
            }
        }

        public bool ShowTable => _tableViewModel != null;

        /// <summary>
        /// The topology and its bytes are fetched anew on each access through the online mode
        /// manager, and they are null when the manager or its value is absent.
        /// </summary>
        private Zallevia.Engp.Workflows.AP.Topology.ApTopology ApTopology => OnlineModeManager?.Value?.GetTopology();

        private byte[] ApTopologyBytes => OnlineModeManager?.Value?.GetTopologyBytes();

        public Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis.ISystemCableQualityProvider SystemCableQualityProvider { get; set; }

        public ILazyRequest<Zallevia.Plugin.CPX_AP.Interfaces.Logic.IOnlineModeManager> OnlineModeManager { get; set; }

        public Action<object> ResolveNeeds { get; set; }

        private void InitializeTable()
        {
            // If messenger is null, we are not initialized yet
            if (Messenger == null)
            {
                return;
            }

            // The old table is disposed before it is replaced. The new one has its needs resolved
            // before Initialise is called.
            TableViewModel?.Dispose();
            TableViewModel = new SystemStateTableViewModel(ApTopology, SystemCableQualityProvider);
            ResolveNeeds(TableViewModel);
            TableViewModel.Initialise();
        }

        private void AddDiagnosisCharts()
        {
            var diagnosisWorkspace = GetWorkspace(NavigationKeys.Contexts.Diagnosis);
            var offlineDiagnosisPageLink = GetPageLink(diagnosisWorkspace, NavigationKeys.SystemState);
            // A single analysis snapshot is shared by the overview page and every device page, so
            // they all show the same recording.
            var data = GetAnalysisData();

            AddOverviewPage(diagnosisWorkspace, offlineDiagnosisPageLink, data);
            AddDevicePages(diagnosisWorkspace, offlineDiagnosisPageLink, data);

            DiagnosisChartsExist = true;
        }

        private void AddDevicePages(
            WorkspaceBase diagnosisWorkspace,
            PluginPageLink offlineDiagnosisPageLink,
            Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis.ApAnalysisData analysisData)
        {
            // Pages are added in ascending AP address order, so the child links appear in that
            // order. The topology is read again here, and the loop needs it to be non-null.
            foreach (var device in ApTopology.Devices.OrderBy(x => x.ApAddress))
            {
                var devicePageLink = CreateDevicePageLink(device, analysisData, diagnosisWorkspace.ResolveNeeds);
                diagnosisWorkspace.PageManager.AddPage(devicePageLink.PluginPage);
                offlineDiagnosisPageLink.AddChildLink(devicePageLink);
            }
        }

        private PluginPageLink CreateDevicePageLink(
            Zallevia.Engp.Workflows.AP.Topology.ApTopologyDevice device,
            Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis.ApAnalysisData data,
            Action<object> resolveNeeds)
        {
            var (crcData, evmData, moduleData) = GetDataForDevice(device, data);
            var engineeringProductData = EngineeringProductDataProvider?.Value?.GetEngineeringProductData(device.ModuleCode, null);

            // The navigation key index is the AP address minus one, so a device at address 3 gets
            // device key index 2.
            var pageName = NavigationKeys.SystemState + "/" + NavigationKeys.GetDeviceNavigationKey(device.ApAddress - 1);

            var devicePage = new DetailedDevicePage<OnlineDetailedDeviceViewModel>(
                GetDevicePageName(device, engineeringProductData),
                pageName,
                HelpFileName,
                FullQualifiedHelpPageName,
                resolveNeeds,
                device,
                crcData,
                evmData,
                moduleData,
                device.Equals(data.ApTopology.ApMaster),
                ToolOptionsManager?.Value,
                false);

            // The page is passed to the callback only when one is given.
            resolveNeeds?.Invoke(devicePage);

            return new PluginPageLink(devicePage);
        }

        private static (IEnumerable<IModuleCableQualityDataSnapshots<ushort>> crcData, IEnumerable<IModuleCableQualityDataSnapshots<byte>> evmData,
            IReadOnlyList<ApModuleData> moduleData) GetDataForDevice(
            Zallevia.Engp.Workflows.AP.Topology.ApTopologyDevice device,
            Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis.ApAnalysisData data)
        {
            // The CRC and EVM snapshots are filtered lazily by AP address, and they stay null when
            // there is no data.
            var crcData =
                data?.CrcData.Where(x => x.ApAddress == device.ApAddress);
            var evmData =
                data?.EvmData.Where(x => x.ApAddress == device.ApAddress);
            // Module data is nested per group, so it is flattened before filtering. For example,
            // groups [[a@1, b@2], [c@1]] give [a, c] for address 1. When there is no data, an
            // empty list is used instead.
            var moduleData = data?.ApModuleData?.SelectMany(x => x).Where(x => x.ApAddress == device.ApAddress).ToList() ??
                             new List<ApModuleData>();

            var moduleDatasForDevice = new ReadOnlyCollection<ApModuleData>(moduleData);
            return (crcData, evmData, moduleDatasForDevice);
        }

        private void ResetDiagnosisCharts()
        {
            var diagnosisWorkspace = GetWorkspace(NavigationKeys.Contexts.Diagnosis);
            var offlineDiagnosisPageLink = GetPageLink(diagnosisWorkspace, NavigationKeys.SystemState);
            // Fresh data for each device is taken from a new snapshot, not from the snapshot the
            // pages were built with.
            var data = GetAnalysisData();

            foreach (var devicePageLink in offlineDiagnosisPageLink.Children)
            {
                if (devicePageLink is PluginPageLink pageLink)
                {
                    // Only children whose page is a DetailedDevicePage of
                    // OnlineDetailedDeviceViewModel are reset; all other children are left as they
                    // are.
                    if (pageLink.Page is DetailedDevicePage<OnlineDetailedDeviceViewModel> devicePage)
                    {
                        var deviceViewModel = (OnlineDetailedDeviceViewModel)devicePage.GetOrCreateViewModel();
                        // The filter uses the device already held by the view model, so each page
                        // keeps its device and only receives new chart data.
                        var (crcData, evmData, moduleData) = GetDataForDevice(deviceViewModel.Device, data);
                        deviceViewModel.ResetCharts(crcData, evmData, moduleData);
                    }
                }
            }
        }

        private void RemoveDiagnosisCharts()
        {
            var diagnosisWorkspace = GetWorkspace(NavigationKeys.Contexts.Diagnosis);
            var offlineDiagnosisPageLink = GetPageLink(diagnosisWorkspace, NavigationKeys.SystemState);

            RemoveSubpages(offlineDiagnosisPageLink, diagnosisWorkspace);
        }

        private void AddOverviewPage(WorkspaceBase debugWorkspace, PluginPageLink offlineDiagnosisPageLink,
            Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis.ApAnalysisData analysisData)
        {
            // The overview key is built the same way as the device keys: the system-state key, a
            // slash, then the overview key.
            var pageName = NavigationKeys.SystemState + "/" + NavigationKeys.Overview;
            var overviewPage = new OverviewPage<OnlineOverviewViewModel>(
                LocalizedTexts.CPX_AP_Diagnosis_Overview,
                pageName,
                HelpFileName,
                FullQualifiedHelpPageName,
                debugWorkspace.ResolveNeeds,
                analysisData,
                true);

            var pageLink = new PluginPageLink(overviewPage);

            // The page is registered with the page manager before its link is attached under the
            // system-state link.
            debugWorkspace.PageManager.AddPage(overviewPage);
            offlineDiagnosisPageLink.AddChildLink(pageLink);
        }

        private Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis.ApAnalysisData GetAnalysisData()
        {
            // The provider returns CRC data first, but the constructor takes EVM data first. The
            // topology object is assigned after construction.
            var (crcData, evmData, moduleData) = SystemCableQualityProvider.GetDataSnapshots();

            return new Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis.ApAnalysisData(evmData, crcData, moduleData, ApTopologyBytes, null)
                   {
                       ApTopology = ApTopology
                   };
        }

        protected override void Initialize()
        {
            base.Initialize();
            // Handlers are registered only after the base initialisation has run.
            RegisterMessengerAndEvents();
        }

        protected override void Resume()
        {
            base.Resume();

            // Do not create table when plugin is offline, this will be done when plugin is going online
            if (IsOnline && TableViewModel == null)
            {
                InitializeTable();
            }

            // This uses the same guard as the analysis event handler, so the charts are built at
            // most once while the flag stays set.
            if (SystemCableQualityProvider.IsAnalysing && !DiagnosisChartsExist)
            {
                AddDiagnosisCharts();
            }
        }

        private void RegisterMessengerAndEvents()
        {
            // The provider must be set before this point. When the messenger is null, only the
            // provider event is wired.
            SystemCableQualityProvider.AnalysisStateChanged += OnEnableRecordingCableAnalysisData;
            this.Messenger?.Register<DataMessageArgs<bool>>(MessageTypes.IsApSystemOnlineChanged,
                OnlineStateChanged);
        }

        private void DeregisterMessengerAndEvents()
        {
            // Mirrors the registration, including the null-tolerant messenger call.
            SystemCableQualityProvider.AnalysisStateChanged -= OnEnableRecordingCableAnalysisData;
            this.Messenger?.Deregister<DataMessageArgs<bool>>(MessageTypes.IsApSystemOnlineChanged,
                                                              OnlineStateChanged);
        }

        private void OnEnableRecordingCableAnalysisData(object sender, Zallevia.Plugin.CPX_AP.Interfaces.Communication.Events.AnalysisStateChangedEventArgs args)
        {
            // Event can also be triggered by StateMachine
            // so we check here if state really changed
            if (args.State != AnalysisState.Started)
            {
                return;
            }

            // check if charts exist, if not build new charts during recording, otherwise reset charts
            if (DiagnosisChartsExist)
            {
                // Existing pages are kept and only refilled with data from the new recording.
                ResetDiagnosisCharts();
                return;
            }

            AddDiagnosisCharts();
        }

        private void OnlineStateChanged(object sender, DataMessageArgs<bool> args)
        {
            if (args.Data)
            {
                // InitializeTable does nothing while the messenger is missing.
                InitializeTable();
            }
            else
            {
                // If the user switches offline, then we dispose the TableView as we don't need it and to prevent stale, cached data from being used.
                TableViewModel?.Dispose();
                // Assigning null raises the change notifications, so ShowTable becomes false in
                // the view.
                TableViewModel = null;

                // Remove all device charts as when recorded devices differ we can not show metadata of charts correctly
                RemoveDiagnosisCharts();
                // With the flag cleared, the next analysis start builds fresh pages for the
                // devices then present.
                DiagnosisChartsExist = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Cleanup runs in this order: base first, then the table, then the chart subpages, and
            // finally the event and messenger handlers.
            base.Dispose(disposing);
            TableViewModel?.Dispose();
            RemoveDiagnosisCharts();
            DeregisterMessengerAndEvents();
        }
    }
}
