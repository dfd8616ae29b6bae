/*
 * Turns the bytes of an ENGT topology JSON file into an EngtDevice tree rooted at the gateway. The
 * factory reads Description.SchemaVersion and passes the bytes to the V1 interpreter only when
 * that version is 1; otherwise it returns null. The V1 interpreter deserializes the whole file on
 * the first GetDevice call and caches the result. It builds the gateway device at logic address 0
 * and attaches one NetworkInterface per downstream interface, each listing its devices. Every
 * downstream device gets a single interface copied from the interface it was found under.
 */
using Zallevia.Engp.Parser.Interface;
using Zallevia.Engp.Services.Workflows.Engt.Interpreter;
using Zallevia.Engt.Contract.EngtTopology;
using Zallevia.Engt.Interpreter;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using EngtDevice = Zallevia.Engt.Contract.EngtTopology.EngtDevice;
using EngtVersion = Zallevia.Engt.Contract.EngtTopology.EngtVersion;

namespace Zallevia.Engp.Workflows.Engt.Interpreter
{
	public class EngtTopologyFileInterpreterFactory : IEngtTopologyFileInterpreterFactory
	{
		private const string EngtTopologyFileDescriptionFieldName = "Description";
		private const string EngtTopologyFileSchemaVersionFieldName = "SchemaVersion";

		/// <summary>
		/// Throws for null input and passes on any error from reading the version. Only a readable
		/// file with a version other than 1 yields null; for example, SchemaVersion 2 returns null.
		/// </summary>
		public IEngtTopologyFileInterpreter CreateInterpreter(byte[] engtTopologyFile)
		{
			if (engtTopologyFile == null)
			{
				throw new ArgumentNullException(nameof(engtTopologyFile));
			}

			uint engtTopologyFileSchemaVersion = ParseEngtTopologyFileSchemaVersion(engtTopologyFile);

			if (engtTopologyFileSchemaVersion == 1)
			{
				return new EngtTopologyFileInterpreter_V1(engtTopologyFile);
			}

			return null;
		}

		private static uint ParseEngtTopologyFileSchemaVersion(byte[] engtTopologyFile)
		{
			// The bytes are read through a StreamReader that detects encoding, the same way the
			// V1 parser reads them.
			string json;
			using (var streamReader = new StreamReader(new MemoryStream(engtTopologyFile)))
			{
				json = streamReader.ReadToEnd();
			}
			// JObject.Parse throws for text that is not a JSON object. A missing Description makes
			// the second index act on null and throw, and a missing or non-numeric SchemaVersion
			// makes the uint cast throw.
			var jObject = JObject.Parse(json);
			var version = (uint)jObject[EngtTopologyFileDescriptionFieldName][EngtTopologyFileSchemaVersionFieldName];

			return version;
		}
	}

	internal class EngtTopologyFileInterpreter_V1 : IEngtTopologyFileInterpreter
	{
		private readonly byte[] _engtTopologyFileBytes;
		/// <summary>
		/// Set only after Parse returns. A parse that throws leaves it false, so the next GetDevice
		/// call parses the bytes again.
		/// </summary>
		private bool _parsed;
		private EngtDevice _gatewayDevice;

		public EngtTopologyFileInterpreter_V1(byte[] engtTopologyFile_V1)
		{
			_engtTopologyFileBytes = engtTopologyFile_V1 ?? throw new ArgumentNullException(nameof(engtTopologyFile_V1));
		}

		public EngtDevice GetDevice()
		{
			if (!_parsed)
			{
				_gatewayDevice = Parse(_engtTopologyFileBytes);
				_parsed = true;
			}

			return _gatewayDevice;
		}

		/// <summary>
		/// Works in two stages: JSON text becomes the generated V1 model, and that model becomes
		/// the contract EngtDevice types.
		/// </summary>
		internal static EngtDevice Parse(byte[] engtTopologyFileBytes)
		{
			EngtTopologyFile_v1 engtDevice = ParseTopologyFileBytes(engtTopologyFileBytes);
			EngtDevice gatewayEngtDevice = ParseTopology(engtDevice);
			return gatewayEngtDevice;
		}

		internal static EngtTopologyFile_v1 ParseTopologyFileBytes(byte[] topologyFileBytes)
		{
			EngtTopologyFile_v1 topologyFile_V1;
			using (var streamReader = new StreamReader(new MemoryStream(topologyFileBytes)))
			{
				string topology_JSON = streamReader.ReadToEnd();
				// Under Json.NET's default settings, JSON properties with no matching member are
				// ignored rather than rejected.
				topologyFile_V1 = JsonConvert.DeserializeObject<EngtTopologyFile_v1>(topology_JSON);
			}

			return topologyFile_V1;
		}

		internal static EngtDevice ParseTopology(EngtTopologyFile_v1 topologyFile)
		{
			// The gateway always gets logic address 0. Its Interfaces are then replaced by the
			// downstream interfaces, so they describe the links below it.
			var engtGateway = GetEngtDevice(topologyFile.EngtGateway, 0);
			engtGateway.Interfaces = GetNetworkInterfaces(topologyFile.DownstreamInterfaces).AsReadOnly();
			return engtGateway;
		}

