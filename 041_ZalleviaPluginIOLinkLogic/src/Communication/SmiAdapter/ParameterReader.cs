/*
 * Reads parameter values from a device through the SMI data reader and stores them in the
 * parameters' online items. In block write mode, values for read-only parameters are also stored
 * in their project items. ReadAndApplyParameterValuesAsync reads every address in a lookup once
 * through ReadParameterValuesAsync. It byte-reverses the data according to the first parameter
 * bound to that address. It then splits each address's raw bytes across the parameters that share
 * it: equal slices by subindex for array addresses, or bit fields by bit offset for record
 * addresses. Every piece then passes through ApplyData. The reader, the device address and the
 * block write flag come from delegates invoked at call time, so they reflect the state at the
 * moment of the read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Common.Contract;
using Zallevia.Plugin.IOLink.Logic.Communication.Smi;
using Zallevia.Plugin.IOLink.Logic.Helper;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.IoddHandling.Addresses;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.Smi.Data;

namespace Zallevia.Plugin.IOLink.Logic.Communication.SmiAdapter
{
    internal class ParameterReader
    {
        private readonly Func<DeviceAddress> _getDeviceAddress;
        private readonly Action<string> _logAction;
        private readonly Func<bool> _getBlockWriteModeIsEnabled;
        private readonly Func<SmiDataReader> _getSmiDataReader;

        public ParameterReader(
            Func<bool> getBlockWriteModeIsEnabled,
            Func<SmiDataReader> getSmiDataReader,
            Func<DeviceAddress> getDeviceAddress,
            Action<string> logAction)
        {
            // No null check here: a missing block-write delegate is treated as "disabled" when
            // read below.
            _getBlockWriteModeIsEnabled = getBlockWriteModeIsEnabled;
            _getSmiDataReader = getSmiDataReader ?? throw new ArgumentNullException(nameof(getSmiDataReader));
            _getDeviceAddress = getDeviceAddress ?? throw new ArgumentNullException(nameof(getDeviceAddress));
            _logAction = logAction;
        }

        /// <summary>
        /// Returns one result per parameter that reached ApplyData. An address whose record or
        /// array data fails the length or conversion checks yields no result at all, and neither do
        /// any of its parameters.
        /// </summary>
        public async Task<IReadOnlyList<IResult<(IParameter, byte[])>>> ReadAndApplyParameterValuesAsync(ILookup<IAddress, IParameter> parameterLookup, CancellationToken ct = default)
        {
            List<IResult<(IParameter, byte[])>> results = new List<IResult<(IParameter, byte[])>>();
            List<IResult<(IAddress, byte[])>> rawDataResults = new List<IResult<(IAddress, byte[])>>();

            // Lookup keys are distinct, so each address is read once, even when several parameters
            // share it.
            var addresses = parameterLookup.Select(x => x.Key).ToList();
            // The result is added only after the awaited read completes. If the helper handles a
            // cancellation, rawDataResults stays empty and the method returns an empty list.
            await ExceptionHelper.ExecuteWithHandledOperationCanceledExceptionsAsync(async () =>
            {
                rawDataResults.AddRange(await ReadParameterValuesAsync(addresses, (address, data) =>
                {
                    // Only the first parameter bound to the address decides the byte order for the
                    // whole address.
                    IParameter addressBoundParameter = parameterLookup[address].FirstOrDefault();
                    if (addressBoundParameter is null)
                    {
                        return data;
                    }

                    // Record data without subindex access is left in wire order, because the
                    // record split below reverses the whole byte sequence itself.
                    if (addressBoundParameter.IsRecordType() &&
                        !(addressBoundParameter.ParameterDefinition?.GetIsSubIdAccessSupported() ?? false))
                    {
                        return data;
                    }

                    return ReverseDataIfNeeded(addressBoundParameter.DataTypeDefinition, data);
                }, ct));
            }, null, nameof(ReadAndApplyParameterValuesAsync));

            // A null delegate counts as block write mode disabled.
            var blockWriteModeIsEnabled = _getBlockWriteModeIsEnabled?.Invoke() ?? false;

            foreach (IResult<(IAddress, byte[])> readResult in rawDataResults)
            {
                var address = readResult.Data.Item1;
                var parameters = parameterLookup[address].ToList();

                // The split logic runs only when the first parameter's definition explicitly
                // reports no subindex access. A null definition compares unequal to false and
                // falls through to the single-parameter apply at the end of the loop.
                if ((parameters != null)
                    && parameters.FirstOrDefault()?.ParameterDefinition?.GetIsSubIdAccessSupported() == false)
                {
                    /* Parameter one to many relationship patch for splitting record access:
                     * Splits received data to corresponding parameters:
                     * - Easy for full record indexed parameters
                     * - Flexible for SubIndexed parameters */

                    if (address is IParameterArrayAddress)
                    {
                        // Array case: the bytes are cut into equal slices, one per parameter,
                        // ordered by address. Example: 8 bytes with 4 parameters gives 2-byte
                        // slices.
                        var dataType = parameters.First().DataTypeDefinition;
                        var orderedParamsByIndex =
                            parameters.OrderBy(x => x.ParameterAddress).ToList();
                        var expectedLength = (int)dataType.ByteCount;

                        // Data that is null or not evenly divisible by the parameter count cannot
                        // be sliced, so the address is skipped.
                        if (readResult?.Data.Item2 == null
                            || readResult.Data.Item2.Length % orderedParamsByIndex.Count != 0)
                        {
                            continue;
                        }

                        var actualLength = readResult.Data.Item2.Length / orderedParamsByIndex.Count;

                        // A slice shorter than the element data type's byte count is rejected; a
                        // longer slice is accepted as is.
                        if (expectedLength > actualLength)
                        {
                            continue;
                        }

                        foreach (var parameter in orderedParamsByIndex)
                        {
                            // Subindex is 1-based. With 2-byte slices, the parameter at subindex 3
                            // gets bytes 4 and 5 of the raw data.
                            var result = new Result<(IAddress, byte[])>
                            {
                                Successful = readResult.Successful,
                                Message = readResult.Message,
                                Data = (address, readResult.Data.Item2.AsMemory(((int)parameter.ParameterAddress.GetSubIndex() - 1) * actualLength, actualLength).ToArray())
                            };
                            results.Add(ApplyData(result, parameter, blockWriteModeIsEnabled));
                        }

                        continue;
                    }

                    if (address is ParameterRecordAddress)
                    {
                        // Record case: each parameter is a bit field of the whole record, located
                        // by its bit offset.
                        var orderedParamsByBitOffset =
                            parameters.OrderBy(x => x.ParameterDefinition.GetBitOffset()).ToList();

                        // The record must be exactly ceil(bitLength / 8) bytes. Example: 12 bits
                        // gives (12 - 1) / 8 + 1 = 2 bytes, and any other length skips the
                        // address.
                        var bitLength = parameters.First().ParameterDefinition.GetBitLength();
                        if (bitLength == null || bitLength == 0 || readResult?.Data.Item2 == null ||
                            readResult.Data.Item2.Length != (bitLength.Value - 1) / 8 + 1)
                        {
                            continue;
                        }

                        List<(IResult<(IAddress Address, byte[] Data)> Result, IParameter)> resultItems =
                            new List<(IResult<(IAddress Address, byte[] Data)> Result, IParameter)>();
                        var successfullyConverted = true;

                        // BitArray bit 0 is the lowest bit of byte 0. Reversing the wire bytes
                        // makes bit indices count from the record's least significant end,
                        // matching the bit offsets.
                        var dataAsReversedBytes = readResult.Data.Item2.Reverse().ToArray();

                        for (var i = 0; i < orderedParamsByBitOffset.Count; i++)
                        {
                            var param = orderedParamsByBitOffset[i];
                            // Rebuilt for every parameter because BitArray.And changes the
                            // instance it is called on.
                            var allData = new BitArray(dataAsReversedBytes);

                            IParameter nextParam = null;
                            if (i < orderedParamsByBitOffset.Count - 1)
                            {
                                nextParam = orderedParamsByBitOffset[i + 1];
                            }

                            // endIndex holds a width, not an end position. By default it is the
                            // rest of the record; otherwise it runs up to the next field's offset.
                            // Example: 16 bits with fields at offsets 0 and 8 gives each field a
                            // width of 8. A next offset of 0 is treated as no next field.
                            uint startIndex = param.ParameterDefinition.GetBitOffset() ?? 0;
                            uint? nextStartIndex = nextParam?.ParameterDefinition.GetBitOffset();

                            uint endIndex = bitLength.Value - startIndex;
                            if (nextStartIndex != null && nextStartIndex != 0)
                            {
                                endIndex = nextStartIndex.Value - startIndex;
                            }

                            // Enums based on IntegerT or UIntegerT use the data type's own bit
                            // count as the width instead.
                            if (param.DataTypeDefinition is IEnumDataTypeDefinition enumDataTypeDefinition &&
                                (enumDataTypeDefinition.EnumEntryBaseDataTypeDefinition.Name.DefaultValue == "IntegerT" ||
                                 enumDataTypeDefinition.EnumEntryBaseDataTypeDefinition.Name.DefaultValue ==
                                 "UIntegerT"))
                            {
                                endIndex = param.ParameterDefinition.DataTypeDefinition.BitCount;
                            }

                            var bitMask = BitArrayExtensions.CreateFittingBitMask(allData, (int)startIndex,
                                (int)endIndex);

                            /* Add the relevant data for the current parameter by storing it in the final data buffer. */
                            try
                            {
                                // The mask keeps only this field, and the shift moves it down to
                                // bit 0 before it is converted to bytes.
                                var paramValue = allData.And(bitMask).ShiftRight((int)startIndex).ToByteArray();
                                var result = new Result<(IAddress, byte[])>
                                        {
                                            Successful = readResult.Successful,
                                            Message = readResult.Message,
                                            Data = (param.ParameterAddress, paramValue)
                                        };
                                resultItems.Add((result, param));
                            }
                            catch (Exception)
                            {
                                // A failure is only recorded here, so the remaining fields are
                                // still processed.
                                successfullyConverted = false;
                            }
                        }

                        // If any field fails, the whole record is dropped, and none of its
                        // parameters receive a value.
                        if(!successfullyConverted)
                            continue;
                        {

                            List<IResult<(IParameter, byte[])>> resultsTemp = new List<IResult<(IParameter, byte[])>>();
                            // Values are applied only after every field has converted, so a record
                            // is never left partly updated.
                            resultItems.ForEach(x => { resultsTemp.Add(ApplyData(x.Result, x.Item2, blockWriteModeIsEnabled)); });

                            results.AddRange(resultsTemp);
                        }

                        continue;
                    }

                    continue;
                }

                // Addresses with subindex access, or a definition without the flag, apply the
                // whole data to the first bound parameter only.
                var firstParameter = parameters.First();
                results.Add(ApplyData(readResult, firstParameter, blockWriteModeIsEnabled));
            }

            return results;
        }

        /// <summary>
        /// Success is set before the delegate runs. The caller invokes this inside a try, so a
        /// throwing conversion is caught there.
        /// </summary>
        private static void UpdateResult<TResultData>(Result<TResultData> result, LocalizedString message, Func<TResultData> getParameterValue)
        {
            result.Successful = true;
            result.Data = getParameterValue();
            result.Message = message;
        }

        /// <summary>
        /// Sends all addresses in one reader call and pairs the replies with the addresses by
        /// position. The reply list is therefore assumed to follow the input order.
        /// </summary>
        public async Task<IReadOnlyList<IResult<(IAddress, byte[] value)>>> ReadParameterValuesAsync(IReadOnlyList<IAddress> parameterAddresses,
            Func<IAddress, byte[], byte[]> reverseDataIfNeeded,
            CancellationToken ct = default)
        {
            IReadOnlyList<SmiDataReadResult> readResults = null;
            await ExceptionHelper.ExecuteWithHandledOperationCanceledExceptionsAsync(async () =>
            {
                // Index and subindex are cast to int to build the SMI variable addresses.
                readResults = await _getSmiDataReader()
                    .ReadVariableValuesAsync(_getDeviceAddress(),
                        parameterAddresses
                            .Select(x => new VarAddress((int)x.GetIndex(), (int)x.GetSubIndex()))
                            .ToList(), ct);
            }, null, nameof(ReadParameterValuesAsync));

            List<Result<(IAddress, byte[])>> results = new List<Result<(IAddress, byte[])>>();
            // If the read was cancelled and handled, readResults stays null and an empty list is
            // returned.
            if (readResults != null)
            {
                for (var i = 0; i < readResults.Count; i++)
                {
                    var parameterAddress = parameterAddresses[i];
                    var result = new Result<(IAddress, byte[] value)>
                    {
                        // Starts as a failure carrying the address and null data; this is replaced
                        // only on a successful conversion.
                        Successful = false,
                        Data = (parameterAddress, null),
                    };
                    var readResult = readResults[i];
                    if (readResult.Successful)
                    {
                        try
                        {
                            // The caller's callback applies any byte reversal here. An exception
                            // from it becomes the failure message below.
                            UpdateResult(result, readResult.Message, () => (parameterAddress, reverseDataIfNeeded(parameterAddress, readResult.Data)));
                        }
                        catch (Exception ex)
                        {
                            result.Message = (LocalizedString)$"Failed to convert parameter value\n{ex}";
                        }
                    }
                    else
                    {
                        result.Message = readResult.Message;
                    }

                    results.Add(result);
                }
            }

            return results;
        }

        private static byte[] ReverseDataIfNeeded(IDataTypeDefinition dataTypeDefinition, byte[] data)
        {
            // Delegates to the ReverseIfNeeded extension, keyed on the data type's Type.
            return data.ReverseIfNeeded(dataTypeDefinition.Type);
        }

        /// <summary>
        /// Stores the read value on the parameter. The online item is always set. The project item
        /// is set only in block write mode for parameters that are not writable.
        /// </summary>
        private static IResult<(IParameter, byte[])> ApplyData(IResult<(IAddress, byte[])> readResult, IParameter parameter, bool blockWriteModeIsEnabled)
        {
            Result<(IParameter, byte[])> applyResult = new Result<(IParameter, byte[])>
            {
                Successful = false,
                Data = (parameter, null)
            };
            if (readResult.Successful)
            {
                try
                {
                    // Boolean-based enums take the first entry with Index above 0 when any byte is
                    // nonzero. Example: bytes 00 01 select that entry. All-zero bytes leave both
                    // items unchanged, but the result still reports success.
                    if ((parameter.DataTypeDefinition as IEnumDataTypeDefinition)?.EnumEntryBaseDataTypeDefinition?.Type ==
                        typeof(bool))
                    {
                        var hasByteSet = readResult.Data.Item2.Any(x => x > 0);
                        if (hasByteSet)
                        {
                            var setEntry = parameter.LegalPossibilities.OfType<EnumEntry>()
                                .FirstOrDefault(x => x.Index > 0);
                            if (blockWriteModeIsEnabled && !parameter.IsWritable)
                            {
                                parameter.ProjectItem.SetAs(setEntry);
                            }

                            parameter.OnlineItem.SetAs(setEntry);
                        }
                    }
                    else
                    {
                        if (blockWriteModeIsEnabled && !parameter.IsWritable)
                        {
                            parameter.ProjectItem.SetAs(readResult.Data.Item2);
                        }

                        parameter.OnlineItem.SetAs(readResult.Data.Item2);
                    }

                    // On success, the returned data is the raw bytes received, not the enum entry
                    // that was set.
                    applyResult.Successful = true;
                    applyResult.Message = readResult.Message;
                    applyResult.Data = (parameter, readResult.Data.Item2);
                }
                catch (Exception ex)
                {
                    // Any exception from setting the items becomes a failed result naming the data
                    // and the parameter address.
                    applyResult.Message = (LocalizedString)$"Failed to apply parameter value: {readResult.Data} on parameter: {parameter.ParameterAddress}\n{ex}";
                }
            }
            else
            {
                // A failed read is passed through with its own message, and nothing is set on the
                // parameter.
                applyResult.Message = readResult.Message;
            }

            return applyResult;
        }
    }
}
