/*
 * Firmware update for a gateway device that takes one of three routes. A wrapped
 * EngtFirmwareUpdateFunction gets the whole update. Otherwise an ffwp package is installed by
 * scanning the gateway and updating it through a freshly built device wrapper. Failing both, the
 * update goes to the wrapped function through the first interface it matches. Per-device update
 * information is kept only from delegates that expose it. The version and file extensions also
 * come from the delegate when there is one, with the gateway's AppVersion parameter and "ffwp"
 * added or used as fallbacks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Engp.Engt;

namespace Zallevia.FunctionTool.DeviceServices.Eng
{
    public class EngtGatewayFirmwareUpdateFunction : EngtFunction, IFirmwareUpdate5
    {
        /// <summary>
        /// Always offered, either alone or after the delegate's own extensions.
        /// </summary>
        private static readonly string[] Extensions = { "ffwp" };
        private readonly IFirmwareUpdate _defaultFirmwareUpdateFunction;
        /// <summary>
        /// Starts empty and is replaced only after delegated updates that report device
        /// information; the ffwp route leaves it as it was.
        /// </summary>
        private IEnumerable<FirmwareUpdateDeviceInformation> _firmwareUpdateDeviceInformation;

        public EngtGatewayFirmwareUpdateFunction(IDevice device, LibEngpEngt libEngpEngt, IFirmwareUpdate defaultFirmwareUpdateFunction) : base(device, libEngpEngt)
        {
            _firmwareUpdateDeviceInformation = [];
            _defaultFirmwareUpdateFunction = defaultFirmwareUpdateFunction;
            Name = "Update Firmware";
        }

        public async Task UpdateFirmwareAsync(Stream firmware, string name, FirmwareUpdateFlags updateFlags, IProgress<int> progress)
        {
            // This check comes first, so an EngtFirmwareUpdateFunction delegate handles even ffwp
            // files.
            if (_defaultFirmwareUpdateFunction is EngtFirmwareUpdateFunction engtFirmwareUpdateFunction)
            {
                await engtFirmwareUpdateFunction.UpdateFirmwareAsync(firmware, name, updateFlags, progress);
                _firmwareUpdateDeviceInformation = engtFirmwareUpdateFunction.FirmwareUpdateDeviceInformation;
            }
            else if (FfwpHelper.IsFfwp(firmware, name))
            {
                // The connection is taken before the scan, and the finally block disconnects it
                // even when the scan fails or the update throws.
                var connection = (await ConnectAsync()).Data;
                try
                {
                    // The same logic address path drives both the scan and the new scan session,
                    // so the update addresses the device that was scanned.
                    var gatewayLogicAddressPath = LibEngpEngt.AddressResolver.GetLogicAddressPath(connection.Address);
                    var gatewayDeviceResult = await TaskRunner.Run(() => LibEngpEngt.DeviceManager.ScanDeviceAsync(gatewayLogicAddressPath));
                    // A failed gateway scan aborts the update with an exception.
                    if (gatewayDeviceResult.Successful)
                    {
                        var gatewayDevice = gatewayDeviceResult.Data;

                        // The wrapper gets its own scan session and reuses this function's connect
                        // and disconnect methods.
                        var engpGateway = new EngtDeviceWrapper(new EngtScanSession(EngtGateway, gatewayLogicAddressPath, LibEngpEngt),
                            gatewayDevice, ConnectAsync, DisconnectAsync, true);

                        var engtFirmwareUpdateFunction1 = new EngtFirmwareUpdateFunction(EngtGateway, engpGateway, LibEngpEngt);

                        await engtFirmwareUpdateFunction1.UpdateFirmwareAsync(firmware, progress);
                    }
                    else
                    {
                        throw new InvalidOperationException("Gateway device scan failed.");
                    }
                }
                finally
                {
                    await DisconnectAsync(connection);
                }
            }
            else if (_defaultFirmwareUpdateFunction != null)
            {
                // The first matching case wins, so a delegate that implements IFirmwareUpdate5
                // also supplies its device information; the others get plain calls.
                switch (_defaultFirmwareUpdateFunction)
                {
                    case IFirmwareUpdate5 fu5:
                        await fu5.UpdateFirmwareAsync(firmware, name, updateFlags, progress);
                        _firmwareUpdateDeviceInformation = fu5.FirmwareUpdateDeviceInformation;
                        break;

                    case IFirmwareUpdate3 fu3:
                        await fu3.UpdateFirmwareAsync(firmware, name, updateFlags, progress);
                        break;

                    default:
                        await _defaultFirmwareUpdateFunction.UpdateFirmwareAsync(firmware, progress);
                        break;
                }
            }
        }

        /// <summary>
        /// The password is accepted but not passed on.
        /// </summary>
        public Task UpdateFirmwareAsync(Stream firmware, string name, string password, FirmwareUpdateFlags updateFlags, IProgress<int> progress) => 
            UpdateFirmwareAsync(firmware, name, updateFlags, progress);

        /// <summary>
        /// Runs the main overload with no name and no flags, so the name-based ffwp check has only
        /// the stream to go on.
        /// </summary>
        public Task UpdateFirmwareAsync(Stream firmware, IProgress<int> progress) => 
            UpdateFirmwareAsync(firmware, string.Empty, FirmwareUpdateFlags.None, progress);

        public Task<string> GetFirmwareVersionAsync()
        {
            // Without a delegate the version is read from the gateway's "AppVersion" connection
            // parameter, or empty if absent. The first occurrence is used if several connection
            // strings carry it.
            return _defaultFirmwareUpdateFunction?.GetFirmwareVersionAsync()
                ?? Task.FromResult(EngtGateway.ConnectionStrings
                .SelectMany(cs => cs.Parameters ?? [])
                .Where(kv => kv.Key == "AppVersion")
                .Select(kv => kv.Value)
                .DefaultIfEmpty(string.Empty)
                .First());
        }

        /// <summary>
        /// Reports every file as valid without reading the stream or reporting progress.
        /// </summary>
        public Task<bool> CheckFirmwareAsync(Stream firmware, IProgress<int> progress)
        {
            return Task.FromResult(true);
        }

        public string[] GetFileExtensions() =>
            (_defaultFirmwareUpdateFunction is IFirmwareUpdate2 fu2)
            ? fu2.GetFileExtensions().Concat(Extensions).ToArray()
            : Extensions;

        public IEnumerable<FirmwareUpdateDeviceInformation> FirmwareUpdateDeviceInformation => _firmwareUpdateDeviceInformation;
    }
}
