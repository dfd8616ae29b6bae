/*
 * Extension methods that perform one variable read or write over any IFrameSendReceive. Each
 * builds an SmiFrame with a read or write request payload for the given device and variable
 * address, awaits SendReceiveAsync, and unpacks the response payload.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Smi.Data;
using Zallevia.Smi.Frame;

namespace Zallevia.Smi.Net
{
    public static class Extensions
    {
        public static async Task<(SmiResult result, TVar var)> ReadVarAsync<TVar>(
            this IFrameSendReceive connection,
            DeviceAddress deviceAddress, 
            VarAddress varAddress)
            where TVar : DataObject
        {
            var readPayload = new SmiReadReqPayload
            {
                Address = varAddress
            };

            var requestFrame = new SmiFrame
            {
                DeviceAddress = deviceAddress,
                Payload = readPayload
            };

            var readResFrame = await connection.SendReceiveAsync(requestFrame);

            // A reply that is not a read response, or one that reports failure, returns default: a
            // default SmiResult and a null variable, so the device's failure result is not passed
            // on.
            if (!(readResFrame.Payload is SmiReadResPayload resPayload) || !resPayload.Successful)
            {
                return default;
            }

            try
            {
                // Because of the as-cast, decoded data of another DataObject type yields the
                // device result with a null variable instead of an exception.
                return (result: resPayload.Result, var: DataObjectFactory.Default.CreateDataObject(varAddress, resPayload.Data) as TVar);
            }
            catch (EndOfStreamException)
            {
            }

            // Also reached when decoding reads past the end of the response data; such a response
            // is reported as default too.
            return default;
        }

        public static async Task<SmiResult> WriteVarAsync<TVar>(
            this IFrameSendReceive connection,
            DeviceAddress deviceAddress,
            VarAddress varAddress, 
            TVar value)
            where TVar : DataObject
        {
            var writePayload = new SmiWriteReqPayload
            {
                Address = varAddress,
                Data = value.ToByteArray()
            };

            var requestFrame = new SmiFrame
            {
                DeviceAddress = deviceAddress,
                Payload = writePayload
            };

            var responseFrame = await connection.SendReceiveAsync(requestFrame);

            // Any SmiResPayload subtype is accepted, and its Result is returned whether or not it
            // reports success; only other payload types throw.
            if (!(responseFrame.Payload is SmiResPayload resPayload))
            {
                throw new InvalidOperationException(
                    $"Invalid payload type '{responseFrame.Payload.GetType().Name}' in response from device address {deviceAddress.Level0}:{deviceAddress.Port}");
            }

            return resPayload.Result;
        }
    }
}
