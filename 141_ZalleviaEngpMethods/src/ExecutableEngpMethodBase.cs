/*
 * Runs one ENGP method end to end over an IComChannel: it prepares the request frame, sends it,
 * and passes the reply together with the request header object to ProcessResponseImpl. A failure
 * while preparing or sending comes back as an unsuccessful result with a message, not as an
 * exception. The cancellation token is checked before preparation and again after the send, and it
 * throws at those points.
 */
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Common.Contract.Net;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Parser.Interface;
using EngpMethodAddress = Zallevia.Engp.Parser.Interface.EngpMethodAddress;
using EngpMethodTarget = Zallevia.Engp.Parser.Interface.EngpMethodTarget;
using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;
using Zallevia.ToolSuite.SDK.Threading;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Engp.Methods
{
    /// <summary>
    /// Base class for all executable ENGP methods.
    /// </summary>
    public abstract class ExecutableEngpMethodBase<TResultData> : EngpMethodBase<TResultData>
    {
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger(nameof(ExecutableEngpMethodBase<TResultData>));

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        /// <param name="packageIdProvider">The package ID provider.</param>
        /// <param name="version">The ENGP version.</param>
        protected ExecutableEngpMethodBase(IEngpPackageIdProvider packageIdProvider, EngpVersion version)
            : base(packageIdProvider, version)
        {
        }
        
        public virtual async Task<IEngpMethodResult<TResultData>> ExecuteAsync(IComChannel comChannel, EngpMethodTarget target = null, CancellationToken ct = default)
        {
            if (comChannel == null)
            {
                throw new ArgumentNullException(nameof(comChannel));
            }

            string logMethodIdentifier = $"ENGP method: {this.Description.MethodName} " +
                                         $"({this.Description.MethodId}) " +
                                         $"on com channel: {comChannel.Identifier}";
            _logger.Info(() =>
            {
                return $"Executing {logMethodIdentifier} ...";
            });

            await TaskContext.ToThreadPool();

            // This result, with an address built from the request, is returned only on the early
            // exits. On the normal path it is replaced by the one from ProcessResponseImpl, whose
            // address comes from the response header.
            var methodResult = new EngpMethodResult<TResultData>
            {
                MethodAddress = new EngpMethodAddress(this.Description.MethodId, target)
            };

            ct.ThrowIfCancellationRequested();

            // A failed preparation is returned with its own message; its null frame is not sent.
            var requestData = this.PrepareRequest(target);
            if (!requestData.Successful)
            {
                methodResult.Message = requestData.Message;
                return methodResult;
            }

            IResult<byte[]> sendResult;
            try
            {
                // Any exception from the send, including an OperationCanceledException raised
                // inside SendAsync, becomes a failed result instead of propagating.
                sendResult = await comChannel.SendAsync(requestData.Data.requestFrame, ct);
            }
            catch (Exception e)
            {
                methodResult.Message = e.ToString();
                return methodResult;
            }

            // Taken in UTC right after the send returns and before parsing, so parse time does not
            // shift it.
            var responseReceivedTime = DateTime.UtcNow;

            ct.ThrowIfCancellationRequested();

            methodResult = this.ProcessResponseImpl(sendResult, requestData.Data.requestHeaderObject);
            methodResult.ResponseReceivedTime = responseReceivedTime;
            // The request bytes are attached after processing because ProcessResponseImpl creates
            // a fresh result object.
            methodResult.Request = requestData.Data.requestFrame;
            return methodResult;
        }
        
    }
}
