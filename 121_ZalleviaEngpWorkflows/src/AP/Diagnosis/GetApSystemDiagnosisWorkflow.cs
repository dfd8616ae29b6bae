/*
 * Builds a system-wide AP diagnosis from two parameter reads and optional per-device reads.
 * InnerRunAsync reads the module count (20001) and then the device status bytes (20196), and a
 * failure in either ends the run with that message. Each device to diagnose gets status flags from
 * its byte, and only devices with a flag set are kept. Unless CheckDeviceStatusOnly is set, each
 * kept device is then asked for its diagnosis frame through GetApDeviceDiagnosisWorkflow.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Methods;
using Zallevia.Engp.Methods.AP.Diagnosis;
using Zallevia.Engp.Parser.Interface;
using EngpMethodTarget = Zallevia.Engp.Parser.Interface.EngpMethodTarget;
using Zallevia.Engp.Workflows.ParameterOperations;

namespace Zallevia.Engp.Workflows.AP.Diagnosis
{
    public class GetApSystemDiagnosisWorkflow : EngpWorkflowBase<ApSystemDiagnosisResult>
    {
        private const uint ApModuleCountParamId = 20001;
        private const uint DeviceStatusParamId = 20196;

        /// <summary>
        /// Factory for both parameter reads; virtual and settable so another factory can be
        /// supplied.
        /// </summary>
        protected internal virtual ReadParameterValueWorkflowFactory ReadParameterValueWorkflowFactory { get; set; } =
            new ReadParameterValueWorkflowFactory();

        /// <summary>
        /// Factory for the per-device diagnosis workflow, replaceable in the same way.
        /// </summary>
        protected internal virtual GetApDiagnosisWorkflowFactory GetApDiagnosisWorkflowFactory { get; set; } =
            new GetApDiagnosisWorkflowFactory();

        public GetApSystemDiagnosisWorkflow(
            IEngpPackageIdProvider packageIdProvider,
            bool checkDeviceStatusOnly,
            IReadOnlyList<ApDiagnosisDeviceSpecification> devicesToDiagnose) :
            base(packageIdProvider)
        {
            CheckDeviceStatusOnly = checkDeviceStatusOnly;
            if (devicesToDiagnose != null)
            {
                // The list is copied, so later changes to the caller's list do not reach this
                // workflow; null leaves DevicesToDiagnose null, and the run then derives addresses
                // itself.
                DevicesToDiagnose = devicesToDiagnose.ToList();
            }
        }


        public bool CheckDeviceStatusOnly { get; set; }
        public IReadOnlyList<ApDiagnosisDeviceSpecification> DevicesToDiagnose { get; set; }
        public override string Description => "Get AP System Diagnosis";

        /// <summary>
        /// Categories come from a bytes-read workflow built with parameter 0 and index 0 only for
        /// this lookup.
        /// </summary>
        protected internal override IReadOnlyCollection<MethodCategory> NeededMethodCategories => ReadParameterValueWorkflowFactory.CreateReadParameterValueBytesWorkflow(PackageIdProvider, 0, 0).NeededMethodCategories;

        public override async Task<Result<ApSystemDiagnosisResult>> InnerRunAsync(IEngpDevice engpDevice,
            List<IEngpMethodResult> innerMethodResults, EngpMethodTarget target = null,
            CancellationToken ct = default)
        {
            List<ApDeviceDiagnosis> deviceDiagnoses = new List<ApDeviceDiagnosis>();
            ReadParameterValueWorkflow<ushort> readApModuleCountWf =
                ReadParameterValueWorkflowFactory.CreateReadParameterValueWorkflow<ushort>(PackageIdProvider, ApModuleCountParamId, 0);
            IEngpWorkflowResult<ushort> readApModuleCountResult = await readApModuleCountWf.ExecuteAsync(engpDevice, target, ct);

            innerMethodResults.AddRange(readApModuleCountResult.InnerResults);
            // A failed count read stops the run before the status read.
            if (!readApModuleCountResult.Successful)
            {
                return new Result<ApSystemDiagnosisResult>
                {
                    Successful = false,
                    Message = readApModuleCountResult.Message
                };
            }

            ReadParameterValueBytesWorkflow readDeviceStatusWf =
                ReadParameterValueWorkflowFactory.CreateReadParameterValueBytesWorkflow(PackageIdProvider, DeviceStatusParamId, 0);

            // The status array holds one byte per AP address, indexed by ApAddress below.
            IEngpWorkflowResult<byte[]> readDeviceStatusResult = await readDeviceStatusWf.ExecuteAsync(engpDevice, target, ct);
            innerMethodResults.AddRange(readDeviceStatusResult.InnerResults);
            if (!readDeviceStatusResult.Successful)
            {
                return new Result<ApSystemDiagnosisResult>
                {
                    Successful = false,
                    Message = readDeviceStatusResult.Message
                };
            }

            IReadOnlyList<ApDiagnosisDeviceSpecification> devicesToDiagnose = DevicesToDiagnose;
            if (devicesToDiagnose == null)
            {
                // Without an explicit device list, addresses are derived only in status-only mode;
                // otherwise the run succeeds with an empty diagnosis list.
                if (readDeviceStatusResult.Data.Any() && CheckDeviceStatusOnly)
                {
                    List<ApDiagnosisDeviceSpecification> tmpDevicesToDiagnose =
                        new List<ApDiagnosisDeviceSpecification>();
                    // Byte 0 is skipped, so 5 status bytes yield addresses 1 to 4; no EngpDevice
                    // is set, and the status-only path never uses one.
                    for (int i = 1; i < readDeviceStatusResult.Data.Length; i++)
                    {
                        tmpDevicesToDiagnose.Add(new ApDiagnosisDeviceSpecification((ushort)i, null));
                    }

                    // The generated list is kept only for this run.
                    devicesToDiagnose = tmpDevicesToDiagnose;
                }
                else
                {
                    return new Result<ApSystemDiagnosisResult>
                    {
                        Successful = true,
                        Data = new ApSystemDiagnosisResult(deviceDiagnoses),
                    };
                }
            }

            foreach (ApDiagnosisDeviceSpecification deviceToDiagnose in devicesToDiagnose)
            {
                // Cancellation is checked before each device, so a cancelled run stops between
                // devices.
                ct.ThrowIfCancellationRequested();

                ApDeviceDiagnosis deviceDiagnosis = new ApDeviceDiagnosis
                {
                    ApAddress = deviceToDiagnose.ApAddress,
                };
                // ApAddress must be below the status array's length, or this indexing throws.
                byte deviceStatusData = readDeviceStatusResult.Data[deviceToDiagnose.ApAddress];
                DiagnosisHelper.SetApDeviceDiagnosisStatusFlags(deviceDiagnosis, deviceStatusData);

                // A device with no flag set is left out of the result entirely.
                if (!deviceDiagnosis.HasError && !deviceDiagnosis.HasWarning && !deviceDiagnosis.HasMaintenance &&
                    !deviceDiagnosis.HasInfo && !deviceDiagnosis.IsLost)
                {
                    continue;
                }

                // The device is added before its frame is fetched, so it stays in the result even
                // if that fetch fails.
                deviceDiagnoses.Add(deviceDiagnosis);
                if (CheckDeviceStatusOnly)
                {
                    continue;
                }

                GetApDeviceDiagnosisWorkflow getApDeviceDiagnosisWf =
                    GetApDiagnosisWorkflowFactory.CreateGetApDeviceDiagnosisWorkflow(PackageIdProvider);

                IEngpWorkflowResult<ApDeviceDiagnosisFrame> getApDeviceDiagnosisResult =
                    await getApDeviceDiagnosisWf.ExecuteAsync(deviceToDiagnose.EngpDevice, target, ct);

                innerMethodResults.AddRange(getApDeviceDiagnosisResult.InnerResults);
                if (!getApDeviceDiagnosisResult.Successful)
                {
                    // A failed fetch leaves DiagnosisFrame unset, but its method results are still
                    // recorded.
                    continue;
                }

                deviceDiagnosis.DiagnosisFrame = getApDeviceDiagnosisResult.Data;
            }

            // Success here depends only on both parameter reads, not on the per-device outcomes.
            return new Result<ApSystemDiagnosisResult>
            {
                Successful = true,
                Data = new ApSystemDiagnosisResult(deviceDiagnoses)
            };
        }
    }
}
