/*
 * Converts trace results to and from indented JSON and restores the in-memory state of a loaded
 * trace. Serialise and Deserialise build their settings from the Available collections at call
 * time, so those must be assigned first; the reference converters need them to resolve definitions
 * by key. Deserialise runs in three steps: a token scan rejects any $type outside an allowed set,
 * Newtonsoft builds the TraceResult, and ApplyMetaInfos copies each channel's general meta info
 * onto the channel, relinks computed channels to their sources and rebuilds the trigger threshold
 * value. Derived classes supply only PhysicalQuantityPosition.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.TraceData;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.Trace;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.Trace.JsonHelpers;
using Zallevia.Tool.Drives.LogicBase.TraceRecord;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using Newtonsoft.Json;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.Trace
{
    public abstract class TraceDataJsonFileHandler : ITraceDataJsonFileHandler
    {
        /// <summary>
        /// Supplied by each derived handler and stamped onto every channel whose general meta info
        /// is restored.
        /// </summary>
        public abstract PhysicalQuantity PhysicalQuantityPosition { get; }
        /// <summary>
        /// Passed to the type parser for the stored threshold text, so number formats such as the
        /// decimal separator do not depend on the machine's culture.
        /// </summary>
        private readonly CultureInfo _ci = (CultureInfo)CultureInfo.InvariantCulture.Clone();
        public void Initialise(IMessenger messenger, ILogic logic) {
            Messenger = messenger;
            Logic = logic;
        }

        public ILogic Logic { get; set; }

        public IMessenger Messenger { get; set; }

        /// <summary>
        /// The Available collections are captured by the converters built in
        /// GetJsonSerializerSettings. For the data type and diagnosis converters, a null collection
        /// makes every lookup yield null.
        /// </summary>
        public IEnumerable<IDataTypeDefinition> AvailableDataTypes { get; set; }

        public IEnumerable<IPhysicalQuantity> AvailableQuantities { get; set; }

        public IEnumerable<IDiagnosisDefinition> AvailableDiagnosisDefinitions { get; set; }

        public string Serialise(ITraceResult traceResult) => JsonConvert.SerializeObject(traceResult, GetJsonSerializerSettings());

        /// <summary>
        /// The type scan must run before DeserializeObject because TypeNameHandling.Auto lets a
        /// $type value choose the class that is instantiated. ApplyMetaInfos must run after, since
        /// it works on the built object graph.
        /// </summary>
        public ITraceResult Deserialise(string data) {
            CheckTypeNames(data);
            var traceResult = JsonConvert.DeserializeObject<TraceResult>(data, GetJsonSerializerSettings());

            ApplyMetaInfos(traceResult);
            return traceResult;
        }
        
        /// <summary>
        /// A DefaultSerializationBinder is the binder Newtonsoft uses by default, so the check
        /// resolves names to the same types deserialization would create.
        /// </summary>
        private static readonly Newtonsoft.Json.Serialization.DefaultSerializationBinder TypeBinder = new Newtonsoft.Json.Serialization.DefaultSerializationBinder();

        /// <summary>
        /// Walks every token. After each "$type" property name it reads the value and throws unless
        /// it is a string naming a type that IsKnownType accepts. A name the binder cannot resolve
        /// makes it throw JsonSerializationException itself. A "$type" name at the very end of
        /// input, with no value to read, is skipped.
        /// </summary>
        private static void CheckTypeNames(string data) {
            using (var reader = new JsonTextReader(new System.IO.StringReader(data))) {
                while (reader.Read()) {
                    if (reader.TokenType != JsonToken.PropertyName || (string) reader.Value != "$type" || !reader.Read()) continue;
                    if (reader.TokenType == JsonToken.String && IsKnownType(ResolveTypeName((string) reader.Value))) continue;
                    throw new JsonSerializationException($"Type '{reader.Value}' is not supported in trace data.");
                }
            }
        }

        /// <summary>
        /// Splits a name at its first comma outside square brackets into type and assembly.
        /// Example: "System.Collections.Generic.List`1[[System.Int32, mscorlib]], mscorlib" passes
        /// the inner comma at depth 2 and splits at the outer one into the List`1[[...]] name and
        /// "mscorlib". A name with no such comma is bound with a null assembly.
        /// </summary>
        private static System.Type ResolveTypeName(string fullyQualifiedTypeName) {
            var depth = 0;
            for (var i = 0; i < fullyQualifiedTypeName.Length; i++) {
                switch (fullyQualifiedTypeName[i]) {
                    case '[': depth++; break;
                    case ']': depth--; break;
                    case ',' when depth == 0:
                        return TypeBinder.BindToType(fullyQualifiedTypeName.Substring(i + 1).Trim(), fullyQualifiedTypeName.Substring(0, i).Trim());
                }
            }
            return TypeBinder.BindToType(null, fullyQualifiedTypeName);
        }

        /// <summary>
        /// Arrays and closed generics are allowed only if their element, definition and every
        /// argument are allowed too; otherwise only string, System value types, standard
        /// collections and types under the Zallevia.Tool. namespace pass.
        /// </summary>
        private static bool IsKnownType(System.Type type) {
            // Recursion checks every element and argument. For example, Dictionary<string, int[]>
            // passes only because the Dictionary definition, string, int[] and int each pass.
            if (type.IsArray) return IsKnownType(type.GetElementType());
            if (type.IsGenericType && !type.IsGenericTypeDefinition)
                return IsKnownType(type.GetGenericTypeDefinition()) && type.GetGenericArguments().All(IsKnownType);
            // A type with no namespace gets an empty string and so fails every namespace test. The
            // trailing dot in "Zallevia.Tool." keeps names like Zallevia.ToolX out, and only value
            // types directly in System pass, not those in its sub-namespaces.
            var ns = type.Namespace ?? string.Empty;
            return type == typeof(string)
                || (type.IsValueType && ns == "System")
                || ns == "System.Collections.Generic"
                || ns == "System.Collections.ObjectModel"
                || ns.StartsWith("Zallevia.Tool.", System.StringComparison.Ordinal);
        }

        /// <summary>
        /// Built fresh on every call, so the converters capture whichever Available collections are
        /// assigned at that moment; reassigning one later does not affect settings already in use.
        /// </summary>
        private JsonSerializerSettings GetJsonSerializerSettings() {
            var propertyRenameAndIgnoreSerializerContractResolver = new PropertyRenameAndIgnoreSerializerContractResolver();
            propertyRenameAndIgnoreSerializerContractResolver.IgnoreProperty(typeof(EnumEntry), nameof(EnumEntry.Possibilities));
            propertyRenameAndIgnoreSerializerContractResolver.IgnoreProperty(typeof(EnumDefinition), nameof(EnumDefinition.ByteSize));
            propertyRenameAndIgnoreSerializerContractResolver.IgnoreProperty(typeof(EnumDefinition), nameof(EnumDefinition.EnumByteSize));
            propertyRenameAndIgnoreSerializerContractResolver.IgnoreProperty(typeof(EnumDefinition), nameof(EnumDefinition.EnumPossibilities));
            propertyRenameAndIgnoreSerializerContractResolver.IgnoreProperty(typeof(EnumDefinition), nameof(EnumDefinition.EnumValueSigned));
            propertyRenameAndIgnoreSerializerContractResolver.IgnoreProperty(typeof(EnumDefinition), nameof(EnumDefinition.IsInDefault));
            propertyRenameAndIgnoreSerializerContractResolver.IgnoreProperty(typeof(EnumDefinition), nameof(EnumDefinition.IsInFirmware));
            propertyRenameAndIgnoreSerializerContractResolver.IgnoreProperty(typeof(EnumDefinition), nameof(EnumDefinition.IsInOptional));
            propertyRenameAndIgnoreSerializerContractResolver.IgnoreProperty(typeof(EnumDefinition), nameof(EnumDefinition.HasHardConflict));
            propertyRenameAndIgnoreSerializerContractResolver.IgnoreProperty(typeof(EnumDefinition), nameof(EnumDefinition.Id));
            propertyRenameAndIgnoreSerializerContractResolver.IgnoreProperty(typeof(EnumDefinition), nameof(EnumDefinition.Type));
            propertyRenameAndIgnoreSerializerContractResolver.IgnoreProperty(typeof(EnumDefinition), nameof(EnumDefinition.ValueSigned));
            propertyRenameAndIgnoreSerializerContractResolver.IgnoreProperty(typeof(EnumDefinition), nameof(EnumDefinition.ExternalMappings));
            propertyRenameAndIgnoreSerializerContractResolver.IgnoreProperty(typeof(DataTypeDefinition), nameof(DataTypeDefinition.ExternalMappings));
            // NullValueHandling.Ignore omits null properties. TypeNameHandling.Auto writes $type
            // only where an object's runtime type differs from its declared type, which is what
            // CheckTypeNames inspects on read. For each value, Newtonsoft uses the first converter
            // in this list whose CanConvert accepts its type.
            return new JsonSerializerSettings {
                                                  Formatting = Formatting.Indented,
                                                  NullValueHandling = NullValueHandling.Ignore,
                                                  TypeNameHandling = TypeNameHandling.Auto,
                                                  ContractResolver = propertyRenameAndIgnoreSerializerContractResolver,
                                                  Converters = {
                                                                   new DataTypeDefinitionJsonConverter(AvailableDataTypes),
                                                                   new PhysicalQuantityJsonConverter(AvailableQuantities),
                                                                   new PhysicalUnitDefinitionJsonConverter(),
                                                                   new EnumEntryJsonConverter(AvailableDataTypes),
                                                                   new DiagnosisDefinitionJsonConverter(AvailableDiagnosisDefinitions)
                                                               }
                                              };
        }

        
        
        /// <summary>
        /// Only channels whose General entry is a GeneralMetaInfo are restored; the others are left
        /// as deserialized. Each restored channel gets a new empty TemporaryRawValues list.
        /// </summary>
        private void ApplyMetaInfos(ITraceResult traceResult) {
            foreach (var item in traceResult.AllChannels) {
                if (item.MetaInfos[MetaInfoType.General] is GeneralMetaInfo g) {
                    item.TemporaryRawValues = new List<object>();
                    item.ParameterAddress = g.ParameterAddress;
                    item.DataTypeDefinition = g.DataTypeDefinition;
                    item.PhysicalQuantity = g.PhysicalQuantity;
                    item.PhysicalUnitDefinition = g.PhysicalUnitDefinition;
                    item.Name = g.Name;
                    item.PhysicalQuantityPosition = PhysicalQuantityPosition;
                    item.SetUnitOverride(g.Unit);
                    // The SourceChannel read from the file is replaced by the channel in
                    // AllChannels with the same ChannelId, so the computation points at a channel
                    // of this result. It becomes null when none matches.
                    if (item.MetaInfos.ContainsKey(MetaInfoType.Computation)) {
                        if (item.MetaInfos[MetaInfoType.Computation] is IComputationMetaInfo c) {
                            var channelId = c.SourceChannel.ChannelId;
                            c.SourceChannel = traceResult.AllChannels.FirstOrDefault(x => object.Equals(x.ChannelId, channelId));
                        }
                    }
                }
            }

            var traceTriggerResult = traceResult.TraceTriggerResult;
            if (traceTriggerResult is TraceDataTriggerResult trigger) {
                // The user unit is found in two steps: first the quantity in AvailableQuantities
                // whose XmlSymbol equals the stored threshold quantity's, then the unit in its
                // UnitDefinitions with the stored unit's XmlSymbol. It stays null when
                // AvailableQuantities is null or no quantity matches. Missing metadata compares as
                // null and so only matches entries whose XmlSymbol is also null.
                trigger.ParameterUserUnit =
                    AvailableQuantities?.FirstOrDefault(x => object.Equals(x.XmlSymbol,
                                                                           trigger.TraceDataTriggerResultMetaData?.ThresholdQuantity?.XmlSymbol))?.UnitDefinitions
                                       .FirstOrDefault(x => object.Equals(x.XmlSymbol,
                                                                          trigger.TraceDataTriggerResultMetaData?.ThresholdUnit?.XmlSymbol));

                // The threshold is rebuilt as an unnamed container with a default parameter
                // address, carrying the trigger's data type, stored quantity and the unit just
                // resolved. Its value is then parsed from the stored text with the invariant
                // culture.
                var threshold = ConfigValueContainerFactory.Create(name: string.Empty,
                                                                   description: string.Empty,
                                                                   parameterAddress: default(ParameterAddress),
                                                                   dataTypeDefinition: trigger                    .ParameterDataType,
                                                                   physicalQuantity: trigger            .TraceDataTriggerResultMetaData?.ThresholdQuantity,
                                                                   physicalUnitDefinition: trigger      .ParameterUserUnit);

                ((ICalculatable) threshold).ObjectValue = ParseValue(dataType: trigger.ParameterDataType,
                                                                     dataPoint: trigger.TraceDataTriggerResultMetaData?.ThresholdValue,
                                                                     ci: _ci,
                                                                     physicalUnitDefinition: trigger.ParameterUserUnit);
                trigger.Threshold = threshold; 
            }
        }

        /// <summary>
        /// Parsing data point into correct value
        /// </summary>
        private object ParseValue(IDataTypeDefinition dataType,
                                  string dataPoint,
                                  CultureInfo ci,
                                  PhysicalUnitDefinition physicalUnitDefinition) {
            // A null data type, or a Type not listed here, falls through every test and returns
            // null.
            if (dataType?.Type == typeof (bool)) return ParseValue<bool>(dataType, dataPoint, ci, physicalUnitDefinition);
            if (dataType?.Type == typeof (byte)) return ParseValue<byte>(dataType, dataPoint, ci, physicalUnitDefinition);
            if (dataType?.Type == typeof (sbyte)) return ParseValue<sbyte>(dataType, dataPoint, ci, physicalUnitDefinition);
            if (dataType?.Type == typeof (short)) return ParseValue<short>(dataType, dataPoint, ci, physicalUnitDefinition);
            if (dataType?.Type == typeof (ushort)) return ParseValue<ushort>(dataType, dataPoint, ci, physicalUnitDefinition);
            if (dataType?.Type == typeof (int)) return ParseValue<int>(dataType, dataPoint, ci, physicalUnitDefinition);
            if (dataType?.Type == typeof (uint)) return ParseValue<uint>(dataType, dataPoint, ci, physicalUnitDefinition);
            if (dataType?.Type == typeof (long)) return ParseValue<long>(dataType, dataPoint, ci, physicalUnitDefinition);
            if (dataType?.Type == typeof (ulong)) return ParseValue<ulong>(dataType, dataPoint, ci, physicalUnitDefinition);
            if (dataType?.Type == typeof (float)) return ParseValue<float>(dataType, dataPoint, ci, physicalUnitDefinition);
            if (dataType?.Type == typeof (double)) return ParseValue<double>(dataType, dataPoint, ci, physicalUnitDefinition);
            if (dataType?.Type == typeof (string)) return ParseValue<string>(dataType, dataPoint, ci, physicalUnitDefinition);
            // A char is parsed as text and its first character taken, so "AB" gives 'A'; null or
            // empty text gives '\0'.
            if (dataType?.Type == typeof (char)) return (ParseValue<string>(dataType, dataPoint, ci, physicalUnitDefinition) ?? string.Empty).FirstOrDefault();
            if (dataType?.Type == typeof (EnumEntry)) return ParseValue<EnumEntry>(dataType,
                                                                                   dataPoint,
                                                                                   ci,
                                                                                   physicalUnitDefinition);

            return null;
        }
        
        private TType ParseValue<TType>(IDataTypeDefinition dataType,
                                        string dataPoint,
                                        CultureInfo ci,
                                        PhysicalUnitDefinition physicalUnitDefinition) {
            // Enum possibilities reach TryParse only when the definition is an IEnumDefinition;
            // otherwise null is passed.
            var typeKnowledge = CommonLibBase.DataTypeKnowledge.DataTypeKnowledgeFactory.GetKnowledge<TType>();
            var result = default(TType);
            // When TryParse fails for an EnumDefinition, the text is matched against each
            // possibility's Index as a string, so "3" picks the entry with Index 3.
            // SingleOrDefault gives null when none matches and throws if two share that index.
            if (typeKnowledge.TryParse(text: dataPoint,
                                       returnValue: ref result,
                                       selectedPhysicalUnitDefinition: physicalUnitDefinition,
                                       possibilities: (dataType as IEnumDefinition)?.EnumPossibilities,
                                       ci: ci)) return result;
            
            // Real Hack here
            if (dataType is EnumDefinition && typeof(TType) == typeof(EnumEntry) && result == null)
                return (TType) (object) ((EnumDefinition) dataType).EnumPossibilities.SingleOrDefault(x => x.Index.ToString() == dataPoint);

            // Any other failure returns result as TryParse left it, which is default(TType) unless
            // the parser wrote to it, e.g. 0 for an int.
            return result;
        }
    }
}
