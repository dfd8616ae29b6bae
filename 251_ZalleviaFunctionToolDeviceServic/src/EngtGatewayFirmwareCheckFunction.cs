/*
 * Firmware check for the gateway that accepts FFWP images itself and hands every other file to a
 * default check function. CreateChannelAsync returns a channel that holds the default function's
 * channel factory. The channel creates the default channel only on the first non-FFWP file and
 * reuses it for later files, disposing it at the end only if it was created.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Engp.Engt;

namespace Zallevia.FunctionTool.DeviceServices
{
    /// <summary>
    /// Implements handling for IOLink-Gateways speaking unencrypted FFWP.
    /// </summary>
    public class EngtGatewayFirmwareCheckFunction : EngtFunction, IFirmwareCheckFunction
    {
        private readonly IFirmwareCheckFunction _defaultCheckFunction;

        public EngtGatewayFirmwareCheckFunction(IDevice engtGateway, LibEngpEngt libEngpEngt, IFirmwareCheckFunction defaultCheckFunction)
            : base(engtGateway, libEngpEngt)
        {
            _defaultCheckFunction = defaultCheckFunction;
        }

        public Task<IFirmwareCheckChannel> CreateChannelAsync(FirmwareCheckMode mode, bool cancelRunningChecks, CancellationToken ct)
        {
            // Passes the factory method rather than a channel, so no default channel is created
            // when only FFWP files are checked.
            var channel = new FirmwareCheckChannel(_defaultCheckFunction.CreateChannelAsync, mode, cancelRunningChecks);
            return Task.FromResult<IFirmwareCheckChannel>(channel);
        }

        /// <inheritdoc />
        public bool CanCheckFirmware(FirmwareCheckMode mode) => mode == FirmwareCheckMode.BasicCheck || _defaultCheckFunction.CanCheckFirmware(mode);

        private class FirmwareCheckChannel : IFirmwareCheckChannel
        {
            private readonly FirmwareCheckMode _mode;
            private readonly bool _cancelRunningChecks;
            private readonly Func<FirmwareCheckMode, bool, CancellationToken, Task<IFirmwareCheckChannel>> _createDefaultChannelAsync;

            private IFirmwareCheckChannel _defaultCheckChannel;

            public FirmwareCheckChannel(Func<FirmwareCheckMode, bool, CancellationToken, Task<IFirmwareCheckChannel>> createDefaultChannelAsync, FirmwareCheckMode mode, bool cancelRunningChecks)
            {
                _mode = mode;
                _cancelRunningChecks = cancelRunningChecks;
                _createDefaultChannelAsync = createDefaultChannelAsync;
            }

            public async Task<bool> CheckFirmwareAsync(Stream firmware, string name, CancellationToken ct)
            {
                // FFWP images pass without any further check by the default function.
                if (FfwpHelper.IsFfwp(firmware, name))
                {
                    return true;
                }

                // Created once, with the mode and cancel flag given at channel creation; later
                // calls reuse it.
                _defaultCheckChannel ??= await _createDefaultChannelAsync(_mode, _cancelRunningChecks, ct);

                return await _defaultCheckChannel.CheckFirmwareAsync(firmware, name, ct);
            }

            /// <summary>
            /// Nothing to dispose when every checked file was FFWP.
            /// </summary>
            public Task DisposeAsync() => _defaultCheckChannel?.DisposeAsync() ?? Task.CompletedTask;
        }
    }
}
