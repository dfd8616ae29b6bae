/*
 * Reads parameter values from a device over the Engp workflow layer and writes them, with their
 * read time, into the parameter model's online items. Parameters are grouped by id and instance
 * number, so all elements of one array parameter are served by one device read and applied in
 * order. Single reads run one workflow per group. Multi-read batches one prepared
 * GetParameterMethod20007 request per group through IComChannel1.SendMultiAsync and matches
 * responses to requests by position. Applying a value sets OnlineItem and OnlineValueTimestamp,
 * and the timestamp decides whether a later read may overwrite it.
 */
using IEngpDevice = Zallevia.Engp.Workflows.IEngpDevice;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;
using Zallevia.Commissioning.DataModel.Parameters.Parameter;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Net;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Methods.ParameterOperations;
using Zallevia.Engp.Workflows;
using Zallevia.Engp.Workflows.ParameterOperations;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.Parametrization
{
    /// <summary>
    /// Implements IDeviceParameterReader against one IEngpDevice, fixed at construction, whose
    /// ComChannel type decides whether batched reads are possible.
    /// </summary>
    internal class EngpDeviceParameterReader : IDeviceParameterReader
    {
        /// <summary>
        /// May be null, because every use goes through null-conditional access and logging is then
        /// silently dropped.
        /// </summary>
        private readonly IMessenger _messenger;
        private readonly IEngpDevice _engpDevice;
        /// <summary>
        /// Supplies package ids to every workflow and method object created here, both single and
        /// batched.
        /// </summary>
        private readonly IEngpPackageIdProvider _engpPackageIdProvider;

        internal EngpDeviceParameterReader(IMessenger messenger, IEngpDevice engpDevice, IEngpPackageIdProvider engpPackageIdProvider)
        {
            _messenger = messenger;
            _engpDevice = engpDevice ?? throw new ArgumentNullException(nameof(engpDevice));
            _engpPackageIdProvider = engpPackageIdProvider ?? throw new ArgumentNullException(nameof(engpPackageIdProvider));
            // Evaluated once here, so the public property reflects the channel present at
            // construction, while MultiReadDeviceParameterValuesAsync checks the channel again on
            // each call.
            SupportsMultiRead = _SupportsMultiRead(_engpDevice);
        }

        /// <summary>
        /// Batching is only available when the channel also implements IComChannel1, because only
        /// that interface exposes SendMultiAsync; a null device yields false.
        /// </summary>
        private static bool _SupportsMultiRead(IEngpDevice engpDevice)
        {
            return engpDevice?.ComChannel is IComChannel1;
        }

        public async Task<IReadOnlyList<IResult<IParameterAddress>>>
            ReadAndApplyDeviceParameterValuesAsync(IApDevice apDevice,
                Func<Commissioning.DataModel.Interfaces.Parameters.Parameter.IParameter, bool> condition = null,
                CancellationToken ct = default)
        {
            // Filters the device's parameters with the optional condition and delegates to the
            // list overload, so both overloads share the same grouping and timestamp rules.
            return await ReadAndApplyDeviceParameterValuesAsync(apDevice.GetDeviceParameters(condition), ct);
        }

        public async Task<IReadOnlyList<IResult<IParameterAddress>>>
            ReadAndApplyDeviceParameterValuesAsync(IReadOnlyList<Commissioning.DataModel.Interfaces.Parameters.Parameter.IParameter> parameters,
                CancellationToken ct = default)
        {
            // Array elements share id and instance number, so each group is one device read: a
            // plain parameter forms a group of one, while an array with four elements forms one
            // group of four and yields one result, not four.
            var parameterGroups = parameters.GroupBy(key => new Tuple<uint, ushort>(key.GetId(), key.GetInstanceNumber()));
            var parametrizationResults = new List<IResult<IParameterAddress>>();
            foreach (var distinctParameterGroup in parameterGroups)
            {
                ct.ThrowIfCancellationRequested();
                // The first element stands for the whole group: its array flag selects the path
                // and its address is reported in the result.
                var deviceParameter = distinctParameterGroup.First();
                if (deviceParameter.IsArrayParameter())
                {
                    var arrayParameters = distinctParameterGroup.ToList();
                    var isSuccess = await ReadAndApplyArrayDeviceParameterValuesAsync(arrayParameters, _engpDevice, ct);
                    // An array group is reported as successful only if the read succeeded, its
                    // value was newer and every element was applied.
                    parametrizationResults.Add(new Result<IParameterAddress>
                        { Successful = isSuccess, Data = deviceParameter.ParameterAddress });
                }
                else
                {
                    var isSuccess = await ReadAndApplyDeviceParameterValueAsync(deviceParameter, ct);
                    parametrizationResults.Add(new Result<IParameterAddress>
                        { Successful = isSuccess, Data = deviceParameter.ParameterAddress });
                }
            }

            return parametrizationResults;
        }

        public async Task<IResult<IParameterAddress>> ReadAndApplyDeviceParameterValueAsync(IApDevice apDevice,
            IParameterAddress parameterIdentifier, CancellationToken ct = default)
        {
            // Collects every array element belonging to the address; if this list is empty,
            // indexing element 0 throws.
            var arrayDeviceParameter = parameterIdentifier.GetAllArrayParameters(apDevice);
            var distinctArrayDeviceParameters = arrayDeviceParameter.ToList();
            var deviceParameter = distinctArrayDeviceParameters[0];
            // More than one element means an array, read once and spread over all elements;
            // otherwise the single-value path is used.
            if (distinctArrayDeviceParameters.Count > 1)
            {
                var arraySuccess =
                    await ReadAndApplyArrayDeviceParameterValuesAsync(distinctArrayDeviceParameters, _engpDevice, ct);
                return new Result<IParameterAddress> { Successful = arraySuccess, Data = deviceParameter.ParameterAddress };
            }

            var success = await ReadAndApplyDeviceParameterValueAsync(deviceParameter, ct);
            return new Result<IParameterAddress> { Successful = success, Data = deviceParameter.ParameterAddress };
        }


        /// <summary>
        /// Returns raw bytes per address without touching any parameter model, one result per
        /// requested address in request order.
        /// </summary>
        public async Task<IReadOnlyList<IEngpWorkflowResult<(IParameterAddress, byte[])>>> MultiReadDeviceParameterValuesAsync(IReadOnlyList<IParameterAddress> parametersToRead, CancellationToken ct = default)
        {

            var results = new List<IEngpWorkflowResult<(IParameterAddress, byte[])>>();
            // Without IComChannel1 it falls back to one typed read per address, sequentially, each
            // with its own execution time.
            if (!_SupportsMultiRead(_engpDevice))
            {
                foreach (var paramAddress in parametersToRead)
                {
                    ct.ThrowIfCancellationRequested();
                    // Reads as byte[] so the fallback yields the same raw payload shape as the
                    // batched path.
                    var readRes = await this.ReadDeviceParameterValueAsync<byte[]>(paramAddress.GetId(), paramAddress.GetInstanceNumber(), ct);
                    // A null result means the workflow produced nothing, so the address is still
                    // reported as failed rather than dropped.
                    if (readRes == null)
                    {
                        results.Add(new EngpWorkflowResult<(IParameterAddress, byte[])>()
                        {
                            Successful = false,
                            Data = (paramAddress, default)
                        });
                        continue;
                    }

                    // Copies the workflow's status, message, error and timing unchanged and pairs
                    // its data with the requested address.
                    var res = new EngpWorkflowResult<(IParameterAddress, byte[])>()
                    {
                        Successful = readRes!.Successful,
                        Message = readRes!.Message,
                        EndOfExecutionTime = readRes!.EndOfExecutionTime,
                        Error = readRes!.Error,
                        InnerResults = readRes!.InnerResults,
                        Data = (paramAddress, readRes!.Data)
                    };

                    results.Add(res);
                }

                return results;
            }

            // Keeps each method object and its request state alongside the address, because
            // ProcessResponse needs the same instance and state that prepared the request.
            var prepareResults = new List<(IParameterAddress address, GetParameterMethod20007 method, byte[] requestData, object state)>();
            foreach (var paramAddress in parametersToRead)
            {
                ct.ThrowIfCancellationRequested();
                var getParamMethod = new GetParameterMethod20007(_engpPackageIdProvider, _engpDevice.SupportedEngpVersion, paramAddress.GetId(), paramAddress.GetInstanceNumber(), 3);

                var res = getParamMethod.PrepareRequest();
                // PrepareRequest yields the encoded request bytes and an opaque state; both are
                // kept in order, so position i of the batch stays bound to address i.
                prepareResults.Add((paramAddress, getParamMethod, res.Data.Item1, res.Data.Item2));
            }

            // This cast relies on the earlier _SupportsMultiRead check on this same call.
            var comChannel = (IComChannel1)_engpDevice.ComChannel;
            // The whole batch is sent at once, passing DeviceCommunicationTimeoutMillis to
            // ResultEx and taking its Value.
            var readResults = comChannel.SendMultiAsync(prepareResults.Select(x => x.requestData).ToArray(), ct).ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis).Value;
            // One timestamp is shared by every entry of the batch, since all responses arrive
            // together.
            var endOfExecution = DateTime.UtcNow;

            ct.ThrowIfCancellationRequested();

            // Responses are matched to requests purely by position, so a batch that timed out or
            // whose response count differs cannot be attributed and every requested address is
            // reported as failed.
            if (readResults == null || prepareResults.Count != readResults.Length)
            {
                var allNotsuccessfulResult = new List<IEngpWorkflowResult<(IParameterAddress, byte[])>>();
                // These failure results carry each requested address back to the caller on a
                // count mismatch.
                allNotsuccessfulResult.AddRange(parametersToRead.Select(x => new EngpWorkflowResult<(IParameterAddress, byte[])>()
                {
                    Successful = false,
                    Data = (x, default),
                }));
                return allNotsuccessfulResult;
            }

            // Positional pairing holds here because the count check above guarantees one response
            // per prepared request.
            for (var i = 0; i < prepareResults.Count; i++)
            {
                ct.ThrowIfCancellationRequested();
                var prepareRes = prepareResults[i];

                var parseRes = readResults[i];

                // Decoding uses the same method instance and state that built request i; a null
                // processed result or missing first entry counts as failure.
                var readResultParsed = prepareRes.method.ProcessResponse(parseRes, prepareRes.state)?.Data?.FirstOrDefault();
                // A failure at the transport level, in decoding or in the decoded result marks
                // only this address as failed; the other entries of the batch are still processed.
                if (!parseRes.Successful || readResultParsed == null || !readResultParsed.Successful)
                {
                    results.Add(new EngpWorkflowResult<(IParameterAddress, byte[])>()
                    {
                        Successful = false,
                        Data = (prepareRes.address, default),
                        EndOfExecutionTime = endOfExecution
                    });
                    continue;
                }

                // The raw payload is returned undecoded, leaving conversion to the parameter's
                // data type to the caller.
                var rawResult = readResultParsed.Data.Data;
                results.Add(new EngpWorkflowResult<(IParameterAddress, byte[])>()
                {
                    Successful = true,
                    Data = (prepareRes.address, rawResult),
                    EndOfExecutionTime = endOfExecution
                });
            }

            return results;
        }

        /// <summary>
        /// Batched counterpart of ReadAndApplyDeviceParameterValuesAsync: one request per id and
        /// instance group, then values are decoded and applied to the model.
        /// </summary>
        public async Task<IReadOnlyList<IResult<IParameterAddress>>> MultiReadAndApplyDeviceParameterValuesAsync(IReadOnlyList<Commissioning.DataModel.Interfaces.Parameters.Parameter.IParameter> parameters, CancellationToken ct = default)
        {
            // Uses the value cached at construction and falls back to the sequential per-group
            // path without IComChannel1.
            if (!SupportsMultiRead)
            {
                return await ReadAndApplyDeviceParameterValuesAsync(parameters, ct);
            }

            // Materialised as a list because parameterGroups[i] is later looked up by the same
            // index as prepareResults and readResults.
            var parameterGroups = parameters.GroupBy(key => new Tuple<uint, ushort>(key.GetId(), key.GetInstanceNumber())).ToList();


            var prepareResults = new List<(Commissioning.DataModel.Interfaces.Parameters.Parameter.IParameter address, GetParameterMethod20007 method, byte[] requestData, object state)>();
            foreach (var distinctParameterGroup in parameterGroups)
            {
                ct.ThrowIfCancellationRequested();
                // Only the group's first parameter builds the request, so an array is fetched once
                // for all its elements.
                var parameter = distinctParameterGroup.First();
                {
                    var getParamMethod = new GetParameterMethod20007(_engpPackageIdProvider, _engpDevice.SupportedEngpVersion, parameter.GetId(), parameter.GetInstanceNumber(), 3);

                    var res = getParamMethod.PrepareRequest();
                    prepareResults.Add((parameter, getParamMethod, res.Data.Item1, res.Data.Item2));
                }
            }

            var comChannel = (IComChannel1)_engpDevice.ComChannel;
            var readResults = comChannel.SendMultiAsync(prepareResults.Select(x => x.requestData).ToArray(), ct).ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis).Value;
            // Checks cancellation after the batch returns, so a cancelled call throws before any
            // value is applied.
            ct.ThrowIfCancellationRequested();

            var endOfExecution = DateTime.UtcNow;

            // A null readResults makes the right side null, so the inequality holds and the whole
            // batch is reported as failed.
            if (prepareResults.Count != readResults?.Length)
            {
                var allNotsuccessfulResult = new List<IResult<IParameterAddress>>();
                // Failure entries are made per input parameter, not per group, so an array of four
                // elements yields four failed results here, unlike the one result per group on
                // success.
                allNotsuccessfulResult.AddRange(parameters.Select(x => new Result<IParameterAddress>()
                {
                    Successful = false,
                    Data = x.ParameterAddress,
                }));
                return allNotsuccessfulResult;
            }

            var results = new List<IResult<IParameterAddress>>();
            for (var i = 0; i < prepareResults.Count; i++)
            {
                ct.ThrowIfCancellationRequested();
                var prepareRes = prepareResults[i];
                // A parameter already stamped at or after this batch's end time holds a value at
                // least as new, so it is left untouched and gets no result entry, making the list
                // shorter than the group count.
                if (prepareRes.address.OnlineValueTimestamp >= endOfExecution)
                {
                    continue;
                }

                var parseRes = readResults[i];

                var readResultParsed = prepareRes.method.ProcessResponse(parseRes, prepareRes.state)?.Data?.FirstOrDefault();
                if (!parseRes.Successful || readResultParsed == null || !readResultParsed.Successful)
                {
                    results.Add(new Result<IParameterAddress>()
                    {
                        Successful = false,
                        Data = prepareRes.address.ParameterAddress,
                    });
                    continue;
                }

                var rawResult = readResultParsed.Data.Data;

                if (prepareRes.address.IsArrayParameter())
                {
                    // Index i works for the group lookup because prepareResults was filled in
                    // group order with exactly one entry per group.
                    var arrayParameters = parameterGroups[i].ToList();
                    bool arraySuccessfullyApplied;

                    try
                    {
                        // Decodes the payload into one value per element, and those values are
                        // assigned to the group's elements by position.
                        var result = prepareRes.address.DataTypeDefinition.GetArrayParameterValue(rawResult);

                        // Every element must be applied for the array to count as successful.
                        arraySuccessfullyApplied = TryApplyArrayDeviceParameterValue(arrayParameters, result, endOfExecution)
                            .All(x => x);
                    }
                    catch (Exception)
                    {
                        _messenger?.Logger?.Error(
                            $"Failed to get Value of Parameter '{prepareRes.address.ParameterAddress}:{prepareRes.address.Name}' " +
                            "from Device");
                        // Rethrows after logging, so a decoding or apply failure aborts the whole
                        // batch and results gathered so far are not returned.
                        throw;
                    }

                    results.Add(new Result<IParameterAddress>()
                    {
                        Successful = arraySuccessfullyApplied,
                        Data = prepareRes.address.ParameterAddress,
                    });

                    continue;
                }

                bool success;
                try
                {
                    var result = prepareRes.address.DataTypeDefinition.GetParameterValue(rawResult);
                    // Unlike the single-read path, this applies without comparing timestamps; the
                    // newer-value filter is the skip check above.
                    success = TryApplyDeviceParameterValue(prepareRes.address, result, endOfExecution);
                }
                catch (Exception)
                {
                    _messenger?.Logger?.Error($"Failed to get Value of Parameter '{prepareRes.address.ParameterAddress}:{prepareRes.address.Name}' " +
                                             "from Device");
                    throw;
                }

                results.Add(new Result<IParameterAddress>()
                {
                    Successful = success,
                    Data = prepareRes.address.ParameterAddress,
                });
            }

            return results;
        }

        /// <summary>
        /// Fixed at construction from the device's channel type; see _SupportsMultiRead.
        /// </summary>
        public bool SupportsMultiRead { get; }

        /// <summary>
        /// Returns false on a failed read and also when the stored online value is not older than
        /// this read, so a fresher value is never overwritten.
        /// </summary>
        private async Task<bool> ReadAndApplyDeviceParameterValueAsync(Commissioning.DataModel.Interfaces.Parameters.Parameter.IParameter deviceParameter,
            CancellationToken ct = default)
        {
            var deviceParameterValue = await ReadDeviceParameterValueAsync(deviceParameter, ct);
            if (deviceParameterValue == null)
            {
                return false;
            }

            // Example: stored timestamp 10:00:05 and read time 10:00:04 gives false and nothing is
            // applied; read time 10:00:06 applies the value and stamps it 10:00:06.
            return deviceParameter.OnlineValueTimestamp <
                   deviceParameterValue.Item2
                   && TryApplyDeviceParameterValue(deviceParameter, deviceParameterValue.Item1,
                       deviceParameterValue.Item2);
        }

        /// <summary>
        /// Expects all elements of one array, ordered to match the decoded array; an empty or null
        /// list throws ArgumentException.
        /// </summary>
        private async Task<bool> ReadAndApplyArrayDeviceParameterValuesAsync(IReadOnlyList<Commissioning.DataModel.Interfaces.Parameters.Parameter.IParameter> arrayParameterInstances,
            IEngpDevice engpDevice,
            CancellationToken ct = default)
        {
            if (arrayParameterInstances == null || !arrayParameterInstances.Any())
            {
                throw new ArgumentException(nameof(arrayParameterInstances));
            }

            var arrayDeviceParameter = arrayParameterInstances[0];
            var arrayPropertyFromDevice =
                await ReadArrayDeviceParameterValueAsync(arrayDeviceParameter, engpDevice, ct);
            if (arrayPropertyFromDevice == null)
            {
                return false;
            }

            // Only element 0's timestamp decides whether the array is newer, and All turns the
            // per-element outcomes into one flag.
            return arrayParameterInstances[0].OnlineValueTimestamp < arrayPropertyFromDevice.Item2 &&
                   TryApplyArrayDeviceParameterValue(arrayParameterInstances, arrayPropertyFromDevice.Item1,
                           arrayPropertyFromDevice.Item2)
                       .All(x => x);
        }

        /// <summary>
        /// Returns the decoded value with the workflow's end time, or null on any failed read, so
        /// callers test null instead of a status.
        /// </summary>
        private async Task<Tuple<object, DateTime>> ReadDeviceParameterValueAsync(Commissioning.DataModel.Interfaces.Parameters.Parameter.IParameter deviceParameter,
            CancellationToken ct = default)
        {
            var deviceParameterWorkflowResult =
                await ReadDeviceParameterValueAsync(deviceParameter.GetId(), deviceParameter.GetInstanceNumber(), ct);
            if (deviceParameterWorkflowResult == null || !deviceParameterWorkflowResult.Successful)
            {
                // The message is logged here as well as inside the byte read it calls.
                if (deviceParameterWorkflowResult != null && !deviceParameterWorkflowResult.Message.IsDefaultOrEmpty)
                {
                    _messenger?.Logger?.Debug($"{deviceParameterWorkflowResult.Message}"); 
                }

                return null;
            }

            // Decoding errors from GetParameterValue are not caught here and propagate to the
            // caller.
            var typedParameterValue =
                deviceParameter.DataTypeDefinition.GetParameterValue(
                    deviceParameterWorkflowResult.Data); //Cast the read parameter data to the parameter data type
            return new Tuple<object, DateTime>(typedParameterValue,
                deviceParameterWorkflowResult.EndOfExecutionTime);
        }

        /// <summary>
        /// Returns the workflow result even when it failed, and null if ExecuteSafeAsync does not
        /// run the delegate to its assignment.
        /// </summary>
        public async Task<IEngpWorkflowResult<byte[]>> ReadDeviceParameterValueAsync(uint parameterId,
            ushort parameterInstanceNumber, CancellationToken ct = default)
        {
            var readParameterWf =
                new ReadParameterValueBytesWorkflow(_engpPackageIdProvider,
                    parameterId, parameterInstanceNumber);

            IEngpWorkflowResult<byte[]> result = null;
            // The delegate waits on the workflow via ResultEx and captures the result in a
            // closure, so result is only set if the delegate completes.
            await CommunicationHelper.ExecuteSafeAsync(() =>
            {
                result = readParameterWf
                    .ExecuteAsync(_engpDevice, ct: ct)
                    .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis).Value;
                return Task.CompletedTask;
            }, _messenger, nameof(ReadDeviceParameterValueAsync));
            if (result == null || !result.Successful)
            {
                if (result != null && !result.Message.IsDefaultOrEmpty)
                {
                    _messenger?.Logger?.Debug($"{result.Message}"); 
                }
            }
            return result;
        }
        
        /// <summary>
        /// Same flow as the byte overload but decodes to TParamType inside the workflow; null and
        /// unsuccessful results are returned to the caller rather than thrown.
        /// </summary>
        public async Task<IEngpWorkflowResult<TParamType>> ReadDeviceParameterValueAsync<TParamType>(uint parameterId, ushort parameterInstanceNumber, CancellationToken ct = default)
        {
            var readParameterWf = new ReadParameterValueWorkflow<TParamType>(_engpPackageIdProvider, parameterId, parameterInstanceNumber);

            IEngpWorkflowResult<TParamType> result = null;
            await CommunicationHelper.ExecuteSafeAsync(() =>
            {
                result = readParameterWf
                    .ExecuteAsync(_engpDevice, ct: ct)
                    .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis).Value;
                return Task.CompletedTask;
            }, _messenger, nameof(ReadDeviceParameterValueAsync));

            if (result == null)
            {
                return null;
            }
            if (!result.Successful)
            {
                if (!result.Message.IsDefaultOrEmpty)
                {
                    _messenger?.Logger?.Debug($"{result.Message}"); 
                }
            }
            return result;
        }

        /// <summary>
        /// Reads the array's raw bytes once and decodes them into a list of element values; takes
        /// the device explicitly instead of using the field.
        /// </summary>
        private async Task<Tuple<IReadOnlyList<object>, DateTime>> ReadArrayDeviceParameterValueAsync(
            Commissioning.DataModel.Interfaces.Parameters.Parameter.IParameter arrayDeviceParameter,
            IEngpDevice engpDevice,
            CancellationToken ct = default)
        {
            var readParameterWf =
                new ReadParameterValueBytesWorkflow(_engpPackageIdProvider,
                    arrayDeviceParameter.GetId(), arrayDeviceParameter.GetInstanceNumber());

            IEngpWorkflowResult<byte[]> result = null;
            await CommunicationHelper.ExecuteSafeAsync(() =>
            {
                result = readParameterWf
                    .ExecuteAsync(engpDevice, ct: ct)
                    .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis).Value;
                return Task.CompletedTask;
            }, _messenger, nameof(ReadArrayDeviceParameterValueAsync));

            // Any failure, including a null result, becomes null so the caller reports the array
            // as not applied.
            if (result == null || !result.Successful)
            {
                if (result != null && !result.Message.IsDefaultOrEmpty)
                {
                    _messenger?.Logger?.Debug($"{result.Message}"); 
                }

                return null;
            }

            var typedParameterValue =
                arrayDeviceParameter.DataTypeDefinition.GetArrayParameterValue(
                    result.Data); //Cast the read parameter data to the parameter data type
            return new Tuple<IReadOnlyList<object>, DateTime>(typedParameterValue,
                result.EndOfExecutionTime);
        }

        /// <summary>
        /// The only place values reach the model; the value goes into OnlineItem in the parameter's
        /// default physical unit.
        /// </summary>
        private static bool TryApplyDeviceParameterValue(
            Commissioning.DataModel.Interfaces.Parameters.Parameter.IParameter deviceParameter,
            object deviceParameterValue, DateTime deviceParameterValueReadTime)
        {
            if (deviceParameter == null)
            {
                return false;
            }

            deviceParameter.OnlineItem.SetAs(deviceParameterValue, deviceParameter.GetDefaultPhysicalUnitDefinition());
            // The stamp is set after the value, and later reads compare against it to decide
            // whether to overwrite.
            deviceParameter.OnlineValueTimestamp = deviceParameterValueReadTime;
            return true;
        }


        /// <summary>
        /// Returns one flag per element in element order, so callers can combine them with All.
        /// </summary>
        private static IReadOnlyList<bool> TryApplyArrayDeviceParameterValue(
            IReadOnlyList<Commissioning.DataModel.Interfaces.Parameters.Parameter.IParameter> arrayParameterInstances,
            IReadOnlyList<object> arrayDeviceParameterValues, DateTime deviceParameterValueReadTime)
        {
            var appliedResults = new List<bool>();
            for (var i = 0; i < arrayParameterInstances.Count; i++)
            {
                var devParam = arrayParameterInstances[i];

                var applied = false;
                // Elements beyond the decoded values stay unapplied: four elements with three
                // values give true, true, true, false, and All then reports failure.
                if (i < arrayDeviceParameterValues.Count)
                {
                    var deviceParameterValue = arrayDeviceParameterValues[i];
                    applied = TryApplyDeviceParameterValue(devParam, deviceParameterValue, deviceParameterValueReadTime);
                }
                
                appliedResults.Add(applied);
            }

            return appliedResults;
        }
    }
}
