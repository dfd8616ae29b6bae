/*
 * Runs firmware updates on a device from a firmware package stream. An update covers either the
 * whole package or a list of logic addresses with their package offsets. Each call builds an
 * UpdateFirmwareWorkflow with the package id provider, an adapter that converts progress types,
 * and the no-response timeout currently set on the service. It runs the workflow against the
 * converted device and target and maps the workflow's update state and log into an
 * UpdateFirmwareResult. The timeout is read when each call starts, so changing it affects only
 * later updates.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract.Log;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Contract.Services.FirmwareUpdate;
using System.Linq;
using Zallevia.Engp.Engt;
using UpdateFirmwareWorkflow = Zallevia.Engp.Workflows.FirmwareUpdate.UpdateFirmwareWorkflow;
using WorkflowFirmwareUpdateProgress = Zallevia.Engp.Workflows.FirmwareUpdate.FirmwareUpdateProgress;
using Zallevia.Plugin.Annotations;

namespace Zallevia.Engp.Services.FirmwareUpdate
{
    [AddinPluginInterface]
    public class FirmwareUpdateService : IFirmwareUpdateService
    {
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger("FirmwareUpdateService");

        private readonly IEngpPackageIdProvider _packageIdProvider;

        /// <summary>
        /// The no-response limit in milliseconds, 15000 by default. It is copied into each new
        /// workflow and not read again during a running update.
        /// </summary>
        public uint TimeoutMillis_FirmwareUpdateNoResponse { get; set; } = 15000;

        public FirmwareUpdateService(IEngpPackageIdProvider packageIdProvider)
        {
            if (packageIdProvider == null)
            {
                throw new ArgumentNullException(nameof(packageIdProvider));
            }

            _packageIdProvider = packageIdProvider;
        }

        /// <summary>
        /// The package stream and disableFirmwareCheck are passed to the workflow without checks
        /// here; only the device is validated.
        /// </summary>
        public async Task<IEngpServiceResultExt<UpdateFirmwareResult>> UpdateFirmwareAllAsync(IEngpDevice engpDevice, Stream zalleviaFirmwarePackage, bool disableFirmwareCheck = false, EngpMethodTarget target = null, IProgress<FirmwareUpdateProgress> progress = null, CancellationToken ct = default)
        {
            if (engpDevice == null)
            {
                throw new ArgumentNullException(nameof(engpDevice));
            }

            var workflowResult = await new UpdateFirmwareWorkflow(_packageIdProvider, zalleviaFirmwarePackage, disableFirmwareCheck, ToWorkflowProgress(progress))
            {
                TimeoutMillis_FirmwareUpdateNoResponse = TimeoutMillis_FirmwareUpdateNoResponse
            }.ExecuteAsync(engpDevice.ToWorkflowDevice(), target.ToWorkflowTarget(), ct);
            // The update state is cast between the two enums by numeric value, so both enums must
            // keep matching numbers. The log is copied unchanged.
            return EngpServiceResultConversion.CreateFrom(workflowResult, data => new UpdateFirmwareResult
            {
                FirmwareUpdateState = (FirmwareUpdateState)data.FirmwareUpdateState,
                FirmwareUpdateLog = data.FirmwareUpdateLog
            });
        }

        public async Task<IEngpServiceResultExt<UpdateFirmwareResult>> UpdateFirmwareAsync(IEngpDevice engpDevice, Stream zalleviaFirmwarePackage, FirmwareUpdateSpecificationByOffset[] updateSpecification, bool disableFirmwareCheck = false, EngpMethodTarget target = null, IProgress<FirmwareUpdateProgress> progress = null, CancellationToken ct = default)
        {
            if (engpDevice == null)
            {
                throw new ArgumentNullException(nameof(engpDevice));
            }

            // Each contract specification is copied field by field (LogicAddress, FFWPOffset) into
            // the method-layer type. A null updateSpecification makes Select throw
            // ArgumentNullException before the workflow starts.
            var workflowResult = await new UpdateFirmwareWorkflow(_packageIdProvider, zalleviaFirmwarePackage,
                updateSpecification.Select(x => new Methods.FirmwareUpdate.FirmwareUpdateSpecificationByOffset { LogicAddress = x.LogicAddress, FFWPOffset = x.FFWPOffset }).ToArray(),
                disableFirmwareCheck, ToWorkflowProgress(progress))
            {
                // Same per-call timeout copy as the full-package update.
                TimeoutMillis_FirmwareUpdateNoResponse = TimeoutMillis_FirmwareUpdateNoResponse
            }.ExecuteAsync(engpDevice.ToWorkflowDevice(), target.ToWorkflowTarget(), ct);
            return EngpServiceResultConversion.CreateFrom(workflowResult, data => new UpdateFirmwareResult
            {
                FirmwareUpdateState = (FirmwareUpdateState)data.FirmwareUpdateState,
                FirmwareUpdateLog = data.FirmwareUpdateLog
            });
        }

        /// <summary>
        /// Passes the workflow's progress on in the contract's type.
        /// </summary>
        private static IProgress<WorkflowFirmwareUpdateProgress> ToWorkflowProgress(IProgress<FirmwareUpdateProgress> progress)
        {
            // With no caller progress, null is passed to the workflow. Otherwise Progress<T>
            // captures the synchronization context current at this call, posts each report there,
            // and converts the state by numeric cast.
            return progress == null ? null : new Progress<WorkflowFirmwareUpdateProgress>(p => progress.Report(new FirmwareUpdateProgress
            {
                FirmwareUpdateState = (FirmwareUpdateState)p.FirmwareUpdateState,
                OverallProgress = p.OverallProgress,
                SubProgress = p.SubProgress,
                LogicAddress = p.LogicAddress
            }));
        }
    }
}
