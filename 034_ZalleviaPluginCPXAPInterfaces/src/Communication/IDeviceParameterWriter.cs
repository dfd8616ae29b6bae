/*
 * Writes parameter values to a device. It can write every parameter that passes an optional
 * predicate, a single parameter picked by address or by IParameter object, or the instances of an
 * array parameter under one instance number. The bulk write returns one IResult per parameter
 * address, so failures can be told apart item by item.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Common.Contract;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication
{
    public interface IDeviceParameterWriter
    {
        Task<IReadOnlyList<IResult<IParameterAddress>>> WriteDeviceParameterValuesAsync(Func<IParameter, bool> condition = null, CancellationToken ct = default(CancellationToken));

        Task<IResult> WriteDeviceParameterValueAsync(IParameterAddress parameterAddress, CancellationToken ct = default(CancellationToken));

        Task<IResult> WriteDeviceParameterValueAsync(IParameter deviceParameter, CancellationToken ct = default(CancellationToken));

        Task<IResult> WriteArrayDeviceParameterValuesAsync(IReadOnlyList<IParameter> arrayParameterInstances, ushort instanceNumber, CancellationToken ct = default(CancellationToken));
    }
}
