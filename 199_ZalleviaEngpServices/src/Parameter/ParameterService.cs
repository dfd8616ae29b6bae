/*
 * Reads a device parameter identified by parameter id and instance, either as a type the caller
 * chooses or as raw bytes. Both overloads reject a null device and build a new workflow from the
 * shared package id provider and those two numbers. They run it against the converted device and
 * target and pass the result through EngpServiceResultExtHelper, which also converts each inner
 * method result.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Contract.Services.Parameter;
using Zallevia.Engp.Engt;
using Zallevia.Engp.Workflows;
using Zallevia.Engp.Workflows.ParameterOperations;
using IEngpDevice = Zallevia.Engp.Contract.IEngpDevice;
using Zallevia.Plugin.Annotations;

namespace Zallevia.Engp.Services.Parameter
{
    [AddinPluginInterface]
    public class ParameterService : IParameterService
    {
        private readonly IEngpPackageIdProvider _packageIdProvider;

        public ParameterService(IEngpPackageIdProvider packageIdProvider)
        {
            // A null provider is rejected when the service is built, not on first use.
            _packageIdProvider = packageIdProvider ?? throw new ArgumentNullException(nameof(packageIdProvider));
        }

        /// <summary>
        /// The type argument can't be inferred from the arguments, so callers must give it
        /// explicitly. It is passed to ReadParameterValueWorkflow, whose typed Data becomes the
        /// result's Data.
        /// </summary>
        public async Task<IEngpServiceResultExt<TParameterValue>> ReadParameterValueAsync<TParameterValue>(IEngpDevice engpDevice, uint parameterId, ushort parameterInstance, EngpMethodTarget target = null, CancellationToken ct = default) where TParameterValue : IConvertible
        {
            if (engpDevice == null)
            {
                throw new ArgumentNullException(nameof(engpDevice));
            }

            var workflowResult = await new ReadParameterValueWorkflow<TParameterValue>(_packageIdProvider, parameterId, parameterInstance).ExecuteAsync(engpDevice.ToWorkflowDevice(), target.ToWorkflowTarget(), ct);
            return EngpServiceResultExtHelper.CreateFrom(workflowResult);
        }

        /// <summary>
        /// A call without a type argument resolves to this overload and returns the value's raw
        /// bytes.
        /// </summary>
        public async Task<IEngpServiceResultExt<byte[]>> ReadParameterValueAsync(IEngpDevice engpDevice, uint parameterId, ushort parameterInstance, EngpMethodTarget target = null, CancellationToken ct = default)
        {
            if (engpDevice == null)
            {
                throw new ArgumentNullException(nameof(engpDevice));
            }

            var workflowResult = await new ReadParameterValueBytesWorkflow(_packageIdProvider, parameterId, parameterInstance).ExecuteAsync(engpDevice.ToWorkflowDevice(), target.ToWorkflowTarget(), ct);
            return EngpServiceResultExtHelper.CreateFrom(workflowResult);
        }
    }
}
