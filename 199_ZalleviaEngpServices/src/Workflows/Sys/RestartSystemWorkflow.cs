/*
 * Restarts a device by running RestartSystemMethod20021 within TimeoutMillis_RestartSystem.
 * NeededMethods lists that one method, and the support check is not overridden, so the base
 * ExecuteAsync refuses devices that don't list it. RunAsync wraps the call with TimeoutHelper and
 * records the method result as an inner result. It copies the method's message to the workflow on
 * failure or cancellation. Success is then decided in finally by the shared rule.
 */
namespace Zallevia.Engp.Services.Workflows.Sys
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Zallevia.Engp.Contract;
    using Zallevia.Engp.Services.Methods;
    using Zallevia.Engp.Services.Methods.Sys;

    /// <summary>
    /// Represents Zallevia ENGP workflow 'system.sys_RestartSystem'.
    /// </summary>
    public class RestartSystemWorkflow : EngpWorkflowBase<ushort>
    {
        /// <summary>
        /// Gets or sets the maximum amount of time (in milliseconds) to wait for the 'system.sys_RestartSystem' method to execute.
        /// Default value: 60000.
        /// </summary>
        public uint TimeoutMillis_RestartSystem { get; set; } = 60_000;

        /// <summary>
        /// Initializes a new instance of the <see cref="RestartSystemWorkflow"/> class.
        /// </summary>
        public RestartSystemWorkflow(IEngpPackageIdProvider packageIdProvider) : base(packageIdProvider)
        {
        }

        /// <inheritdoc />
        public override string Description => "Restart System";

        /// <inheritdoc />
        protected override IReadOnlyCollection<IReadOnlyCollection<EngpMethodDescription>> NeededMethods => new List<List<EngpMethodDescription>>()
        {
            new List<EngpMethodDescription>()
            {
                RestartSystemMethod20021.MethodDescription
            }
        };

        /// <inheritdoc />
        internal override async Task<EngpWorkflowResult<ushort>> RunAsync(
            IEngpDevice       engpDevice,
            EngpMethodTarget? target = null,
            CancellationToken ct     = default)
        {
            EngpWorkflowResult<ushort> workflowResult = new EngpWorkflowResult<ushort>();
            ushort returnValue = 0;
            List<IEngpMethodResult> innerMethodResults = new List<IEngpMethodResult>();

            try
            {
                // Any exception thrown through the helper, by the method call or by the helper
                // itself, is caught below and becomes the workflow message.
                await TimeoutHelper.ThrowOnTimeoutAsync(TimeoutMillis_RestartSystem, async () =>
                {
                    var restartSystemMethodResult = await RestartSystemAsync(engpDevice.SupportedMethods, engpDevice.SupportedEngpVersion, engpDevice.ComChannel, target, ct);

                    // Because the method result is added inside the lambda, an exception before
                    // this line leaves InnerResults empty.
                    innerMethodResults.Add(restartSystemMethodResult);

                    // On cancellation or failure the method's message becomes the workflow
                    // message. A non-empty message makes the workflow unsuccessful.
                    if (ct.IsCancellationRequested || !restartSystemMethodResult.Successful)
                    {
                        workflowResult.Message = restartSystemMethodResult.Message;
                    }
                });
            }
            catch (Exception ex)
            {
                workflowResult.Message = ex.ToString();
            }
            finally
            {
                // This runs on every path, so InnerResults is set before the success rule reads
                // it.
                workflowResult.InnerResults = innerMethodResults.ToArray();
                workflowResult.UpdateEngpWorkflowResultSuccessfulFlag(ct);

                if (workflowResult.Successful)
                {
                    workflowResult.Data = returnValue;
                }
            }

            return workflowResult;
        }

        /// <summary>
        /// Turns the method's outcome into an EngpMethodResult&lt;ushort&gt;. Success depends on
        /// the returned data and on no cancellation.
        /// </summary>
        private async Task<IEngpMethodResult<ushort>> RestartSystemAsync(
            uint[]              deviceSupportedMethods,
            EngpVersion         version,
            Common.Contract.Net.IComChannel comChannel,
            EngpMethodTarget? target,
            CancellationToken   ct = default)
        {
            // Membership is checked again here even though the base class asserts it, so this
            // method also works when called without that check.
            if (deviceSupportedMethods.Contains(RestartSystemMethod20021.MethodDescription.MethodId))
            {
                var restartSystemMethodResult = await new RestartSystemMethod20021(PackageIdProvider, version).ExecuteAsync(comChannel, target, ct);

                var result = new EngpMethodResult<ushort>();
                // InitFrom copies the common result members first. Data and Successful are then
                // set explicitly, so their values win over what was copied.
                result.InitFrom(restartSystemMethodResult);
                result.Data = restartSystemMethodResult.Data;
                // IsMethodSuccessful judges the ushort the device returned. A cancellation
                // requested by now still marks the result unsuccessful.
                result.Successful = result.IsMethodSuccessful(restartSystemMethodResult.Data) && !ct.IsCancellationRequested;

                return result;
            }
            else
            {
                // Only Message is set here. The caller copies it to the workflow when this result
                // is not successful.
                return new EngpMethodResult<ushort>
                {
                    Message = ExceptionMsg_EngpMethodSupportedButNotImplemented,
                };
            }
        }
    }
}
