using System.Collections.Generic;
using Zallevia.Engp.Workflows.AP.Topology;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.Charts.Analysable
{
    /// <summary>
    /// The device chart page of a running cable quality analysis: it keeps its device and takes each new recording.
    /// </summary>
    internal class OnlineDetailedDeviceViewModel : DetailedDeviceViewModel
    {
        private bool _isMaster;

        public ApTopologyDevice Device { get; private set; }

        public override void Initialise(ApTopologyDevice device,
            bool isMaster,
            IEnumerable<IModuleCableQualityDataSnapshots<ushort>> crcData,
            IEnumerable<IModuleCableQualityDataSnapshots<byte>> evmData,
            IEnumerable<ApModuleData> apModuleData,
            IToolOptionsManager toolOptionsManager)
        {
            Device = device;
            _isMaster = isMaster;
            base.Initialise(device, isMaster, crcData, evmData, apModuleData, toolOptionsManager);
        }

        /// <summary>
        /// Rebuilds the charts from a new recording; the expert option stays followed as before.
        /// </summary>
        public void ResetCharts(IEnumerable<IModuleCableQualityDataSnapshots<ushort>> crcData,
            IEnumerable<IModuleCableQualityDataSnapshots<byte>> evmData,
            IEnumerable<ApModuleData> apModuleData)
        {
            CrcChartViewModel?.Dispose();
            EvmChartViewModel?.Dispose();
            VoltageChartViewModel?.Dispose();

            base.Initialise(Device, _isMaster, crcData, evmData, apModuleData, null);
        }
    }
}
