/*
 * Flattens one recorded trace channel into a JSON-serialisable shape for Json.NET: its id, name,
 * unit, value type, address, computed flag and values. Null members of the source are tolerated
 * through null propagation. A null source channel gives an id of -1 and null elsewhere. The
 * parameterless constructor leaves every property at its default, so an instance can also be
 * created empty and filled in by a deserialiser.
 */
using System.Linq;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Newtonsoft.Json;

namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.TraceResults.Helpers
{
    /// <summary>
    /// Class to provide <see cref="ITraceRecordChannel"/> serialisation.
    /// </summary>
    public class TraceChannelJsonContainer
    {
        /// <param name="traceChannelResult"></param>
        public TraceChannelJsonContainer(ITraceRecordChannel traceChannelResult)
        {
            Name = traceChannelResult?.Name;
            Unit = traceChannelResult?.Unit;
            // -1 marks the case where there is no source channel, because the property is a
            // non-nullable int.
            ChannelId = traceChannelResult?.ChannelId ?? -1;
            DataType = traceChannelResult?.ValueType?.ToString();
            // DotNetDataType is filled from the same ValueType text as DataType, so both serialise
            // to the same string.
            DotNetDataType = traceChannelResult?.ValueType?.ToString();
            ParameterAddress = traceChannelResult?.Address;
            // The flag is either true or null, never false. Because null is ignored in the JSON, a
            // channel that is not computed simply has no IsComputed member.
            IsComputed = traceChannelResult is IComputedTraceRecordChannel ? true : (bool ?)null;
            // Select is deferred, so the value containers are built when the serialiser enumerates
            // Values, and again on each later enumeration.
            Values = traceChannelResult?.Values?.Select(x => new TraceChannelValueJsonContainer(x));
        }

        public TraceChannelJsonContainer()
        {
        }

        [JsonProperty("ChannelId", NullValueHandling = NullValueHandling.Include)]
        public int ChannelId { get; set; }
        [JsonProperty("Name", NullValueHandling = NullValueHandling.Include)]
        public string Name { get; set; }
        [JsonProperty("Unit", NullValueHandling = NullValueHandling.Ignore)]
        public string Unit { get; set; }
        [JsonProperty("IsComputed", NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsComputed { get; set; }

        /// <summary>
        /// Include writes "Values": null when the source had no channel or no values, rather than
        /// dropping the member.
        /// </summary>
        [JsonProperty("Values", NullValueHandling = NullValueHandling.Include)]
        public System.Collections.Generic.IEnumerable<TraceChannelValueJsonContainer> Values { get; set; }

        [JsonProperty("Address", NullValueHandling = NullValueHandling.Ignore)]
        public string ParameterAddress { get; set; }
        [JsonProperty("DataType", NullValueHandling = NullValueHandling.Ignore)]
        public string DataType{ get; set; }

        [JsonProperty("DotNetDataType", NullValueHandling = NullValueHandling.Ignore)]
        public string DotNetDataType { get; set; }
    }
}
