/*
 * Lets the user open a saved cable diagnosis file and rebuilds the offline diagnosis area of the
 * Diagnosis workspace from it. LoadDiagnosisData drives the whole path: it asks for a file through
 * the host dialog service, checks the extension and reads the file with CableDiagnosisPersistence,
 * which must be supplied before loading. It then clears the offline diagnosis link's subpages,
 * builds a new TableViewModel and adds an overview page followed by one device page per topology
 * device. Failures anywhere in that chain are caught and logged inside LoadDiagnosisData, so they
 * never escape the async void call.
 */
using Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Contexts;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages;
using Zallevia.ComponentData.Contract;
using Zallevia.Engp.Workflows.AP.Topology;
using Zallevia.Plugin.CPX_AP.Common.Navigation;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.Charts;
using Zallevia.SuiteUI.PlugInSide.Dialog;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.OfflineDiagnosis
{
    /// <summary>
    /// The view model for the offline diagnosis.
    /// </summary>
    /// <seealso cref="DiagnosisMainViewModelBase" />
    /// <seealso cref="Zallevia.Plugin.CPX_AP.Interfaces.INeedCableDiagnosisPersistence" />
    internal class OfflineDiagnosisViewModel : DiagnosisMainViewModelBase, INeedCableDiagnosisPersistence
    {
        private static readonly Zallevia.Common.Contract.Log.ILogAdapter Logger = Zallevia.Common.Contract.Log.LogInstances.Manager
            .GetLogger(nameof(OfflineDiagnosisViewModel));

        /// <summary>
        /// Null until a file has been loaded; ShowTable derives from it, so the setter raises
        /// change notifications for both.
        /// </summary>
        private OfflineDiagnosisTableViewModel _tableViewModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="OfflineDiagnosisViewModel"/> class.
        /// </summary>
        public OfflineDiagnosisViewModel()
        {
            // Chart setup runs with this view model's Messenger at construction, before any chart
            // page can be created from a loaded file.
            SciChartInitializer.Initialize(Messenger);
        }

        /// <summary>
        /// Gets a value indicating whether the tables should be show.
        /// </summary>
        public bool ShowTable => _tableViewModel != null;

        /// <summary>
        /// Gets or sets the table view model.
        /// </summary>
        /// <value>The table view model.</value>
        public OfflineDiagnosisTableViewModel TableViewModel
        {
            get => _tableViewModel;
            private set
            {
                // Assigning the same instance again is a no-op, so no redundant notifications go
                // out.
                if (_tableViewModel == value)
                {
                    return;
                }

                _tableViewModel = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(ShowTable));
            }
        }

        /// <summary>
        /// Gets the command to load the diagnosis data.
        /// </summary>
        /// <value>The load diagnosis data command.</value>
        public ICommand LoadDiagnosisDataCommand =>
            new RelayCommand(o => LoadDiagnosisData());

        /// <summary>
        /// Gets or sets the cable diagnosis persistence.
        /// </summary>
        /// <value>The cable diagnosis persistence.</value>
        public ILazyRequest<ICableDiagnosisPersistence> CableDiagnosisPersistence { get; set; }

        /// <summary>
        /// Loads the diagnosis data.
        /// </summary>
        internal async void LoadDiagnosisData()
        {
            try
            {
                // A dialog that does not return Ok surfaces here as OperationCanceledException and
                // ends in the first catch, which logs it without showing the error dialog.
                var filePath = await GetFileNameFromDialog();

                // GetFileNameFromDialog never returns null or empty, so the extension check can
                // call EndsWith directly.
                if (IsWrongFileExtension(filePath))
                {
                    Logger.Info($"Wrong file extension of diagnosis file: {filePath}");
                    return;
                }

                Logger.Info($"Loading diagnosis file: {filePath}");
                // The file is read before the workspace is touched, so a file that fails to read
                // leaves the existing pages and table as they were.
                var data = CableDiagnosisPersistence.Value.ReadFile(filePath);

                var debugWorkspace =
                    GetWorkspace(NavigationKeys.Contexts.Diagnosis) as WorkspaceBase;
                var offlineDiagnosisPageLink = GetPageLink(debugWorkspace, NavigationKeys.OfflineDiagnosis);
                // Subpages are removed before the table and the new pages are created, so what
                // RemoveSubpages clears cannot include the pages this call adds.
                RemoveSubpages(offlineDiagnosisPageLink, debugWorkspace);
                InitializeTable(data);

                // The overview link is added before the device links, so it comes first among the
                // children of the offline diagnosis link.
                AddOverviewPage(debugWorkspace, offlineDiagnosisPageLink, data);
                AddDevicePages(debugWorkspace, offlineDiagnosisPageLink, data);
            }
            catch (OperationCanceledException ex)
            {
                Logger.Error($"Diagnosis file loading was canceled: {ex}");
            }
            catch (Exception ex)
            {
                Logger.Error("Error loading diagnosis file", ex);
                // Any other failure, including a missing dialog service or an unreadable file, is
                // logged, and shown to the user when a dialog service is available.
                var errorDialogService = HostDialogService?.Invoke();
                if (errorDialogService != null)
                {
                    await errorDialogService
                        .ShowMessageDialogAsync(
                            LocalizedTexts.CPX_AP_Diagnosis_LoadFile_ErrorMessage,
                            LocalizedTexts.CPX_AP_Diagnosis_LoadFile_ErrorTitle,
                            SuiteUI.Contract.Dialog.DialogIcon.Error,
                            new SuiteUI.Contract.Dialog.DialogButton("OK", 1));
                }
            }
        }

        /// <summary>
        /// Initializes the table.
        /// </summary>
        /// <param name="data">The data.</param>
        private void InitializeTable(ApAnalysisData data)
        {
            // Maps module codes to engineering product data. Dictionary keys are unique, so
            // devices that share a module code share one entry. The lookup yields null when the
            // provider's Value is null.
            var productCount =
                new System.Collections.Generic.Dictionary<uint, EngineeringProductData>();

            foreach (var device in data.ApTopology.Devices)
            {
                productCount.AddOrUpdate(device.ModuleCode,
                    EngineeringProductDataProvider.Value?.GetEngineeringProductData(device.ModuleCode, null));
            }

            TableViewModel = new OfflineDiagnosisTableViewModel((data), productCount);
        }

        /// <summary>
        /// Gets the name of the file from dialog.
        /// </summary>
        /// <exception cref="Exception">Host dialog service not available</exception>
        /// <exception cref="Exception">FileName is null or empty</exception>
        /// <exception cref="OperationCanceledException"></exception>
        private async Task<string> GetFileNameFromDialog()
        {
            // The filter offers only .aptez and .aptlz files, matching the two extensions
            // IsWrongFileExtension accepts.
            var openFileDialog = new FileDialog
            {
                Title = LocalizedTexts.CPX_AP_OfflineDiagnosisText,
                Filter = "Diagnosis Data|*.aptez; *.aptlz"
            };

            var dialogService = HostDialogService?.Invoke();

            if (dialogService == null)
            {
                throw new Exception("Host dialog service not available");
            }

            var result =
                await dialogService.ShowOpenFileDialogAsync(openFileDialog);

            // Any result other than Ok, not only Cancel, is treated as cancellation.
            if (result != SuiteUI.Contract.Dialog.DialogResult.Ok)
            {
                throw new OperationCanceledException();
            }

            if (string.IsNullOrEmpty(openFileDialog.FileName))
            {
                throw new Exception("FileName is null or empty");
            }

            return openFileDialog.FileName;
        }

        /// <summary>
        /// Determines whether the file has the wrong extension.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        private static bool IsWrongFileExtension(string fileName)
        {
            // EndsWith(string) compares case-sensitively, so a name such as diag.APTEZ counts as a
            // wrong extension and is logged and skipped.
            return !fileName.EndsWith(".aptez") && !fileName.EndsWith(".aptlz");
        }


        /// <summary>
        /// Adds the overview page.
        /// </summary>
        /// <param name="debugWorkspace">The debug workspace.</param>
        /// <param name="offlineDiagnosisPageLink">The offline diagnosis page link.</param>
        /// <param name="data"></param>
        private void AddOverviewPage(WorkspaceBase debugWorkspace, PluginPageLink offlineDiagnosisPageLink,
            ApAnalysisData data)
        {
            // The page key nests the overview under the offline diagnosis key with a slash, the
            // same pattern the device page keys use.
            var overviewKey =
                $"{NavigationKeys.OfflineDiagnosis}/{NavigationKeys.Overview}";

            var overviewPage = new OverviewPage<OverviewViewModel>(
                LocalizedTexts.CPX_AP_Diagnosis_Overview,
                overviewKey,
                HelpFileName, FullQualifiedHelpPageName,
                debugWorkspace.ResolveNeeds,
                data,
                true);

            var overview = new PluginPageLink(overviewPage);

            // The page is registered with the page manager and then linked as a child of the
            // offline diagnosis link, the same two steps each device page goes through.
            debugWorkspace.PageManager.AddPage(overviewPage);

            offlineDiagnosisPageLink.AddChildLink(overview);
        }

        /// <summary>
        /// Adds the device page.
        /// </summary>
        /// <param name="debugWorkspace">The debug workspace.</param>
        /// <param name="offlineDiagnosisPageLink">The offline diagnosis page link.</param>
        /// <param name="data"></param>
        private void AddDevicePages(WorkspaceBase debugWorkspace, PluginPageLink offlineDiagnosisPageLink,
            ApAnalysisData data)
        {
            // Devices are visited in ascending ApAddress order, so device links appear sorted by
            // address. The master is found by Equals against the topology's ApMaster.
            foreach (var device in data.ApTopology.Devices.OrderBy(device => device.ApAddress))
            {
                var devicePageLink = CreateDevicePageLink(device, data, debugWorkspace.ResolveNeeds,
                    device.Equals(data.ApTopology.ApMaster));

                debugWorkspace.PageManager.AddPage(devicePageLink.PluginPage);

                offlineDiagnosisPageLink.AddChildLink(devicePageLink);
            }
        }

        private PluginPageLink CreateDevicePageLink(ApTopologyDevice device, ApAnalysisData data,
            Action<object> resolveNeeds, bool isMaster)
        {
            // The CRC and EVM selections stay deferred Where queries that run each time they are
            // enumerated. The peak-to-peak data, flattened from the nested ApModuleData sequences,
            // is copied into a read-only list here instead.
            var devicesCableQualityData =
                data.CrcData.Where(x => x.ApAddress == device.ApAddress);

            var devicesEvmData = data.EvmData.Where(x => x.ApAddress == device.ApAddress);

            var devicesPeakToPeak =
                data.ApModuleData.SelectMany(x => x)
                    .Where(x => x.ApAddress == device.ApAddress)
                    .ToList().AsReadOnly();

            // Both the provider and its Value are null-guarded, so deviceData can be null and is
            // passed on as such when the page name is built.
            var deviceData = EngineeringProductDataProvider?.Value?.GetEngineeringProductData(device.ModuleCode, null);

            // The navigation key is built from the address minus one; for example, a device at
            // ApAddress 3 gets GetDeviceNavigationKey(2).
            string pageKey = $"{NavigationKeys.OfflineDiagnosis}/{NavigationKeys.GetDeviceNavigationKey(device.ApAddress - 1)}";
            var devicePage = new DetailedDevicePage<DetailedDeviceViewModel>(GetDevicePageName(device, deviceData),
                pageKey, HelpFileName, FullQualifiedHelpPageName, resolveNeeds, device, devicesCableQualityData,
                devicesEvmData, devicesPeakToPeak, isMaster, ToolOptionsManager?.Value, false);

            // resolveNeeds is passed to the page constructor and also invoked on the finished page
            // here. The null-conditional call skips this step when no resolver is passed.
            resolveNeeds?.Invoke(devicePage);

            return new PluginPageLink(devicePage);
        }
    }
}
