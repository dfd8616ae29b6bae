/*
 * Converts an APDD JSON document of schema version 15 into the version-independent Generic.APDD
 * model. Parse first deserialises and validates the text through ParseAPDDString, then builds each
 * top-level section with a static CreateGeneric helper. Helpers for sections with nested elements
 * take the converters for those elements as delegates, and Parse wires the concrete static methods
 * into them, so the conversion is a tree of calls that mirrors the document structure. The class
 * keeps no state besides the expected schema version constant, so successive calls do not depend
 * on one another.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V15
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Zallevia.ProductDefinition.ApddHandling.APDDParser;
    using Generic = Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic;
    using Zallevia.ProductDefinition.Exceptions;
    using Newtonsoft.Json;

    /// <summary>
    /// Implements IAPDDParser for schema version 15 only; ParseAPDDString rejects a document of any
    /// other version before any conversion runs.
    /// </summary>
    internal class APDDParserV15 : IAPDDParser
    {
        /// <summary>
        /// Compared with Description.ApddSchemaVersion after deserialisation; a mismatch aborts
        /// parsing with a ProductDefinitionParseException.
        /// </summary>
        private const uint ApddSchemaVersion = 15;

        /// <summary>
        /// Returns a fully built Generic.APDD or throws, with no partial result. Exceptions
        /// propagate to the caller from ParseAPDDString, from converters that read a section which
        /// is absent, and from the two enum mappers at the end of the class.
        /// </summary>
        public Generic.APDD Parse(string apddString)
        {
            // Deserialisation and the version check both happen before any property below is
            // built, so a document with the wrong version never reaches the converters.
            var apddV15 = ParseAPDDString(apddString);
            // Object-initialiser assignments run top to bottom, so Metadata is converted first and
            // Variants last. Several helpers return lazy sequences, and the ToList calls in this
            // initialiser force them at once, so conversion errors are raised inside Parse rather
            // than later when the result is read.
            return new Generic.APDD
            {
                Metadata = CreateGenericMetadata(apddV15.Metadata,
                    definition => CreateGenericEnumDataTypeDefinition(definition, CreateGenericEnumValue),
                    quantity => CreateGenericPhysicalQuantity(quantity, CreateGenericPhysicalUnit)),
                /* Description elements */
                Description = CreateGenericDescription(apddV15.Description),

                /* Channel elements */
                ChannelGroups = CreateGenericChannelGroups(apddV15.ChannelGroups, CreateGenericChannelInstances).ToList(),
                Channels = CreateGenericChannels(apddV15.Channels, GetChannelDirection).ToList(),

                /* ParameterGroup elements */
                ParameterGroups = CreateGenericParameterGroups(apddV15.ParameterGroups).ToList(),

                /* Profiles elements */
                Profiles = CreateGenericProfiles(apddV15.Profiles),

                /* DeviceFeature elements */
                DeviceFeatures = CreateGenericDeviceFeatures(apddV15.DeviceFeatures,
                    oscilloscope => CreateGenericOscilloscope(apddV15.DeviceFeatures.Oscilloscope,
                        CreateGenericULoadOscilloscopeGraph)),

                /* WebInterface elements */
                WebInterface = CreateGenericWebInterface(apddV15.WebInterface,
                    file => CreateGenericWebFile(file, CreateGenericFileDefinition),
                    site => CreateGenericWebSite(site, CreateGenericFileDefinition),
                    server => CreateGenericWebServer(server, CreateGenericParameterReference)),

                /* Diagnosis elements */
                Diagnoses = CreateGenericDiagnoses(apddV15.Diagnoses,
                    diagnosis => CreateGenericDiagnosis(diagnosis, CreateGenericDiagnosisArgument, CreateGenericParameterReference)).ToList(),

                /* LifeTimeData elements*/
                LifeTimeData = CreateGenericLifeTimeData(apddV15.LifeTimeData, element => CreateGenericTraceElement(element, CreateGenericParameterReference)).ToList(),

                /* CommunicationConfiguration elements */
                CommunicationConfiguration = CreateGenericCommunicationConfiguration(apddV15.CommunicationConfiguration, ports => CreateGenericAPDDPorts(ports, CreateGenericAPDDPort),
                    CreateGenericOptionalFeatures,
                    pd => CreateGenericProcessData(pd, CreateGenericCrossCommunication, CreateGenericSynchronization),
                    CreateGenericWatchdog),

                /* Dependencies */
                Dependencies = CreateGenericDependencies(apddV15.Dependencies,
                    CreateGenericMechanicBackplane, dependency => CreateGenericModuleDependency(dependency, CreateGenericPlaceInApSystem)),

                /* Services */
                Services = CreateGenericServices(apddV15.Services,
                    baseInterface => CreateGenericBaseInterface(baseInterface, CreateGenericServiceInstantiation),
                    serviceDescription => CreateGenericServiceDescription(serviceDescription, GetGenericAccessLevel,
                        parameter => CreateGenericMethodParameter(parameter, CreateGenericSizeDescription), CreateGenericServiceInstantiation),
                    description => CreateGenericRequiredServiceDescription(description, CreateGenericProvidingDevice, CreateGenericServiceInstantiation)),

                /* Parameter element */
                Parameters = CreateGenericParameters(apddV15.Parameters,
                    parameter => CreateGenericParameter(parameter,
                        conditionalParameter => CreateGenericConditionalParameter(conditionalParameter, CreateGenericParameterReference),
                        definition => CreateGenericDataDefinition(definition, CreateGenericLimitEnumValues),
                        CreateGenericFieldbusSettings,
                        CreateGenericParameterInstances)),

                /* Variants Element */
                Variants = CreateGenericVariants(apddV15.Variants,
                    deviceIdentification => CreateGenericDeviceIdentification(deviceIdentification, CreateGenericParameterReference),
                    CreateGenericParameterReference,
                    variant => CreateGenericVariant(variant, CreateGenericVariantIdentification)),
            };
        }

        /// <summary>
        /// Deserialises the text with two custom JSON converters, then checks two rules: a
        /// Description element must exist, and its schema version must equal the constant above.
        /// The validated specific model is returned for Parse to convert.
        /// </summary>
        internal static APDDV15 ParseAPDDString(string apddString)
        {
            // NullValueHandling.Ignore makes explicit JSON nulls leave properties at their default
            // values instead of assigning null. PreserveReferencesHandling.Objects lets Newtonsoft
            // resolve $id and $ref pairs into shared instances, which matters where one object is
            // reached from two places, as with the ports looked up by key in
            // CreateGenericAPDDPorts.
            var serializerSettings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                Converters =
                    new List<JsonConverter> { new APDDDataDefinitionConverterV15(), new ApPortsConverter() },
                PreserveReferencesHandling = PreserveReferencesHandling.Objects,
            };

            // Newtonsoft can return null here, for instance for the JSON literal null; the
            // null-conditional check below treats that the same as a missing Description.
            var apdd = JsonConvert.DeserializeObject<APDDV15>(apddString, serializerSettings);

            // Both a null deserialisation result and a null Description end in this branch.
            if (apdd?.Description == null)
            {
                // The raw input text is handed to the exception along with the message.
                throw new ProductDefinitionParseException("APDD file not valid. Description element is missing.", apddString);
            }

            // Cast to uint so the value can be compared with the uint constant and shown in the
            // message.
            var schemaVersion = (uint)apdd.Description.ApddSchemaVersion;

            // Example: a document declaring schema version 14 throws with the message "Expected
            // APDD schema version: 15, got: 14".
            if (schemaVersion != ApddSchemaVersion)
            {
                throw new ProductDefinitionParseException($"Expected APDD schema version: {ApddSchemaVersion}, got: {schemaVersion}", apddString);
            }

            // Only a document whose Description exists and carries version 15 gets this far.
            return apdd;
        }

        /// <summary>
        /// Copies the five Description fields and casts the two version numbers to uint. Parse
        /// passes the Description that ParseAPDDString has already checked is not null.
        /// </summary>
        internal static Generic.Description CreateGenericDescription(Specific.V15.Description description)
        {
            return new Generic.Description(
                (uint)description.ApddSchemaVersion,
                (uint)description.FileVersion,
                description.FileVersionDate,
                description.GeneratedBy,
                description.Language);
        }

        /// <summary>
        /// Projects each channel instance field by field. The result is lazy;
        /// CreateGenericChannelGroups materialises it with ToList for each group.
        /// </summary>
        internal static IEnumerable<Generic.ChannelInstance> CreateGenericChannelInstances(
            IEnumerable<ChannelInstance> channelInstances)
        {
            return channelInstances.Select(
                x => new Generic.ChannelInstance(x.BitOffset, x.ChannelId, x.Count, x.Offset));
        }

        /// <summary>
        /// Converts each channel group, turning its instances through the supplied delegate. Parse
        /// binds that delegate to CreateGenericChannelInstances.
        /// </summary>
        internal static IEnumerable<Generic.ChannelGroup> CreateGenericChannelGroups(
            IEnumerable<ChannelGroup> channelGroups,
            Func<IEnumerable<ChannelInstance>, IEnumerable<Generic.ChannelInstance>> createGenericChannelInstances)
        {
            // An absent ChannelGroups element yields an empty sequence, so Parse's ToList produces
            // an empty list rather than failing.
            if (channelGroups == null)
            {
                return Enumerable.Empty<Generic.ChannelGroup>();
            }

            // ChannelGroupId is cast to uint, and ToList on the nested instances gives each group
            // a finished list instead of a deferred query over the specific objects.
            return channelGroups.Select(
                x => new Generic.ChannelGroup(
                    (uint)x.ChannelGroupId,
                    createGenericChannelInstances(x.Channels).ToList(),
                    x.FailSafeParameterGroupId,
                    x.Name,
                    x.ParameterGroupIds));
        }

        /// <summary>
        /// Maps each channel's Direction through the supplied delegate; Parse passes
        /// GetChannelDirection. Because the projection is lazy, any exception from that mapper
        /// surfaces when Parse calls ToList.
        /// </summary>
        internal static IEnumerable<Generic.Channel> CreateGenericChannels(IEnumerable<Channel> channels,
            Func<Direction, Generic.ChannelDirection> getChannelDirection)
        {
            // An absent Channels element yields an empty sequence, matching the handling of
            // channel groups.
            if (channels == null)
            {
                return Enumerable.Empty<Generic.Channel>();
            }

            // All fields except Direction and ChannelId are passed through unchanged; ChannelId is
            // cast to uint.
            return channels.Select(
                x =>
                    new Generic.Channel(
                        x.ApNodeId,
                        x.ArraySize,
                        x.Bits,
                        x.ByteSwapNeeded,
                        (uint)x.ChannelId,
                        x.DataType,
                        x.Description,
                        getChannelDirection(x.Direction),
                        x.Name,
                        x.ParameterGroupIds,
                        x.PhysicalUnit,
                        x.ProfileList));
        }

        /// <summary>
        /// Converts each parameter group, casting its ParameterGroupId and every entry of
        /// ParameterIds to uint and collecting the ids into a list per group.
        /// </summary>
        internal static IEnumerable<Generic.ParameterGroup> CreateGenericParameterGroups(IEnumerable<ParameterGroup> parameterGroups)
        {
            return parameterGroups.Select(x => new Generic.ParameterGroup(x.Name, (uint)x.ParameterGroupId, x.ParameterIds.Select(y => (uint)y).ToList()));
        }

        /// <summary>
        /// Wraps the SupportedProfiles collection as it is; Parse calls this with the Profiles
        /// section directly.
        /// </summary>
        internal static Generic.Profiles CreateGenericProfiles(Profiles profiles)
        {
            return new Generic.Profiles(profiles.SupportedProfiles);
        }

        /// <summary>
        /// Copies the two debounce values, the two level values and the scaling factor one to one.
        /// </summary>
        internal static Generic.ULoadOscilloscopeGraph CreateGenericULoadOscilloscopeGraph(
            ULoadOscilloscopeGraph uLoadOsciGraph)
        {
            return new Generic.ULoadOscilloscopeGraph(
                uLoadOsciGraph.KillswitchDebounce,
                uLoadOsciGraph.KillswitchLevel,
                uLoadOsciGraph.ScalingFactor,
                uLoadOsciGraph.UndervoltageDebounce,
                uLoadOsciGraph.UndervoltageLevel);
        }

        /// <summary>
        /// Builds the oscilloscope from its ULoadOscilloscopeGraph through the supplied graph
        /// converter.
        /// </summary>
        internal static Generic.Oscilloscope CreateGenericOscilloscope(Oscilloscope uLoadOsci,
            Func<ULoadOscilloscopeGraph, Generic.ULoadOscilloscopeGraph> createGenericULoadOscilloscopeGraph)
        {
            return new Generic.Oscilloscope(createGenericULoadOscilloscopeGraph(uLoadOsci.ULoadOscilloscopeGraph));
        }

        /// <summary>
        /// Returns null when the DeviceFeatures section is absent; otherwise the oscilloscope
        /// delegate is called with the section's Oscilloscope. Parse's delegate reads the
        /// Oscilloscope from the parsed document's DeviceFeatures, which is the same object as this
        /// argument, so both routes reach the same data.
        /// </summary>
        internal static Generic.DeviceFeatures CreateGenericDeviceFeatures(DeviceFeatures deviceFeatures,
            Func<Oscilloscope, Generic.Oscilloscope> createGenericOscilloscope)
        {
            return deviceFeatures == null
                ? null
                : new Generic.DeviceFeatures(createGenericOscilloscope(deviceFeatures.Oscilloscope));
        }

        /// <summary>
        /// Copies the location and name of a file entry; the web site and web file converters share
        /// it.
        /// </summary>
        internal static Generic.FileDefinition CreateGenericFileDefinition(FileDefinition fileDefinition)
        {
            return new Generic.FileDefinition(fileDefinition.FileLocation, fileDefinition.FileName);
        }

        /// <summary>
        /// The site's file goes through the shared file-definition converter; RequiredWebFiles and
        /// Title are passed on unchanged.
        /// </summary>
        internal static Generic.WebSite CreateGenericWebSite(WebSite webSite, Func<FileDefinition, Generic.FileDefinition> createGenericFileDefinition)
        {
            return new Generic.WebSite(createGenericFileDefinition(webSite.File), webSite.RequiredWebFiles, webSite.Title);
        }

        /// <summary>
        /// The web file's file entry goes through the shared converter, and WebFileId is copied.
        /// </summary>
        internal static Generic.WebFile CreateGenericWebFile(WebFile webFile, Func<FileDefinition, Generic.FileDefinition> createGenericFileDefinition)
        {
            return new Generic.WebFile(createGenericFileDefinition(webFile.File), webFile.WebFileId);
        }

        /// <summary>
        /// RunningPort is a parameter reference, so with Parse's delegate a missing port becomes
        /// null; StartPage is copied.
        /// </summary>
        internal static Generic.WebServer CreateGenericWebServer(WebServer webServer, Func<ParameterReference, Generic.ParameterReference> createGenericParameterReference)
        {
            return new Generic.WebServer(createGenericParameterReference(webServer.RunningPort), webServer.StartPage);
        }

        /// <summary>
        /// The null-tolerant reference converter: many sections pass optional references through it
        /// and get null back for absent ones. ParameterId is narrowed to uint and ParameterInstance
        /// to ushort to fit the generic constructor.
        /// </summary>
        internal static Generic.ParameterReference CreateGenericParameterReference(ParameterReference parameterReference)
        {
            return parameterReference == null ? null : new Generic.ParameterReference((uint)parameterReference.ParameterId, (ushort)parameterReference.ParameterInstance);
        }

        /// <summary>
        /// Returns null for an absent WebInterface; otherwise the files, server and sites go
        /// through three delegates that Parse binds to CreateGenericWebFile, CreateGenericWebServer
        /// and CreateGenericWebSite.
        /// </summary>
        internal static Generic.WebInterface CreateGenericWebInterface(WebInterface webInterface,
            Func<WebFile, Generic.WebFile> createGenericWebFile, Func<WebSite, Generic.WebSite> createGenericWebSite, Func<WebServer, Generic.WebServer> createGenericWebServer)
        {
            // WebFiles, WebSites and WebServer each stay null when absent.
            return webInterface == null
                ? null
                : new Generic.WebInterface(
                    webInterface.WebFiles?.Select(createGenericWebFile).ToList(),
                    webInterface.WebServer == null ? null : createGenericWebServer(webInterface.WebServer),
                    webInterface.WebSites?.Select(createGenericWebSite).ToList());
        }

        /// <summary>
        /// Copies data type, description, index number and name of a diagnosis argument one to one.
        /// </summary>
        internal static Generic.DiagnosisArgument CreateGenericDiagnosisArgument(
            DiagnosisArgument diagnosisArgument)
        {
            return new Generic.DiagnosisArgument(diagnosisArgument.DataType,
                diagnosisArgument.Description, diagnosisArgument.IndexNumber, diagnosisArgument.Name);
        }

        /// <summary>
        /// Arguments stay null when absent. The four behaviour references (acknowledgement type,
        /// fault reaction, restart behaviour, severity) go through the delegate, which Parse binds
        /// to the null-tolerant reference converter, so each missing reference becomes null.
        /// </summary>
        internal static Generic.Diagnosis CreateGenericDiagnosis(Diagnosis diagnosis,
            Func<DiagnosisArgument, Generic.DiagnosisArgument> createGenericDiagnosisArgument, Func<ParameterReference, Generic.ParameterReference> createGenericParameterReference)
        {
            return new Generic.Diagnosis(
                diagnosis.Arguments?.Select(createGenericDiagnosisArgument).ToList(), diagnosis.Description, diagnosis.DiagnosisId, diagnosis.Guideline, diagnosis.Name, createGenericParameterReference(diagnosis.ParameterIdAcknowledgementType), createGenericParameterReference(diagnosis.ParameterIdFaultReaction), createGenericParameterReference(diagnosis.ParameterIdRestartBehaviour), createGenericParameterReference(diagnosis.ParameterIdSeverity));
        }

        /// <summary>
        /// Projects DiagnosisList lazily through the supplied converter, and Parse materialises the
        /// result.
        /// </summary>
        internal static IEnumerable<Generic.Diagnosis> CreateGenericDiagnoses(
            Diagnoses diagnoses,
            Func<Diagnosis, Generic.Diagnosis> createGenericDiagnosis)
        {
            // The null-conditional yields null instead of a sequence when DiagnosisList is absent.
            return diagnoses.DiagnosisList?.Select(createGenericDiagnosis);
        }

        /// <summary>
        /// Enum data types and physical quantities are each converted only when present and
        /// otherwise passed as null. Parse supplies converters that themselves receive the
        /// enum-value and physical-unit converters.
        /// </summary>
        internal static Generic.Metadata CreateGenericMetadata(Metadata metadata, Func<EnumDataTypeDefinition, Generic.EnumDataTypeDefinition> createGenericEnumDataTypeDefinition, Func<PhysicalQuantity, Generic.PhysicalQuantity> createGenericPhysicalQuantity)
        {
            return new Generic.Metadata(metadata.EnumDataTypes?.Select(createGenericEnumDataTypeDefinition).ToList(), metadata.PhysicalQuantities?.Select(createGenericPhysicalQuantity).ToList());
        }

        internal static Generic.EnumValue CreateGenericEnumValue(EnumValue enumValue)
        {
            // Copies text and value of one enum entry.
            return new Generic.EnumValue(enumValue.Text, enumValue.Value);
        }

        /// <summary>
        /// EnumValues inside a definition follow the same null-when-absent rule as the outer
        /// metadata lists; Bits, DataType, EthercatEnumId, Id and Name are copied.
        /// </summary>
        internal static Generic.EnumDataTypeDefinition CreateGenericEnumDataTypeDefinition(EnumDataTypeDefinition enumDataTypeDefinition, Func<EnumValue, Generic.EnumValue> createGenericEnumValue)
        {
            return new Generic.EnumDataTypeDefinition(enumDataTypeDefinition.Bits, enumDataTypeDefinition.DataType, enumDataTypeDefinition.EnumValues?.Select(createGenericEnumValue).ToList(), enumDataTypeDefinition.EthercatEnumId, enumDataTypeDefinition.Id, enumDataTypeDefinition.Name);
        }

        internal static Generic.PhysicalUnit CreateGenericPhysicalUnit(PhysicalUnit physicalUnit)
        {
            // Copies format string, name, id, scaling factor and scaling offset of one unit.
            return new Generic.PhysicalUnit(physicalUnit.FormatString, physicalUnit.Name, physicalUnit.PhysicalUnitId, physicalUnit.ScalingFactor, physicalUnit.ScalingOffset);
        }

        internal static Generic.PhysicalQuantity CreateGenericPhysicalQuantity(PhysicalQuantity physicalQuantity, Func<PhysicalUnit, Generic.PhysicalUnit> createGenericPhysicalUnit)
        {
            // Copies DependsOn, name and id, and converts the units list only when present.
            return new Generic.PhysicalQuantity(physicalQuantity.DependsOn, physicalQuantity.Name, physicalQuantity.PhysicalQuantityId, physicalQuantity.PhysicalUnits?.Select(createGenericPhysicalUnit).ToList());
        }

        internal static Generic.TraceElement CreateGenericTraceElement(TraceElement traceElement, Func<ParameterReference, Generic.ParameterReference> createGenericParameterReference)
        {
            // Data is a parameter reference; with Parse's delegate an absent one becomes null.
            return new Generic.TraceElement(createGenericParameterReference(traceElement.Data), traceElement.Name);
        }

        /// <summary>
        /// An absent LifeTimeData section yields an empty sequence; a present section has its Trace
        /// list projected lazily, and Parse materialises it.
        /// </summary>
        internal static IEnumerable<Generic.TraceElement> CreateGenericLifeTimeData(LifeTimeData lifeTimeData, Func<TraceElement, Generic.TraceElement> createGenericTraceElement)
        {
            return lifeTimeData != null ? lifeTimeData.Trace.Select(createGenericTraceElement) : Enumerable.Empty<Generic.TraceElement>();
        }

        /// <summary>
        /// Latency, name, PHY mapping and type are copied; ConnectorType is narrowed to ushort and
        /// PortPriority to byte for the generic port.
        /// </summary>
        internal static Generic.APDDPort CreateGenericAPDDPort(ApPort apPort)
        {
            return new Generic.APDDPort(apPort.Latency, apPort.Name, apPort.PhyMapping, apPort.Type,
                (ushort)apPort.ConnectorType, (byte)apPort.PortPriority);
        }

        /// <summary>
        /// For each fieldbus entry, resolves its ports through getAPDDPort, so a generic fieldbus
        /// port can hold port objects built elsewhere instead of fresh copies. A null input list
        /// gives null.
        /// </summary>
        internal static IEnumerable<Generic.APDDFieldbusPort> CreateGenericAPDDFieldbusPort(
            IEnumerable<FieldbusPort> fieldbusPorts, Func<ApPort, Generic.APDDPort> getAPDDPort)
        {
            // The inner ToList runs the port lookups for each entry when the outer sequence is
            // enumerated.
            return fieldbusPorts?.Select(
                x => new Generic.APDDFieldbusPort(x.FieldbusPortList.Select(getAPDDPort).ToList(), x.FieldbusType,
                    x.Role));
        }

        /// <summary>
        /// Converts every listed port once and lets the fieldbus entries share those converted
        /// objects.
        /// </summary>
        internal static Generic.APDDPorts CreateGenericAPDDPorts(ApPorts apPorts, Func<Specific.V15.ApPort, Generic.APDDPort> createGenericAPDDPort)
        {
            // Keys are the specific ApPort objects, so lookups use ApPort's equality; two ports
            // that compare equal would make ToDictionary throw ArgumentException. The result is
            // null when PortList is absent.
            var apddPortsDict = apPorts.PortList?.ToDictionary(x => x, createGenericAPDDPort);
            // Each port named in a fieldbus list has to be a key of the dictionary, otherwise the
            // indexer throws KeyNotFoundException. ToList runs all lookups now, while the
            // dictionary is filled.
            var fieldbusPorts = CreateGenericAPDDFieldbusPort(
                apPorts.FieldbusList, apPort => apddPortsDict[apPort])?.ToList();

            // Null when PortList is absent; otherwise these are the same generic port objects that
            // the fieldbus entries hold.
            var apddPorts = apddPortsDict?.Values.ToList();

            return new Generic.APDDPorts(fieldbusPorts, apddPorts);
        }

        internal static Generic.OptionalFeatures CreateGenericOptionalFeatures(
            OptionalFeatures optionalFeatures)
        {
            // Returns null when OptionalFeatures is absent; otherwise copies IsProxy,
            // KokaInvisible and KokaNeedProxy.
            return optionalFeatures == null
                ? null
                : new Generic.OptionalFeatures(optionalFeatures.IsProxy, optionalFeatures.KokaInvisible,
                    optionalFeatures.KokaNeedProxy);
        }

        internal static Generic.CrossCommunication CreateGenericCrossCommunication(
            CrossCommunication crossCommunication)
        {
            // Returns null when CrossCommunication is absent; otherwise copies the maximum
            // connection count and the supported flag.
            return crossCommunication == null
                ? null
                : new Generic.CrossCommunication(crossCommunication.MaximumConnections, crossCommunication.Supported);
        }

        /// <summary>
        /// Bridges the specific Synchronisation type to the generic Synchronization type; null maps
        /// to null.
        /// </summary>
        internal static Generic.Synchronization CreateGenericSynchronization(Synchronisation synchronization)
        {
            return synchronization == null
                ? null
                : new Generic.Synchronization(synchronization.InputProcessingTime,
                    synchronization.ModuleLatency, synchronization.OutputProcessingTime);
        }

        /// <summary>
        /// Cross communication and synchronisation are passed to their converters even when absent;
        /// Parse binds converters that map null to null. MinimumCycleTime is copied.
        /// </summary>
        internal static Generic.ProcessData CreateGenericProcessData(ProcessData processData,
            Func<CrossCommunication, Generic.CrossCommunication> createGenericCrossCommunication, Func<Synchronisation, Generic.Synchronization> createGenericSynchronization)
        {
            return new Generic.ProcessData(createGenericCrossCommunication(processData.CrossCommunication),
                processData.MinimumCycleTime, createGenericSynchronization(processData.Synchronisation));
        }

        internal static Generic.Watchdog CreateGenericWatchdog(Watchdog watchdog)
        {
            // Returns null when Watchdog is absent; otherwise copies the three minimum timeouts.
            return watchdog == null
                ? null
                : new Generic.Watchdog(watchdog.NrtWatchdogMinimumTimeout,
                    watchdog.ProcessDataWatchdogMinimumTimeout, watchdog.StateTransitionMinimumTimeout);
        }

        /// <summary>
        /// The ApPorts and ProcessData converters read members of their argument, so with Parse's
        /// delegates those two subsections must be present; OptionalFeatures and Watchdog may be
        /// absent and then map to null.
        /// </summary>
        internal static Generic.CommunicationConfiguration CreateGenericCommunicationConfiguration(
            CommunicationConfiguration communicationConfiguration, Func<ApPorts, Generic.APDDPorts> createGenericAPDDPorts,
            Func<OptionalFeatures, Generic.OptionalFeatures> createGenericOptionalFeatures, Func<ProcessData, Generic.ProcessData> createGenericProcessData,
            Func<Watchdog, Generic.Watchdog> createGenericWatchdog)
        {
            // Hotplug and StartupDelay are copied; every other part goes through its delegate.
            return new Generic.CommunicationConfiguration(createGenericAPDDPorts(communicationConfiguration.ApPorts),
                communicationConfiguration.Hotplug,
                createGenericOptionalFeatures(communicationConfiguration.OptionalFeatures),
                createGenericProcessData(communicationConfiguration.ProcessData),
                communicationConfiguration.StartupDelay, createGenericWatchdog(communicationConfiguration.Watchdog));
        }

        internal static Generic.MechanicBackplane CreateGenericMechanicBackplane(MechanicBackplane mechanicBackplane)
        {
            // Pairs the backplane's enum data type name with its value.
            return new Generic.MechanicBackplane(mechanicBackplane.EnumDataType, mechanicBackplane.MechanicBackplaneValue);
        }

        internal static Generic.PlaceInApSystem CreateGenericPlaceInApSystem(PlaceInApSystem placeInApSystem)
        {
            // Pairs the place's enum data type name with its value.
            return new Generic.PlaceInApSystem(placeInApSystem.EnumDataType, placeInApSystem.PlaceInApSystemValue);
        }

        internal static Generic.ModuleDependency CreateGenericModuleDependency(ModuleDependency moduleDependency,
            Func<PlaceInApSystem, Generic.PlaceInApSystem> createGenericPlaceInApSystem)
        {
            // ModuleCode is copied, and PlaceInApSystem goes through its converter, which reads
            // its members.
            return new Generic.ModuleDependency(moduleDependency.ModuleCode, createGenericPlaceInApSystem(moduleDependency.PlaceInApSystem));
        }

        internal static Generic.Dependencies CreateGenericDependencies(Dependencies dependencies,
            Func<MechanicBackplane, Generic.MechanicBackplane> createGenericMechanicBackplane, Func<ModuleDependency, Generic.ModuleDependency> createGenericModuleDependency)
        {
            // Absent Dependencies gives null. When present, the backplane converter reads
            // MechanicBackplane, and ModulesNeeded stays null when absent.
            return dependencies == null
                ? null
                : new Generic.Dependencies(createGenericMechanicBackplane(dependencies.MechanicBackplane),
                    dependencies.ModulesNeeded?.Select(createGenericModuleDependency).ToList());
        }

        internal static Generic.ServiceInstantiation CreateGenericServiceInstantiation(
            ServiceInstantiation serviceInstantiation)
        {
            // Copies the service id and the service instance.
            return new Generic.ServiceInstantiation(serviceInstantiation.ServiceId,
                serviceInstantiation.ServiceInstance);
        }

        internal static Generic.BaseInterface CreateGenericBaseInterface(BaseInterface baseInterface, Func<ServiceInstantiation, Generic.ServiceInstantiation> createGenericServiceInstantiation)
        {
            // Each of the five base-service lists (full diagnostic image, read file, read
            // parameter, write file, write parameter) is converted only when present and otherwise
            // passed as null.
            return new Generic.BaseInterface(
                baseInterface.GetFullDiagnosticImage?.Select(createGenericServiceInstantiation).ToList(),
                baseInterface.ReadFile?.Select(createGenericServiceInstantiation).ToList(),
                baseInterface.ReadParameter?.Select(createGenericServiceInstantiation).ToList(),
                baseInterface.WriteFile?.Select(createGenericServiceInstantiation).ToList(),
                baseInterface.WriteParameter?.Select(createGenericServiceInstantiation).ToList());
        }

        internal static Generic.ServiceDescription CreateGenericServiceDescription(ServiceDescription serviceDescription,
            Func<AccessLevel, Generic.AccessLevel> getGenericAccessLevel,
            Func<MethodParameter, Generic.MethodParameter> createGenericMethodParameter,
            Func<ServiceInstantiation, Generic.ServiceInstantiation> createGenericServiceInstantiation)
        {
            // AccessLevel goes through the mapper, which throws for values other than _1, _2 and
            // _3. InputData and OutputData stay null when absent, and ServiceInstantiation is
            // converted unconditionally.
            return new Generic.ServiceDescription(getGenericAccessLevel(serviceDescription.AccessLevel),
                serviceDescription.ApNodeId,
                serviceDescription.InputData?.Select(createGenericMethodParameter).ToList(), serviceDescription.Name,
                serviceDescription.OutputData?.Select(createGenericMethodParameter).ToList(),
                createGenericServiceInstantiation(serviceDescription.ServiceInstantiation), serviceDescription.ServiceType,
                serviceDescription.SubCommandId, serviceDescription.SubCommandName,
                serviceDescription.Version);
        }

        internal static Generic.SizeDescription CreateGenericSizeDescription(SizeDescription sizeDescription)
        {
            // Copies byte size, describing method parameter and element count.
            return new Generic.SizeDescription(sizeDescription.ByteSize, sizeDescription.DescribingMethodParameter,
                sizeDescription.ElementCount);
        }

        internal static Generic.ProvidingDevice CreateGenericProvidingDevice(ProvidingDevice providingDevice)
        {
            // Pairs the providing device's enum data type name with its value.
            return new Generic.ProvidingDevice(providingDevice.EnumDataType, providingDevice.ProvidingDeviceValue);
        }

        /// <summary>
        /// Recursive: nested ComplexDataTypeDescription entries are converted by calling this
        /// method again, so a structure of any depth becomes a tree of generic parameters whose
        /// leaves have a null list. Example: a structured parameter with two scalar members gives
        /// one MethodParameter whose list holds two members with null lists.
        /// </summary>
        internal static Generic.MethodParameter CreateGenericMethodParameter(MethodParameter methodParameter,
            Func<SizeDescription, Generic.SizeDescription> createGenericSizeDescription)
        {
            // The recursion calls this method directly with the same size converter, so every
            // level of the tree gets its sizes converted the same way.
            var complexDataTypeDescription =
                methodParameter.ComplexDataTypeDescription?.Select(parameter => CreateGenericMethodParameter(parameter, createGenericSizeDescription))
                    .ToList();

            // SizeDescription is checked for null here, so the size converter is only called with
            // a present value.
            return new Generic.MethodParameter(complexDataTypeDescription, methodParameter.DataType,
                methodParameter.Description, methodParameter.Index, methodParameter.Name,
                methodParameter.PhysicalQuantityId, methodParameter.SizeDescription == null ? null : createGenericSizeDescription(methodParameter.SizeDescription));
        }

        internal static Generic.RequiredServiceDescription CreateGenericRequiredServiceDescription(
            RequiredServiceDescription requiredServiceDescription,
            Func<ProvidingDevice, Generic.ProvidingDevice> createGenericProvidingDevice,
            Func<ServiceInstantiation, Generic.ServiceInstantiation> createGenericServiceInstantiation)
        {
            // ProvidingDevices stays null when absent. ServiceId is a service instantiation and
            // goes through its converter unconditionally; Optional and Versions are copied.
            return new Generic.RequiredServiceDescription(requiredServiceDescription.Optional,
                requiredServiceDescription.ProvidingDevices?.Select(createGenericProvidingDevice).ToList(),
                createGenericServiceInstantiation(requiredServiceDescription.ServiceId),
                requiredServiceDescription.Versions);
        }

        internal static Generic.Services CreateGenericServices(Specific.V15.Services services,
            Func<Specific.V15.BaseInterface, Generic.BaseInterface> createGenericBaseInterface,
            Func<ServiceDescription, Generic.ServiceDescription> createGenericServiceDescription,
            Func<Specific.V15.RequiredServiceDescription, Generic.RequiredServiceDescription> createGenericRequiredServiceDescription)
        {
            // BaseInterface is converted unconditionally; the provided and required service lists
            // stay null when absent, and SupportedEngpVersions is copied.
            return new Generic.Services(
                createGenericBaseInterface(services.BaseInterface),
                services.ProvidedServiceList?.Select(createGenericServiceDescription).ToList(),
                services.RequiredServicesList?.Select(createGenericRequiredServiceDescription).ToList(),
                services.SupportedEngpVersions);
        }

        internal static Generic.ConditionalParameter CreateGenericConditionalParameter(ConditionalParameter conditionalParameter, Func<Specific.V15.ParameterReference, Generic.ParameterReference> createGenericParameterReference)
        {
            // The condition's parameter id is a reference converted through the delegate; the list
            // of values is copied.
            return new Generic.ConditionalParameter(createGenericParameterReference(conditionalParameter.ParameterId), conditionalParameter.Values);
        }

        /// <summary>
        /// Recursive in the same way as CreateGenericMethodParameter: nested complex types are
        /// converted with the same limit-enum converter.
        /// </summary>
        internal static Generic.DataDefinition CreateGenericDataDefinition(DataDefinition dataDefinition,
            Func<LimitEnumValues, Generic.LimitEnumValues> createGenericLimitEnumValues)
        {
            // PhysicalUnitId and RelevantBits are cast to uint, and ValidPhysicalUnitIds are cast
            // one by one when present; LimitEnumValues goes to a converter that maps null to null.
            return new Generic.DataDefinition(dataDefinition.ArraySize,
                dataDefinition.ComplexDataTypeDescription?.Select(definition => CreateGenericDataDefinition(definition, createGenericLimitEnumValues)).ToList(), dataDefinition.DataType,
                dataDefinition.DefaultValue, dataDefinition.Description,
                createGenericLimitEnumValues(dataDefinition.LimitEnumValues), dataDefinition.MaximumValue,
                dataDefinition.MinimumValue, dataDefinition.Name, (uint)dataDefinition.PhysicalUnitId,
                (uint)dataDefinition.RelevantBits, dataDefinition.ScalingFactor,
                dataDefinition.ValidPhysicalUnitIds?.Select(x => (uint)x).ToList());
        }

        internal static Generic.LimitEnumValues CreateGenericLimitEnumValues(LimitEnumValues limitEnumValues)
        {
            // Returns null when LimitEnumValues is absent; otherwise copies the enum data type and
            // the allowed values.
            return limitEnumValues == null
                ? null
                : new Generic.LimitEnumValues(limitEnumValues.EnumDataType, limitEnumValues.EnumValues);
        }

        internal static Generic.Parameter CreateGenericParameter(Parameter parameter,
            Func<ConditionalParameter, Generic.ConditionalParameter> createGenericConditionalParameter,
            Func<DataDefinition, Generic.DataDefinition> createGenericDataDefinition,
            Func<FieldbusSettings, Generic.FieldbusSettings> createGenericFieldbusSettings,
            Func<Specific.V15.ParameterInstances, Generic.ParameterInstances> createGenericParameterInstances)
        {
            // The Conditional list is null when absent. DataDefinition and ParameterInstances go
            // through their delegates unconditionally, FieldbusSettings may be absent, and
            // ParameterId is cast to uint.
            return new Generic.Parameter(parameter.ApNodeId, parameter.Conditional?.Select(createGenericConditionalParameter).ToList(),
                createGenericDataDefinition(parameter.DataDefinition),
                createGenericFieldbusSettings(parameter.FieldbusSettings), parameter.IsWritable, (uint)parameter.ParameterId, createGenericParameterInstances(parameter.ParameterInstances),
                parameter.ProfileList, parameter.StorageLocation);
        }

        internal static Generic.FieldbusSettings CreateGenericFieldbusSettings(
            FieldbusSettings fieldbusSettings)
        {
            // Returns null when FieldbusSettings is absent; otherwise copies bit offset, byte-swap
            // flag and startup-parameter flag.
            return fieldbusSettings == null
                ? null
                : new Generic.FieldbusSettings(fieldbusSettings.BitOffset, fieldbusSettings.ByteSwapNeeded,
                    fieldbusSettings.IsStartupParameter);
        }

        internal static Generic.ParameterInstances CreateGenericParameterInstances(ParameterInstances parameterInstances)
        {
            // Copies the first index, the number of instances and the instance type.
            return new Generic.ParameterInstances(parameterInstances.FirstIndex, parameterInstances.NumberOfInstances,
                parameterInstances.Type);
        }

        internal static Generic.Parameters CreateGenericParameters(Specific.V15.Parameters parameters,
            Func<Parameter, Generic.Parameter> createGenericParameter)
        {
            // ParameterList is converted when present and otherwise passed as null;
            // StartupParameterSize is passed as is.
            return new Generic.Parameters(parameters.ParameterList?.Select(createGenericParameter).ToList(),
                parameters.StartupParameterSize);
        }

        internal static Generic.DeviceIdentification CreateGenericDeviceIdentification(
            DeviceIdentification deviceIdentification, Func<ParameterReference, Generic.ParameterReference> createGenericParameterReference)
        {
            // The six identifying values (ASIC hardware version, fieldbus serial number, firmware
            // version, hardware version, library version, product key) are parameter references
            // mapped null-tolerantly; category, family and vendor id are copied.
            return new Generic.DeviceIdentification(
                CreateGenericParameterReference(deviceIdentification.ApAsicHardwareVersion),
                CreateGenericParameterReference(deviceIdentification.FieldbusSerialNumber),
                CreateGenericParameterReference(deviceIdentification.FirmwareVersion),
                CreateGenericParameterReference(deviceIdentification.HardwareVersion),
                CreateGenericParameterReference(deviceIdentification.LibApVersion),
                deviceIdentification.ProductCategory,
                deviceIdentification.ProductFamily,
                CreateGenericParameterReference(deviceIdentification.ProductKey),
                deviceIdentification.VendorId);
        }

        internal static Generic.VariantIdentification CreateGenericVariantIdentification(
            VariantIdentification variantIdentification)
        {
            // The first three constructor arguments are passed as null; the remaining six come
            // from the identification, with ModuleCode cast to uint.
            return new Generic.VariantIdentification(null, null, null,
                variantIdentification.ConfiguratorCode, variantIdentification.ZalleviaPartNumberDevice,
                variantIdentification.ModuleClass, (uint)variantIdentification.ModuleCode,
                variantIdentification.NumberOfApNodes, variantIdentification.OrderText);
        }

        internal static Generic.Variant CreateGenericVariant(Variant variant, Func<VariantIdentification, Generic.VariantIdentification> createGenericVariantIdentification)
        {
            // Channel group and parameter group ids are cast to uint one by one when present;
            // VariantIdentification goes through its converter unconditionally.
            return new Generic.Variant(
                variant.ChannelGroupIds?.Select(x => (uint)x).ToList(),
                variant.Description, variant.ExternalDeviceDescriptionList, variant.Name,
                variant.ParameterGroupIds?.Select(x => (uint)x).ToList(),
                variant.Profile,
                createGenericVariantIdentification(variant.VariantIdentification));
        }

        internal static Generic.Variants CreateGenericVariants(Specific.V15.Variants variants,
            Func<DeviceIdentification, Generic.DeviceIdentification> createGenericDeviceIdentification, Func<ParameterReference, Generic.ParameterReference> createGenericParameterReference, Func<Variant, Generic.Variant> createGenericVariant)
        {
            // DefaultModuleCode is cast to uint. The variant-switch parameter may be absent and
            // then becomes null through the reference converter, while DeviceIdentification is
            // converted unconditionally.
            return new Generic.Variants((uint)variants.DefaultModuleCode,
                createGenericDeviceIdentification(variants.DeviceIdentification), variants.DeviceImage,
                createGenericParameterReference(variants.ParameterIdVariantSwitch),
                variants.VariantList?.Select(createGenericVariant).ToList());
        }

        /// <summary>
        /// Maps the specific direction enum to the generic one. Example: Direction.Inout becomes
        /// ChannelDirection.InOut, with the generic name written in a different case.
        /// </summary>
        internal static Generic.ChannelDirection GetChannelDirection(Direction direction)
        {
            switch (direction)
            {
                case Direction.In:
                    return Generic.ChannelDirection.In;
                case Direction.Out:
                    return Generic.ChannelDirection.Out;
                case Direction.Inout:
                    return Generic.ChannelDirection.InOut;
                default:
                    // Reached by any other value, such as an integer cast to Direction outside the
                    // three members; the exception aborts the Parse call when the channel list is
                    // materialised.
                    throw new NotImplementedException($"Direction: {direction} is not handled");
            }
        }

        /// <summary>
        /// Maps the three access levels one to one, so _2 becomes Generic.AccessLevel._2.
        /// </summary>
        internal static Generic.AccessLevel GetGenericAccessLevel(AccessLevel accessLevel)
        {
            switch (accessLevel)
            {
                case AccessLevel._1:
                    return Generic.AccessLevel._1;
                case AccessLevel._2:
                    return Generic.AccessLevel._2;
                case AccessLevel._3:
                    return Generic.AccessLevel._3;
                default:
                    // Any value outside _1, _2 and _3 ends the conversion of its service
                    // description and with it the whole Parse call.
                    throw new NotImplementedException($"Access level: {accessLevel} is not handled");
            }
        }
    }
}
