/*
 * Converts the JSON text of a version-14 APDD document into the version-independent Generic.APDD
 * model. ParseAPDDString deserializes the text with Newtonsoft.Json and rejects it if it has no
 * Description or its schema version is not 14. Parse then builds the generic model one section at
 * a time. Most CreateGeneric helpers map one V14 type to its Generic counterpart and receive the
 * converters for their nested elements as delegates, which Parse wires together in a single object
 * initializer. No fields are shared, so the only required order is that deserialization and
 * validation finish before any mapping starts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic;
using Zallevia.ProductDefinition.Exceptions;
using Newtonsoft.Json;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14
{
    /// <summary>
    /// Implements IAPDDParser for schema version 14. Every helper is internal static and touches no
    /// shared state, so any one of them can be called alone with hand-built V14 objects and stub
    /// delegates.
    /// </summary>
    internal class APDDParserV14 : IAPDDParser
    {
        /// <summary>
        /// Validates first and then maps each top-level section. The channel group, channel,
        /// parameter group, diagnosis and lifetime-data helpers return lazy sequences, and the
        /// ToList calls in this initializer run them, so an exception from a nested mapping, such
        /// as an unhandled channel direction, surfaces here. The helpers dereference Metadata,
        /// ParameterGroups, Profiles, Diagnoses, CommunicationConfiguration, Services, Parameters
        /// and Variants without a null check, so those sections must be present in the JSON.
        /// </summary>
        public Generic.APDD Parse(string apddString)
        {
            // Throws ProductDefinitionParseException before any mapping starts when the
            // Description is missing or the schema version is not 14.
            APDDV14 apdd = ParseAPDDString(apddString);
            // The lambdas bind each helper to the converters for its nested elements. For example,
            // diagnoses go through CreateGenericDiagnosis with CreateGenericDiagnosisArgument and
            // CreateGenericParameterReference, so changing how a nested element is converted means
            // changing the delegate passed here. DeviceFeatures is always set to null, because no
            // V14 section is mapped into it.
            Generic.APDD genericApdd = new Generic.APDD()
            {
                Metadata = CreateGenericMetadata(
                    apdd.Metadata,
                    (EnumDataType definition) => CreateGenericEnumDataTypeDefinition(
                        definition,
                        CreateGenericEnumValue),
                    (PhysicalQuantity quantity) => CreateGenericPhysicalQuantity(
                        quantity,
                        CreateGenericPhysicalUnit)),
                Description = CreateGenericDescription(apdd.Description),
                ChannelGroups = CreateGenericChannelGroups(
                        apdd.ChannelGroups,
                        CreateGenericChannelInstances)
                    .ToList<Generic.ChannelGroup>(),
                Channels = CreateGenericChannels(
                        apdd.Channels,
                        GetChannelDirection)
                    .ToList<Generic.Channel>(),
                ParameterGroups = CreateGenericParameterGroups(apdd.ParameterGroups)
                    .ToList<Generic.ParameterGroup>(),
                Profiles = CreateGenericProfiles(apdd.Profiles),
                DeviceFeatures = null,
                WebInterface = CreateGenericWebInterface(
                    apdd.WebInterface,
                    (WebFile file) => CreateGenericWebFile(
                        file,
                        CreateGenericFileDefinition),
                    (WebSite site) => CreateGenericWebSite(
                        site,
                        CreateGenericFileDefinition),
                    (WebServer server) => CreateGenericWebServer(
                        server,
                        CreateGenericParameterReference)),
                Diagnoses = CreateGenericDiagnoses(
                        apdd.Diagnoses,
                        (Diagnosis diagnosis) => CreateGenericDiagnosis(
                            diagnosis,
                            CreateGenericDiagnosisArgument,
                            CreateGenericParameterReference))
                    .ToList<Generic.Diagnosis>(),
                LifeTimeData = CreateGenericLifeTimeData(
                        apdd.LifeTimeData,
                        (TraceElement element) => CreateGenericTraceElement(
                            element,
                            CreateGenericParameterReference))
                    .ToList<Generic.TraceElement>(),
                CommunicationConfiguration = CreateGenericCommunicationConfiguration(
                    apdd.CommunicationConfiguration,
                    (ApPorts ports) => CreateGenericAPDDPorts(
                        ports,
                        CreateGenericAPDDPort),
                    CreateGenericOptionalFeatures,
                    (ProcessData pd) => CreateGenericProcessData(
                        pd,
                        CreateGenericCrossCommunication,
                        CreateGenericSynchronization),
                    CreateGenericWatchdog),
                Dependencies = CreateGenericDependencies(
                    apdd.Dependencies,
                    CreateGenericMechanicBackplane,
                    (ModuleDependency dependency) => CreateGenericModuleDependency(
                        dependency,
                        CreateGenericPlaceInApSystem)),
                Services = CreateGenericServices(
                    apdd.Services,
                    (BaseInterface baseInterface) => CreateGenericBaseInterface(
                        baseInterface,
                        CreateGenericServiceInstantiation),
                    (ServiceDescription serviceDescription) => CreateGenericServiceDescription(
                        serviceDescription,
                        GetGenericAccessLevel,
                        (MethodParameter parameter) => CreateGenericMethodParameter(
                            parameter,
                            CreateGenericSizeDescription),
                        CreateGenericServiceInstantiation),
                    (RequiredServiceDescription description) => CreateGenericRequiredServiceDescription(
                        description,
                        CreateGenericProvidingDevice,
                        CreateGenericServiceInstantiation)),
                Parameters = CreateGenericParameters(
                    apdd.Parameters,
                    (Parameter parameter) => CreateGenericParameter(
                        parameter,
                        (ConditionalParameter conditionalParameter) => CreateGenericConditionalParameter(
                            conditionalParameter,
                            CreateGenericParameterReference),
                        (DataDefinition definition) => CreateGenericDataDefinition(
                            definition,
                            CreateGenericLimitEnumValues),
                        CreateGenericFieldbusSettings,
                        CreateGenericParameterInstances)),
                Variants = CreateGenericVariants(
                    apdd.Variants,
                    (DeviceIdentification deviceIdentification) => CreateGenericDeviceIdentification(
                        deviceIdentification,
                        CreateGenericParameterReference),
                    CreateGenericParameterReference,
                    (Variant variant) => CreateGenericVariant(
                        variant,
                        CreateGenericVariantIdentification))
            };
            return genericApdd;
        }

        /// <summary>
        /// Returns the raw V14 object graph. It checks only that the Description element exists and
        /// that the schema version is 14; it does not validate the rest of the document.
        /// </summary>
        internal static APDDV14 ParseAPDDString(string apddString)
        {
            // With NullValueHandling.Ignore, a property stays at its default value when the JSON
            // holds an explicit null. The two custom converters take over reading of the types
            // they are registered for. PreserveReferencesHandling.Objects makes a $ref entry
            // resolve to the object read earlier under the matching $id, so repeated elements can
            // share one instance.
            JsonSerializerSettings settings = new JsonSerializerSettings()
            {
                NullValueHandling = NullValueHandling.Ignore,
                Converters = new List<JsonConverter>()
                {
                    new APDDDataDefinitionConverterV14(),
                    new ApPortsConverter(),
                },
                PreserveReferencesHandling = PreserveReferencesHandling.Objects,
            };
            // Newtonsoft.Json throws here on malformed JSON, so such input does not produce a
            // ProductDefinitionParseException. Text that deserializes to null, such as the literal
            // null, reaches the check below.
            var result = JsonConvert.DeserializeObject<APDDV14>(apddString, settings);

            // The null-conditional operator covers both a null result and a result without a
            // Description, so both cases raise the same parse exception.
            if (result?.Description == null)
            {
                // The input text is passed to the exception along with the message, so callers can
                // report which document failed.
                throw new ProductDefinitionParseException(
                    "APDD file not valid. Description element is missing.", 
                    apddString);
            }

            // The cast gives a uint that is used both for the comparison with 14 and in the error
            // message.
            var schemaVersion = (uint)result.Description.ApddSchemaVersion;

            // Only version 14 is accepted. A document that declares version 13 or 15 fails here
            // even if its structure would deserialize.
            if (schemaVersion != 14)
            {
                throw new ProductDefinitionParseException(
                    $"Expected APDD schema version: {14}, got: {schemaVersion}", 
                    apddString);
            }
            return result;
        }

        internal static Generic.Description CreateGenericDescription(Description description)
        {
            // Copies the five description fields and casts the schema version and file version to
            // uint. The description must be non-null; ParseAPDDString already ensures this for the
            // call from Parse.
            return new Generic.Description(
                (uint)description.ApddSchemaVersion,
                (uint)description.FileVersion,
                description.FileVersionDate,
                description.GeneratedBy,
                description.Language
            );
        }

        internal static IEnumerable<Generic.ChannelInstance> CreateGenericChannelInstances(
            IEnumerable<ChannelInstantiation> channelInstances)
        {
            // Maps each instantiation field for field and returns a lazy sequence. The source must
            // be non-null, because Select throws ArgumentNullException on a null source.
            return channelInstances.Select(x => new Generic.ChannelInstance(
                x.BitOffset,
                x.ChannelId,
                x.Count,
                x.Offset));
        }

        internal static IEnumerable<Generic.ChannelGroup> CreateGenericChannelGroups(
            IEnumerable<ChannelGroup> channelGroups,
            Func<IEnumerable<ChannelInstantiation>, IEnumerable<Generic.ChannelInstance>> createGenericChannelInstances)
        {
            // When there are no channel groups, an empty sequence is returned, so Parse stores an
            // empty list rather than null.
            if (channelGroups == null)
            {
                return Enumerable.Empty<Generic.ChannelGroup>();
            }

            // Each group's instance list is built with ToList only when the outer sequence is
            // enumerated, so every group needs a Channels list. The parameter group ids are passed
            // on unchanged.
            return channelGroups.Select(x => new Generic.ChannelGroup(
                    (uint)x.ChannelGroupId,
                    createGenericChannelInstances(x.Channels).ToList(),
                    x.FailSafeParameterGroupId,
                    x.Name,
                    x.ParameterGroupIds));
        }

        /// <summary>
        /// The direction mapping is passed in so that Parse can supply GetChannelDirection. A
        /// direction that this mapper rejects throws only when the returned sequence is enumerated.
        /// </summary>
        internal static IEnumerable<Generic.Channel> CreateGenericChannels(
            IEnumerable<Channel> channels,
            Func<Direction, ChannelDirection> getChannelDirection)
        {
            // A missing channel list gives an empty sequence, in the same way as for channel
            // groups.
            if (channels == null)
            {
                return Enumerable.Empty<Generic.Channel>();
            }

            // The eleventh constructor argument is always null. The single Profile value is
            // wrapped in a one-element list, so Profile 3 becomes [3].
            return channels.Select(x => new Generic.Channel(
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
                null,
                new List<int> { x.Profile }));
        }

        internal static IEnumerable<Generic.ParameterGroup> CreateGenericParameterGroups(
            IEnumerable<ParameterGroup> parameterGroups)
        {
            // A null group list is not replaced by an empty one here, unlike for channels and
            // channel groups. Each group's ParameterIds must be present, and every id is cast to
            // uint.
            return parameterGroups.Select(x => new Generic.ParameterGroup(
                x.Name,
                (uint)x.ParameterGroupId,
                x.ParameterIds.Select(y => (uint)y).ToList()));
        }

        internal static Generic.Profiles CreateGenericProfiles(Profiles profiles)
        {
            // Passes the supported profile list through unchanged; profiles must be non-null.
            return new Generic.Profiles(profiles.SupportedProfiles);
        }

        internal static Generic.FileDefinition CreateGenericFileDefinition(FileDefinition fileDefinition)
        {
            return new Generic.FileDefinition(fileDefinition.FileLocation, fileDefinition.FileName);
        }

        internal static Generic.WebSite CreateGenericWebSite(
            WebSite webSite,
            Func<FileDefinition, Generic.FileDefinition> createGenericFileDefinition)
        {
            // The site's File is required, because the file converter supplied by Parse
            // dereferences it. RequiredWebFiles and Title are copied unchanged.
            return new Generic.WebSite(
                createGenericFileDefinition(webSite.File),
                webSite.RequiredWebFiles,
                webSite.Title);
        }

        internal static Generic.WebFile CreateGenericWebFile(
            WebFile webFile,
            Func<FileDefinition, Generic.FileDefinition> createGenericFileDefinition)
        {
            // The web file's File is required for the same reason as in CreateGenericWebSite.
            // WebFileId is copied unchanged.
            return new Generic.WebFile(createGenericFileDefinition(webFile.File), webFile.WebFileId);
        }

        internal static Generic.WebServer CreateGenericWebServer(
            WebServer webServer,
            Func<ParameterReference, Generic.ParameterReference> createGenericParameterReference)
        {
            // A missing RunningPort becomes null through the reference converter, while StartPage
            // is copied unchanged.
            return new Generic.WebServer(createGenericParameterReference(webServer.RunningPort), webServer.StartPage);
        }

        internal static Generic.ParameterReference CreateGenericParameterReference(ParameterReference parameterReference)
        {
            // Because a missing reference returns null, every caller can pass an optional
            // reference property straight in without its own check.
            if (parameterReference == null)
            {
                return null;
            }

            // In the generic reference, ParameterId is cast to uint and ParameterInstance is
            // narrowed to ushort.
            return new Generic.ParameterReference((uint)parameterReference.ParameterId, (ushort)parameterReference.ParameterInstance);
        }

        /// <summary>
        /// The web interface is optional as a whole; inside it, missing file or site lists stay
        /// null rather than becoming empty lists, and a missing web server stays null.
        /// </summary>
        internal static Generic.WebInterface CreateGenericWebInterface(WebInterface webInterface, Func<WebFile, Generic.WebFile> createGenericWebFile, Func<WebSite, Generic.WebSite> createGenericWebSite, Func<WebServer, Generic.WebServer> createGenericWebServer)
        {
            if (webInterface == null)
            {
                return null;
            }

            // WebServer is checked here before the delegate is called, because
            // CreateGenericWebServer dereferences its argument.
            return new Generic.WebInterface(
                webInterface.WebFiles?.Select(createGenericWebFile).ToList(),
                webInterface.WebServer == null ? null : createGenericWebServer(webInterface.WebServer),
                webInterface.WebSites?.Select(createGenericWebSite).ToList());
        }

        internal static Generic.DiagnosisArgument CreateGenericDiagnosisArgument(DiagnosisArgument diagnosisArgument)
        {
            // Copies the four argument fields. The argument must be non-null, because the Select
            // in CreateGenericDiagnosis passes in every list entry.
            return new Generic.DiagnosisArgument(
                diagnosisArgument.DataType,
                diagnosisArgument.Description,
                diagnosisArgument.IndexNumber,
                diagnosisArgument.Name);
        }

        internal static Generic.Diagnosis CreateGenericDiagnosis(Diagnosis diagnosis, Func<DiagnosisArgument, Generic.DiagnosisArgument> createGenericDiagnosisArgument, Func<ParameterReference, Generic.ParameterReference> createGenericParameterReference)
        {
            // Arguments stays null when absent. The acknowledgement-type, fault-reaction,
            // restart-behaviour and severity references each go through the reference converter,
            // so any of them may be missing.
            return new Generic.Diagnosis(
                diagnosis.Arguments?.Select(createGenericDiagnosisArgument).ToList(),
                diagnosis.Description,
                diagnosis.DiagnosisId,
                diagnosis.Guideline,
                diagnosis.Name,
                createGenericParameterReference(diagnosis.ParameterIdAcknowledgementType),
                createGenericParameterReference(diagnosis.ParameterIdFaultReaction),
                createGenericParameterReference(diagnosis.ParameterIdRestartBehaviour),
                createGenericParameterReference(diagnosis.ParameterIdSeverity));
        }

        internal static IEnumerable<Generic.Diagnosis> CreateGenericDiagnoses(Diagnoses diagnoses, Func<Diagnosis, Generic.Diagnosis> createGenericDiagnosis)
        {
            // Returns a lazy sequence, or null rather than an empty sequence when DiagnosisList is
            // missing. The diagnoses object itself must be non-null.
            return diagnoses.DiagnosisList?.Select(createGenericDiagnosis);
        }

        internal static Generic.Metadata CreateGenericMetadata(Metadata metadata, Func<EnumDataType, Generic.EnumDataTypeDefinition> createGenericEnumDataTypeDefinition, Func<PhysicalQuantity, Generic.PhysicalQuantity> createGenericPhysicalQuantity)
        {
            // Both metadata lists stay null when absent, while metadata itself must be non-null.
            return new Generic.Metadata(
                metadata.EnumDataTypes?.Select(createGenericEnumDataTypeDefinition).ToList(),
                metadata.PhysicalQuantities?.Select(createGenericPhysicalQuantity).ToList());
        }

        internal static Generic.EnumValue CreateGenericEnumValue(EnumValue enumValue)
        {
            return new Generic.EnumValue(enumValue.Text, enumValue.Value);
        }

        internal static Generic.EnumDataTypeDefinition CreateGenericEnumDataTypeDefinition(EnumDataType enumDataTypeDefinition, Func<EnumValue, Generic.EnumValue> createGenericEnumValue)
        {
            // EnumValues stays null when absent. Bits, data type, EthercatEnumId, id and name are
            // copied unchanged.
            return new Generic.EnumDataTypeDefinition(
                enumDataTypeDefinition.Bits,
                enumDataTypeDefinition.DataType,
                enumDataTypeDefinition.EnumValues?.Select(createGenericEnumValue).ToList(),
                enumDataTypeDefinition.EthercatEnumId,
                enumDataTypeDefinition.Id,
                enumDataTypeDefinition.Name);
        }

        internal static Generic.PhysicalUnit CreateGenericPhysicalUnit(PhysicalUnit physicalUnit)
        {
            // The scaling factor and offset are copied as they are; no scaling is applied during
            // parsing.
            return new Generic.PhysicalUnit(
                physicalUnit.FormatString,
                physicalUnit.Name,
                physicalUnit.PhysicalUnitId,
                physicalUnit.ScalingFactor,
                physicalUnit.ScalingOffset);
        }

        internal static Generic.PhysicalQuantity CreateGenericPhysicalQuantity(PhysicalQuantity physicalQuantity, Func<PhysicalUnit, Generic.PhysicalUnit> createGenericPhysicalUnit)
        {
            // PhysicalUnits stays null when absent, and DependsOn is copied unchanged.
            return new Generic.PhysicalQuantity(
                physicalQuantity.DependsOn,
                physicalQuantity.Name,
                physicalQuantity.PhysicalQuantityId,
                physicalQuantity.PhysicalUnits?.Select(createGenericPhysicalUnit).ToList());
        }

        internal static Generic.TraceElement CreateGenericTraceElement(TraceElement traceElement, Func<ParameterReference, Generic.ParameterReference> createGenericParameterReference)
        {
            // Data goes through the reference converter, so a trace element without a data
            // reference gets a null reference.
            return new Generic.TraceElement(createGenericParameterReference(traceElement.Data), traceElement.Name);
        }

        internal static IEnumerable<Generic.TraceElement> CreateGenericLifeTimeData(LifeTimeData lifeTimeData, Func<TraceElement, Generic.TraceElement> createGenericTraceElement)
        {
            // Missing lifetime data gives an empty sequence. When lifetime data is present, its
            // Trace list must be non-null, because it is enumerated directly.
            if (lifeTimeData == null)
            {
                return Enumerable.Empty<Generic.TraceElement>();
            }

            return lifeTimeData.Trace.Select(createGenericTraceElement);
        }

        internal static Generic.APDDPort CreateGenericAPDDPort(ApPort apPort)
        {
            // Copies latency, name, PhyMapping and type. The last two constructor arguments are
            // always 0 and null; no ApPort field feeds them.
            return new Generic.APDDPort(
                apPort.Latency,
                apPort.Name,
                apPort.PhyMapping,
                apPort.Type,
                (ushort)0,
                null);
        }

        /// <summary>
        /// Returns null when there are no fieldbus ports; the caller passes that null on.
        /// </summary>
        internal static IEnumerable<Generic.APDDFieldbusPort> CreateGenericAPDDFieldbusPort(
            IEnumerable<FieldbusPort> fieldbusPorts,
            Func<ApPort, Generic.APDDPort> getAPDDPort)
        {
            if (fieldbusPorts == null)
            {
                return null;
            }

            // Each fieldbus port's FieldbusPortList must be non-null, and every entry goes through
            // getAPDDPort. With the dictionary lookup that CreateGenericAPDDPorts passes in, a
            // fieldbus port reuses the generic port object already created for that ApPort instead
            // of building a new one.
            return fieldbusPorts.Select(x => new Generic.APDDFieldbusPort(
                x.FieldbusPortList.Select(getAPDDPort).ToList(),
                x.FieldbusType,
                x.Role));
        }

        internal static Generic.APDDPorts CreateGenericAPDDPorts(
            ApPorts apPorts,
            Func<ApPort, Generic.APDDPort> createGenericAPDDPort)
        {
            // Maps each ApPort in PortList once and keys the result by the ApPort object itself.
            // ToDictionary throws ArgumentException if PortList holds the same key twice. A
            // fieldbus entry that is not a key here makes the lookup below throw
            // KeyNotFoundException.
            Dictionary<ApPort, Generic.APDDPort> apddPortsDict = apPorts.PortList?.ToDictionary(x => x, createGenericAPDDPort);
            // Runs after the dictionary is built because the lookup lambda reads it. If PortList
            // is null the dictionary is null and any fieldbus port lookup throws; if FieldbusList
            // is null the helper returns null and the fieldbus ports stay null.
            var fieldbusPorts = CreateGenericAPDDFieldbusPort(
                    apPorts.FieldbusList,
                    apPort => apddPortsDict[apPort])
                ?.ToList();
            // The flat port list comes from the dictionary values, so it holds one generic port
            // per distinct key. These are the same instances that the fieldbus ports refer to. The
            // list is null when PortList is null.
            var ports = apddPortsDict?.Values.ToList();

            return new Generic.APDDPorts(fieldbusPorts, ports);
        }

        internal static Generic.OptionalFeatures CreateGenericOptionalFeatures(OptionalFeatures optionalFeatures)
        {
            // A missing optional-features block maps to null, so
            // CreateGenericCommunicationConfiguration can pass the property through without a
            // check.
            if (optionalFeatures == null)
            {
                return null;
            }
            return new Generic.OptionalFeatures(
                optionalFeatures.IsProxy,
                optionalFeatures.KokaInvisible,
                optionalFeatures.KokaNeedProxy);
        }

        internal static Generic.CrossCommunication CreateGenericCrossCommunication(CrossCommunication crossCommunication)
        {
            // A missing cross-communication block maps to null; otherwise the maximum connections
            // and the supported flag are copied.
            if (crossCommunication == null)
            {
                return null;
            }
            return new Generic.CrossCommunication(
                crossCommunication.MaximumConnections,
                crossCommunication.Supported);
        }

        internal static Generic.Synchronization CreateGenericSynchronization(Synchronisation synchronization)
        {
            // A missing synchronisation block maps to null. Otherwise the input processing time,
            // module latency and output processing time are copied without conversion.
            if (synchronization == null)
            {
                return null;
            }
            return new Generic.Synchronization(
                synchronization.InputProcessingTime,
                synchronization.ModuleLatency,
                synchronization.OutputProcessingTime);
        }

        internal static Generic.ProcessData CreateGenericProcessData(ProcessData processData, Func<CrossCommunication, Generic.CrossCommunication> createGenericCrossCommunication, Func<Synchronisation, Generic.Synchronization> createGenericSynchronization)
        {
            // processData itself must be non-null. Its cross-communication and synchronisation
            // parts may be missing, because both converters supplied by Parse return null for
            // null.
            return new Generic.ProcessData(
                createGenericCrossCommunication(processData.CrossCommunication),
                processData.MinimumCycleTime,
                createGenericSynchronization(processData.Synchronisation));
        }

        internal static Generic.Watchdog CreateGenericWatchdog(Watchdog watchdog)
        {
            // A missing watchdog stays null. The three minimum timeouts of a watchdog that is
            // present are copied without conversion.
            if (watchdog == null)
            {
                return null;
            }
            return new Generic.Watchdog(
                watchdog.NrtWatchdogMinimumTimeout,
                watchdog.ProcessDataWatchdogMinimumTimeout,
                watchdog.StateTransitionMinimumTimeout);
        }

        internal static Generic.CommunicationConfiguration CreateGenericCommunicationConfiguration(
            CommunicationConfiguration communicationConfiguration,
            Func<ApPorts, Generic.APDDPorts> createGenericAPDDPorts,
            Func<OptionalFeatures, Generic.OptionalFeatures> createGenericOptionalFeatures,
            Func<ProcessData, Generic.ProcessData> createGenericProcessData,
            Func<Watchdog, Generic.Watchdog> createGenericWatchdog)
        {
            // communicationConfiguration, its ApPorts and its ProcessData must be present, because
            // their converters dereference them. OptionalFeatures and Watchdog may be missing.
            // Hotplug and StartupDelay are copied unchanged.
            return new Generic.CommunicationConfiguration(
                createGenericAPDDPorts(communicationConfiguration.ApPorts),
                communicationConfiguration.Hotplug,
                createGenericOptionalFeatures(communicationConfiguration.OptionalFeatures),
                createGenericProcessData(communicationConfiguration.ProcessData),
                communicationConfiguration.StartupDelay,
                createGenericWatchdog(communicationConfiguration.Watchdog));
        }

        internal static Generic.MechanicBackplane CreateGenericMechanicBackplane(MechanicBackplane mechanicBackplane)
        {
            // mechanicBackplane must be non-null. The enum data type and the backplane value are
            // copied as a pair.
            return new Generic.MechanicBackplane(
                mechanicBackplane.EnumDataType,
                mechanicBackplane.MechanicBackplaneValue);
        }

        internal static Generic.PlaceInApSystem CreateGenericPlaceInApSystem(PlaceInApSystem placeInApSystem)
        {
            // placeInApSystem must be non-null. The enum data type and the value are copied as a
            // pair, in the same way as for the backplane.
            return new Generic.PlaceInApSystem(
                    placeInApSystem.EnumDataType,
                    placeInApSystem.PlaceInApSystemValue);
        }

        internal static Generic.ModuleDependency CreateGenericModuleDependency(ModuleDependency moduleDependency, Func<PlaceInApSystem, Generic.PlaceInApSystem> createGenericPlaceInApSystem)
        {
            // PlaceInApSystem is required, because the converter supplied by Parse dereferences
            // it. ModuleCode is copied unchanged.
            return new Generic.ModuleDependency(
                moduleDependency.ModuleCode,
                createGenericPlaceInApSystem(moduleDependency.PlaceInApSystem));
        }

        internal static Generic.Dependencies CreateGenericDependencies(Dependencies dependencies, Func<MechanicBackplane, Generic.MechanicBackplane> createGenericMechanicBackplane, Func<ModuleDependency, Generic.ModuleDependency> createGenericModuleDependency)
        {
            // The whole dependencies section is optional and maps to null. When it is present,
            // MechanicBackplane is required, while ModulesNeeded may be missing.
            if (dependencies == null)
            {
                return null;
            }

            return new Generic.Dependencies(
                createGenericMechanicBackplane(dependencies.MechanicBackplane),
                dependencies.ModulesNeeded?.Select(createGenericModuleDependency).ToList());
        }

        internal static Generic.ServiceInstantiation CreateGenericServiceInstantiation(ServiceInstantiation serviceInstantiation)
        {
            // Copies the service id and instance. The instantiation must be non-null, so every
            // caller that passes a single instantiation needs it present.
            return new Generic.ServiceInstantiation(serviceInstantiation.ServiceId, serviceInstantiation.ServiceInstance);
        }

        internal static Generic.BaseInterface CreateGenericBaseInterface(BaseInterface baseInterface, Func<ServiceInstantiation, Generic.ServiceInstantiation> createGenericServiceInstantiation)
        {
            // Each of the five base-interface service lists stays null when absent. Every entry in
            // a list that is present must be non-null.
            return new Generic.BaseInterface(
                baseInterface.GetFullDiagnosticImage?.Select(createGenericServiceInstantiation).ToList(),
                baseInterface.ReadFile?.Select(createGenericServiceInstantiation).ToList(),
                baseInterface.ReadParameter?.Select(createGenericServiceInstantiation).ToList(),
                baseInterface.WriteFile?.Select(createGenericServiceInstantiation).ToList(),
                baseInterface.WriteParameter?.Select(createGenericServiceInstantiation).ToList());
        }

        internal static Generic.ServiceDescription CreateGenericServiceDescription(ServiceDescription serviceDescription, Func<AccessLevel, Generic.AccessLevel> getGenericAccessLevel, Func<MethodParameter, Generic.MethodParameter> createGenericMethodParameter, Func<ServiceInstantiation, Generic.ServiceInstantiation> createGenericServiceInstantiation)
        {
            // The access level is mapped through getGenericAccessLevel, which throws for any level
            // other than the three it handles. ServiceInstantiation is required, while InputData
            // and OutputData may be missing.
            return new Generic.ServiceDescription(
                getGenericAccessLevel(serviceDescription.AccessLevel),
                serviceDescription.ApNodeId,
                serviceDescription.InputData?.Select(createGenericMethodParameter).ToList(),
                serviceDescription.Name,
                serviceDescription.OutputData?.Select(createGenericMethodParameter).ToList(),
                createGenericServiceInstantiation(serviceDescription.ServiceInstantiation),
                serviceDescription.ServiceType,
                serviceDescription.SubCommandId,
                serviceDescription.SubCommandName,
                serviceDescription.Version);
        }

        internal static Generic.SizeDescription CreateGenericSizeDescription(SizeDescription sizeDescription)
        {
            // Null maps to null, so a method parameter does not need a size description.
            if (sizeDescription == null)
            {
                return null;
            }
            return new Generic.SizeDescription(sizeDescription.ByteSize, sizeDescription.DescribingMethodParameter, sizeDescription.ElementCount);
        }

        internal static Generic.ProvidingDevice CreateGenericProvidingDevice(ProvidingDevice providingDevice)
        {
            // providingDevice must be non-null. The enum data type and the providing-device value
            // are copied as a pair.
            return new Generic.ProvidingDevice(providingDevice.EnumDataType, providingDevice.ProvidingDeviceValue);
        }

        internal static Generic.MethodParameter CreateGenericMethodParameter(MethodParameter methodParameter, Func<SizeDescription, Generic.SizeDescription> createGenericSizeDescription)
        {
            // Nested complex parameters are converted by calling this method recursively with the
            // same size converter, so nesting of any depth is mapped. The recursion stops at a
            // parameter whose ComplexDataTypeDescription is null or empty.
            return new Generic.MethodParameter(
                methodParameter.ComplexDataTypeDescription?.Select(
                    parameter => CreateGenericMethodParameter(parameter, createGenericSizeDescription)).ToList(),
                methodParameter.DataType,
                methodParameter.Description,
                methodParameter.Index,
                methodParameter.Name,
                methodParameter.PhysicalQuantityId,
                createGenericSizeDescription(methodParameter.SizeDescription));
        }

        internal static Generic.RequiredServiceDescription CreateGenericRequiredServiceDescription(RequiredServiceDescription requiredServiceDescription, Func<ProvidingDevice, Generic.ProvidingDevice> createGenericProvidingDevice, Func<ServiceInstantiation, Generic.ServiceInstantiation> createGenericServiceInstantiation)
        {
            // ServiceId holds a ServiceInstantiation and goes through the instantiation converter,
            // so it is required. ProvidingDevices may be missing, and Optional and Versions are
            // copied unchanged.
            return new Generic.RequiredServiceDescription(
                requiredServiceDescription.Optional,
                requiredServiceDescription.ProvidingDevices?.Select(createGenericProvidingDevice).ToList(),
                createGenericServiceInstantiation(requiredServiceDescription.ServiceId),
                requiredServiceDescription.Versions);
        }

        internal static Generic.Services CreateGenericServices(Services services, Func<BaseInterface, Generic.BaseInterface> createGenericBaseInterface, Func<ServiceDescription, Generic.ServiceDescription> createGenericServiceDescription, Func<RequiredServiceDescription, Generic.RequiredServiceDescription> createGenericRequiredServiceDescription)
        {
            // services and its BaseInterface must be non-null. The provided and required service
            // lists may be missing, and SupportedEngpVersions is copied unchanged.
            return new Generic.Services(
                createGenericBaseInterface(services.BaseInterface),
                services.ProvidedServiceList?.Select(createGenericServiceDescription).ToList(),
                services.RequiredServicesList?.Select(createGenericRequiredServiceDescription).ToList(),
                services.SupportedEngpVersions);
        }

        internal static Generic.ConditionalParameter CreateGenericConditionalParameter(ConditionalParameter conditionalParameter, Func<ParameterReference, Generic.ParameterReference> createGenericParameterReference)
        {
            // The condition's ParameterId goes through the reference converter and may be missing.
            // Values is passed through unchanged.
            return new Generic.ConditionalParameter(createGenericParameterReference(conditionalParameter.ParameterId), conditionalParameter.Values);
        }

        internal static Generic.DataDefinition CreateGenericDataDefinition(DataDefinition dataDefinition, Func<LimitEnumValues, Generic.LimitEnumValues> createGenericLimitEnumValues)
        {
            // Nested complex types are converted by direct recursion with the same limit
            // converter, so nested definitions keep their enum limits. PhysicalUnitId and
            // RelevantBits are cast to uint, and each valid physical unit id is cast as well. The
            // valid-unit list stays null when absent.
            return new Generic.DataDefinition(
                dataDefinition.ArraySize,
                dataDefinition.ComplexDataTypeDescription?.Select(
                    definition => CreateGenericDataDefinition(definition, createGenericLimitEnumValues)).ToList(),
                dataDefinition.DataType,
                dataDefinition.DefaultValue,
                dataDefinition.Description,
                createGenericLimitEnumValues(dataDefinition.LimitEnumValues),
                dataDefinition.MaximumValue,
                dataDefinition.MinimumValue,
                dataDefinition.Name,
                (uint)dataDefinition.PhysicalUnitId,
                (uint)dataDefinition.RelevantBits,
                dataDefinition.ScalingFactor,
                dataDefinition.ValidPhysicalUnitIds?.Select(x => (uint)x).ToList());
        }

        internal static Generic.LimitEnumValues CreateGenericLimitEnumValues(LimitEnumValues limitEnumValues)
        {
            // A missing limit maps to null, so a data definition does not need enum limits.
            if (limitEnumValues == null)
            {
                return null;
            }
            return new Generic.LimitEnumValues(limitEnumValues.EnumDataType, limitEnumValues.EnumValues);
        }

        internal static Generic.Parameter CreateGenericParameter(Parameter parameter, Func<ConditionalParameter, Generic.ConditionalParameter> createGenericConditionalParameter, Func<DataDefinition, Generic.DataDefinition> createGenericDataDefinition, Func<FieldbusSettings, Generic.FieldbusSettings> createGenericFieldbusSettings, Func<ParameterInstances, Generic.ParameterInstances> createGenericParameterInstances)
        {
            // DataDefinition and ParameterInstances are required, because their converters
            // dereference them. Conditional and FieldbusSettings may be missing. The single
            // Profile value is wrapped in a one-element list, as for channels.
            return new Generic.Parameter(
                parameter.ApNodeId,
                parameter.Conditional?.Select(createGenericConditionalParameter).ToList(),
                createGenericDataDefinition(parameter.DataDefinition),
                createGenericFieldbusSettings(parameter.FieldbusSettings),
                parameter.IsWritable,
                (uint)parameter.ParameterId,
                createGenericParameterInstances(parameter.ParameterInstances),
                new List<int>() { parameter.Profile },
                parameter.StorageLocation);
        }

        internal static Generic.FieldbusSettings CreateGenericFieldbusSettings(FieldbusSettings fieldbusSettings)
        {
            // Missing fieldbus settings map to null. Otherwise the bit offset, byte-swap flag and
            // startup flag are copied.
            if (fieldbusSettings == null)
            {
                return null;
            }
            return new Generic.FieldbusSettings(
                fieldbusSettings.BitOffset,
                fieldbusSettings.ByteSwapNeeded,
                fieldbusSettings.IsStartupParameter);
        }

        internal static Generic.ParameterInstances CreateGenericParameterInstances(ParameterInstances parameterInstances)
        {
            // parameterInstances must be non-null. The first index, instance count and type are
            // copied unchanged.
            return new Generic.ParameterInstances(parameterInstances.FirstIndex, parameterInstances.NumberOfInstances, parameterInstances.Type);
        }

        internal static Generic.Parameters CreateGenericParameters(Parameters parameters, Func<Parameter, Generic.Parameter> createGenericParameter)
        {
            // ParameterList stays null when absent, and StartupParameterSize is copied unchanged.
            return new Generic.Parameters(parameters.ParameterList?.Select(createGenericParameter).ToList(), parameters.StartupParameterSize);
        }

        internal static Generic.DeviceIdentification CreateGenericDeviceIdentification(
            DeviceIdentification deviceIdentification,
            Func<ParameterReference, Generic.ParameterReference> createGenericParameterReference)
        {
            // Each identification reference goes through CreateGenericParameterReference, so a
            // missing one becomes null. The sixth constructor argument is always null, and
            // ProductFamily and VendorId are copied unchanged.
            return new Generic.DeviceIdentification(
                CreateGenericParameterReference(deviceIdentification.ApAsicHardwareVersion),
                CreateGenericParameterReference(deviceIdentification.FieldbusSerialNumber),
                CreateGenericParameterReference(deviceIdentification.FirmwareVersion),
                CreateGenericParameterReference(deviceIdentification.HardwareVersion),
                CreateGenericParameterReference(deviceIdentification.LibApVersion),
                null,
                deviceIdentification.ProductFamily,
                CreateGenericParameterReference(deviceIdentification.ProductKey),
                deviceIdentification.VendorId);
        }

        internal static Generic.VariantIdentification CreateGenericVariantIdentification(
            VariantIdentification variantIdentification)
        {
            // The first three constructor arguments are always null. ModuleCode is cast to uint,
            // and the other identification fields are copied unchanged.
            return new Generic.VariantIdentification(
                null,
                null,
                null,
                variantIdentification.ConfiguratorCode,
                variantIdentification.ZalleviaPartNumberDevice,
                variantIdentification.ModuleClass,
                (uint)variantIdentification.ModuleCode,
                variantIdentification.NumberOfApNodes,
                variantIdentification.OrderText);
        }

        internal static Generic.Variant CreateGenericVariant(
            Variant variant,
            Func<VariantIdentification, Generic.VariantIdentification> createGenericVariantIdentification)
        {
            // The channel group and parameter group id lists stay null when absent; otherwise
            // every id is cast to uint. The third argument is always null, and
            // VariantIdentification is required because its converter dereferences it.
            return new Generic.Variant(
                variant.ChannelGroupIds?.Select(x => (uint)x).ToList(),
                variant.Description,
                null,
                variant.Name,
                variant.ParameterGroupIds?.Select(x => (uint)x).ToList(),
                variant.Profile,
                createGenericVariantIdentification(variant.VariantIdentification));
        }

        internal static Generic.Variants CreateGenericVariants(Variants variants, Func<DeviceIdentification, Generic.DeviceIdentification> createGenericDeviceIdentification, Func<ParameterReference, Generic.ParameterReference> createGenericParameterReference, Func<Variant, Generic.Variant> createGenericVariant)
        {
            // variants and its DeviceIdentification must be non-null, and DefaultModuleCode is
            // cast to uint. A missing variant-switch reference becomes null, and VariantList may
            // be missing.
            return new Generic.Variants(
                (uint)variants.DefaultModuleCode,
                createGenericDeviceIdentification(variants.DeviceIdentification),
                variants.DeviceImage,
                createGenericParameterReference(variants.ParameterIdVariantSwitch),
                variants.VariantList?.Select(createGenericVariant).ToList());
        }

        internal static Generic.ChannelDirection GetChannelDirection(Direction direction)
        {
            // Maps In, Out and Inout one to one onto the generic channel directions.
            switch (direction)
            {
                case Direction.In:
                    return Generic.ChannelDirection.In;

                case Direction.Out:
                    return Generic.ChannelDirection.Out;

                case Direction.Inout:
                    return Generic.ChannelDirection.InOut;

                default:
                    // Any other value, such as a number cast to Direction that names no member,
                    // throws NotImplementedException. Because channel mapping is lazy, this
                    // exception surfaces when Parse calls ToList.
                    throw new NotImplementedException($"Direction: {direction} is not handled");
            }
        }

        internal static Generic.AccessLevel GetGenericAccessLevel(AccessLevel accessLevel)
        {
            // Maps the three V14 access levels one to one onto the generic access levels.
            switch (accessLevel)
            {
                case AccessLevel._1:
                    return Generic.AccessLevel._1;

                case AccessLevel._2:
                    return Generic.AccessLevel._2;

                case AccessLevel._3:
                    return Generic.AccessLevel._3;

                default:
                    // Any other value throws NotImplementedException when the provided service
                    // list is mapped, so parsing stops.
                    throw new NotImplementedException($"Access level: {accessLevel} is not handled");
            }
        }
    }
}