		private static List<NetworkInterface> GetNetworkInterfaces(DownstreamInterfaces downstreamInterfaces)
		{
			var networkInterfaces = new List<NetworkInterface>();
			// Each entry becomes one interface that carries the gateway's own tech and logic
			// address on that link. The devices reachable through it are built by
			// GetDownstreamTopology.
			foreach (DownstreamInterface downstreamInterface in downstreamInterfaces.InterfaceList)
			{
				var networkInterface = new NetworkInterface
				{
					InterfaceId = (ushort)downstreamInterface.Interface.InterfaceId,
					TechAddress = downstreamInterface.Interface.EngtGatewayAddressMap.TechAddress,
					LogicAddress = (ushort)downstreamInterface.Interface.EngtGatewayAddressMap.LogicAddress,
					TechnologyType = ParseTechnologyType(downstreamInterface.Interface.TechType),
					Devices = GetDownstreamTopology(downstreamInterface).AsReadOnly()
				};

				networkInterfaces.Add(networkInterface);
			}

			return networkInterfaces;
		}

		private static List<EngtDevice> GetDownstreamTopology(DownstreamInterface downstreamInterface)
		{
			// Interface id and technology type are read once per interface and copied into each
			// device's single interface below.
			ushort interfaceId = (ushort)downstreamInterface.Interface.InterfaceId;
			TechnologyType techType = ParseTechnologyType(downstreamInterface.Interface.TechType);

			var engtDevices = new List<EngtDevice>();
			foreach (Engp.Services.Workflows.Engt.Interpreter.EngtDevice engtDevice in downstreamInterface.EngtDevices.EngtDeviceList)
			{
				ushort logicAddress = (ushort)engtDevice.Addresses.LogicAddress;
				// The device's logic address comes from the addresses entry beside it in the file,
				// not from its device info.
				var topologyDevice = GetEngtDevice(engtDevice.Device, logicAddress);
				string techAddress = engtDevice.Addresses.TechAddress;

				// Each device's only interface points back at the parent link, with the same
				// interface id and technology plus the device's own tech and logic address. For
				// example, a device on interface 3 with logic address 5 gets interface 3 at
				// address 5.
				topologyDevice.Interfaces = new List<NetworkInterface> {
					new NetworkInterface {
						InterfaceId = interfaceId,
						TechAddress = techAddress,
						LogicAddress = topologyDevice.LogicAddress,
						TechnologyType = techType
				} }.AsReadOnly();

				engtDevices.Add(topologyDevice);
			}

			return engtDevices;
		}

		private static EngtDevice GetEngtDevice(Engp.Services.Workflows.Engt.Interpreter.DeviceInfo deviceInfo, ushort logicAddress)
		{
			// An unparsable ENGP version string stops the whole topology parse with
			// NotSupportedException. A parsed version is stored through ToString, so the kept
			// string is the parser's form rather than the file's text.
			if (!EngpVersion.TryParse(deviceInfo.EngpVersion, out EngpVersion version))
			{
				throw new NotSupportedException($"Failed to parse ENGP version: {deviceInfo.EngpVersion}.");
			}

			return new EngtDevice()
			{
				LogicAddress = logicAddress,
				BufferSize = (uint)deviceInfo.BufferSize,
				EngpVersion = version.ToString(),
				EngtVersion = GetEngtTopologyEngtVersion(deviceInfo.EngtVersion),
				IsEngtGateway = deviceInfo.IsEngtGateway,
				ZalleviaPartNumberDevice = deviceInfo.ZalleviaPartNumberDevice,
				ZalleviaProductKey = deviceInfo.ZalleviaProductKey,
				OrderCode = deviceInfo.OrderCode,
			};
		}

		private static EngtVersion GetEngtTopologyEngtVersion(Engp.Services.Workflows.Engt.Interpreter.EngtVersion generatedEngtVersion)
		{
			// Only Major and Minor are carried over, each narrowed to ushort.
			return new EngtVersion
			{
				Major = (ushort)generatedEngtVersion.Major,
				Minor = (ushort)generatedEngtVersion.Minor,
			};
		}

		internal static TechnologyType ParseTechnologyType(string techType)
		{
			// Matches one of nine names, ignoring case, so "ec", "EC" and "Ec" all give
			// TechnologyType.Ec. A null or unknown name reaches the throw at the end, which aborts
			// the whole parse.
			if ("None".Equals(techType, StringComparison.OrdinalIgnoreCase))
			{
				return TechnologyType.None;
			}
			else if ("Ap".Equals(techType, StringComparison.OrdinalIgnoreCase))
			{
				return TechnologyType.Ap;
			}
			else if ("BsdSockHandle".Equals(techType, StringComparison.OrdinalIgnoreCase))
			{
				return TechnologyType.BsdSockHandle;
			}
			else if ("Ec".Equals(techType, StringComparison.OrdinalIgnoreCase))
			{
				return TechnologyType.Ec;
			}
			else if ("FreeRtosSockHandle".Equals(techType, StringComparison.OrdinalIgnoreCase))
			{
				return TechnologyType.FreeRtosSockHandle;
			}
			else if ("Misc16bit".Equals(techType, StringComparison.OrdinalIgnoreCase))
			{
				return TechnologyType.Misc16bit;
			}
			else if ("Misc32bit".Equals(techType, StringComparison.OrdinalIgnoreCase))
			{
				return TechnologyType.Misc32bit;
			}
			else if ("Pn".Equals(techType, StringComparison.OrdinalIgnoreCase))
			{
				return TechnologyType.Pn;
			}
			else if ("Socket".Equals(techType, StringComparison.OrdinalIgnoreCase))
			{
				return TechnologyType.Socket;
			}

			throw new ArgumentException($"Unknown technology type: {techType}");
		}
	}
}
