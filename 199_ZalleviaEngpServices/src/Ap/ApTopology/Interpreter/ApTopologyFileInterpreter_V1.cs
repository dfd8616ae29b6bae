/*
 * Turns the bytes of a version 1 AP topology JSON file into a topology model with a flat node list
 * and a root node. Parsing is lazy: the first call to GetTopology or FileVersion deserializes the
 * whole file once. It builds the nodes in two passes over the device list and caches the model and
 * version for later calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Zallevia.Ap.Utilities.ApTopology.Interpreter.Generated;
using Zallevia.Engp.Contract.Services.Ap.ApTopology.ApTopologyService;
using Zallevia.Engp.Contract.Services.Ap.ApTopology.Interpreter;
using Newtonsoft.Json;
using ApTopologyModel = Zallevia.Engp.Contract.Services.Ap.ApTopology.ApTopologyService.ApTopology;

namespace Zallevia.Engp.Services.Ap.ApTopology.Interpreter
{
    public class ApTopologyFileInterpreter_V1 : IApTopologyFileInterpreter
    {
        private readonly byte[] _apTopologyFileBytes;

        private ApTopologyModel _topology;

        /// <summary>
        /// This is set only at the end of Parse, so a parse that throws leaves it false and the
        /// next access parses again from the unchanged bytes.
        /// </summary>
        private bool _parsed;

        private uint _fileVersion;

        public ApTopologyFileInterpreter_V1(byte[] apTopologyFile)
        {
            _apTopologyFileBytes = apTopologyFile ?? throw new ArgumentNullException(nameof(apTopologyFile));
        }

        /// <summary>
        /// Reading FileVersion on its own runs the full parse, including building the topology, so
        /// it throws for the same malformed files as GetTopology.
        /// </summary>
        public uint FileVersion
        {
            get
            {
                if (!_parsed)
                {
                    Parse();
                }

                return _fileVersion;
            }
            private set => _fileVersion = value;
        }

        public ApTopologyModel GetTopology()
        {
            if (!_parsed)
            {
                Parse();
            }

            return _topology;
        }

        private void Parse()
        {
            ApTopologyFile_v1 deserializedTopologyFile = null;

            // The reader detects the encoding from a byte order mark and falls back to UTF-8, so
            // it decodes the same bytes the same way the factory does.
            using (var fileStream = new MemoryStream(_apTopologyFileBytes))
            using (var reader = new StreamReader(fileStream))
            {
                deserializedTopologyFile = JsonConvert.DeserializeObject<ApTopologyFile_v1>(reader.ReadToEnd());
            }

            var topologyNodes = GetTopologyNodes(deserializedTopologyFile).ToList();

            _topology = new ApTopologyModel
            {
                AllNodes = new ReadOnlyCollection<ApTopologyNode>(topologyNodes),
                Root = GetTopologyRootNode(topologyNodes)
            };

            // This is assigned after the topology is built, so the model and the version are both
            // stored before _parsed marks them ready.
            FileVersion = (uint)deserializedTopologyFile.Description.FileVersion;

            _parsed = true;
        }

        private static ApTopologyNode GetTopologyRootNode(IEnumerable<ApTopologyNode> topologyNodes)
        {
            // The node with ManKaID 0 is taken as the root. If several nodes have it, the first in
            // file order wins, and if none has it, the result is default(ApTopologyNode).
            return topologyNodes.FirstOrDefault(x => x.ManKaID == 0);
        }

        private static IEnumerable<ApTopologyNode> GetTopologyNodes(ApTopologyFile_v1 topologyFile)
        {
            var topologyNodes = new List<ApTopologyNode>();

            // The first pass creates one node per device in file order, with no links set yet.
            foreach (var apDevice in topologyFile.ApDeviceList)
            {
                topologyNodes.Add(new ApTopologyNode
                {
                    KoKaAddress = (ushort)apDevice.KoKaAddress,
                    ManKaID = (uint)apDevice.ManKaID,
                    ModuleCode = (uint)apDevice.ModuleCode,
                    IsVisible = apDevice.Visible
                });
            }

            foreach (var item in topologyFile.ApDeviceList)
            {
                // Nodes are found by ManKaID, not by position. With duplicate IDs, the links of
                // every duplicate are written onto the first matching node, and each one
                // overwrites only the sides it sets.
                var index = topologyNodes.FindIndex(x => x.ManKaID == item.ManKaID);
                var tempNode = topologyNodes[index];

                // Each neighbour side is optional, and a null link leaves that side of the node
                // unchanged.
                if (item.RightNeighbor != null)
                {
                    tempNode.RightNeighbor = new ApTopologyNodeNeighbor
                    {
                        ManKaId = (uint)item.RightNeighbor.ManKaID,
                        CableLengthInMillimeter = (uint)item.RightNeighbor.CableLengthInMillimeter
                    };
                }

                if (item.LeftNeighbor != null)
                {
                    tempNode.LeftNeighbor = new ApTopologyNodeNeighbor
                    {
                        ManKaId = (uint)item.LeftNeighbor.ManKaID,
                        CableLengthInMillimeter = (uint)item.LeftNeighbor.CableLengthInMillimeter
                    };
                }

                if (item.UpLinkDevice != null)
                {
                    tempNode.UpLinkDevice = new ApTopologyNodeNeighbor
                    {
                        ManKaId = (uint)item.UpLinkDevice.ManKaID,
                        CableLengthInMillimeter = (uint)item.UpLinkDevice.CableLengthInMillimeter
                    };
                }

                if (item.DownLinkDevice != null)
                {
                    tempNode.DownLinkDevice = new ApTopologyNodeNeighbor
                    {
                        ManKaId = (uint)item.DownLinkDevice.ManKaID,
                        CableLengthInMillimeter = (uint)item.DownLinkDevice.CableLengthInMillimeter
                    };
                }

                // the node is a struct: the copy with its neighbours goes back into the list
                topologyNodes[index] = tempNode;
            }

            return topologyNodes;
        }

        private static ApTopologyNodeNeighbor CreateNeighbor(int manKaId, double cableLength)
        {
            return new ApTopologyNodeNeighbor
            {
                ManKaId = (uint)manKaId,
                CableLengthInMillimeter = (uint)cableLength
            };
        }
    }
}
