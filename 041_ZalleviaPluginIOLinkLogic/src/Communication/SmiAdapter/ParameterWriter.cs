/*
 * Writes one raw byte value to a device parameter through the SMI data writer. The writer and the
 * device address come from delegates invoked on each call, so the current connection state is
 * used.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Plugin.IOLink.Logic.Communication.Smi;
using Zallevia.Plugin.IOLink.Logic.Helper;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.Smi.Data;

namespace Zallevia.Plugin.IOLink.Logic.Communication.SmiAdapter
{
    internal class ParameterWriter
    {
        private readonly Func<SmiDataWriter> _getSmiDataWriter;
        private readonly Func<DeviceAddress> _getDeviceAddress;

        public ParameterWriter(
            Func<SmiDataWriter> getSmiDataWriter,
            Func<DeviceAddress> getDeviceAddress)
        {
            _getSmiDataWriter = getSmiDataWriter ?? throw new ArgumentNullException(nameof(getSmiDataWriter));
            _getDeviceAddress = getDeviceAddress ?? throw new ArgumentNullException(nameof(getDeviceAddress));
        }

        public async Task<IResult> WriteParameterValueAsync(IAddress parameterAddress, byte[] dataBytes,
            CancellationToken ct = default)
        {
            // The parameter address's index and subindex are cast to int to form the SMI variable
            // address.
            var variableAddress = new VarAddress((int)parameterAddress.GetIndex(),
                (int)parameterAddress.GetSubIndex());

            SmiCommunicationResult writeResult = null;
            await ExceptionHelper.ExecuteWithHandledOperationCanceledExceptionsAsync(async () =>
            {
                writeResult =
                    await _getSmiDataWriter()
                        .WriteVariableValueAsync(_getDeviceAddress(), variableAddress, dataBytes, ct);
            }, null, nameof(WriteParameterValueAsync));

            // Returns the SMI communication result. It stays null if a cancellation occurred and
            // the helper handled it before the write completed.
            return writeResult;
        }
    }
}
