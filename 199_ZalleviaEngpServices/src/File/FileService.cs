/*
 * Exposes file operations on a device as an async service. Each call rejects a null device and
 * builds a new workflow with the shared package id provider and the call's arguments. It runs the
 * workflow against the device and target converted to workflow types, then maps the workflow
 * result into an extended service result. Two operations are offered: querying the device's file
 * service type and reading a file as bytes, with an optional block size and byte progress reports.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Contract.Services.File;
using Zallevia.Engp.Engt;
using Zallevia.Engp.Workflows;
using Zallevia.Engp.Workflows.FileOperations;
using IEngpDevice = Zallevia.Engp.Contract.IEngpDevice;
using GetFileServiceTypeResult = Zallevia.Engp.Contract.Services.File.GetFileServiceTypeResult;
using Zallevia.Plugin.Annotations;

namespace Zallevia.Engp.Services.File
{
    [AddinPluginInterface]
    public class FileService : IFileService
    {
        /// <summary>
        /// This provider is handed to every workflow the service creates, and it is the service's
        /// only state.
        /// </summary>
        private readonly IEngpPackageIdProvider _packageIdProvider;

        public FileService(IEngpPackageIdProvider packageIdProvider)
        {
            _packageIdProvider = packageIdProvider ?? throw new ArgumentNullException(nameof(packageIdProvider));
        }

        public async Task<IEngpServiceResultExt<GetFileServiceTypeResult>> GetFileServiceTypeAsync(IEngpDevice engpDevice, EngpMethodTarget target = null, CancellationToken ct = default)
        {
            if (engpDevice == null)
            {
                throw new ArgumentNullException(nameof(engpDevice));
            }

            // The target may be null; it is passed to ToWorkflowTarget unchanged.
            var workflowResult = await new GetFileServiceTypeWorkflow(_packageIdProvider).ExecuteAsync(engpDevice.ToWorkflowDevice(), target.ToWorkflowTarget(), ct);
            // The selector copies ReturnCode and FileServiceProfile into the contract's
            // GetFileServiceTypeResult.
            return EngpServiceResultConversion.CreateFrom(workflowResult,
                data => new GetFileServiceTypeResult { ReturnCode = data.ReturnCode, FileServiceProfile = data.FileServiceProfile });
        }

        public async Task<IEngpServiceResultExt<byte[]>> ReadFileAsync(IEngpDevice engpDevice, string fileName, ushort? dataBlockSize, EngpMethodTarget target = null, IProgress<byte> readFileProgress = null, CancellationToken ct = default)
        {
            if (engpDevice == null)
            {
                throw new ArgumentNullException(nameof(engpDevice));
            }

            // fileName, dataBlockSize and readFileProgress go to the workflow without checks here,
            // and a null block size is passed on as null.
            var workflowResult = await new ReadFileWorkflow(_packageIdProvider, fileName, dataBlockSize, readFileProgress).ExecuteAsync(engpDevice.ToWorkflowDevice(), target.ToWorkflowTarget(), ct);
            // The byte array Data and the inner method results pass through
            // EngpServiceResultExtHelper.
            return EngpServiceResultExtHelper.CreateFrom(workflowResult);
        }
    }
}
