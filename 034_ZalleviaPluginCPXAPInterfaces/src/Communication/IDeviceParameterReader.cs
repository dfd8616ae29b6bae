/*
 * Reads parameter values from a device. The ReadAndApply methods return one IResult per parameter
 * address, so a failure shows on its own item instead of failing the whole read. The plain Read
 * methods return Engp workflow results that carry raw bytes or a typed value. SupportsMultiRead
 * tells whether the multi-read variants can be used.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
    using Zallevia.Common.Contract;
    using Zallevia.Engp.Workflows;
    using Zallevia.Plugin.CPX_AP.Interfaces.Data;
    using Zallevia.ProductDefinition.Interfaces.Addresses;

    public interface IDeviceParameterReader
    {
        /// <summary>
        /// The optional predicate defaults to null and picks which parameters of the given device
        /// are read.
        /// </summary>
        Task<IReadOnlyList<IResult<IParameterAddress>>> ReadAndApplyDeviceParameterValuesAsync(IApDevice apDevice, Func<IParameter, bool> condition = null, CancellationToken ct = default(CancellationToken));

        Task<IReadOnlyList<IResult<IParameterAddress>>> ReadAndApplyDeviceParameterValuesAsync(IReadOnlyList<IParameter> parameters, CancellationToken ct = default(CancellationToken));

        Task<IResult<IParameterAddress>> ReadAndApplyDeviceParameterValueAsync(IApDevice apDevice, IParameterAddress parameterIdentifier, CancellationToken ct = default(CancellationToken));

        Task<IReadOnlyList<IResult<IParameterAddress>>> MultiReadAndApplyDeviceParameterValuesAsync(IReadOnlyList<IParameter> parameters, CancellationToken ct = default(CancellationToken));

        bool SupportsMultiRead { get; }

        /// <summary>
        /// Returns each address paired with its raw bytes, with no IParameter objects involved.
        /// </summary>
        Task<IReadOnlyList<IEngpWorkflowResult<(IParameterAddress parameterAddress, byte[] rawValue)>>> MultiReadDeviceParameterValuesAsync(IReadOnlyList<IParameterAddress> parametersToRead, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// Addresses a parameter by id plus instance number and returns its raw bytes.
        /// </summary>
        Task<IEngpWorkflowResult<byte[]>> ReadDeviceParameterValueAsync(uint parameterId, ushort parameterInstanceNumber, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// Generic overload that returns the value typed as TParamType instead of bytes.
        /// </summary>
        Task<IEngpWorkflowResult<TParamType>> ReadDeviceParameterValueAsync<TParamType>(uint parameterId, ushort parameterInstanceNumber, CancellationToken ct = default(CancellationToken));
    }
}
