/*
 * Holds a set of firmware streams, each with zero or more offset mappings, and exposes them as
 * stream and mapping-array pairs. Every add helper records the stream in the set, so a stream with
 * no mappings is still listed, while mappings go into a per-stream multi-map. Reads use the same
 * per-stream lookup: a stream without mappings yields an empty array, and each returned mapping
 * array is a new copy.
 */
#region Using Directives

using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Zallevia.Engp.Factory.Methods.FirmwareUpdate;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Collections;

#endregion

namespace Zallevia.Engp.Workflows.FirmwareUpdate
{
    public abstract class FirmwareUpdatePackageBase : IEnumerable<(Stream firmwareStream, FirmwareOffsetMapping[] mappings)>
    {
        /// <summary>
        /// Streams compare by reference, so adding the same instance again leaves the set unchanged
        /// while its mappings still accumulate.
        /// </summary>
        private readonly HashSet<Stream> _firmwareStreams = new HashSet<Stream>();
        private readonly MultiDictionary<Stream, FirmwareOffsetMapping> _mappings = new MultiDictionary<Stream, FirmwareOffsetMapping>();

        protected void DoAdd(Stream firmwareStream)
        {
            _firmwareStreams.Add(firmwareStream);
        }

        protected void DoAdd(Stream firmwareStream, FirmwareOffsetMapping mapping)
        {
            _firmwareStreams.Add(firmwareStream);
            _mappings.Add(firmwareStream, mapping);
        }

        protected void DoAddRange(Stream firmwareStream, IEnumerable<FirmwareOffsetMapping> mappings)
        {
            _firmwareStreams.Add(firmwareStream);
            foreach (FirmwareOffsetMapping mapping in mappings.Safe())
            {
                _mappings.Add(firmwareStream, mapping);
            }
        }

        public Stream[] GetFirmwareStreams() => _firmwareStreams.ToArray();

        public FirmwareOffsetMapping[] GetMappings(Stream firmwareStream)
        {
            // The cast exposes the per-stream lists for TryGetValue; an unknown stream gives an
            // empty array, not null.
            return ((Dictionary<Stream, List<FirmwareOffsetMapping>>)_mappings).TryGetValue(firmwareStream, out List<FirmwareOffsetMapping> mappings) ? mappings.ToArray() : System.Array.Empty<FirmwareOffsetMapping>();
        }

        public IEnumerator<(Stream firmwareStream, FirmwareOffsetMapping[] mappings)> GetEnumerator() => GetItems().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Walks the stream set lazily, so an enumeration includes the adds made before it starts;
        /// adding a stream while it runs makes the HashSet enumerator throw.
        /// </summary>
        private IEnumerable<(Stream firmwareStream, FirmwareOffsetMapping[] mappings)> GetItems()
        {
            foreach (Stream firmwareStream in _firmwareStreams)
            {
                if (((Dictionary<Stream, List<FirmwareOffsetMapping>>)_mappings).TryGetValue(firmwareStream, out List<FirmwareOffsetMapping> mappings))
                {
                    yield return (firmwareStream, mappings.ToArray());
                }
                else
                {
                    yield return (firmwareStream, System.Array.Empty<FirmwareOffsetMapping>());
                }
            }
        }
    }
}
