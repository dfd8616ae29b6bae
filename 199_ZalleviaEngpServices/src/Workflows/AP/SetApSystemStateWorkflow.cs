/*
 * Drives a device to a wanted AP system state and waits until the device reports that state.
 * RunAsync sends SetApSystemStateMethod20041 once. If the state it gets back differs from State,
 * it polls a GetApSystemStateWorkflow from GetApSystemStateWorkflowFactory about once a second
 * until the two match. Both steps run inside TimeoutHelper.ThrowOnTimeoutAsync, limited by
 * TimeoutMillis_SetApSystemState. Method results from both steps are gathered under a lock into
 * InnerResults. Success needs an empty message, no caller cancellation and a final state equal to
 * State.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Common.Contract.Net;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Contract.Services.Ap;
using Zallevia.Engp.Services.Methods;
using Zallevia.Engp.Services.Methods.AP;

namespace Zallevia.Engp.Services.Workflows.AP
{
    /// <summary>
    /// Sets the ap system state
    /// </summary>
    public class SetApSystemStateWorkflow : EngpWorkflowBase<ApSystemState>
    {
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger(nameof(SetApSystemStateWorkflow));

        /// <summary>
        /// Timeout in milliseconds for SetApSystemState - default: 15000 (15 seconds)
        /// </summary>
        public uint TimeoutMillis_SetApSystemState { get; set; } = 15000;

        /// <summary>
        /// The factory set here can be replaced before a run; RunAsync builds the get-state workflow from it.
        /// </summary>
        public SetApSystemStateWorkflow(IEngpPackageIdProvider packageIdProvider, ApSystemState state) : base(packageIdProvider)
        {
            State = state;
            GetApSystemStateWorkflowFactory = new GetApSystemStateWorkflowFactory();
        }

        /// <summary>
        /// The desired ap system state
        /// </summary>
        public ApSystemState State { get; }

        /// <summary>
        /// The factory needed to create the get ap system state workflow.
        /// </summary>
        public GetApSystemStateWorkflowFactory GetApSystemStateWorkflowFactory { get; set; }

        /// <inheritdoc/>
        public override string Description => "Set AP System State";

        /// <summary>
        /// Returns only the one needed method -without alternatives- <see cref="SetApSystemStateMethod20041"/>
        /// </summary>
        protected override IReadOnlyCollection<IReadOnlyCollection<EngpMethodDescription>> NeededMethods => new List<List<EngpMethodDescription>>()
        {
            new List<EngpMethodDescription>() { SetApSystemStateMethod20041.MethodDescription }
        };

        internal override async Task<EngpWorkflowResult<ApSystemState>> RunAsync(IEngpDevice engpDevice, EngpMethodTarget target = default, System.Threading.CancellationToken ct = default)
        {
            var workflowResult = new EngpWorkflowResult<ApSystemState>();
            ApSystemState resultData = default;
            var innerMethodResults = new List<IEngpMethodResult>();
            var wantedStateString = $"AP system state to: {State}";
            _logger?.Info($"Setting {wantedStateString} ...");
            // The linked source is cancelled along with ct, but cancelling it does not touch ct.
            // This lets the finally block stop only the polling.
            var pollCts = System.Threading.CancellationTokenSource.CreateLinkedTokenSource(ct);
            var pollCt = pollCts.Token;
            try
            {
                await TimeoutHelper.ThrowOnTimeoutAsync(TimeoutMillis_SetApSystemState, async () =>
                {
                    var resultSetApSystem = await SetApSystemStateAsync(engpDevice.SupportedMethods, engpDevice.SupportedEngpVersion, engpDevice.ComChannel, State, target, pollCt);
                    // The list is locked because after a timeout the lambda can still be adding
                    // results while the finally block reads them.
                    lock (innerMethodResults) innerMethodResults.Add(resultSetApSystem);

                    // The return leaves only the lambda; the message it sets makes the finally
                    // block report failure.
                    if (pollCt.IsCancellationRequested || !resultSetApSystem.Successful)
                    {
                        workflowResult.Message = resultSetApSystem.Message;
                        return;
                    }

                    // The state returned by the set call is the first candidate. If it already
                    // equals State, the loop is skipped and no get request is sent.
                    resultData = resultSetApSystem.Data.State;
                    var getApSystemStateWf = GetApSystemStateWorkflowFactory.CreateGetApSystemStateWorkflow(PackageIdProvider);

                    // There is no iteration limit. Only the timeout or a cancelled token ends
                    // polling when the device never reaches State; a cancelled Task.Delay throws,
                    // and the catch below records that.
                    while (resultData != State)
                    {
                        await Task.Delay(1000, pollCt);
                        
                        var resultGetApSystemState = await getApSystemStateWf.ExecuteAsync(engpDevice, target, pollCt);
                        // Inner results of every poll are kept, including failed ones.
                        lock (innerMethodResults) innerMethodResults.AddRange(resultGetApSystemState.InnerResults);

                        // A failed poll leaves resultData unchanged and the loop tries again after
                        // the next delay.
                        if (resultGetApSystemState.Successful)
                        {
                            resultData = resultGetApSystemState.Data;
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                // A timeout or cancellation thrown by the helper or by Task.Delay ends up here as
                // the workflow message.
                workflowResult.Message = ex.ToString();
            }
            finally
            {
                // Cancelling the poll token stops a loop that the timeout left running.
                pollCts.Cancel();
                pollCts.Dispose();
                lock (innerMethodResults) workflowResult.InnerResults = innerMethodResults.ToArray();
                // For example, if the timeout fires just after the device reached State, the
                // recorded message still makes the result unsuccessful.
                if (!workflowResult.Message.IsDefaultOrEmpty || ct.IsCancellationRequested)
                {
                    workflowResult.Successful = false;
                }
                else
                {
                    // resultData holds either the state from the set call or the state from the
                    // last successful poll.
                    workflowResult.Successful = resultData == State;
                    if (workflowResult.Successful)
                    {
                        workflowResult.Data = resultData;
                    }
                }
            }

            return workflowResult;
        }

        private async Task<IEngpMethodResult<SetApSystemStateResult>> SetApSystemStateAsync(uint[] deviceSupportedMethods, EngpVersion version, IComChannel comChannel, ApSystemState state, EngpMethodTarget target, System.Threading.CancellationToken ct = default)
        {
            if (deviceSupportedMethods.Contains(SetApSystemStateMethod20041.MethodDescription.MethodId))
            {
                var setApSystemStateResult = await new SetApSystemStateMethod20041(PackageIdProvider, version, state).ExecuteAsync(comChannel, target, ct);
                var result = new EngpMethodResult<SetApSystemStateResult>();
                result.InitFrom(setApSystemStateResult);
                // As in the get workflow, the header-based flag is replaced by one that also
                // requires a zero return code and no cancellation.
                result.Successful = result.IsMethodSuccessful(setApSystemStateResult.Data.ReturnCode) && !ct.IsCancellationRequested;
                if (result.Successful)
                {
                    result.Data = new SetApSystemStateResult()
                    {
                        ReturnCode = setApSystemStateResult.Data.ReturnCode,
                        State = setApSystemStateResult.Data.State
                    };
                }
                return result;
            }

            // When 20041 is not listed as supported, no request is sent and only the message is
            // returned, so RunAsync stops before polling.
            return new EngpMethodResult<SetApSystemStateResult>() { Message = ExceptionMsg_EngpMethodSupportedButNotImplemented };
        }
    }
}
