/*
 * Sends a request to set the AP system state, then polls the device until it reports the requested
 * state or the retry budget runs out. InnerRunAsync first calls SetApSystemStateAsync, which sends
 * SetApSystemStateMethod20041 when the device lists that method's id, and stops early if that call
 * fails. It then runs a get-state workflow every 500 ms, up to MaxRetries times, while the
 * reported state differs from State. OnFinishWorkflow judges success again by comparing the final
 * state with State and, on failure, exposes the last failed inner method result as the error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Common.Contract.Net;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Methods;
using Zallevia.Engp.Methods.AP;
using Zallevia.Engp.Parser.Interface;
using EngpMethodTarget = Zallevia.Engp.Parser.Interface.EngpMethodTarget;
using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;

namespace Zallevia.Engp.Workflows.AP
{
    internal class SetApSystemStateResult
    {
        /// <summary>
        /// Nullable backing field, so an unset return code reads as ushort.MaxValue rather than 0.
        /// </summary>
        private ushort? _returnCode;
        public ushort ReturnCode
        {
            get => _returnCode ?? ushort.MaxValue;
            set => _returnCode = value;
        }
        public ApSystemState State { get; set; }
    }

    public class SetApSystemStateWorkflow : EngpWorkflowBase<ApSystemState>
    {
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger("SetApSystemStateWorkflow");
        /// <summary>
        /// Filled once by the static constructor with the single method this workflow needs.
        /// </summary>
        private static readonly IReadOnlyCollection<MethodCategory> MethodCategories;
        public const int CheckSystemStateIntervalTimeMillis = 500;

        public ApSystemState State { get; }
        /// <summary>
        /// Default of 10 polls, which with the 500 ms interval is at most about 5 seconds of
        /// waiting after the set request.
        /// </summary>
        private uint _maxRetries = 10;

        /// <summary>
        /// Virtual and settable so the workflow used for polling the state can be replaced; the
        /// constructor sets the default.
        /// </summary>
        protected internal virtual GetApSystemStateWorkflowFactory GetApSystemStateWorkflowFactory { get; set; }

        public uint MaxRetries
        {
            get => _maxRetries;
            set => _maxRetries = value;
        }

        public SetApSystemStateWorkflow(IEngpPackageIdProvider packageIdProvider, ApSystemState state)
            : base(packageIdProvider)
        {
            State = state;
            GetApSystemStateWorkflowFactory = new GetApSystemStateWorkflowFactory();
        }

        public override string Description => "Set AP System State";
        protected internal override IReadOnlyCollection<MethodCategory> NeededMethodCategories => MethodCategories;

        public override async Task<Result<ApSystemState>> InnerRunAsync(IEngpDevice engpDevice, List<IEngpMethodResult> innerMethodResults, EngpMethodTarget? target = null, CancellationToken ct = default)
        {
            var setApSystemStateResult = await SetApSystemStateAsync(engpDevice.SupportedMethods, engpDevice.SupportedEngpVersion, engpDevice.ComChannel,
                                                                     State, target, ct);
            // The set call's result is recorded even when it failed, before the early return
            // below.
            innerMethodResults.Add(setApSystemStateResult);

            if (!setApSystemStateResult.Successful)
                return new Result<ApSystemState> { Successful = false, Message = setApSystemStateResult.Message };
            var resultData = setApSystemStateResult.Data.State;

            int fails = 0;
            uint maxFails = MaxRetries;
            var getApSystemStateWf = GetApSystemStateWorkflowFactory.CreateGetApSystemStateWorkflow(PackageIdProvider);
            // Loops only while the reported state differs, so if the set response already carries
            // State, no poll is sent; with MaxRetries 0 the outcome rests on the set response
            // alone.
            while (resultData != State && fails < maxFails)
            {
                // Waits before each poll, so the first check comes 500 ms after the set response;
                // cancelling the token ends the wait with an exception.
                await Task.Delay(CheckSystemStateIntervalTimeMillis, ct);
                var getApSystemStateResult = await getApSystemStateWf.ExecuteAsync(engpDevice, target, ct);
                innerMethodResults.AddRange(getApSystemStateResult.InnerResults);

                // A failed poll keeps the last known state, but it still uses up one attempt, as a
                // successful poll does.
                if (getApSystemStateResult.Successful)
                    resultData = getApSystemStateResult.Data;

                fails++;
            }

            var message = "";
            // Message text is built only when the final state differs, starting with the set
            // call's message and adding the exhaustion notice.
            if (resultData != State)
            {
                message = setApSystemStateResult.Message.UIValue;
                if (fails >= maxFails)
                {
                    message += $"Failed to set AP system state to: {State}, after maximum of: {maxFails} attempts.";
                }
            }
            return new Result<ApSystemState>
            {
                Successful = resultData == State,
                Message = (LocalizedString)message,
                Data = resultData
            };
        }

        static SetApSystemStateWorkflow()
        {
            MethodCategories = new List<MethodCategory>
            {
                new(SetApSystemStateMethod20041.MethodDescription)
            }.AsReadOnly();
        }

        /// <summary>
        /// Success is decided again by comparing the data with State, not from the inner results;
        /// for example, a run where one poll failed but a later one returned State counts as
        /// successful.
        /// </summary>
        protected override IEngpWorkflowResult<ApSystemState> OnFinishWorkflow(Result<ApSystemState> innerWorkflowResult,
                                                                               IEnumerable<IEngpMethodResult> innerMethodResults)
        {
            var result = new EngpWorkflowResult<ApSystemState>
            {
                InnerResults = innerMethodResults.ToArray(),
                Successful = innerWorkflowResult.Data == State
            };

            if (result.Successful)
            {
                result.Data = innerWorkflowResult.Data;
            }
            else
            {
                // The last failed inner result, if any, becomes the error; when none failed but
                // the state still differs, Error is left unset.
                var error = result.InnerResults.LastOrDefault(x => !x.Successful);
                if (error != null)
                    result.Error = error;
            }

            return result;
        }

        private async Task<IEngpMethodResult<SetApSystemStateResult>> SetApSystemStateAsync(uint[] deviceSupportedMethods,
                                                                                            EngpVersion version, IComChannel comChannel,
                                                                                            ApSystemState state,
                                                                                            EngpMethodTarget? target,
                                                                                            CancellationToken ct = default)
        {
            // Sends the request only when the device's supported method ids include this method's
            // id; otherwise it returns a result carrying only the not-implemented message.
            if (deviceSupportedMethods.Contains(SetApSystemStateMethod20041.MethodDescription.MethodId))
            {
                var method = new SetApSystemStateMethod20041(PackageIdProvider, version, state);
                var methodResult = await method.ExecuteAsync(comChannel, target, ct);

                var result = new EngpMethodResult<SetApSystemStateResult>();
                result.InitFrom(methodResult);
                // Success comes from IsMethodSuccessful, and the data is copied from the method's
                // response only in that case.
                result.Successful = result.IsMethodSuccessful();

                if (result.Successful)
                {
                    result.Data = new SetApSystemStateResult
                    {
                        ReturnCode = methodResult.Data.ReturnCode,
                        State = methodResult.Data.State
                    };
                }

                return result;
            }

            return new EngpMethodResult<SetApSystemStateResult>
            {
                Message = (LocalizedString)ExceptionMsg_EngpMethodSupportedButNotImplemented
            };
        }
    }

    public class SetApSystemStateWorkflowFactory
    {
        public virtual SetApSystemStateWorkflow CreateSetApSystemStateWorkflow(IEngpPackageIdProvider packageIdProvider, ApSystemState state)
        {
            return new SetApSystemStateWorkflow(packageIdProvider, state);
        }
    }
}
