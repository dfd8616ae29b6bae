/*
 * Applies new network settings from a connection string to one EtherCAT slave.
 * WriteCommunicationSettingsAsync checks and collects the new values. It takes the slave number
 * and network adapter from the device's first connection string, then opens the wrapper around
 * UpdateDeviceSettings. UpdateDeviceSettings puts the slave into PreOp, confirms the device type,
 * and writes the name. For CMMT and EMCT types it calls ProcessNetworkDevice to write the IP and
 * field bus settings. It then saves the parameters and either resets the slave or brings back its
 * earlier state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Ethercat.DotNet;
using Zallevia.ToolSuite.SDK;
using log4net;

namespace Zallevia.FunctionTool.DeviceServices.Ethercat
{
	public class EthercatCommunicationSettingsFunction : IChangeCommunicationSettings
	{
		private static readonly ILog _logger =
			LogManager.GetLogger(typeof(EthercatCommunicationSettingsFunction));

		private readonly IDevice _device;
		private readonly IEthercatServiceWrapper _ethercatApi;

		public EthercatCommunicationSettingsFunction(IEthercatServiceWrapper ethercatApi, IDevice device)
		{
			this._device = device;
			this._ethercatApi = ethercatApi;
		}

		public KeyValuePair<string, string>[] Headers { get; set; }

		public bool CanExecute => true;

		public string Name => "Network Settings";

		public event EventHandler CanExecuteChanged;

		/// <summary>
		/// A missing key gives a null value through GetParameterValue. An unparsable or missing
		/// DHCP value leaves dhcpEnabled false. A missing SlaveNumber makes ushort.Parse throw.
		/// Every exception is logged and rethrown.
		/// </summary>
		public async Task WriteCommunicationSettingsAsync(ConnectionString settings)
		{
			try
			{
				var parameters = settings.Parameters.Safe().ToArray();
				string newDeviceName = GetParameterValue(parameters, "DeviceName");
				// The name must be non-empty and no longer than the size of the DeviceName
				// parameter, so over-long names are refused before the bus is opened.
				if (string.IsNullOrEmpty(newDeviceName) || newDeviceName.Length > SdoParameters.DeviceName.Size)
				{
					throw new ArgumentException("DeviceName");
				}

				string dhcpEnabledStr = GetParameterValue(parameters, "DHCP");
				bool.TryParse(dhcpEnabledStr, out var dhcpEnabled);

				// The IP address travels as the connection string's value rather than as a
				// parameter, matching how the scan builds the connection string.
				string ipAddress = settings.Value;
				string subnetMask = GetParameterValue(parameters, "Subnetmask");
				string gateway = GetParameterValue(parameters, "Gateway");

				string deviceType = GetParameterValue(parameters, "DeviceType");

				// The device's first connection string holds the adapter name and slave number
				// recorded when the device was found. The incoming settings do not carry them.
				var connectionStringParameters = _device.ConnectionStrings[0].Parameters.Safe().ToArray();

				string networkDeviceName = GetParameterValue(connectionStringParameters,
					"NetworkDeviceName");
				ushort slaveNumber = ushort.Parse(GetParameterValue(connectionStringParameters, "SlaveNumber"));
				string fieldbusType = GetParameterValue(parameters, "FieldbusType");

				// Init must come before any bus call. The finally block closes the wrapper even
				// when the update throws.
				this._ethercatApi.Init(networkDeviceName);
				try
				{
					await UpdateDeviceSettings(
						slaveNumber,
						newDeviceName,
						deviceType,
						dhcpEnabled,
						ipAddress,
						subnetMask,
						gateway,
						fieldbusType
					);
				}
				finally
				{
					this._ethercatApi.Close();
				}
			}
			catch (Exception ex)
			{
				_logger.Error("Error during 'WriteCommunicationSettingsAsync.", ex);
				throw;
			}
		}

		private async Task UpdateDeviceSettings(ushort slaveNumber, string newDeviceName, string deviceType,
			bool dhcpEnabled, string ipAddress, string subnetMask,
			string gateway, string fieldBusType)
		{
			// First throws if no slave on the bus now has this number.
			SlaveInfo device = this._ethercatApi.GetSlaveInfos().First(i => i.SlaveNr == slaveNumber);
			// The state is captured before switching to PreOp so it can be restored afterwards.
			EtherCatState currentState = (EtherCatState)device.State;

			if (!this._ethercatApi.TrySetState(slaveNumber, EtherCatState.EcStatePreOp))
			{
				throw new InvalidOperationException(
					$"Could not set state '{EtherCatState.EcStatePreOp}'.");
			}

			string currentDeviceType = this._ethercatApi.ReadDeviceType(slaveNumber);
			// If the slave now reports a different type than the caller expected, the settings are
			// refused, because the slave number may point at another device since the last scan.
			if (!deviceType.Equals(currentDeviceType, StringComparison.OrdinalIgnoreCase))
			{
				throw new InvalidOperationException("Network configuration obsolete. Rescan required.");
			}

			this._ethercatApi.WriteDeviceName(slaveNumber, newDeviceName);

			bool stateChanged = false;
			if (deviceType.StartsWith("CMMT") || deviceType.StartsWith("EMCT"))
			{
				// An unknown or missing field bus name falls back to Ethernet.
				stateChanged = ProcessNetworkDevice(slaveNumber, deviceType, dhcpEnabled, ipAddress, subnetMask,
					gateway, Enum.TryParse(fieldBusType, out FieldbusType parsed)
						? parsed
						: FieldbusType.Ethernet);
			}

			// Any non-zero result from the save counts as failure, and no state is restored then.
			int result = await this._ethercatApi.SaveParametersAsync(slaveNumber);
			if (result != 0)
			{
				throw new InvalidOperationException($"Could not save parameters. State '{result}'");
			}

			// A changed field bus configuration is applied through a reset instead of restoring
			// the earlier state. Slaves that were in Init or PreOp are left in PreOp.
			if (stateChanged)
			{
				this._ethercatApi.ResetDevice(slaveNumber);
			}
			else if (currentState == EtherCatState.EcStateOperational || currentState == EtherCatState.EcStateSafeOp)
			{
				if (!this._ethercatApi.TrySetState(device.SlaveNr, currentState))
				{
					throw new InvalidOperationException("Could not reset state.");
				}
			}
		}

		private bool ProcessNetworkDevice(ushort slaveNumber, string deviceType, bool dhcpEnabled,
			string ipAddress, string subnetMask, string gateway, FieldbusType fieldBusType)
		{
			bool stateChanged = false;

			// The DHCP flag is always written. Static addresses are written only when DHCP is off,
			// so with DHCP on the stored addresses stay as they were.
			this._ethercatApi.WriteDhcpEnabled(slaveNumber, dhcpEnabled);
			if (!dhcpEnabled)
			{
				this._ethercatApi.WriteIpAddress(slaveNumber, ipAddress);
				this._ethercatApi.WriteSubnetMask(slaveNumber, subnetMask);
				this._ethercatApi.WriteGateway(slaveNumber, gateway);
			}

			// Only device types containing "-MP-" have a selectable field bus. It is written, and
			// a reset requested, only when it differs from the current one.
			if (deviceType.Contains("-MP-"))
			{
				var currentFieldbus = this._ethercatApi.ReadRteConfiguration(slaveNumber);
				if (fieldBusType != currentFieldbus)
				{
					this._ethercatApi.WriteRteConfiguration(slaveNumber, fieldBusType);
					stateChanged = true;
				}
			}

			return stateChanged;
		}

		/// <summary>
		/// A key that is not present yields the default pair, whose Value is null. Keys match by
		/// exact, case-sensitive comparison.
		/// </summary>
		private static string GetParameterValue(IEnumerable<KeyValuePair<string, string>> parameters, string key)
		{
			return parameters.Safe().FirstOrDefault(i => i.Key.Equals(key)).Value;
		}
	}
}
