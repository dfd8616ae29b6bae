using System;
using System.Threading;
using System.Threading.Tasks;
using JetBrains.Annotations;

namespace Zallevia.Engp.Contract.Services.Parameter
{
	/// <summary>
	///     Service context, which provides operations to read a parameter value.
	/// </summary>
	[PublicAPI]
	public interface IParameterService
	{
		/// <summary>
		///     Read the value of a parameter, where the value parameter is converted to <typeparamref name="TParameterValue" />.
		/// </summary>
		/// <typeparam name="TParameterValue">The type of the parameter value.</typeparam>
		/// <param name="engpDevice">The target device that holds the parameters.</param>
		/// <param name="parameterId">The parameter id - is the ID of the parameter you want to read.</param>
		/// <param name="parameterInstance">The parameter instance - in an array this is the index number of the instance you wan to read.</param>
		/// <param name="target">
		///     An optional <see cref="EngpMethodTarget" />. If target is null, the target from the <paramref name="engpDevice" /> will be
		///     automatically generated.
		/// </param>
		/// <param name="ct">System cancellation token.</param>
		/// <returns>The <see cref="IEngpServiceResultExt" /> of the parameter value.</returns>
		[ItemCanBeNull]
		Task<IEngpServiceResultExt<TParameterValue>> ReadParameterValueAsync<TParameterValue>(IEngpDevice engpDevice, uint parameterId, ushort parameterInstance, EngpMethodTarget? target = null, CancellationToken ct = default)
			where TParameterValue : IConvertible;

		/// <summary>
		///     Read the value of a parameter.
		/// </summary>
		/// <param name="engpDevice">The target device that holds the parameters.</param>
		/// <param name="parameterId">The parameter id - is the ID of the parameter you want to read.</param>
		/// <param name="parameterInstance">The parameter instance - in an array this is the index number of the instance you wan to read.</param>
		/// <param name="target">
		///     An optional <see cref="EngpMethodTarget" />. If target is null, the target from the <paramref name="engpDevice" /> will be
		///     automatically generated.
		/// </param>
		/// <param name="ct">System cancellation token.</param>
		/// <returns>The <see cref="IEngpServiceResultExt" /> of the parameter value.</returns>
		[ItemCanBeNull]
		Task<IEngpServiceResultExt<byte[]>> ReadParameterValueAsync(IEngpDevice engpDevice, uint parameterId, ushort parameterInstance, EngpMethodTarget? target = null, CancellationToken ct = default);
	}
}
