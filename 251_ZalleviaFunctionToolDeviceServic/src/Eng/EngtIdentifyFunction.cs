/*
 * Identification ("say hello") for an Engt device: SayHelloAsync turns identify mode on, waits
 * five seconds and turns it off again. Each switch waits for the device wrapper to finish
 * initializing, connects, sends SetIdentifyModeMethod20031 over the device's communication
 * channel, and always disconnects. The method is sent only when the device's Engp version string
 * parses, and errors from the method are logged instead of thrown.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zallevia.Common.Contract.Log;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Engp.Methods.Diag;
using Zallevia.Engp.Parser.Interface;
using Zallevia.Engp.Workflows.FirmwareUpdate;
using Zallevia.Engt.Contract;
using Zallevia.Engt.Contract.EngtTopology;

namespace Zallevia.FunctionTool.DeviceServices.Eng
{
    using Zallevia.Engp.Engt;

    internal class EngtIdentifyFunction : EngtFunction, ISayHelloDevice
    {
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger(nameof(EngtIdentifyFunction));

        /// <summary>
        /// The base function gets its gateway and library from the device's scan session.
        /// </summary>
        public EngtIdentifyFunction(EngtDeviceWrapper device) : base(device.Session.EngtGateway, device.Session.LibEngpEngt)
        {
            Device = device;
            Name = "Identify Device";
        }

        public EngtDeviceWrapper Device { get; }

        public async Task SayHelloAsync()
        {
            await SayHelloOnAsync();
            // The five-second window is fixed; if switching on throws, the off command is never
            // sent.
            await Task.Delay(5000);
            await SayHelloOffAsync();
        }

        public Task SayHelloOnAsync() => EnableIdentificationAsync(true);

        public Task SayHelloOffAsync() => EnableIdentificationAsync(false);

        public async Task EnableIdentificationAsync(bool enableIdentification)
        {
            // Initialization is awaited first so that the version and channel read below come from
            // an initialized device.
            await Device.InitTask;
            var connection = (await ConnectAsync()).Data;
            try
            {
                // An unparsable version sends nothing and raises no error.
                if (EngpVersion.TryParse(Device.EngtDevice.EngpVersion, out var engpVersion))
                {
                    var setIdentifyMode = new SetIdentifyModeMethod20031(LibEngpEngt.EngpPackageIdProvider, engpVersion, enableIdentification);
                    try
                    {
                        await setIdentifyMode.ExecuteAsync(Device.EngpDevice.ComChannel);
                    }
                    catch (Exception e)
                    {
                        _logger.Error(() => e.Message);
                    }
                }
            }
            finally
            {
                await DisconnectAsync(connection);
            }
        }

        /// <summary>
        /// Builds a child path by copying the parent's addresses and appending the device's logic
        /// address, so parent [1, 2] and device address 7 give [1, 2, 7].
        /// </summary>
        private LogicAddressPath ResolveLogicAddressPath(LogicAddressPath parent, EngtDevice device)
        {
            List<ushort> address = new List<ushort>();
            address.AddRange(parent.Value);
            address.Add(FirmwareUpdateSpecificationHelper.GetLogicAddress(device));
            return new LogicAddressPath(address);
        }
    }
}
