/*
 * Gathers every top-level section of a parsed APDD into one object, with one property for each
 * section. The sections that repeat are read-only lists. The class sets no values itself, so every
 * property stays null until it is assigned through its internal setter, and nothing checks that a
 * section was filled.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class APDD
    {
        public Metadata Metadata { get; internal set; }
        public Description Description { get; internal set; }
        public Variants Variants { get; internal set; }
        public IReadOnlyList<ChannelGroup> ChannelGroups { get; internal set; }
        public IReadOnlyList<Channel> Channels { get; internal set; }
        public IReadOnlyList<ParameterGroup> ParameterGroups { get; internal set; }
        public Parameters Parameters { get; internal set; }
        public Services Services { get; internal set; }
        public CommunicationConfiguration CommunicationConfiguration { get; internal set; }
        public IReadOnlyList<Diagnosis> Diagnoses { get; internal set; }
        public Dependencies Dependencies { get; internal set; }
        /// <summary>
        /// LifeTimeData holds TraceElement entries, and each one pairs a name with a
        /// ParameterReference.
        /// </summary>
        public IReadOnlyList<TraceElement> LifeTimeData { get; internal set; }
        public Profiles Profiles { get; internal set; }
        public WebInterface WebInterface { get; internal set; }
        public DeviceFeatures DeviceFeatures { get; internal set; }
    }
}
