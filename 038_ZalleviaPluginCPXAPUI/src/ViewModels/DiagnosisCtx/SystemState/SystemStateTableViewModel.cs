using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Engp.Workflows.AP.Topology;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Events;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.Table;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.SystemState
{
    /// <summary>
    /// The system state table of the online system: one row per device of the topology, in bus order, whose cable
    /// quality follows the cable quality analysis.
    /// </summary>
    public class SystemStateTableViewModel : TableViewModelBase, INeedEngineeringProductDataProvider
    {
        private readonly ApTopology _topology;
        private readonly ISystemCableQualityProvider _cableQualityProvider;

        public SystemStateTableViewModel(ApTopology topology, ISystemCableQualityProvider cableQualityProvider)
        {
            _topology = topology;
            _cableQualityProvider = cableQualityProvider;
        }

        public ObservableCollection<TableEntryViewModel> OverviewTableEntries { get; } = new ObservableCollection<TableEntryViewModel>();

        public ILazyRequest<IEngineeringProductDataProvider> EngineeringProductDataProvider { get; set; }

        public void Initialise()
        {
            OverviewTableEntries.Clear();

            foreach (var device in _topology?.Devices.OrderBy(x => x.ApAddress) ?? Enumerable.Empty<ApTopologyDevice>())
            {
                var productData = EngineeringProductDataProvider?.Value?.GetEngineeringProductData(device.ModuleCode, null);
                OverviewTableEntries.Add(new TableEntryViewModel(device.ApAddress,
                    productData?.OrderCode ?? device.ProductKey,
                    null,
                    CableQuality.NotAnalysed,
                    device.ProductKey,
                    GetCableLengthOfInConnector(device),
                    device.PartNumber));
            }

            if (_cableQualityProvider != null)
            {
                UpdateCableQuality(_cableQualityProvider.GetCableQualityEvaluation());
                _cableQualityProvider.CableQualityChanged += OnCableQualityChanged;
            }
        }

        private void OnCableQualityChanged(object sender, CableQualityUpdateArgs args)
        {
            UpdateCableQuality(args.ModuleCableQualityEvaluations);
        }

        private void UpdateCableQuality(System.Collections.Generic.IReadOnlyList<IModuleCableQualityEvaluation> evaluations)
        {
            if (evaluations == null)
            {
                return;
            }

            foreach (var entry in OverviewTableEntries)
            {
                var quality = evaluations.FirstOrDefault(x => x.ApAddress == entry.ApAddress)?.InConnectionCableQualityAnalysis?.CableQuality;
                if (quality.HasValue)
                {
                    entry.SetCableQualityData(quality.Value);
                }
            }
        }

        protected override void DisposeManaged()
        {
            if (_cableQualityProvider != null)
            {
                _cableQualityProvider.CableQualityChanged -= OnCableQualityChanged;
            }

            base.DisposeManaged();
        }
    }
}
