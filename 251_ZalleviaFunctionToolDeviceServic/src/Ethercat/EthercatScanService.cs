/*
 * Scans one network adapter for EtherCAT slaves and reports each as a device. ScanDevicesAsync
 * opens the wrapper and walks the slave list, calling ProcessSlave for each one. ProcessSlave
 * briefly puts each slave into PreOp to read its identity and network data, then restores its
 * earlier state. ScanCallback turns those values into a Device whose connection string parameters
 * are the ones EthercatCommunicationSettingsFunction later reads back. All of the work runs
 * synchronously on the calling thread.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.DeviceServices;
using Zallevia.Ethercat.DotNet;
using log4net;

namespace Zallevia.FunctionTool.DeviceServices.Ethercat
{
	internal class EthercatScanService : IEthercatScanService
	{
		private static readonly ILog _logger = LogManager.GetLogger(typeof(EthercatScanService));

		private readonly IEthercatServiceWrapper _ethercatApi;

		public EthercatScanService(IEthercatServiceWrapper ethercatApi)
		{
			this._ethercatApi = ethercatApi;
		}

		/// <summary>
		/// The work runs synchronously, and a completed task is returned. If TryInit fails, the
		/// method returns with no devices found and does not call Close.
		/// </summary>
		public Task ScanDevicesAsync(string networkDeviceName, Action<IDevice> deviceFoundHandler,
			CancellationToken cancellationToken)
		{
			 if (!this._ethercatApi.TryInit(networkDeviceName)) return Task.CompletedTask;
			try
			{
				foreach (var slaveInfo in this._ethercatApi.GetSlaveInfos())
				{
					// Cancellation is checked before each slave, so a slave already being
					// processed is finished first.
					cancellationToken.ThrowIfCancellationRequested();
					ProcessSlave(slaveInfo, networkDeviceName, deviceFoundHandler);
				}
			}
			catch (Exception ex)
			{
				// Errors from any slave stop the whole scan after being logged. The finally block
				// still closes the wrapper.
				_logger.Error("Error during ethercat scan.", ex);
				throw;
			}
			finally
			{
				this._ethercatApi.Close();
			}

			return Task.CompletedTask;
		}

		private void ProcessSlave(SlaveInfo slaveInfo, string networkDevice, Action<IDevice> deviceFoundHandler)
		{
			// The state is saved before forcing PreOp so that Operational or SafeOp slaves are put
			// back afterwards.
			EtherCatState currentState = (EtherCatState)slaveInfo.State;
			if (!this._ethercatApi.TrySetState(slaveInfo.SlaveNr, EtherCatState.EcStatePreOp))
			{
				throw new InvalidOperationException($"Could not set state '{EtherCatState.EcStatePreOp}'.");
			}

			var deviceName = this._ethercatApi.ReadDeviceName(slaveInfo.SlaveNr);
			// The name stored on the device replaces the bus-reported name only when it is
			// non-empty. The SlaveInfo object itself is changed here.
			slaveInfo.Name = string.IsNullOrEmpty(deviceName) ? slaveInfo.Name : deviceName;
			var deviceType = this._ethercatApi.ReadDeviceType(slaveInfo.SlaveNr);
			var partNumber = this._ethercatApi.ReadPartNumber(slaveInfo.SlaveNr);
			var macAddress = this._ethercatApi.ReadMacAddress(slaveInfo.SlaveNr);

			bool dhcpEnabled = false;
			string ipAddress = null;
			string subnetMask = null;
			string gateway = null;
			// Types outside CMMT and EMCT keep DHCP false, null addresses and an EtherCAT field
			// bus. Only "-MP-" types have their field bus read from the device.
			string rteConfiguration = FieldbusType.Ethercat.ToString();
			if (deviceType.StartsWith("CMMT") || deviceType.StartsWith("EMCT"))
			{
				dhcpEnabled = _ethercatApi.ReadDhcpEnabled(slaveInfo.SlaveNr);
				ipAddress = _ethercatApi.ReadIpAddress(slaveInfo.SlaveNr);
				subnetMask = _ethercatApi.ReadSubnetMask(slaveInfo.SlaveNr);
				gateway = _ethercatApi.ReadGateway(slaveInfo.SlaveNr);
				if (deviceType.Contains("-MP-"))
				{
					rteConfiguration = _ethercatApi.ReadRteConfiguration(slaveInfo.SlaveNr).ToString();
				}
			}

			if (currentState == EtherCatState.EcStateOperational || currentState == EtherCatState.EcStateSafeOp)
			{
				if (!this._ethercatApi.TrySetState(slaveInfo.SlaveNr, currentState))
				{
					throw new InvalidOperationException("Could not reset state.");
				}
			}

			var device = ScanCallback(slaveInfo, deviceType, partNumber, dhcpEnabled, ipAddress, subnetMask, gateway,
				rteConfiguration, macAddress, networkDevice);
			// The handler is called only after the slave's state has been restored.
			deviceFoundHandler(device);
		}

		private IDevice ScanCallback(SlaveInfo slaveInfo, string deviceType, int partnumber, bool dhcpEnabled,
			string ipAddress, string subnetMask, string gateway, string rteConfiguration, string macAddress,
			string networkDevice)
		{
			var name = slaveInfo.Name;
			var descriptionBuilder = new StringBuilder();
			var parameters = new List<KeyValuePair<string, string>>
			{
				new KeyValuePair<string, string>("DeviceName", name),
				new KeyValuePair<string, string>("DeviceType", deviceType),
				new KeyValuePair<string, string>("Partnumber", partnumber.ToString()),
				new KeyValuePair<string, string>("ProtocolName",
					deviceType.Contains("-MP-") ? "Ethercat,Profinet,Ethernet" : "Ethercat"),
				new KeyValuePair<string, string>("FieldbusType", rteConfiguration),
				new KeyValuePair<string, string>("SlaveNumber", slaveInfo.SlaveNr.ToString()),
				new KeyValuePair<string, string>("DHCP", dhcpEnabled.ToString()),
				new KeyValuePair<string, string>("Subnetmask", subnetMask),
				new KeyValuePair<string, string>("Gateway", gateway),
			};

			// The description lists the first nine parameters as "Key:\tValue" lines, for example
			// "DHCP:\tFalse\n". The IP address is appended last because it is not a parameter.
			foreach (var valuePair in parameters)
			{
				descriptionBuilder.Append(valuePair.Key).Append(":\t").Append(valuePair.Value).Append("\n");
			}

			descriptionBuilder.Append("Address:").Append("\t").Append(ipAddress).Append("\n");

			parameters.AddRange(new[]
			{
				new KeyValuePair<string, string>("DeviceDescription", descriptionBuilder.ToString()),
				new KeyValuePair<string, string>("NetworkDeviceName", networkDevice),
				new KeyValuePair<string, string>("IpAddressConfigPossibility",
					deviceType.StartsWith("CMMT") ? "True" : "False"),
				new KeyValuePair<string, string>("IsDeviceNameSettingPossible", "True"),
				new KeyValuePair<string, string>("MAC", macAddress),
			});

			// The IP address becomes the connection string's value. The settings function reads it
			// back from there as the new address.
			var connectionStrings = new[]
			{
				new ConnectionString("Ethercat", "ECAT", ipAddress,
					parameters.ToArray())
			};

			Device device = new Device
			{
				Name = name,
				Type = deviceType,
				ConnectionStrings = connectionStrings
			};
			device.SetAdditionalInformation("Partnumber", partnumber.ToString());
			// The settings function shares this service's wrapper and gets the device it belongs
			// to, so it can read the SlaveNumber and NetworkDeviceName parameters later.
			device.AddDeviceFunction(new EthercatCommunicationSettingsFunction(this._ethercatApi, device));
			return device;
		}
	}
}
