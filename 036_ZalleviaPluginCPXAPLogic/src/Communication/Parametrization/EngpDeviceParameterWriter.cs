/*
 * Writes parameter values from the device model to a connected device by running a parameter-write
 * workflow against the Engp device. Writable parameters are grouped by id and instance number. A
 * group with more than one member is treated as an array: the bytes of its elements are joined and
 * sent in one write. A lone parameter is sent by itself, and string values are padded to their
 * maximum length. Each write runs inside CommunicationHelper.ExecuteSafeAsync and is bounded by
 * the device communication timeout. A failed write becomes an unsuccessful result, and any message
 * from the workflow is logged at debug level.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.Engp.Workflows;
using Zallevia.Engp.Workflows.ParameterOperations;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.Parametrization
{
    internal class EngpDeviceParameterWriter : IDeviceParameterWriter
    {
        private readonly IMessenger _messenger;
        private readonly IApDevice _apDevice;
        private readonly IEngpDevice _engpDevice;
        private readonly Zallevia.Engp.Contract.IEngpPackageIdProvider _engpPackageIdProvider;

        internal EngpDeviceParameterWriter(IMessenger messenger, IApDevice apDevice, IEngpDevice engpDevice, Zallevia.Engp.Contract.IEngpPackageIdProvider engpPackageIdProvider)
        {
            // Unlike the other dependencies, the messenger is not checked for null; logging below
            // reaches it only through null-conditional access.
            _messenger = messenger;
            _apDevice = apDevice ?? throw new ArgumentNullException(nameof(apDevice));
            _engpDevice = engpDevice ?? throw new ArgumentNullException(nameof(engpDevice));
            _engpPackageIdProvider = engpPackageIdProvider ?? throw new ArgumentNullException(nameof(engpPackageIdProvider));
        }

        public async Task<IReadOnlyList<IResult<IParameterAddress>>> WriteDeviceParameterValuesAsync(
            Func<IParameter, bool> condition = null,
            CancellationToken ct = default)
        {
            // Tuple compares by value, so parameters with the same id and instance number fall
            // into one group. For example, three elements with id 5 and instance 1 form one group
            // of three.
            IEnumerable<IGrouping<Tuple<uint, ushort>, IParameter>> parameterGroups = _apDevice.GetAllWritableDeviceParameters(condition)
                                    .GroupBy(key => new Tuple<uint, ushort>(key.GetId(), key.GetInstanceNumber()));

            var parametrizationResults = new List<IResult<IParameterAddress>>();
            foreach (IGrouping<Tuple<uint, ushort>, IParameter> parameterGroup in parameterGroups)
            {
                // Cancellation is checked once per group before its write starts; if it throws,
                // the results gathered so far are not returned.
                ct.ThrowIfCancellationRequested();
                // The first element's address stands for the whole group in the reported result.
                IParameter deviceParameter = parameterGroup.First();
                if (parameterGroup.ToList().Count > 1)
                {
                    var arrayElements = parameterGroup.ToList();
                    var arrayParameterResult = await WriteArrayDeviceParameterValuesAsync(arrayElements, parameterGroup.Key.Item2, ct);
                    parametrizationResults.Add(new Result<IParameterAddress>
                    {
                        Successful = arrayParameterResult.Successful,
                        Data = deviceParameter.ParameterAddress,
                    });
                }
                else
                {
                    // A null result from the single write counts as a failure, because
                    // `?.Successful == true` is false for null.
                    var singleParameterResult = await WriteDeviceParameterValueAsync(deviceParameter, ct);
                    parametrizationResults.Add(new Result<IParameterAddress>
                    {
                        Successful = singleParameterResult?.Successful == true,
                        Data = deviceParameter.ParameterAddress,
                    });
                }
            }

            // Results come in GroupBy order, which is the order in which each id and instance pair
            // first appears.
            return parametrizationResults;
        }

        public async Task<IResult> WriteDeviceParameterValueAsync(IParameterAddress parameterAddress, CancellationToken ct = default)
        {
            // This collects every element of the array the address belongs to. A parameter that is
            // not an array yields a list with one element.
            List<IParameter> allArrayParameters = parameterAddress.GetAllArrayParameters(_apDevice).ToList();
            IParameter deviceParameter = allArrayParameters[0];

            if (allArrayParameters.Count > 1)
            {
                var arrayParameterResult = await WriteArrayDeviceParameterValuesAsync(allArrayParameters, parameterAddress.GetInstanceNumber(), ct);
                return new Result<IParameterAddress>
                {
                    Successful = arrayParameterResult.Successful,
                    Data = deviceParameter.ParameterAddress,
                };
            }
            else
            {
                // This branch waits on the write synchronously, up to the communication timeout.
                // It returns a plain Result without an address, while the array branch also
                // returns the first element's address.
                var singleParameterResult = WriteDeviceParameterValueAsync(deviceParameter, ct).ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis).Value;
                return new Result
                {
                    Successful = singleParameterResult?.Successful == true,
                };
            }
        }

        /// <summary>
        /// Writes the parameter value to the connected device.
        /// </summary>
        /// <returns><c>IResult</c> indicating if the parameter value was successfully written to the device.</returns>
        public async Task<IResult> WriteArrayDeviceParameterValuesAsync(
            IReadOnlyList<IParameter> arrayParameterInstances, ushort instanceNumber, CancellationToken ct = default)
        {
            // Precondition: the list must hold at least two elements. Both an empty list and a
            // one-element list throw ArgumentException, with the parameter name as the message.
            if (arrayParameterInstances == null || !arrayParameterInstances.Any())
            {
                throw new ArgumentException(nameof(arrayParameterInstances));
            }

            IParameter deviceParameter = arrayParameterInstances[0];
            if (arrayParameterInstances.Count <= 1)
            {
                throw new ArgumentException(nameof(arrayParameterInstances));
            }

            // Element bytes are joined in list order. For example, three 2-byte elements give one
            // 6-byte value, which is written under the first element's id and the given instance
            // number.
            var parameterValueBytes = new List<byte>();
            foreach (var arrayElement in arrayParameterInstances)
            {
                byte[] elementByteValue = arrayElement.GetParameterValueBytes();
                parameterValueBytes.AddRange(elementByteValue);
            }

            var writeParameterWf = new WriteParameterValueWorkflow(_engpPackageIdProvider, deviceParameter.GetId(), instanceNumber, parameterValueBytes.ToArray());

            // The result is assigned inside the delegate. If the delegate fails before the
            // assignment, the result stays null and is reported as a failure below.
            IEngpWorkflowResult result = null;
            await CommunicationHelper.ExecuteSafeAsync(() =>
            {
                result = writeParameterWf.ExecuteAsync(_engpDevice, null, ct).ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis).Value;
                return Task.CompletedTask;
            }, _messenger, nameof(WriteArrayDeviceParameterValuesAsync));

            if (result == null || !result.Successful)
            {
                // The message is logged only when the workflow returned a failed result that
                // carries a non-empty message.
                if (result?.Message.IsDefaultOrEmpty == false)
                {
                    _messenger?.Logger?.Debug($"{result.Message}");
                }

                return new Result { Successful = false };
            }

            return new Result { Successful = true };
        }

        /// <summary>
        /// Writes the parameter value to the connected device.
        /// </summary>
        /// <returns><c>IResult</c> indicating if the parameter value was successfully written to the device.</returns>
        public Task<IResult> WriteDeviceParameterValueAsync(IParameter deviceParameter, CancellationToken ct = default)
        {
            // Delegates to the static overload, passing a value that has been padded first if the
            // parameter is a bounded string.
            return WriteDeviceParameterValueAsync(
                _engpPackageIdProvider,
                deviceParameter.GetId(),
                deviceParameter.GetInstanceNumber(),
                GetValueFillEmptySlots(deviceParameter),
                _engpDevice,
                _messenger,
                ct);
        }

        /// <summary>
        /// Being static, this overload can run a write without a writer instance, using only the
        /// collaborators passed in.
        /// </summary>
        internal static async Task<IResult> WriteDeviceParameterValueAsync(
            Zallevia.Engp.Contract.IEngpPackageIdProvider packageIdProvider,
            uint parameterId,
            ushort parameterInstanceNumber,
            byte[] value,
            IEngpDevice engpDevice,
            IMessenger messenger,
            CancellationToken ct = default)
        {
            var writeParameterWf = new WriteParameterValueWorkflow(packageIdProvider, parameterId, parameterInstanceNumber, value);

            IResult result = null;
            await CommunicationHelper.ExecuteSafeAsync(() =>
            {
                result = writeParameterWf.ExecuteAsync(engpDevice, null, ct).ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis).Value;
                return Task.CompletedTask;
            }, messenger, nameof(WriteDeviceParameterValueAsync));
            if (result == null || !result.Successful)
            {
                if (result?.Message.IsDefaultOrEmpty == false)
                {
                    messenger?.Logger?.Debug($"{result.Message}");
                }
            }

            // Unlike the array write, this returns the workflow result itself, which can be null.
            // Callers test it with `?.Successful == true`.
            return result;
        }

        private static byte[] GetValueFillEmptySlots(IParameter parameter)
        {
            var parameterValueBytes = parameter.GetParameterValueBytes();

            // A string with a maximum length is copied into a zero-filled buffer of that length.
            // For example, 2 value bytes with a maximum of 8 give 8 bytes, the last 6 of them
            // zero. If the value is longer than the maximum, Buffer.BlockCopy throws
            // ArgumentException.
            if (parameter.ValueType == typeof(string) && parameter.MaxStringLength.HasValue)
            {
                var filledArray = new byte[parameter.MaxStringLength.Value];
                Buffer.BlockCopy(src: parameterValueBytes, srcOffset: 0, dst: filledArray, dstOffset: 0, count: parameterValueBytes.Length);
                return filledArray;
            }

            // Other types, and strings without a maximum length, are sent exactly as their value
            // bytes.
            return parameterValueBytes;
        }
    }
}
