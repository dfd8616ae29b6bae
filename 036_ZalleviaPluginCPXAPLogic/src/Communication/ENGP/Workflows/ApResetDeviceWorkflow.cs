/*
 * Runs a device reset over ENGP as a one-step workflow. It declares method 20020 as the only
 * method it needs, checks that the connected device reports that method ID as supported, and then
 * executes it on the device's communication channel. InnerRunAsync delegates to ResetSystemAsync,
 * records the method result in the caller's list of inner results and converts it into the
 * workflow result. A device that does not list the method gets back a result with a message and no
 * data.
 */
using EngpMethodTarget = Zallevia.Engp.Parser.Interface.EngpMethodTarget;
using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;
using IEngpDevice = Zallevia.Engp.Workflows.IEngpDevice;
using IResult = Zallevia.Common.Contract.IResult;
using System.Collections.Generic;
using Zallevia.Plugin.CPX_AP.Logic.Communication.ENGP.Methods;
using Zallevia.Engp.Parser.Interface;
using System.Threading;
using System.Linq;
using Zallevia.Engp.Methods;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Net;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Workflows;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.ENGP.Workflows
{
    public class ApResetDeviceWorkflow : EngpWorkflowBase<IEnumerable<IResult<ApResetDeviceMethod20020Result>>>
    {
        public override string Description => "Reset Ap Device";

        protected override IReadOnlyCollection<MethodCategory> NeededMethodCategories
        {
            get
            {
                List<MethodCategory> methodCategories = new List<MethodCategory>();
                // Builds a new list on every read, holding one category with only the reset
                // method's description.
                methodCategories.Add(new MethodCategory(new EngpMethodDescription[] { ApResetDeviceMethod20020.MethodDescription }));
                return methodCategories.AsReadOnly();
            }
        }

        public ApResetDeviceWorkflow(IEngpPackageIdProvider packageIdProvider) : base(packageIdProvider)
        {
        }

        /// <summary>
        /// The target and the token are optional, and a null target is passed on unchanged to the
        /// method execution.
        /// </summary>
        public override async Task<Result<IEnumerable<IResult<ApResetDeviceMethod20020Result>>>> InnerRunAsync(
            IEngpDevice engpDevice,
            List<IEngpMethodResult> innerMethodResults,
            EngpMethodTarget target = null,
            CancellationToken ct = new CancellationToken())
        {
            var resetSystemResult = await this.ResetSystemAsync(
                                        engpDevice.SupportedMethods,
                                        engpDevice.SupportedEngpVersion,
                                        engpDevice.ComChannel,
                                        target,
                                        ct);

            // The caller's list receives the method result whether or not the reset succeeded.
            innerMethodResults.Add(resetSystemResult);

            return resetSystemResult.ToResult();
        }


        private async Task<EngpMethodResult<IEnumerable<IResult<ApResetDeviceMethod20020Result>>>> ResetSystemAsync(
            uint[] deviceSupportedMethods,
            EngpVersion version,
            IComChannel comChannel,
            EngpMethodTarget target,
            CancellationToken ct = new CancellationToken())
        {
            // The device's own list of supported method IDs decides this, so the reset request
            // goes only to devices that report method 20020.
            if (deviceSupportedMethods.Contains(ApResetDeviceMethod20020.MethodDescription.MethodId))
            {
                var method20020 = new ApResetDeviceMethod20020(this.PackageIdProvider, version, 0, 0);
                var methodResult20020 = await method20020.ExecuteAsync(comChannel, target, ct);

                EngpMethodResult<IEnumerable<IResult<ApResetDeviceMethod20020Result>>> result = new EngpMethodResult<IEnumerable<IResult<ApResetDeviceMethod20020Result>>>();
                // InitFrom copies the shared result state first, and Data and Successful are set
                // afterwards, so they override whatever InitFrom wrote into them.
                result.InitFrom(methodResult20020);
                result.Data = methodResult20020.Data;
                // Success needs a successful method and no cancellation, so a token cancelled
                // after the call returned still marks the result unsuccessful.
                result.Successful = result.IsMethodSuccessful() && !ct.IsCancellationRequested;

                return result;
            }
            else
            {
                // Only Message is set here, so Data and Successful keep the default values of the
                // result type.
                return new EngpMethodResult<IEnumerable<IResult<ApResetDeviceMethod20020Result>>>()
                {
                    Message = "Implementation fault. Supported ENGP method is not implemented."
                };
            }
        }
    }
}
