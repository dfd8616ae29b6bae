/*
 * Writes new network settings to one Profinet device found by a scan, through the shared wrapper.
 * The IP address comes from the connection string's value, and the name, subnet mask, gateway and
 * fieldbus type come from its parameters, the same keys the scan service writes. The name goes
 * first, then the IP settings, and a known fieldbus type last; any exception is logged and
 * rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Profinet.DotNet;
using Zallevia.ToolSuite.SDK;
using log4net;

namespace Zallevia.FunctionTool.DeviceServices.Profinet
{
    public class ProfinetCommunicationSettingsFunction : IChangeCommunicationSettings
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(ProfinetCommunicationSettingsFunction));
        private readonly SlaveInfo _device;
        private readonly IProfinetServiceWrapper _profinetServiceWrapper;

        public ProfinetCommunicationSettingsFunction(IProfinetServiceWrapper profinetServiceWrapper, SlaveInfo device)
        {
            _device = device;
            _profinetServiceWrapper = profinetServiceWrapper;
        }
        
        public KeyValuePair<string, string>[] Headers { get; set; }

        public bool CanExecute => true;

        public string Name => "Network Settings";

        public event EventHandler CanExecuteChanged;

        public async Task WriteCommunicationSettingsAsync(ConnectionString settings)
        {
            try
            {
                var parameters = settings.Parameters.Safe().ToArray();

                string deviceName = GetParameterValue(parameters, "DeviceName");
                
                // The scan stores the device address as the connection string value, so that value
                // doubles as the IP address to write.
                string ipAddress = settings.Value;
                string subnetMask = GetParameterValue(parameters, "Subnetmask");
                string gateway = GetParameterValue(parameters, "Gateway");
                // A missing or unparsable FieldbusType becomes Unknown, which skips the mode
                // change and its restart below.
                var fieldBusType = Enum.TryParse(GetParameterValue(parameters, "FieldbusType"), out FieldbusType parsedFieldBusType)
                    ? parsedFieldBusType
                    : FieldbusType.Unknown;
                
                // Name and IP are written permanently when the fieldbus mode change below resets
                // the device, so they survive the reset.
                var permanent = fieldBusType != FieldbusType.Unknown;

                if (!string.IsNullOrWhiteSpace(deviceName))
                {
                    await _profinetServiceWrapper.SetNameAsync(_device, deviceName, permanent, 5000);
                }

                // IPAddress.Parse throws on a missing or malformed value; by then the name may
                // already have been written, since earlier steps are not undone.
                await _profinetServiceWrapper.SetNetworkSettingsAsync(_device,
                    IPAddress.Parse(ipAddress),
                    IPAddress.Parse(subnetMask),
                    IPAddress.Parse(gateway),
                    permanent,
                    5000);

                // This step must stay last because it ends in a device reset; the enum's integer
                // value is written as the RTE configuration.
                if (fieldBusType != FieldbusType.Unknown)
                {
                  await _profinetServiceWrapper.SetEngPDataAsync(_device, (int)fieldBusType, CancellationToken.None);
                }
            }
            catch (Exception e)
            {
                _logger.Error("Error during 'WriteCommunicationSettingsAsync.", e);
                throw;
            }
        }
        
        /// <summary>
        /// Returns the value of the first parameter whose key matches exactly (ordinal,
        /// case-sensitive), or null when none does, since the default pair has a null value.
        /// </summary>
        private static string GetParameterValue(IEnumerable<KeyValuePair<string, string>> parameters, string key)
        {
            var kvp = parameters.Safe()
                .FirstOrDefault(i => i.Key.Equals(key));
            return kvp.Value;
        }
    }
}
