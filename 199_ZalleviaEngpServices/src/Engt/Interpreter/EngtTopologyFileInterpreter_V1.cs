/*
 * Turns a version 1 topology file into a tree of EngtDevice objects rooted at the gateway.
 * GetDevice deserializes the JSON into the generated EngtTopologyFile_v1 model on first use and
 * caches the result. ParseTopology builds the gateway at logic address 0. Each downstream
 * interface becomes a NetworkInterface holding the devices behind it. Each of those devices gets a
 * single interface pointing back along that link. ParseTechnologyType maps the file's tech type
 * strings onto the TechnologyType enum.
 */
namespace Zallevia.Engp.Services.Engt.Interpreter
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Zallevia.Engp.Contract;
    using Zallevia.Engt.Contract.EngtTopology;
    using Zallevia.Engt.Contract.EngtTopology.Interpreter;
    using Zallevia.Plugin.CPX_AP.DeviceDescription.Generated;
    using Newtonsoft.Json;
    using EngtDevice = Zallevia.Engt.Contract.EngtTopology.EngtDevice;
    using EngtVersion = Zallevia.Engt.Contract.EngtTopology.EngtVersion;

    /// <inheritdoc cref="IEngtTopologyFileInterpreter" />
    public class EngtTopologyFileInterpreter_V1 : IEngtTopologyFileInterpreter
    {
        /// <summary>
        /// The raw file is kept and parsed lazily, so constructing the interpreter never fails on
        /// bad content.
        /// </summary>
        private readonly byte[] _engtTopologyFileBytes;

        /// <summary>
        /// _parsed is set only after Parse returns. If parsing throws, the flag stays false and the
        /// next GetDevice call parses again.
        /// </summary>
        private bool _parsed = false;
        private EngtDevice _gatewayDevice = null;

        /// <inheritdoc />
        public EngtTopologyFileInterpreter_V1(byte[] engtTopologyFile_V1)
        {
            _engtTopologyFileBytes = engtTopologyFile_V1 ?? throw new ArgumentNullException(nameof(engtTopologyFile_V1));
        }

        /// <inheritdoc />
        public EngtDevice GetDevice()
        {
            // Later calls return the same cached EngtDevice instance, so changes a caller makes to
            // it are seen by every later caller.
            if (!_parsed)
            {
                _gatewayDevice = Parse(_engtTopologyFileBytes);
                _parsed = true;
            }

            return _gatewayDevice;
        }

        internal static EngtDevice Parse(byte[] engtTopologyFileBytes)
        {
            EngtTopologyFile_v1 topologyFile = ParseTopologyFileBytes(engtTopologyFileBytes);

            return ParseTopology(topologyFile);
        }

        /// <summary>
        /// StreamReader detects a byte order mark and otherwise reads UTF-8. This matches how the
        /// factory reads the version, so both see the same text.
        /// </summary>
        internal static EngtTopologyFile_v1 ParseTopologyFileBytes(byte[] topologyFileBytes)
        {
            using (StreamReader streamReader = new StreamReader(new MemoryStream(topologyFileBytes)))
            {
                return JsonConvert.DeserializeObject<EngtTopologyFile_v1>(streamReader.ReadToEnd());
            }
        }

        internal static EngtDevice ParseTopology(EngtTopologyFile_v1 topologyFile)
        {
            // The gateway is the root of the tree and always gets logic address 0. Downstream
            // devices take their logic addresses from the file.
            const ushort gatewayDeviceLogicAddress = 0;

            // Any ENGP version that fails to parse, on the gateway or on any device, throws
            // NotSupportedException and aborts the whole topology.
            EngtDevice gatewayDevice = GetEngtDevice(topologyFile.EngtGateway, gatewayDeviceLogicAddress);

            // Only devices connected to Downstream Interfaces are connected to the Gateway:
            gatewayDevice.Interfaces = GetNetworkInterfaces(topologyFile.DownstreamInterfaces).AsReadOnly();

            return gatewayDevice;
        }

        private static List<NetworkInterface> GetNetworkInterfaces(DownstreamInterfaces downstreamInterfaces)
        {
            var networkInterfaces = new List<NetworkInterface>();

            // Interfaces keep the order of InterfaceList in the file.
            foreach (DownstreamInterface downstreamInterface in downstreamInterfaces.InterfaceList)
            {
                // The interface's technology type is parsed again in GetDownstreamTopology. Both
                // calls use the same string, so the values match.
                NetworkInterface networkInterface = new()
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
            // These two values are worked out once per interface and shared by every device on it.
            ushort downstreamInterfaceId = (ushort)downstreamInterface.Interface.InterfaceId;
            TechnologyType downstreamInterfaceTechnologyType = ParseTechnologyType(downstreamInterface.Interface.TechType);

            var downstreamTopology = new List<EngtDevice>();

            foreach (Plugin.CPX_AP.DeviceDescription.Generated.EngtDevice generatedEngtDevice in downstreamInterface.EngtDevices.EngtDeviceList)
            {
                // Each device's logic address comes from its own Addresses entry, not from the
                // interface's gateway address map.
                EngtDevice engtDevice = GetEngtDevice(generatedEngtDevice.Device, (ushort)generatedEngtDevice.Addresses.LogicAddress);

                string techAddress = generatedEngtDevice.Addresses.TechAddress;

                // Each downstream device gets exactly one interface: the same InterfaceId and
                // TechnologyType as the gateway's interface, but its own TechAddress and logic
                // address. A device thus records the link it is reached through.
                engtDevice.Interfaces = new List<NetworkInterface>()
                {
                    new NetworkInterface
                    {
                        InterfaceId = downstreamInterfaceId,
                        TechAddress = techAddress,
                        LogicAddress = engtDevice.LogicAddress,
                        TechnologyType = downstreamInterfaceTechnologyType
                    }
                }.AsReadOnly();

                downstreamTopology.Add(engtDevice);
            }

            return downstreamTopology;
        }

        private static EngtDevice GetEngtDevice(DeviceInfo deviceInfo, ushort logicAddress)
        {
            // TryParseEngpVersion checks the version string. On success the stored EngpVersion is
            // the parsed value's ToString, not the raw text from the file.
            if (!EngpVersionHelper.TryParseEngpVersion(deviceInfo.EngpVersion, out EngpVersion parsedEngpVersioin))
            {
                throw new NotSupportedException($"Failed to parse ENGP version: {deviceInfo.EngpVersion}.");
            }

            EngtDevice engtDevice = new()
            {
                LogicAddress = logicAddress,
                BufferSize = (uint)deviceInfo.BufferSize,
                EngpVersion = parsedEngpVersioin.ToString(),
                EngtVersion = GetEngtTopologyEngtVersion(deviceInfo.EngtVersion),
                IsEngtGateway = deviceInfo.IsEngtGateway,
                ZalleviaPartNumberDevice = deviceInfo.ZalleviaPartNumberDevice,
                ZalleviaProductKey = deviceInfo.ZalleviaProductKey,
                OrderCode = deviceInfo.OrderCode
            };

            return engtDevice;
        }

        /// <summary>
        /// Only Major and Minor are carried over, each cast to ushort.
        /// </summary>
        private static EngtVersion GetEngtTopologyEngtVersion(Plugin.CPX_AP.DeviceDescription.Generated.EngtVersion generatedEngtVersion)
        {
            return new EngtVersion
            {
                Major = (ushort)generatedEngtVersion.Major,
                Minor = (ushort)generatedEngtVersion.Minor
            };
        }

        /// <summary>
        /// Matching ignores case, so "pn", "PN" and "Pn" all give TechnologyType.Pn.
        /// </summary>
        internal static TechnologyType ParseTechnologyType(string techType)
        {
            if ("None".Equals(techType, StringComparison.OrdinalIgnoreCase))
            {
                return TechnologyType.None;
            }

            if ("Ap".Equals(techType, StringComparison.OrdinalIgnoreCase))
            {
                return TechnologyType.Ap;
            }

            if ("BsdSockHandle".Equals(techType, StringComparison.OrdinalIgnoreCase))
            {
                return TechnologyType.BsdSockHandle;
            }

            if ("Ec".Equals(techType, StringComparison.OrdinalIgnoreCase))
            {
                return TechnologyType.Ec;
            }

            if ("FreeRtosSockHandle".Equals(techType, StringComparison.OrdinalIgnoreCase))
            {
                return TechnologyType.FreeRtosSockHandle;
            }

            if ("Misc16bit".Equals(techType, StringComparison.OrdinalIgnoreCase))
            {
                return TechnologyType.Misc16bit;
            }

            if ("Misc32bit".Equals(techType, StringComparison.OrdinalIgnoreCase))
            {
                return TechnologyType.Misc32bit;
            }

            if ("Pn".Equals(techType, StringComparison.OrdinalIgnoreCase))
            {
                return TechnologyType.Pn;
            }

            if ("Socket".Equals(techType, StringComparison.OrdinalIgnoreCase))
            {
                return TechnologyType.Socket;
            }

            // Any other string, including null or an empty one, reaches this throw, because Equals
            // with a null argument returns false.
            throw new System.ArgumentException("Unknown technology type: techType");
        }
    }
}
