using System.Collections.Generic;
using System.Linq;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Net;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Methods;
using Zallevia.Engp.Methods.Sys;
using Zallevia.Engp.Parser.Interface;
using EngpMethodTarget = Zallevia.Engp.Parser.Interface.EngpMethodTarget;
using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Engp.Workflows.Sys
{
    /// <summary>
    /// Virtual factory so callers can substitute the workflow, for example in tests.
    /// </summary>
    public class RestartSystemWorkflowFactory
    {
        public virtual RestartSystemWorkflow CreateRestartSystemWorkflow(IEngpPackageIdProvider packageIdProvider)
        {
            return new RestartSystemWorkflow(packageIdProvider);
        }
    }
    /// <summary>
    /// Workflow that restarts the system of the device
    /// </summary>
    public class RestartSystemWorkflow : EngpWorkflowBase<ushort>
    {
        #region EXPOSED CONSTRUCTERS / FINALIZER

        /// <summary>
        /// Milliseconds; 60000 is one minute. Nothing in this class reads it.
        /// </summary>
        public uint TimeoutMillis_RestartSystem { get; set; } = 60000;

        /// <summary>
        /// List with methods used by this workflow
        /// </summary>
        private static readonly IReadOnlyCollection<MethodCategory> MethodCategories = new List<MethodCategory>()
        {
            new MethodCategory(RestartSystemMethod20021.MethodDescription),
        }.AsReadOnly();


        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="packageIdProvider"></param>
        public RestartSystemWorkflow(IEngpPackageIdProvider packageIdProvider)
            : base(packageIdProvider)
        {
        }

        #endregion

        #region EXPOSED PROPERTIES

        /// <summary>
        /// Workflow description
        /// </summary>
        public override string Description => "Restart System";

        /// <summary>
        /// specify the needed engp methods
        /// </summary>
        protected internal override IReadOnlyCollection<MethodCategory> NeededMethodCategories => MethodCategories;

        #endregion

        #region METHODS

        /// <summary>
        /// workflow execution
        /// </summary>
        /// <param name="engpDevice">device to execute on. Is not null</param>
        /// <param name="innerMethodResults">Use when you need results of inner methods for any reason (f.ex. to save capital attributes)</param>
        /// <param name="target">The device to run the method on (usually when you route your messages)</param>
        /// <param name="ct">Cancellation Token</param>
        /// <returns>workflow run result</returns>
        public override async Task<Result<ushort>> InnerRunAsync(IEngpDevice engpDevice, List<IEngpMethodResult> innerMethodResults, EngpMethodTarget target = null, CancellationToken ct = default)
        {
            IEngpMethodResult<ushort> restartSystemResult =
                await RestartSystemAsync(engpDevice.
                        SupportedMethods, 
                        engpDevice.SupportedEngpVersion,
                        engpDevice.ComChannel, target, ct);
            innerMethodResults.Add(restartSystemResult);

            // The inner result is also converted into the workflow result, so both carry the same
            // success and message.
            return restartSystemResult.ToResult();
        }

        /// <summary>
        /// Executes the restart system method.
        /// Check method requirements to see if we can execute it.
        /// </summary>
        /// <returns>the method result; not successful if deviceSupportedMethods doesn't contain the required EngP method</returns>
        private async Task<IEngpMethodResult<ushort>> RestartSystemAsync(uint[] deviceSupportedMethods, EngpVersion version, IComChannel comChannel, EngpMethodTarget target, CancellationToken ct = default)
        {
            // Throws if the device has no supported-method list, since Contains is called on the
            // array directly.
            if (deviceSupportedMethods.Contains(RestartSystemMethod20021.MethodDescription.MethodId))
            {

                var method = new RestartSystemMethod20021(PackageIdProvider, version);
                var methodResult = await method.ExecuteAsync(comChannel, target, ct);
                var result = new EngpMethodResult<ushort>();
                result.InitFrom(methodResult);
                result.Data = methodResult.Data;
                // A cancellation that arrives after the device answered still marks the restart
                // unsuccessful.
                result.Successful = result.IsMethodSuccessful() && !ct.IsCancellationRequested;

                return result;
            }
            else
            {
                // Successful stays at its default here, so an unsupported method reports failure
                // with this message.
                return new EngpMethodResult<ushort>()
                {
                    Message = ExceptionMsg_EngpMethodSupportedButNotImplemented,
                };
            }           
        }
        #endregion
    }
}
