/*
 * Holds the CRC, EVM and voltage chart view models for one device and exposes them as bindable
 * properties. Initialise builds and initializes all three charts from the given data. It then
 * subscribes to the options manager, so a change of its expert-diagnosis flag is raised again as
 * this view model's IsExpertDiagnosisEnabled. Dispose detaches that handler and disposes the
 * charts.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.Engp.Workflows.AP.Topology;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.Charts
{
    internal class DetailedDeviceViewModel : PageViewModelBase
    {
        private CrcChartViewModel _crcChartViewModel;
        private EvmChartViewModel _evmChartViewModel;
        private VoltageChartViewModel _voltageChartViewModel;
        private IToolOptionsManager _toolOptionsManager;

        /// <summary>
        /// This is false whenever no manager is stored, including after Initialise got a null
        /// manager.
        /// </summary>
        public bool IsExpertDiagnosisEnabled => _toolOptionsManager?.IsExpertDiagnosisEnabled ?? false;

        public CrcChartViewModel CrcChartViewModel
        {
            get => _crcChartViewModel;
            // The private setters raise PropertyChanged so bindings pick up the charts created in
            // Initialise.
            private set
            {
                _crcChartViewModel = value;
                OnPropertyChanged(nameof(CrcChartViewModel));
            }
        }

        public EvmChartViewModel EvmChartViewModel
        {
            get => _evmChartViewModel;
            private set
            {
                _evmChartViewModel = value;
                OnPropertyChanged(nameof(EvmChartViewModel));
            }
        }

        public VoltageChartViewModel VoltageChartViewModel
        {
            get => _voltageChartViewModel;
            private set
            {
                _voltageChartViewModel = value;
                OnPropertyChanged(nameof(VoltageChartViewModel));
            }
        }

        public virtual void Initialise(ApTopologyDevice device,
            bool isMaster,
            IEnumerable<IModuleCableQualityDataSnapshots<ushort>> crcData,
            IEnumerable<IModuleCableQualityDataSnapshots<byte>> evmData,
            IEnumerable<ApModuleData> apModuleData,
            IToolOptionsManager toolOptionsManager
        )
        {
            // All three charts are built before the manager check, so a null manager still gives
            // full charts, only without expert-mode updates. Each InitializeChart call comes right
            // after its constructor.
            CrcChartViewModel = new CrcChartViewModel(crcData, isMaster);
            CrcChartViewModel.InitializeChart();

            EvmChartViewModel = new EvmChartViewModel(evmData, isMaster);
            EvmChartViewModel.InitializeChart();

            VoltageChartViewModel = new VoltageChartViewModel(apModuleData);
            VoltageChartViewModel.InitializeChart();

            // On null, the field is not assigned and no handler is attached, so
            // IsExpertDiagnosisEnabled stays false.
            if (toolOptionsManager == null)
                return;

            _toolOptionsManager = toolOptionsManager;

            _toolOptionsManager.PropertyChanged += ExpertModeChangedHandler;
        }

        private void ExpertModeChangedHandler(object sender, PropertyChangedEventArgs e)
        {
            // Only the expert flag's change is raised again, under this view model's own property
            // name, so views bound here refresh.
            if (e.PropertyName == nameof(IToolOptionsManager.IsExpertDiagnosisEnabled))
                OnPropertyChanged(nameof(IsExpertDiagnosisEnabled));
        }

        /// <summary>
        /// The cleanup runs whatever the disposing value is. The handler is detached so the
        /// manager's event no longer refers to this instance. Each chart is then disposed and its
        /// field cleared directly, which raises no property-change notifications.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (_toolOptionsManager != null)
                _toolOptionsManager.PropertyChanged -= ExpertModeChangedHandler;

            _crcChartViewModel?.Dispose();
            _evmChartViewModel?.Dispose();
            _voltageChartViewModel?.Dispose();

            _crcChartViewModel = null;
            _evmChartViewModel = null;
            _voltageChartViewModel = null;
        }
    }
}
