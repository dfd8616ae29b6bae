/*
 * Writes one variable value to a device over SMI: it builds a write-request frame, sends it
 * through the base SendReceiveAsync and then replaces the base outcome with a write-specific one.
 * The base Update accepts only read response payloads. For a write response it therefore leaves
 * Successful false and sets a not-handled message. UpdateResult runs afterward and sets Successful
 * and Message from the SmiWriteResPayload instead.
 */
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Plugin.IOLink.Logic.Helper;
using Zallevia.Smi.ContractAdapter;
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

namespace Zallevia.Plugin.IOLink.Logic.Communication.Smi
{
    internal class SmiDataWriter : SmiCommunication
    {
        public async Task<SmiCommunicationResult> WriteVariableValueAsync(
            DeviceAddress deviceAddress,
            VarAddress variableAddress,
            byte[] data,
            CancellationToken ct = default)
        {
            await TaskContext.ToThreadPool();

            SmiFrame request = new SmiFrame
            {
                DeviceAddress = deviceAddress,
                Payload = new SmiWriteReqPayload { Address = variableAddress, Data = data }
            };
            SmiCommunicationResult result = new SmiCommunicationResult(request);

            // Null data returns the result without sending anything. The frame built above with
            // null Data is never transmitted, and no response is attached to the result.
            if (data == null)
            {
                Logger?.Info("Data to write is null.");
                return result;
            }

            await SendReceiveAsync(result, ct);
            UpdateResult(result);
            return result;
        }

        private static void UpdateResult(SmiCommunicationResult result)
        {
            // The transport message replaces any message set by the base Update, including its
            // not-handled text for write payloads.
            if (result.SmiRequestResponse?.Result != null)
            {
                result.Message = result.SmiRequestResponse.Result.Message;
            }

            if (result.SmiRequestResponse?.Result != null && result.SmiRequestResponse.Result.Successful)
            {
                // Only a write response counts, and success needs both the transport result and
                // the payload to report it.
                if (result.SmiRequestResponse?.Result?.Data?.Payload is SmiWriteResPayload writeResPayload)
                {
                    if(writeResPayload.Successful)
                    {
                        result.Successful = true;
                    }
                    else
                    {
                        // A device-side failure becomes the string form of an SmiRequestException
                        // built from the payload's result code.
                        result.Message = (LocalizedString)$"{new Zallevia.Smi.Data.SmiRequestException(writeResPayload.Result)}";
                    }
                }
                else
                {
                    // Any other payload type, or a missing response frame, leaves Successful false
                    // and records the payload type in the message.
                    result.Message =
                        (LocalizedString)$"Payload type: {result.SmiRequestResponse?.Result?.Data?.Payload?.GetType()} is not handled yet.";
                }
            }
        }

        public SmiDataWriter(Func<SmiTcpConnectionAdapter> smiTcpConnection, Func<ILog> getLogger) : 
            base(smiTcpConnection, getLogger)
        {

        }
    }
}
