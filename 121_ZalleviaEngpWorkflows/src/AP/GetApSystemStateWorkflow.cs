/*
 * Reads the AP system state from an ENGP device by running method 20040 once and returning its
 * State as the workflow data. InnerRunAsync delegates to GetApSystemStateAsync. That method checks
 * the device's advertised method ids, builds the method with the workflow's package id provider
 * and the device's ENGP version, and copies the method outcome into a result wrapping
 * GetApSystemStateResult. The method result is recorded in innerMethodResults before success is
 * checked, so callers see it on failure too. GetApSystemStateWorkflowFactory lets the workflow be
 * created through an overridable method.
 */
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Common.Contract.Net;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Methods;
using Zallevia.Engp.Methods.AP;
using Zallevia.Engp.Parser.Interface;
using EngpMethodTarget = Zallevia.Engp.Parser.Interface.EngpMethodTarget;
using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Engp.Workflows.AP
{
	internal struct GetApSystemStateResult
	{
		/// <summary>
		/// Null means no return code was assigned, and the getter then reports ushort.MaxValue. A
		/// default struct therefore reads 65535 rather than 0, which keeps an unset code distinct
		/// from a real zero.
		/// </summary>
		private ushort? _returnCode;
		public ushort ReturnCode { get => _returnCode ?? ushort.MaxValue; set => _returnCode = value; }

		public ApSystemState State { get; set; }

	}

    public class GetApSystemStateWorkflow : EngpWorkflowBase<ApSystemState>
    {
		/// <summary>
		/// Declares method 20040 as the only category this workflow needs; the list is built once
		/// and shared by all instances.
		/// </summary>
		private static readonly IReadOnlyCollection<MethodCategory> MethodCategories = new List<MethodCategory>
		{ new MethodCategory(GetApSystemStateMethod20040.MethodDescription) }.AsReadOnly();

		public override string Description => "Get AP System State";

		public GetApSystemStateWorkflow(IEngpPackageIdProvider packageIdProvider) : base(packageIdProvider)
        {
        }

		protected internal override IReadOnlyCollection<MethodCategory> NeededMethodCategories => MethodCategories;

		public override async Task<Result<ApSystemState>> InnerRunAsync(IEngpDevice engpDevice, List<IEngpMethodResult> innerMethodResults, EngpMethodTarget target = null, CancellationToken ct = default)
        {
			IEngpMethodResult<GetApSystemStateResult> getApSystemStateResult =
				await GetApSystemStateAsync(engpDevice.SupportedMethods, engpDevice.SupportedEngpVersion, engpDevice.ComChannel, target, ct);
			innerMethodResults.Add(getApSystemStateResult);

			// On failure only the method's message is passed on, and Data stays at its default.
			if (!getApSystemStateResult.Successful)
			{
				return new Result<ApSystemState>
				{
					Successful = false,
					Message = getApSystemStateResult.Message
				};
			}

			return new Result<ApSystemState>
			{
				Successful = true,
				Data = getApSystemStateResult.Data.State,
				Message = getApSystemStateResult.Message
			};
		}

		private async Task<IEngpMethodResult<GetApSystemStateResult>> GetApSystemStateAsync(uint[] deviceSupportedMethods,
			EngpVersion version, IComChannel comChannel,
			EngpMethodTarget target, CancellationToken ct = default)
		{
			// A device that does not list method 20040 gets a result holding only the message, and
			// no request is sent.
			if (deviceSupportedMethods.Contains(GetApSystemStateMethod20040.MethodDescription.MethodId))
			{
				var method = new GetApSystemStateMethod20040(PackageIdProvider, version);
				IEngpMethodResult<GetApSystemStateMethod20040Result> methodResult = await method.ExecuteAsync(comChannel, target, ct);

				var result = new EngpMethodResult<GetApSystemStateResult>();
				// InitFrom copies the common fields of the method result first, so
				// IsMethodSuccessful judges the copied state.
				result.InitFrom(methodResult);

				result.Successful = result.IsMethodSuccessful();
				
				// Data is filled only on success. On failure result.Data is the struct's default,
				// and InnerRunAsync returns before reading it.
				if (result.Successful)
                {
					result.Data = new GetApSystemStateResult
					{
						ReturnCode = methodResult.Data.ReturnCode,
						State = methodResult.Data.State
					};
				}
				
				return result;
			}

			return new EngpMethodResult<GetApSystemStateResult>
			{
				Message = ExceptionMsg_EngpMethodSupportedButNotImplemented
			};
		}
	}

	public class GetApSystemStateWorkflowFactory
	{
		/// <summary>
		/// Virtual so a subclass can return a different or prepared workflow instance.
		/// </summary>
		public virtual GetApSystemStateWorkflow CreateGetApSystemStateWorkflow(IEngpPackageIdProvider packageIdProvider)
		{
			return new GetApSystemStateWorkflow(packageIdProvider);
		}
	}
}
