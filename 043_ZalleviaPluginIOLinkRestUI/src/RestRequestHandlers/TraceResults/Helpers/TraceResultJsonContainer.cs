/*
 * Converts a trace record into the JSON shape used by both trace-result endpoints, in a short form
 * or a full form chosen by showFull. The short form carries the id, the two dates, the name, the
 * description and the channel count. The full form adds the culture name, the decimal separator,
 * the AddedToList flag, the trigger details and each channel as a TraceChannelJsonContainer. Dates
 * and the pre-trigger time are formatted with the adjusted current culture, and Language and
 * DecimalSeparator report that same culture. Members marked Ignore are left out of the JSON when
 * null, so the short form does not mention the full-form members at all.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Common.Extensions;
using Newtonsoft.Json;

namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.TraceResults.Helpers
{
    /// <summary>
    /// Class to provide <see cref="ITraceRecord"/> serialisation.
    /// </summary>
    public class TraceResultJsonContainer
    {
        public TraceResultJsonContainer()
        {
        }
       
        /// <param name="traceResult"></param>
        /// <param name="showFull"></param>
        /// <param name="addedToList"></param>
        public TraceResultJsonContainer(ITraceRecord traceResult, bool showFull, bool? addedToList = null)
        {
            // The culture is taken per instance, so the date text follows the current culture of
            // the thread that builds the container.
            var culture = System.Globalization.CultureInfo.CurrentCulture;
            culture = culture.GetNonConflictingCultureInfoInNumberFormatInfo();

            // A null record gives Guid.Empty, because Id is not nullable and is always serialised.
            Id = traceResult?.Id ?? Guid.Empty;
            // ImportDate is taken from CreationDateTime, and CreationDate is taken from
            // RecordingDateTime.
            ImportDate = traceResult?.CreationDateTime.ToString(culture);
            CreationDate = traceResult?.RecordingDateTime.ToString(culture);
            Name = traceResult?.Name;
            Description = traceResult?.Description;
            // The count is 0 both for a null record and for a record without a channel collection.
            ChannelCount = traceResult?.TraceRecordChannels?.Count ?? 0;          
            if (showFull)
            {
                Language = culture.Name;
                DecimalSeparator = culture.NumberFormat.NumberDecimalSeparator;
                AddedToList = addedToList;
                // The channel projection is deferred and runs when the serialiser enumerates it.
                Channels = traceResult?.TraceRecordChannels?.Select(x => new TraceChannelJsonContainer(x));
                PreTriggerTime = traceResult?.TraceRecordTrigger?.PreTriggerTime.ToString(culture);
                // With no trigger, all three trigger members stay null and are omitted from the
                // JSON.
                TriggerEvent= traceResult?.TraceRecordTrigger?.TriggerEvent.ToString();
                TriggerType = traceResult?.TraceRecordTrigger?.TriggerType.ToString();
            }
        }

        [JsonProperty("AddedToList", NullValueHandling = NullValueHandling.Ignore)]
        public bool? AddedToList { get; set; }
        [JsonProperty("Language", NullValueHandling = NullValueHandling.Ignore)]
        public string Language { get; set; }
        [JsonProperty("DecimalSeparator", NullValueHandling = NullValueHandling.Ignore)]
        public string DecimalSeparator { get; set; }
        [JsonProperty("ID", NullValueHandling = NullValueHandling.Include)]
        public Guid Id { get; set; }
        [JsonProperty("ImportDate", NullValueHandling = NullValueHandling.Ignore)]
        public string ImportDate { get; set; }
        [JsonProperty("CreationDate", NullValueHandling = NullValueHandling.Ignore)]
        public string CreationDate { get; set; }
        [JsonProperty("Name", NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }
        [JsonProperty("Description", NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }
        [JsonProperty("TriggerType", NullValueHandling = NullValueHandling.Ignore)]
        public string TriggerType{ get; set; }
        [JsonProperty("TriggerEvent", NullValueHandling = NullValueHandling.Ignore)]
        public string TriggerEvent{ get; set; }
        [JsonProperty("PreTriggerTime", NullValueHandling = NullValueHandling.Ignore)]
        public string PreTriggerTime{ get; set; }
        /// <summary>
        /// ChannelCount is always written, even in the short form.
        /// </summary>
        [JsonProperty("ChannelCount", NullValueHandling = NullValueHandling.Include)]
        public int ChannelCount { get; set; }
        [JsonProperty("Channels", NullValueHandling = NullValueHandling.Ignore)]
        public IEnumerable<TraceChannelJsonContainer> Channels { get; set; }
    }
}
