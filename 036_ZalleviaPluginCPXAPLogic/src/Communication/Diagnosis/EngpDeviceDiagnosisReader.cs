/*
 * Fetches the diagnosis entries of one device through a diagnosis workflow and pairs each entry
 * with the matching diagnosis definition from the device's product interpreter. GetDiagnosisAsync
 * runs the workflow against the ENGP device and blocks until it finishes, bounded by the shared
 * device communication timeout. It then hands the returned frame to CreateDiagnosisDefinitions,
 * which keeps only the entries that have a known definition. Any failed or missing workflow result
 * becomes an unsuccessful result with no data, and the failure is logged.
 */
using IEngpDevice = Zallevia.Engp.Workflows.IEngpDevice;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Common.Contract;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Methods.AP.Diagnosis;
using Zallevia.Engp.Workflows;
using Zallevia.Engp.Workflows.AP.Diagnosis;
using Zallevia.ToolSuite.SDK.Threading;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
namespace Zallevia.Plugin.CPX_AP.Logic.Communication.Diagnosis
{
    internal class EngpDeviceDiagnosisReader : IDeviceDiagnosisReader
    {
        private readonly IMessenger _messenger;
        private readonly IApDevice _apDevice;
        private readonly IEngpDevice _engpDevice;
        private readonly IEngpPackageIdProvider _engpPackageIdProvider;

        internal EngpDeviceDiagnosisReader(IMessenger messenger, IApDevice apDevice, IEngpDevice engpDevice, IEngpPackageIdProvider engpPackageIdProvider)
        {
            // The messenger is the only optional dependency: it is not null-checked, and every log
            // call goes through '?.', so a null messenger just disables logging.
            _messenger = messenger;
            _apDevice = apDevice ?? throw new ArgumentNullException(nameof(apDevice));
            _engpDevice = engpDevice ?? throw new ArgumentNullException(nameof(engpDevice));
            _engpPackageIdProvider = engpPackageIdProvider ?? throw new ArgumentNullException(nameof(engpPackageIdProvider));
        }

        public async Task<IResult<IReadOnlyList<ApDiagnosis>>> GetDiagnosisAsync(CancellationToken ct = default)
        {
            _messenger?.Logger?.Debug("Getting diagnosis for device: " + _apDevice.DisplayName + " ...");
            var workflow = new GetApDeviceDiagnosisWorkflow(_engpPackageIdProvider);
            // Although the method is async, it blocks here on the workflow result. A null value is
            // treated below the same way as an unsuccessful result.
            var wfResult = workflow.ExecuteAsync(_engpDevice, null, ct).ResultEx(Zallevia.Plugin.CPX_AP.Logic.Communication.OnlineModeManager.DeviceCommunicationTimeoutMillis).Value;
            if (wfResult == null || !wfResult.Successful)
            {
                _messenger?.Logger?.Error("Failed to get diagnosis for device: " + _apDevice.DisplayName);
                if (wfResult != null)
                {
                    if (!wfResult.Message.IsDefaultOrEmpty)
                    {
                        _messenger?.Logger?.Debug(string.Format("{0}", wfResult.Message));
                    }
                }
                // The failure result carries neither data nor the workflow message; the message
                // only reaches the debug log.
                return new Result<IReadOnlyList<ApDiagnosis>> { Successful = false };
            }
            return new Result<IReadOnlyList<ApDiagnosis>> { Successful = true, Data = CreateDiagnosisDefinitions(_apDevice, wfResult.Data) };
        }

        private IReadOnlyList<ApDiagnosis> CreateDiagnosisDefinitions(IApDevice apDevice, ApDeviceDiagnosisFrame deviceDiagnosisFrame)
        {
            var productDefinition = apDevice.GetPrioritizedInterpreter();
            var resultDiagnosisList = new List<ApDiagnosis>();
            foreach (var deviceDiagnosisEntry in deviceDiagnosisFrame.Entries)
            {
                // Entries are matched on the "Id" segment of the definition address, read as uint.
                // Both values are boxed, so a match needs the same runtime type as well as an
                // equal value. When several definitions match, the first one wins.
                var diagnosisDefinition = productDefinition.GetDiagnosisDefinitions().FirstOrDefault((Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition.IDiagnosisDefinition x) => object.Equals((object)deviceDiagnosisEntry.Id, (object)x.Address.GetSegmentAs<uint>("Id")));
                // Entries with no matching definition are dropped, so the list can be shorter than
                // the frame, or empty.
                if (diagnosisDefinition != null)
                {
                    var portDiagnosis = new Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis.ApDiagnosis(diagnosisDefinition, deviceDiagnosisEntry);
                    resultDiagnosisList.Add(portDiagnosis);
                }
            }
            return resultDiagnosisList;
        }
    }
}
