/*
 * Turns a device's identification mode on or off by sending SetIdentifyModeMethod20031 over a com
 * channel. The channel is addressed by the parent path plus the device's own logic address. Each
 * EnableIdentificationAsync call connects if needed and disconnects in its finally block, so
 * SayHelloAsync opens two separate connections with a five-second gap between on and off.
 */
using System;
using System.Threading.Tasks;
using Zallevia.Common.Contract.Log;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Engp.Methods.Diag;

namespace Zallevia.FunctionTool.DeviceServices
{
    internal class EngtIdentifyFunction : EngtFunction, ISayHelloDevice
    {
        public EngtIdentifyFunction(EngtDeviceWrapper device) : base(device.EngtGateway, device.LibEngpEngt)
        {
            Device = device;
            Name = "Identify Device";
        }

        public EngtDeviceWrapper Device { get; }

        public async Task SayHelloAsync()
        {
            await SayHelloOnAsync();
            await Task.Delay(5000);
            await SayHelloOffAsync();
        }

        public Task SayHelloOnAsync()
        {
            return EnableIdentificationAsync(true);
        }

        public Task SayHelloOffAsync()
        {
            return EnableIdentificationAsync(false);
        }

        public async Task EnableIdentificationAsync(bool enableIdentification)
        {
            try
            {
                if (!IsConnected)
                {
                    await ConnectAsync();
                }


                // Checked again because ConnectAsync returns without a connection when the gateway
                // address does not parse.
                if (IsConnected)
                {
                    var comChannel = LibEngpEngt.EngtComChannelProvider.GetComChannel(
                        ResolveLogicAddressPath(Device.ParentLogicAddressPath, Device.EngtDevice)
                    );

                    var engpVersion = default(Zallevia.Engp.Parser.Interface.EngpVersion);
                    // An unparsable version string ends the call without sending anything; the
                    // finally block still disconnects.
                    if (!Zallevia.Engp.Parser.Interface.EngpVersion.TryParse(Device.EngtDevice.EngpVersion, ref engpVersion))
                    {
                        return;
                    }
                
                    var setIdentifyModeMethod = new SetIdentifyModeMethod20031(LibEngpEngt.EngpPackageIdProvider,
                        engpVersion, enableIdentification);

                    try
                    {
                        await setIdentifyModeMethod.ExecuteAsync(comChannel);
                    }
                    catch (Exception ex)
                    {
                        // Failures of the method are logged and swallowed, while a failed connect
                        // from ConnectAsync propagates to the caller.
                        _logger.Error(() => ex.Message);
                    }
                }
            }
            finally
            {
                // Disconnects even when the connection was already open before this call.
                if (IsConnected)
                {
                    await DisconnectAsync();
                }
            }
        }

        /// <summary>
        /// Appends the device's address to the parent path, e.g. parent [1, 4] with device address
        /// 7 gives [1, 4, 7].
        /// </summary>
        private Zallevia.Engt.Contract.LogicAddressPath ResolveLogicAddressPath(Zallevia.Engt.Contract.LogicAddressPath parent,
            Zallevia.Engt.Contract.EngtTopology.EngtDevice device)
        {
            var logicAddress = new System.Collections.Generic.List<ushort>();

            logicAddress.AddRange(parent.Value);
            logicAddress.Add(Zallevia.Engp.Workflows.FirmwareUpdate.FirmwareUpdateSpecificationHelper.GetLogicAddress(device));

            return new Zallevia.Engt.Contract.LogicAddressPath(logicAddress);
        }

        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger("EngtIdentifyFunction"); 
    }
}
