/*
 * Gives parameter access at device level. The read-and-apply and write methods mirror
 * IDeviceParameterReader and IDeviceParameterWriter, but they take no IApDevice because the device
 * itself is the target. The bulk methods nest their results: an outer IResult covers the whole
 * call and an inner IResult covers each parameter address. CanRead and CanWrite flag availability
 * and can be observed through INotifyPropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Common.Contract;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication
{
    public interface IParametrizableDevice : INotifyPropertyChanged
    {
        bool CanRead { get; }

        bool CanWrite { get; }

        /// <summary>
        /// The outer result reports the call as a whole, and the inner list holds the per-address
        /// results.
        /// </summary>
        Task<IResult<IReadOnlyList<IResult<IParameterAddress>>>> ReadAndApplyDeviceParameterValuesAsync(Func<IParameter, bool> condition = null, CancellationToken ct = default(CancellationToken));

        Task<IResult<IReadOnlyList<IResult<IParameterAddress>>>> ReadAndApplyDeviceParameterValuesAsync(IReadOnlyList<IParameter> parameters, CancellationToken ct = default(CancellationToken));
        
        /// <summary>
        /// Multi-read counterpart of the overload above; it takes the same parameter list.
        /// </summary>
        Task<IResult<IReadOnlyList<IResult<IParameterAddress>>>> MultiReadAndApplyDeviceParameterValuesAsync(IReadOnlyList<IParameter> parameters, CancellationToken ct = default(CancellationToken));

        Task<IResult<IParameterAddress>> ReadAndApplyDeviceParameterValueAsync(IParameterAddress parameterIdentifier, CancellationToken ct = default(CancellationToken));

        Task<IResult<IReadOnlyList<IResult<IParameterAddress>>>> WriteDeviceParameterValuesAsync(Func<IParameter, bool> condition = null, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// Single writes accept either an address, as here, or the parameter object, as in the next
        /// overload.
        /// </summary>
        Task<IResult> WriteDeviceParameterValueAsync(IParameterAddress parameterIdentifier, CancellationToken ct = default(CancellationToken));

        Task<IResult> WriteDeviceParameterValueAsync(IParameter parameter, CancellationToken ct = default(CancellationToken));
    }
}
