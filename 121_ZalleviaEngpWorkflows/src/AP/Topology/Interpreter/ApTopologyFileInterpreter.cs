/*
 * Base class for schema-specific interpreters that turn UTF-8 JSON bytes into an ApTopology and a
 * file version. The first read of either FileVersion or Topology deserializes the bytes into
 * TTopologyFile and asks the subclass for the devices and the version. Both values are then cached
 * for later reads.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;

namespace Zallevia.Engp.Workflows.AP.Topology.Interpreter
{
    internal abstract class ApTopologyFileInterpreter<TTopologyFile> : IApTopologyFileInterpreter
    {
        private readonly byte[] _apTopologyFileBytes;
        private bool _parsed;
        private ApTopology _topology;
        private uint _fileVersion;

        protected ApTopologyFileInterpreter(byte[] apTopologyFileBytes)
        {
            // Null bytes are rejected here, while invalid JSON surfaces only on the first property
            // access.
            _apTopologyFileBytes = apTopologyFileBytes ?? throw new ArgumentNullException(nameof(apTopologyFileBytes));
        }

        public uint FileVersion
        {
            get
            {
                if (!_parsed)
                    Parse();
                return _fileVersion;
            }
        }

        public ApTopology Topology
        {
            get
            {
                if (!_parsed)
                    Parse();
                return _topology;
            }
        }

        private void Parse()
        {
            var jsonFile = Encoding.UTF8.GetString(_apTopologyFileBytes);
            var topologyFile = JsonConvert.DeserializeObject<TTopologyFile>(jsonFile);
            
            var apTopologyDevices = GetApTopologyDevices(topologyFile);
            // The master is resolved from the subclass's devices, so it is null when no device has
            // only Out connectors.
            var apMasterDevice = ApTopologyHelper.ResolveApMasterDevice(apTopologyDevices);
            _topology = new ApTopology(apMasterDevice, apTopologyDevices);
            _fileVersion = GetFileVersion(topologyFile);

            // Set last, so if any step above throws, the next property access parses again.
            _parsed = true;
        }

        protected abstract uint GetFileVersion(TTopologyFile topologyFile);
        protected abstract IReadOnlyList<ApTopologyDevice> GetApTopologyDevices(TTopologyFile topologyFile);
    }
}
