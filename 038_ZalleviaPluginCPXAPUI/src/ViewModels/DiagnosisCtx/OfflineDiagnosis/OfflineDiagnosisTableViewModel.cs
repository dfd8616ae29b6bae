/*
 * Builds the rows of an offline diagnosis table, one per topology device, each holding address,
 * module name, firmware version, a cable quality rating, product key, In-cable length and part
 * number. The constructor sorts devices by AP address and creates one cable quality evaluation per
 * device from its connectors. It then hands each evaluation, with that address's CRC, EVM and
 * module snapshots, to an analyzer. Only after that does it build the rows, because each row's
 * rating reads the evaluations of the device and of a neighbour.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.ComponentData.Contract;
using Zallevia.Engp.Workflows.AP.Topology;
using ConnectorRole = Zallevia.Engp.Workflows.AP.Topology.ConnectorRole;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Logic.Communication.Diagnosis.System.CableQualityAnalysis;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.Table;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.OfflineDiagnosis
{
    internal class OfflineDiagnosisTableViewModel : TableViewModelBase
    {
        public OfflineDiagnosisTableViewModel(ApAnalysisData data,
            Dictionary<uint, EngineeringProductData> moduleCodeToEngineeringProductData)
        {
            OverviewTableEntries = new ObservableCollection<TableEntryViewModel>();
            // Sorting by ApAddress sets the row order and the order of the evaluations, which
            // decides which neighbour wins when GetCableQuality takes the first match.
            List<ApTopologyDevice> orderedDevices = data.ApTopology.Devices.OrderBy(x => x.ApAddress).ToList();
            List<ModuleCableQualityEvaluation> evaluations = SetupEvaluations(data, orderedDevices);
            // Runs before the loop below, so every evaluation has been through its analyzer before
            // GetCableQuality reads its analyses.
            AnalyzeData(evaluations, data);
            foreach (ApTopologyDevice device in orderedDevices)
            {
                OverviewTableEntries.Add(new TableEntryViewModel(device.ApAddress,
                    GetModuleName(device, moduleCodeToEngineeringProductData),
                    GetFirmwareVersion(data, device),
                    GetCableQuality(device.ApAddress, evaluations),
                    device.ProductKey,
                    GetCableLengthOfInConnector(device),
                    device.PartNumber));
            }
        }

        public ObservableCollection<TableEntryViewModel> OverviewTableEntries { get; }

        private static List<ModuleCableQualityEvaluation> SetupEvaluations(ApAnalysisData data,
            List<ApTopologyDevice> orderedDevices)
        {
            var evaluations = new List<ModuleCableQualityEvaluation>();
            foreach (ApTopologyDevice device in orderedDevices)
            {
                evaluations.Add(CreateCableQualityEvaluation(device));
            }

            return evaluations;
        }

        /// <summary>
        /// Records which addresses sit on the device's In, Out and T links; a link whose connector
        /// has no target address is left unset.
        /// </summary>
        private static ModuleCableQualityEvaluation CreateCableQualityEvaluation(ApTopologyDevice device)
        {
            var evaluation = new ModuleCableQualityEvaluation(device.ApAddress);
            ushort? inConnection = device.Connectors.FirstOrDefault(x => IsRelevantConnector(x, ConnectorRole.In))?.TargetDevice?.ApAddress;
            if (inConnection.HasValue)
            {
                evaluation.SetInConnection(inConnection.Value);
            }

            // Of the relevant Out-role connectors, the first becomes the Out link and the second
            // the T link, and any others are ignored. For example, Out connectors to devices 4 and
            // 7 give Out 4 and T 7.
            List<ApTopologyDeviceConnector> outTConnections = device.Connectors
                .Where(x => IsRelevantConnector(x, ConnectorRole.Out))
                .ToList();
            if (outTConnections.Any())
            {
                ushort? outConnection = outTConnections.ElementAtOrDefault(0)?.TargetDevice?.ApAddress;
                if (outConnection.HasValue)
                {
                    evaluation.SetOutConnection(outConnection.Value);
                }

                ushort? tConnection = outTConnections.ElementAtOrDefault(1)?.TargetDevice?.ApAddress;
                if (tConnection.HasValue)
                {
                    evaluation.SetTConnection(tConnection.Value);
                }
            }

            return evaluation;
        }

        private void AnalyzeData(List<ModuleCableQualityEvaluation> evaluations, ApAnalysisData data)
        {
            foreach (ModuleCableQualityEvaluation evaluation in evaluations)
            {
                // A new analyzer wraps only this one evaluation and is not kept after the call.
                var moduleCableQualityDataAnalyzer =
                    new ModuleCableQualityDataAnalyzer(new List<ModuleCableQualityEvaluation>
                    {
                        evaluation
                    });
                // Either snapshot set is null when no entry has this address; module data comes as
                // nested collections and is flattened, keeping every entry for this address.
                IModuleCableQualityDataSnapshots<ushort> crcSnapshots = data.CrcData.FirstOrDefault(x => x.ApAddress == evaluation.ApAddress);
                IModuleCableQualityDataSnapshots<byte> evmSnapshots = data.EvmData.FirstOrDefault(x => x.ApAddress == evaluation.ApAddress);
                List<ApModuleData> connectionSnapshots = data.ApModuleData.SelectMany(x => x).Where(x => x.ApAddress == evaluation.ApAddress).ToList();
                moduleCableQualityDataAnalyzer.AddModuleCableQualityDataSnapshot(evaluation.ApAddress, crcSnapshots, evmSnapshots, connectionSnapshots);
            }
        }

        private CableQuality GetCableQuality(ushort deviceApAddress, List<ModuleCableQualityEvaluation> evaluations)
        {
            // A missing or below-Weak rating on the In link shows Good, so upstream links can
            // only worsen a rating that is already Weak or worse.
            CableQuality? inEvaluation = evaluations.FirstOrDefault(x => x.ApAddress == deviceApAddress)?.InConnectionCableQualityAnalysis?.CableQuality;
            if (!IsRelevant(inEvaluation))
            {
                return CableQuality.Good;
            }

            // Finds the device whose Out link ends here, the other end of this device's In cable;
            // because the match needs LinkedApAddress, its Out analysis is known to be non-null.
            CableQuality? outEvaluation = evaluations.FirstOrDefault(x => x.OutConnectionCableQualityAnalysis?.LinkedApAddress == deviceApAddress)?.OutConnectionCableQualityAnalysis.CableQuality;
            if (outEvaluation.HasValue)
            {
                // Shows the worse of the two ends of the same cable. This relies on the enum
                // values rising from Good through Weak.
                return Max(inEvaluation.Value, outEvaluation.Value);
            }

            // Checked only when no Out link ends here. For example, an In rating of Weak and a
            // neighbour's T rating worse than Weak gives the T rating.
            CableQuality? tEvaluation = evaluations.FirstOrDefault(x => x.TConnectionCableQualityAnalysis?.LinkedApAddress == deviceApAddress)?.TConnectionCableQualityAnalysis.CableQuality;
            if (tEvaluation.HasValue)
            {
                return Max(inEvaluation.Value, tEvaluation.Value);
            }

            // No neighbour's link ends at this device, so its own In rating, already Weak or
            // worse, is shown.
            return inEvaluation.Value;
        }

        private static bool IsRelevant(CableQuality? inEvaluation)
        {
            // This compares enum values, so it depends on Good ordering below Weak.
            return inEvaluation.HasValue && inEvaluation.Value >= CableQuality.Weak;
        }

        private static CableQuality Max(CableQuality a, CableQuality b)
        {
            return a > b ? a : b;
        }

        /// <summary>
        /// Matches by product key, not address, so devices sharing a key show the first entry's
        /// version; null entries are skipped, and no match gives null.
        /// </summary>
        private static string GetFirmwareVersion(ApAnalysisData data, ApTopologyDevice device)
        {
            return data.ConfigurationData.FirstOrDefault(x => x?.ProductKey == device.ProductKey)?.FirmwareVersion;
        }

        private string GetModuleName(ApTopologyDevice device,
            Dictionary<uint, EngineeringProductData> moduleCodeToEngineeringProductData)
        {
            // The indexer throws KeyNotFoundException for an unknown module code; only a stored
            // null value falls back to the product key.
            EngineeringProductData productData = moduleCodeToEngineeringProductData[device.ModuleCode];
            return productData != null
                ? productData.OrderCode
                : device.ProductKey;
        }
    }
}
