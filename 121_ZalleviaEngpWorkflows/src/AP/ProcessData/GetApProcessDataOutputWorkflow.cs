/*
 * Reads an AP node's output process data through GetApProcessDataOutputMethod20047, provided the
 * device lists that method's ID as supported. InnerRunAsync passes the device's method list,
 * EngpVersion and channel to the private helper. It adds the helper's method result to
 * innerMethodResults and maps it to a Result<byte[]> holding only the output bytes. The static
 * category list tells the base workflow which method this workflow relies on. A device lacking the
 * method receives no request, and the returned result carries only a message.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Net;
using Zallevia.Engp.Methods;
using Zallevia.Engp.Methods.AP.ProcessData;
using Zallevia.Engp.Parser.Interface;
using EngpMethodTarget = Zallevia.Engp.Parser.Interface.EngpMethodTarget;
using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;
using Zallevia.Engp.Contract;

namespace Zallevia.Engp.Workflows.AP.ProcessData
{
    /// <summary>
    /// Gets the output process data of an AP node.
    /// </summary>
    public class GetApProcessDataOutputWorkflow : EngpWorkflowBase<byte[]>
    {
        /// <summary>
        /// Created once by the static constructor and shared across all instances.
        /// </summary>
        private static readonly IReadOnlyCollection<MethodCategory> MethodCategories;

        static GetApProcessDataOutputWorkflow()
        {
            var methodCategories = new List<MethodCategory>
            {
                new MethodCategory(GetApProcessDataOutputMethod20047.MethodDescription)
            };

            // AsReadOnly wraps the list so NeededMethodCategories callers cannot change it.
            MethodCategories = methodCategories.AsReadOnly();
        }

        public GetApProcessDataOutputWorkflow(IEngpPackageIdProvider packageIdProvider) : base(packageIdProvider) { }

        /// <summary>
        /// Gets the description.
        /// </summary>
        public override string Description => "Get AP Process Data Output";

        /// <summary>
        /// Gets the needed method categories.
        /// </summary>
        protected internal override IReadOnlyCollection<MethodCategory> NeededMethodCategories => MethodCategories;

        /// <summary>
        /// Executes the workflow.
        /// </summary>
        /// <param name="engpDevice">The engp device.</param>
        /// <param name="innerMethodResults">The result of the executed inner methods</param>
        /// <param name="target">(optional) Target object used by the workflow.</param>
        /// <param name="ct">The cancellation token</param>
        /// <returns></returns>
        public override async Task<Result<byte[]>> InnerRunAsync(IEngpDevice engpDevice, List<IEngpMethodResult> innerMethodResults, EngpMethodTarget target = null, CancellationToken ct = default(CancellationToken))
        {
            var getApProcessDataResult = await this.GetApProcessDataOutputAsync(engpDevice.SupportedMethods, engpDevice.SupportedEngpVersion, engpDevice.ComChannel, target, ct);
            // Added whether or not the call succeeded, so every device exchange stays visible to
            // the caller.
            innerMethodResults.Add(getApProcessDataResult);
            // Data is set only when Successful is true; ReturnCode is not passed on, only the
            // output bytes.
            return new Result<byte[]>()
            {
                Successful = getApProcessDataResult?.Successful ?? false,
                Message = getApProcessDataResult?.Message ?? default,
                Data = getApProcessDataResult?.Successful == true
                    ? getApProcessDataResult.Data.OutputData
                    : null
            };
        }

        private async Task<IEngpMethodResult<GetApProcessDataOutputResult>> GetApProcessDataOutputAsync(uint[] deviceSupportedMethods, EngpVersion version, IComChannel comChannel, EngpMethodTarget target,
            CancellationToken ct = default(CancellationToken))
        {
            // If the ID is absent, no request goes to the device.
            if (deviceSupportedMethods.Contains(GetApProcessDataOutputMethod20047.MethodDescription.MethodId))
            {
                var method = new GetApProcessDataOutputMethod20047(this.PackageIdProvider, version);
                var methodResult = await method.ExecuteAsync(comChannel, target, ct);
                var result = new EngpMethodResult<GetApProcessDataOutputResult>();
                result.InitFrom(methodResult);
                // IsMethodSuccessful on the converted result decides success, and Data is filled
                // only then, so a failed call keeps Data at its default.
                result.Successful = result.IsMethodSuccessful();
                if (result.Successful)
                {
                    result.Data = new GetApProcessDataOutputResult
                    {
                        ReturnCode = methodResult.Data.ReturnCode,
                        OutputData = methodResult.Data.OutputData
                    };
                }

                return result;
            }

            return new EngpMethodResult<GetApProcessDataOutputResult>
            {
                Message = ExceptionMsg_EngpMethodSupportedButNotImplemented
            };
        }

        /// <summary>
        /// Private result shape holding the return code and the bytes read.
        /// </summary>
        private struct GetApProcessDataOutputResult
        {
            /// <summary>
            /// Stays null until ReturnCode is set, so a default instance, as in Data after a failed
            /// call, reports 0xFFFF, the documented error value.
            /// </summary>
            private ushort? _returnCode;

            /// <summary>
            /// Gets or sets the return code.
            /// </summary>
            /// <value>Maximum integer value (0xFFFF) in case of error.</value>
            public ushort ReturnCode { get => _returnCode ?? ushort.MaxValue; set => _returnCode = value; }

            /// <summary>
            /// Gets or sets the output data;
            /// </summary>
            public byte[] OutputData { get; set; }
        }
    }
}
