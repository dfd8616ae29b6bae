/*
 * Wraps one trace data value as a pair of strings, its display text and its raw value text, for
 * Json.NET output. A null source leaves both strings null. Both members are always written because
 * null values are included.
 */
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Newtonsoft.Json;

namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.TraceResults.Helpers
{
    /// <summary>
    /// Class to provide <see cref="IDataValue"/> serialisation.
    /// </summary>
    public class TraceChannelValueJsonContainer
    {
        public TraceChannelValueJsonContainer(IDataValue traceChannelValue)
        {
            Value = traceChannelValue?.DisplayText;
            RawValue = traceChannelValue?.RawValueText;
        }

        /// <summary>
        /// The parameterless constructor leaves both strings null, so an instance can also be
        /// created empty and filled in later.
        /// </summary>
        public TraceChannelValueJsonContainer()
        {
        }

        [JsonProperty("Value", NullValueHandling = NullValueHandling.Include)]
        public string Value { get; set; }
        [JsonProperty("RawValue", NullValueHandling = NullValueHandling.Include)]
        public string RawValue { get; set; }
    }
}
