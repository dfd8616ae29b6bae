/*
 * Wraps an EtherNet/IP API with device-specific reads and writes of CIP attributes, each addressed
 * by a session key from RegisterSessionAsync. Strings such as the device name and type are moved
 * one byte per request. The IP address, mask and gateway share one 12-byte attribute, stored last
 * octet first. SaveParametersAsync runs a command and status handshake through WaitForStatusAsync.
 * Identity discoveries from the API are forwarded through IdentityDiscovered until Dispose
 * unsubscribes and disposes the API.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.EthernetIp;
using Zallevia.EthernetIp.Encapsulation;
using Zallevia.Network.Utils;

namespace Zallevia.FunctionTool.DeviceServices.EthernetIp
{
	public class EthernetIpServiceWrapper : IEthernetIpServiceWrapper, IDisposable
	{
		public event EventHandler<CipIdentityItemEventArgs> IdentityDiscovered;

		private readonly IEthernetIpApi _api;
		private readonly INetworkDeviceScout _networkDeviceScout;

		public EthernetIpServiceWrapper(IEthernetIpApi api, INetworkDeviceScout networkDeviceScout)
		{
			this._api = api ?? throw new ArgumentNullException("api");
			this._networkDeviceScout = networkDeviceScout ?? throw new ArgumentNullException("networkDeviceScout");
			// The handler is attached here and removed in Dispose. Without Dispose, the API keeps
			// this wrapper reachable.
			this._api.IdentityDiscovered += OnDeviceDiscovered;
		}

		public Task<List<CipIdentityItem>> ListDevicesAsync(string networkDeviceId, CancellationToken ct, int timeoutMs)
		{
			// The adapter id is turned into its multicast addresses, and the identity list request
			// is sent to those.
			return this._api.ListIdentityAsync(this._networkDeviceScout.GetMulticastAddresses(networkDeviceId), ct,
				timeoutMs);
		}

		public Task<string> RegisterSessionAsync(string ipaddress)
		{
			return this._api.RegisterSessionAsync(ipaddress);
		}

		/// <summary>
		/// Any failure while ending the session is swallowed, so the call never raises an
		/// exception.
		/// </summary>
		public async Task UnregisterSessionAsync(string sessionKey)
		{
			try
			{
				await this._api.UnRegisterSessionAsync(sessionKey);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Each byte is fetched with its own request, and only the first returned byte is kept. The
		/// loop reads 127 of the 128 bytes, so the last byte stays 0 and a terminator is always
		/// present.
		/// </summary>
		public async Task<string> ReadDeviceNameAsync(string sessionKey)
		{
			var nameBytes = new byte[128];
			for (int i = 0; i < nameBytes.Length - 1; i++)
			{
				nameBytes[i] =
					(await this._api.GetAttributeSingleAsync(sessionKey, 1025, 2243, i))
					.First();
			}

			return GetNullTerminatedString(nameBytes, Encoding.ASCII);
		}

		public async Task WriteDeviceNameAsync(string sessionKey, string newName)
		{
			var nameBytes = Encoding.ASCII.GetBytes(newName);
			// Exactly 127 bytes are always written. Shorter names are padded with zeros, and names
			// longer than 127 ASCII bytes are cut off.
			for (int i = 0; i < 127; i++)
			{
				var tempValue = new[] { (byte)(i < nameBytes.Length ? nameBytes[i] : 0) };
				await this._api.SetAttributeSingleAsync(sessionKey, 1025, 2243, i, tempValue);
			}
		}

		public async Task<string> ReadDeviceTypeAsync(string sessionKey)
		{
			var nameBytes = new byte[50];
			// The same pattern as the name, but with a 50-byte buffer, so at most 49 characters
			// are read.
			for (int i = 0; i < nameBytes.Length - 1; i++)
			{
				nameBytes[i] =
					(await this._api.GetAttributeSingleAsync(sessionKey, 1025, 2019, i))
					.First();
			}

			return GetNullTerminatedString(nameBytes, Encoding.ASCII);
		}

		public async Task<int> ReadPartnumberAsync(string sessionKey)
		{
			var value = await this._api.GetAttributeSingleAsync(sessionKey, 1025, 2018, 0);
			// The response must hold at least 4 bytes, which are read in the machine's byte order.
			return BitConverter.ToInt32(value, 0);
		}
		public async Task<FieldbusType> ReadRteConfigurationAsync(string sessionKey)
		{
			var value = await this._api.GetAttributeSingleAsync(sessionKey, 1025, 3647, 0);
			return FieldbusTypeUtils.GetFieldBusTypeFromRteConfiguration(BitConverter.ToInt32(value, 0));
		}

		private string GetNullTerminatedString(byte[] buffer, Encoding encoding)
		{
			// The text stops at the first zero byte, or uses the whole buffer if there is none. A
			// zero first byte gives null rather than an empty string.
			int terminatorIndex = Array.IndexOf(buffer, (byte)0);
			int lengthToUse = terminatorIndex >= 0 ? terminatorIndex : buffer.Length;
			if (lengthToUse <= 0) return null;
			return encoding.GetString(buffer, 0, lengthToUse);
		}
		public Task WriteRteConfigurationAsync(string sessionKey, FieldbusType value)
		{
			var bytes = FieldbusTypeUtils.GetRteConfigurationFromFieldBusType(value);
			return this._api.SetAttributeSingleAsync(sessionKey, 1025, 3647, 0, bytes);
		}

		public async Task<string> ReadProductNameAsync(string sessionKey)
		{
			var bytes = await this._api.GetAttributeSingleAsync(sessionKey, 1, 1, 7);
			// The whole response is decoded, including any trailing zero bytes.
			return Encoding.ASCII.GetString(bytes);
		}

		public async Task<string> ReadIpAddressAsync(string sessionKey)
		{
			var identityBytes = await this._api.GetAttributeSingleAsync(sessionKey, 0xF5, 1, 5);
			return $"{identityBytes[3]}.{identityBytes[2]}.{identityBytes[1]}.{identityBytes[0]}";
		}

		public async Task<string> ReadSubnetMaskAsync(string sessionKey)
		{
			var identityBytes = await this._api.GetAttributeSingleAsync(sessionKey, 0xF5, 1, 5);
			return $"{identityBytes[7]}.{identityBytes[6]}.{identityBytes[5]}.{identityBytes[4]}";
		}

		public async Task<string> ReadGatewayAsync(string sessionKey)
		{
			var identityBytes = await this._api.GetAttributeSingleAsync(sessionKey, 0xF5, 1, 5);
			return $"{identityBytes[11]}.{identityBytes[10]}.{identityBytes[9]}.{identityBytes[8]}";
		}

		public async Task<bool> ReadDhcpEnabledAsync(string sessionKey)
		{
			var identityBytes = await this._api.GetAttributeSingleAsync(sessionKey, 0xF5, 1, 3);
			// DHCP is bit 0x02 of the first byte of attribute 3.
			return (identityBytes[0] & 0x02) != 0;
		}

		public async Task WriteDhcpEnabledAsync(string sessionKey, bool enabled)
		{
			// The attribute is read first and written back whole, so only the DHCP bit changes.
			// 0xFD clears just that bit.
			var identityBytes = await this._api.GetAttributeSingleAsync(sessionKey, 0xF5, 1, 3);
			if (enabled)
			{
				identityBytes[0] |= 0x02;
			}
			else
			{
				identityBytes[0] &= 0xFD;
			}

			await this._api.SetAttributeSingleAsync(sessionKey, 0xF5, 1, 3, identityBytes);
		}

		public Task ResetDeviceAsync(string sessionKey)
		{
			// Writing the value 1 to this attribute triggers the reset. The task finishes once the
			// write completes.
			var valueBytes = BitConverter.GetBytes((uint)1);
			return this._api.SetAttributeSingleAsync(sessionKey, 1025, 1000, 0, valueBytes);
		}

		public async Task<string> ReadMacAddressAsync(string sessionKey)
		{
			var mac = new byte[6];
			// Class 0x401 is 1025 written in hex. A missing or empty response for any byte stops
			// the read with an exception. The result looks like "00-1A-2B-3C-4D-5E".
			for (int i = 0; i < 6; i++)
			{
				var raw = await this._api.GetAttributeSingleAsync(sessionKey, 0x401, 0x80B, i);
				if (raw == null || raw.Length < 1)
					throw new InvalidOperationException($"Failed to read MAC byte at attributeId {i}");
				mac[i] = raw[0];
			}
			return string.Join("-", mac.Select(b => b.ToString("X2")));
		}

		/// <summary>
		/// Returns 0 on success, the status if the device was busy or never reached state 2 (-1 if
		/// that status is 0), and -1 if the save reported a non-zero result.
		/// </summary>
		public async Task<int> SaveParametersAsync(string sessionKey)
		{
			try
			{
				// A save starts only when the status reads 0. Any other status is returned as is.
				var parameterSetStatus = await ReadParameterSetStatusAsync(sessionKey);
				if (parameterSetStatus != 0)
				{
					return parameterSetStatus;
				}

				var saveCommand = BitConverter.GetBytes((uint)1);
				await this._api.SetAttributeSingleAsync(sessionKey, 1025, 1018, 0, saveCommand);

				// Up to 20 polls 250 ms apart, about 5 seconds, wait for status 2 after the save
				// command.
				parameterSetStatus = await WaitForStatusAsync(sessionKey, 2,
					ReadParameterSetStatusAsync, 20, 250);
				if (parameterSetStatus != 2)
				{
					return parameterSetStatus == 0 ? -1 : parameterSetStatus;
				}

				var returnValue = await ReadParameterSetReturnValueAsync(sessionKey);
				if (returnValue != 0)
				{
					return -1;
				}

				return 0;
			}
			finally
			{
				// This runs on every exit, including the early returns and exceptions. It sets the
				// command back to 0 and waits up to about 5 seconds for the status to return to 0,
				// without checking the outcome.
				var idleCommand = BitConverter.GetBytes((uint)0);
				await this._api.SetAttributeSingleAsync(sessionKey, 1025, 1018, 0, idleCommand);
				await WaitForStatusAsync(sessionKey, 0, ReadParameterSetStatusAsync, 20, 250);
			}
		}

		public async Task WriteNetworkSettingsAsync(string sessionKey, string ipAddress, string subnetMask, string gateway)
		{
			// The current attribute is read and patched so that any bytes past index 11 are kept.
			// Each address must have four dot-separated parts from 0 to 255, or Parse or the
			// indexing throws.
			var bytes = await this._api.GetAttributeSingleAsync(sessionKey, 0xF5, 1, 5);
			var ipAddressBytes = ipAddress.Split('.').Select(byte.Parse).ToArray();
			bytes[0] = ipAddressBytes[3];
			bytes[1] = ipAddressBytes[2];
			bytes[2] = ipAddressBytes[1];
			bytes[3] = ipAddressBytes[0];
			var subnetMaskBytes = subnetMask.Split('.').Select(byte.Parse).ToArray();
			bytes[4] = subnetMaskBytes[3];
			bytes[5] = subnetMaskBytes[2];
			bytes[6] = subnetMaskBytes[1];
			bytes[7] = subnetMaskBytes[0];
			var gatewayBytes = gateway.Split('.').Select(byte.Parse).ToArray();
			bytes[8] = gatewayBytes[3];
			bytes[9] = gatewayBytes[2];
			bytes[10] = gatewayBytes[1];
			bytes[11] = gatewayBytes[0];
			await this._api.SetAttributeSingleAsync(sessionKey, 0xF5, 1, 5, bytes);
		}

		private async Task<int> ReadParameterSetStatusAsync(string sessionKey)
		{
			var ret = await this._api.GetAttributeSingleAsync(sessionKey, 1025, 1019, 0);
			// An empty response counts as status 0.
			return ret.Length == 0 ? 0 : ret[0];
		}

		private async Task<int> ReadParameterSetReturnValueAsync(string sessionKey)
		{
			var ret = await this._api.GetAttributeSingleAsync(sessionKey, 1025, 1021, 0);
			return ret.Length == 0 ? 0 : ret[0];
		}

		/// <summary>
		/// Returns the last status read, which equals expectedState only on success. A delay
		/// follows every miss, including the last one. With maxAttempts at 0 it returns 0 without
		/// polling.
		/// </summary>
		private async Task<int> WaitForStatusAsync(string sessionKey, int expectedState, Func<string, Task<int>> statusFunc,
			int maxAttempts = 20, int delayMs = 250)
		{
			int status = 0;
			for (int attempt = 0; attempt < maxAttempts; attempt++)
			{
				status = await statusFunc(sessionKey);
				if (status == expectedState) break;
				await Task.Delay(delayMs);
			}
			return status;
		}

		private void OnDeviceDiscovered(object sender, CipIdentityItemEventArgs e)
		{
			// The event is re-raised with the API's original sender.
			this.IdentityDiscovered?.Invoke(sender, e);
		}

		/// <summary>
		/// The cast throws unless the API also implements IDisposable.
		/// </summary>
		public void Dispose()
		{
			this._api.IdentityDiscovered -= OnDeviceDiscovered;
			((IDisposable)this._api).Dispose();
		}
	}
}
