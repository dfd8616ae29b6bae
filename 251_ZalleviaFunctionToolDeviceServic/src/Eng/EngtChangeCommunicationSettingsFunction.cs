/*
 * Changes a device's name through a write delegate supplied by the creator, exposed as a
 * communication-settings function. The constructor takes the gateway and library from the device's
 * session. WriteCommunicationSettingsAsync reads the DeviceName parameter and passes it, with the
 * stored parameter specification, to the delegate. On success it stores the filtered returned name
 * on the wrapped device.
 */
using System;
using System.Threading.Tasks;
using Zallevia.Common.Contract.Log;
using Zallevia.Connection.Contract.Device;
using Zallevia.Engp.Engt;
using Zallevia.Engp.Workflows;

namespace Zallevia.FunctionTool.DeviceServices.Eng
{
    internal class EngtChangeCommunicationSettingsFunction : EngtFunction, Zallevia.Connection.Contract.Device.DeviceFunctions.IChangeCommunicationSettings
    {
        private static readonly ILogAdapter _logger =
            LogInstances.Manager.GetLogger(nameof(EngtChangeCommunicationSettingsFunction));

        /// <summary>
        /// Returns whether the write succeeded and the name the device ended up with; that name
        /// goes through _filterNameFunction before it is stored.
        /// </summary>
        private readonly Func<Engp.Workflows.ParameterOperations.ParameterSpecification, string, bool, Task<(bool,string)>> _writeFunction;
        private readonly Engp.Workflows.ParameterOperations.ParameterSpecification _deviceNameParameter;
        private readonly Func<string, string> _filterNameFunction;

        public EngtChangeCommunicationSettingsFunction(EngtDeviceWrapper device, Func<Engp.Workflows.ParameterOperations.ParameterSpecification, string, bool, Task<(bool, string)>> writeFunction, 
                                                       Func<string, string> filterNameFunction, Engp.Workflows.ParameterOperations.ParameterSpecification deviceNameParameter) : base(device.Session.EngtGateway, device.Session.LibEngpEngt)
        {
            Device = device;
            Name = "Network Settings";
            _writeFunction = writeFunction;
            _deviceNameParameter = deviceNameParameter;
            _filterNameFunction = filterNameFunction;
        }

        public EngtDeviceWrapper Device { get; }

        public Task WriteCommunicationSettingsAsync(ConnectionString settings)
        {
            return TaskRunner.Run(async () =>
            {
                // No null check here; a missing DeviceName reaches the write function as is, and
                // the error message below then gives no length.
                var name = settings.GetParameterOrDefault("DeviceName");
                var (writeSuccessful, resultName) = await _writeFunction(_deviceNameParameter, name, true);
                if (writeSuccessful)
                {
                    // The stored name comes from the delegate's result, not from the requested
                    // value, so any change the device made to the name is kept.
                    Device.Name = _filterNameFunction(resultName);
                }
                else
                {
                    // A failed write surfaces as an exception rather than a false result, and the
                    // message carries the requested name and its length.
                    throw new InvalidOperationException($"Unable to write \"{name}\" (length: {name?.Length}) to {Device.OrderCode}. Possible reason: name too long.");
                }
            });
        }
    }
}
