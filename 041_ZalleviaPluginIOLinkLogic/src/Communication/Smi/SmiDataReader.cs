/*
 * Reads variable values from a device over SMI by building read-request frames, sending them
 * through the base class and then post-processing each result. A single read uses
 * SendReceiveAsync, and a list of addresses uses one SendReceiveMultiAsync batch. In both cases
 * UpdateResult runs after the base Update, so the result also carries the bytes read.
 */
using Zallevia.Common.Contract;
using Zallevia.Plugin.IOLink.Logic.Helper;
using Zallevia.Smi.Data;
using Zallevia.Smi.Frame;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;
using ChannelInt8 = System.Byte;
using ChannelInt16 = System.Int16;
using ChannelInt32 = System.Int32;
using ChannelInt64 = System.Int64;
using ChannelInt8Unsigned = System.Byte;
using ChannelInt16Unsigned = System.UInt16;
using ChannelInt32Unsigned = System.UInt32;
using ChannelInt64Unsigned = System.UInt64;
using UnicodeStringLengthType = System.Byte;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Smi.ContractAdapter;

namespace Zallevia.Plugin.IOLink.Logic.Communication.Smi
{
    internal class SmiDataReader : SmiCommunication
    {
        public SmiDataReader(Func<SmiTcpConnectionAdapter> smiTcpConnection, Func<ILog> getLogger) :
            base(smiTcpConnection, getLogger)
        {
        }

        public async Task<SmiDataReadResult> ReadVariableValueAsync(
            DeviceAddress deviceAddress,
            VarAddress variableAddress,
            CancellationToken ct = default)
        {
            await TaskContext.ToThreadPool();

            SmiFrame request = new SmiFrame
            {
                DeviceAddress = deviceAddress,
                Payload = new SmiReadReqPayload { Address = variableAddress }
            };
            SmiDataReadResult result = new SmiDataReadResult(request);

            await SendReceiveAsync(result, ct);

            UpdateResult(result);
            return result;
        }

        /// <summary>
        /// Returns one result per address, in the enumeration order of variableAddresses. An empty
        /// sequence still goes to SendReceiveMultiAsync as an empty list.
        /// </summary>
        public async Task<IReadOnlyList<SmiDataReadResult>> ReadVariableValuesAsync(
            DeviceAddress deviceAddress,
            IEnumerable<VarAddress> variableAddresses,
            CancellationToken ct = default)
        {
            await TaskContext.ToThreadPool();

            List<SmiDataReadResult> results = new();

            foreach (var variableAddress in variableAddresses)
            {
                results.Add(new SmiDataReadResult(
                    new SmiFrame
                    {
                        DeviceAddress = deviceAddress, Payload = new SmiReadReqPayload { Address = variableAddress }
                    }));
            }
            await SendReceiveMultiAsync(results, ct);
            
            foreach (var result in results)
            {
                UpdateResult(result);
            }
            
            return results;
        }

        /// <summary>
        /// Repeats the success check of the base Update and also copies the payload's bytes into
        /// result.Data. Data stays unset whenever the response is missing, failed or has another
        /// payload type.
        /// </summary>
        private static void UpdateResult(SmiDataReadResult result)
        {
            if (result.SmiRequestResponse?.Result != null)
            {
                // Unlike the base Update, this overwrites Message with the transport message every
                // time a result exists.
                result.Message = result.SmiRequestResponse.Result.Message;
            }

            if (result.SmiRequestResponse?.Result != null && result.SmiRequestResponse.Result.Successful)
            {
                if (result.SmiRequestResponse?.Result?.Data?.Payload is SmiReadResPayload readResPayload)
                {
                    if (readResPayload.Successful)
                    {
                        result.Successful = true;
                        result.Data = readResPayload.Data;
                    }
                    else
                    {
                        // A device-side failure becomes the string form of an SmiRequestException
                        // built from the payload's result code.
                        result.Message = (LocalizedString)$"{new Zallevia.Smi.Data.SmiRequestException(readResPayload.Result)}";
                    }
                }
                else
                {
                    result.Message =
                        (LocalizedString)
                        $"Payload type: {result.SmiRequestResponse?.Result?.Data?.Payload?.GetType()} is not handled yet.";
                }
            }
        }
    }
}
