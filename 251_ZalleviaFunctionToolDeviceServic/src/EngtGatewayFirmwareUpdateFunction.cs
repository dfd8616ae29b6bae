using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Engp.Engt;

namespace Zallevia.FunctionTool.DeviceServices
{
    /// <summary>
    /// Implements handling for IOLink-Gateways speaking unencrypted FFWP.
    /// </summary>
    public class EngtGatewayFirmwareUpdateFunction : EngtFunction, IFirmwareUpdate3
    {
        private readonly IFirmwareUpdate _defaultFirmwareUpdateFunction;
        private static readonly string[] Extensions = new[] { "ffwp" };

        public EngtGatewayFirmwareUpdateFunction(IDevice device, LibEngpEngt libEngpEngt, IFirmwareUpdate defaultFirmwareUpdateFunction)
            : base(device, libEngpEngt)
        {
            _defaultFirmwareUpdateFunction = defaultFirmwareUpdateFunction;

            Name = "Update Firmware";
        }

        /// <summary>
        /// This is called when firmware data is passed from the outside to the device.
        /// </summary>
        /// <param name="firmware">Firmware image data.</param>
        /// <param name="name">Optional file name of firmware data</param>
        /// <param name="progress">Progress indicator.</param>
        public async Task UpdateFirmwareAsync(Stream firmware, string name, FirmwareUpdateFlags updateFlags, IProgress<int> progress)
        {
            // If the default function is itself an EngtFirmwareUpdateFunction, it handles every
            // file, including package-format ones, and no connection is opened here.
            if (_defaultFirmwareUpdateFunction is EngtFirmwareUpdateFunction engtFirmwareUpdateFunction)
            {
                await engtFirmwareUpdateFunction.UpdateFirmwareAsync(firmware, name, updateFlags, progress);
                return;
            }

            if (FfwpHelper.IsFfwp(firmware, name))
            {
                try
                {
                    // The connect result is not checked; if the address does not parse, Connection
                    // stays null and the next line fails, though the finally block still runs.
                    await ConnectAsync();

                    var address = LibEngpEngt.AddressResolver.GetLogicAddressPath(Connection.Address);
                    var result = await LibEngpEngt.DeviceManager.ScanDeviceAsync(address);

                    // A failed scan ends the update with an error before anything is installed.
                    if (!result.Successful)
                    {
                        throw new InvalidOperationException("Device scan failed; firmware was not installed.");
                    }

                    if (result.Successful)
                    {
                        var device = result.Data;

                        // The new function reuses this connection, so it must not outlive the
                        // disconnect in the finally block.
                        var updateFunction = new EngtFirmwareUpdateFunction(EngtGateway, device, LibEngpEngt)
                        {
                            Connection = Connection
                        };

                        await updateFunction.UpdateFirmwareAsync(firmware, progress);
                    }
                }
                finally
                {
                    // The finally block disconnects even when the update throws, so no connection
                    // is left open.
                    await DisconnectAsync();
                }
            }
            else if (_defaultFirmwareUpdateFunction is IFirmwareUpdate3 firmwareUpdate3)
            {
                await firmwareUpdate3.UpdateFirmwareAsync(firmware, name, updateFlags, progress);
            }
            else
            {
                await _defaultFirmwareUpdateFunction.UpdateFirmwareAsync(firmware, progress);
            }
        }

        /// <summary>
        /// With an empty name, package detection relies on the stream content alone.
        /// </summary>
        public Task UpdateFirmwareAsync(Stream firmware, IProgress<int> progress) => UpdateFirmwareAsync(firmware, string.Empty, FirmwareUpdateFlags.None, progress);

        /// <summary>
        /// This is called to retrieve the device's version string.
        /// </summary>
        /// <returns>Version string.</returns>
        public Task<string> GetFirmwareVersionAsync() => _defaultFirmwareUpdateFunction.GetFirmwareVersionAsync();

        /// <summary>
        /// This is called when firmware data is passed from the outside to the device.
        /// The device must check, if the data is a valid firmware image, before loading it.
        /// </summary>
        /// <param name="firmware">Firmware image data.</param>
        /// <param name="progress">Progress indicator.</param>
        /// <returns>Indication if firmware image is valid.</returns>
        public Task<bool> CheckFirmwareAsync(Stream firmware, IProgress<int> progress) => Task.FromResult(true);

        /// <summary>
        /// Gets all supported file extensions of firmware update files.
        /// </summary>
        /// <returns>All supported file extensions.</returns>
        public string[] GetFileExtensions()
        {
            // Default extensions come first and "ffwp" is appended; when the default function only
            // implements the older interface, just "ffwp" is offered.
            if (_defaultFirmwareUpdateFunction is IFirmwareUpdate2 firmwareUpdate2)
            {
                return firmwareUpdate2.GetFileExtensions()
                    .Concat(Extensions)
                    .ToArray();
            }

            return Extensions;
        }
    }
}
