/*
 * Turns an APDD JSON string of schema version 13 or lower into the version-independent
 * Generic.APDD model. Parse first runs ParseAPDDString, which deserializes into the V13 model and
 * rejects input with no Description or with a schema version above 13. Parse then converts each
 * section with a static CreateGeneric* mapper. Each mapper receives its sub-mappers as delegates,
 * and all of that wiring lives in Parse's object initializer. The mappers hold no state. Generic
 * fields that have no V13 source are filled with null or fixed values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.Exceptions;
using Newtonsoft.Json;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    /// <summary>
    /// Stateless: Parse is the only instance member, and every mapper is static and works only from
    /// its arguments, so one instance can serve any number of calls.
    /// </summary>
    internal class APDDParserV13 : IAPDDParser
    {
        /// <summary>
        /// Sections are assigned in the initializer's textual order, so a failure in an early
        /// section stops all later ones. Metadata, Profiles, ParameterGroups, Diagnoses,
        /// CommunicationConfiguration, Services, Parameters and Variants are dereferenced without a
        /// null check and must be present in the JSON. ChannelGroups, Channels and WebInterface,
        /// LifeTimeData and Dependencies accept a missing section. ToList on the lazy projections
        /// forces them to run here, so mapping exceptions surface inside Parse and not later.
        /// </summary>
        public Generic.APDD Parse(string apddString)
        {
            // Validation throws ProductDefinitionParseException before any mapping starts.
            var apdd = ParseAPDDString(apddString);
            // Metadata is given the top-level PhysicalQuantities list next to apdd.Metadata,
            // because the V13 model keeps physical quantities outside its metadata block.
            return new Generic.APDD
            {
                Metadata = CreateGenericMetadata(apdd.Metadata, apdd.PhysicalQuantities, (definition) => CreateGenericEnumDataTypeDefinition(definition, CreateGenericEnumValue), (quantity) => CreateGenericPhysicalQuantity(quantity, CreateGenericPhysicalUnit)),
                Description = CreateGenericDescription(apdd.Description),
                ChannelGroups = CreateGenericChannelGroups(apdd.ChannelGroups, (x) => CreateGenericChannelInstances(x)).ToList(),
                Channels = CreateGenericChannels(apdd.Channels, GetChannelDirection).ToList(),
                ParameterGroups = CreateGenericParameterGroups(apdd.ParameterGroups).ToList(),
                Profiles = CreateGenericProfiles(apdd.Profiles),
                DeviceFeatures = null,
                WebInterface = CreateGenericWebInterface(apdd.WebInterface, (file) => CreateGenericWebFile(file, CreateGenericFileDefinition), (site) => CreateGenericWebSite(site, CreateGenericFileDefinition), (server) => CreateGenericWebServer(server, CreateGenericParameterReference)),
                Diagnoses = CreateGenericDiagnoses(apdd.Diagnoses, (diagnosis) => CreateGenericDiagnosis(diagnosis,CreateGenericDiagnosisArgument,CreateGenericParameterReference)).ToList(),
                LifeTimeData = CreateGenericLifeTimeData(apdd.LifeTimeData, (element) => CreateGenericTraceElement(element, CreateGenericParameterReference)).ToList(),
                CommunicationConfiguration = CreateGenericCommunicationConfiguration(apdd.CommunicationConfiguration, (ports) => CreateGenericAPDDPorts(ports, CreateGenericAPDDPort), CreateGenericOptionalFeatures, (pd) => CreateGenericProcessData(pd, CreateGenericCrossCommunication, CreateGenericSynchronization), CreateGenericWatchdog),
                Dependencies = CreateGenericDependencies(apdd.Dependencies, CreateGenericMechanicBackplane, (dependency) => CreateGenericModuleDependency(dependency, CreateGenericPlaceInApSystem)),
                Services = CreateGenericServices(apdd.Services, (baseInterface) => CreateGenericBaseInterface(baseInterface, CreateGenericServiceInstantiation), (serviceDescription) => CreateGenericServiceDescription(serviceDescription, GetGenericAccessLevel, (parameter) => CreateGenericMethodParameter(parameter, CreateGenericSizeDescription), CreateGenericServiceInstantiation), description => CreateGenericRequiredServiceDescription(description, CreateGenericProvidingDevice, CreateGenericServiceInstantiation)),
                Parameters = CreateGenericParameters(apdd.Parameters, (parameter) => CreateGenericParameter(parameter, (conditionalParameter) => CreateGenericConditionalParameter(conditionalParameter, CreateGenericParameterReference), (definition) => CreateGenericDataDefinition(definition, CreateGenericLimitEnumValues), CreateGenericFieldbusSettings, CreateGenericParameterInstances)),
                Variants = CreateGenericVariants(apdd.Variants, (deviceIdentification) => CreateGenericDeviceIdentification(deviceIdentification, CreateGenericParameterReference), CreateGenericParameterReference, variant => CreateGenericVariant(variant, CreateGenericVariantIdentification)),
            };
        }

        /// <summary>
        /// Static so the deserialize-and-validate step can be reached without building a parser,
        /// and so it returns the raw V13 model before any generic mapping.
        /// </summary>
        internal static APDDV13 ParseAPDDString(string apddString)
        {
            // NullValueHandling.Ignore leaves a property at its default when the JSON value is
            // null. The two custom converters handle V13 data definitions and port lists.
            // PreserveReferencesHandling.Objects lets JSON $id/$ref pairs resolve to one shared
            // object instance.
            var serializeSettings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                Converters = new List<JsonConverter> { new APDDDataDefinitionConverterV13(), new ApPortsConverter() },
                PreserveReferencesHandling = PreserveReferencesHandling.Objects
            };


            // The null-conditional check below covers both a null deserialization result and a
            // result whose Description is absent.
            var result = JsonConvert.DeserializeObject<APDDV13>(apddString, serializeSettings);
            if (result?.Description == null)
            {
                throw new ProductDefinitionParseException(
                    "APDD file not valid. Description element is missing.", apddString);
            }
            // The version is compared as uint. Every version up to and including 13 is accepted,
            // so 12 passes and 14 is rejected. The whole input string is attached to either
            // exception.
            var schemaVersion = (uint)result.Description.ApddSchemaVersion;

            if (schemaVersion > 13)
            {
                throw new ProductDefinitionParseException(
                    $"Expected APDD schema version: 13 or lower, got: {schemaVersion}",apddString);
            }

            return result;
        }

        /// <summary>
        /// The V13 description has no value for the last generic argument, so it is passed as null.
        /// The schema and file versions are narrowed to uint.
        /// </summary>
        internal static Generic.Description CreateGenericDescription(Description description)
        {
            return new Generic.Description((uint)description.ApddSchemaVersion, (uint)description.FileVersion,
                description.FileVersionDate, description.GeneratedBy, null);
        }

        /// <summary>
        /// The projection is lazy. The caller decides when it runs, and CreateGenericChannelGroups
        /// runs it immediately with ToList for each group.
        /// </summary>
        internal static IEnumerable<Generic.ChannelInstance> CreateGenericChannelInstances(IEnumerable<ChannelInstantiation> channelInstances)
        {
            return channelInstances.Select(x => new Generic.ChannelInstance(x.BitOffset, x.ChannelId, x.Count, x.Offset));
        }

        /// <summary>
        /// A missing group list yields an empty sequence rather than null. Each group's channel
        /// instances are converted through the supplied delegate and materialised per group when
        /// the outer sequence is enumerated.
        /// </summary>
        internal static IEnumerable<Generic.ChannelGroup> CreateGenericChannelGroups(IEnumerable<ChannelGroup> channelGroups, Func<IEnumerable<ChannelInstantiation>, IEnumerable<Generic.ChannelInstance>> createGenericChannelInstances)
        {
            if (channelGroups == null) return Enumerable.Empty<Generic.ChannelGroup>();

            return channelGroups.Select(x =>
                new Generic.ChannelGroup((uint)x.ChannelGroupId, createGenericChannelInstances(x.Channels).ToList(), x.FailSafeParameterGroupId, x.Name, x.ParameterGroupIds)
            );
        }

        /// <summary>
        /// A missing channel list yields an empty sequence. The V13 single Profile value becomes a
        /// one-element list, for example Profile 2 becomes [2]. The argument after
        /// ParameterGroupIds has no V13 source and is null. The direction is mapped by the
        /// delegate, which throws on unknown values.
        /// </summary>
        internal static IEnumerable<Generic.Channel> CreateGenericChannels(IEnumerable<Channel> channels, Func<Direction, Generic.ChannelDirection> getChannelDirection)
        {
            if (channels == null) return Enumerable.Empty<Generic.Channel>();

            return channels.Select(x =>
                new Generic.Channel(x.ApNodeId, x.ArraySize, x.Bits, x.ByteSwapNeeded, (uint)x.ChannelId,
                    x.DataType, x.Description, getChannelDirection(x.Direction), x.Name,
                    x.ParameterGroupIds, null, new List<int> { x.Profile }));
        }

        /// <summary>
        /// There is no null check, so both the group list and each group's ParameterIds must be
        /// present. The ids are narrowed to uint one by one.
        /// </summary>
        internal static IEnumerable<Generic.ParameterGroup> CreateGenericParameterGroups(IEnumerable<ParameterGroup> parameterGroups)
        {
            return parameterGroups.Select(x => new Generic.ParameterGroup(x.Name, (uint)x.ParameterGroupId, x.ParameterIds.Select(y => (uint)y).ToList()));
        }

        /// <summary>
        /// The supported-profiles collection is handed over as it is, without conversion. The
        /// profiles section itself must not be null.
        /// </summary>
        internal static Generic.Profiles CreateGenericProfiles(Profiles profiles)
        {
            return new Generic.Profiles(profiles.SupportedProfiles);
        }

        internal static Generic.FileDefinition CreateGenericFileDefinition(FileDefinition fileDefinition)
        {
            return new Generic.FileDefinition(fileDefinition.FileLocation, fileDefinition.FileName);
        }

        /// <summary>
        /// The site's File must be present, since the file mapper dereferences it. RequiredWebFiles
        /// and Title are passed through unchanged.
        /// </summary>
        internal static Generic.WebSite CreateGenericWebSite(WebSite webSite, Func<FileDefinition, Generic.FileDefinition> createGenericFileDefinition)
        {
            return new Generic.WebSite(createGenericFileDefinition(webSite.File), webSite.RequiredWebFiles, webSite.Title);
        }

        internal static Generic.WebFile CreateGenericWebFile(WebFile webFile, Func<FileDefinition, Generic.FileDefinition> createGenericFileDefinition)
        {
            return new Generic.WebFile(createGenericFileDefinition(webFile.File), webFile.WebFileId);
        }

        /// <summary>
        /// RunningPort may be absent, in which case the generic reference is null.
        /// </summary>
        internal static Generic.WebServer CreateGenericWebServer(WebServer webServer, Func<ParameterReference, Generic.ParameterReference> createGenericParameterReference)
        {
            return new Generic.WebServer(createGenericParameterReference(webServer.RunningPort), webServer.StartPage);
        }

        /// <summary>
        /// A null reference maps to null. This lets every optional parameter reference in
        /// diagnoses, trace elements, web servers, conditionals and variants go through this one
        /// mapper without its own null check. The id is narrowed to uint and the instance to
        /// ushort.
        /// </summary>
        internal static Generic.ParameterReference CreateGenericParameterReference(ParameterReference parameterReference)
        {
            if (parameterReference == null)
                return null;

            return new Generic.ParameterReference((uint)parameterReference.ParameterId, (ushort)parameterReference.ParameterInstance);
        }

        internal static Generic.WebInterface CreateGenericWebInterface(WebInterface webInterface, Func<WebFile, Generic.WebFile> createGenericWebFile, Func<WebSite, Generic.WebSite> createGenericWebSite, Func<WebServer, Generic.WebServer> createGenericWebServer)
        {
            // A whole web interface section that is absent maps to null instead of an empty
            // interface.
            if (webInterface == null)
                return null;

            // A missing file or site list stays null rather than empty. A missing web server also
            // stays null.
            return new Generic.WebInterface(webInterface.WebFiles?.Select(createGenericWebFile).ToList(), webInterface.WebServer == null ? null : createGenericWebServer(webInterface.WebServer), webInterface.WebSites?.Select(createGenericWebSite).ToList());
        }

        internal static Generic.DiagnosisArgument CreateGenericDiagnosisArgument(DiagnosisArgument diagnosisArgument)
        {
            return new Generic.DiagnosisArgument(diagnosisArgument.DataType, diagnosisArgument.Description, diagnosisArgument.IndexNumber, diagnosisArgument.Name);
        }

        /// <summary>
        /// A missing Arguments list stays null. Each of the four parameter references may be absent
        /// and then becomes null, through CreateGenericParameterReference.
        /// </summary>
        internal static Generic.Diagnosis CreateGenericDiagnosis(Diagnosis diagnosis, Func<DiagnosisArgument, Generic.DiagnosisArgument> createGenericDiagnosisArgument, Func<ParameterReference, Generic.ParameterReference> createGenericParameterReference)
        {
            return new Generic.Diagnosis(diagnosis.Arguments?.Select(createGenericDiagnosisArgument).ToList(), diagnosis.Description, diagnosis.DiagnosisId, diagnosis.Guideline, diagnosis.Name, createGenericParameterReference(diagnosis.ParameterIdAcknowledgementType), createGenericParameterReference(diagnosis.ParameterIdFaultReaction), createGenericParameterReference(diagnosis.ParameterIdRestartBehaviour), createGenericParameterReference(diagnosis.ParameterIdSeverity));
        }

        /// <summary>
        /// The Diagnoses section itself must be present, because only its DiagnosisList is
        /// null-checked.
        /// </summary>
        internal static IEnumerable<Generic.Diagnosis> CreateGenericDiagnoses(Diagnoses diagnoses, Func<Diagnosis, Generic.Diagnosis> createGenericDiagnosis)
        {
            // Returns an empty sequence when the file has no diagnosis list. The projection is
            // lazy and is materialised by the caller.
            return diagnoses.DiagnosisList?.Select(createGenericDiagnosis) ?? Enumerable.Empty<Generic.Diagnosis>();
        }

        /// <summary>
        /// Either list stays null when absent, rather than becoming empty. Metadata itself must not
        /// be null.
        /// </summary>
        internal static Generic.Metadata CreateGenericMetadata(Metadata metadata, IEnumerable<PhysicalQuantity> physicalQuantities, Func<EnumDataType, Generic.EnumDataTypeDefinition> createGenericEnumDataTypeDefinition, Func<PhysicalQuantity, Generic.PhysicalQuantity> createGenericPhysicalQuantity)
        {
            return new Generic.Metadata(metadata.EnumDataTypes?.Select(createGenericEnumDataTypeDefinition).ToList(), physicalQuantities?.Select(createGenericPhysicalQuantity).ToList());
        }

        internal static Generic.EnumValue CreateGenericEnumValue(EnumValue enumValue)
        {
            return new Generic.EnumValue(enumValue.Text, enumValue.Value);
        }

        internal static Generic.EnumDataTypeDefinition CreateGenericEnumDataTypeDefinition(EnumDataType enumDataTypeDefinition, Func<EnumValue, Generic.EnumValue> createGenericEnumValue)
        {
            // A missing EnumValues list stays null. The other fields, including the EtherCAT enum
            // id, are copied as they are.
            return new Generic.EnumDataTypeDefinition(enumDataTypeDefinition.Bits, enumDataTypeDefinition.DataType, enumDataTypeDefinition.EnumValues?.Select(createGenericEnumValue).ToList(), enumDataTypeDefinition.EthercatEnumId, enumDataTypeDefinition.Id, enumDataTypeDefinition.Name);
        }

        internal static Generic.PhysicalUnit CreateGenericPhysicalUnit(PhysicalUnit physicalUnit)
        {
            return new Generic.PhysicalUnit(physicalUnit.FormatString, physicalUnit.Name, physicalUnit.PhysicalUnitId, physicalUnit.ScalingFactor, physicalUnit.ScalingOffset);
        }

        internal static Generic.PhysicalQuantity CreateGenericPhysicalQuantity(PhysicalQuantity physicalQuantity, Func<PhysicalUnit, Generic.PhysicalUnit> createGenericPhysicalUnit)
        {
            // A quantity with no PhysicalUnits keeps a null unit list.
            return new Generic.PhysicalQuantity(physicalQuantity.DependsOn, physicalQuantity.Name, physicalQuantity.PhysicalQuantityId, physicalQuantity.PhysicalUnits?.Select(createGenericPhysicalUnit).ToList());
        }

        internal static Generic.TraceElement CreateGenericTraceElement(TraceElement traceElement, Func<ParameterReference, Generic.ParameterReference> createGenericParameterReference)
        {
            return new Generic.TraceElement(createGenericParameterReference(traceElement.Data), traceElement.Name);
        }

        /// <summary>
        /// A missing LifeTimeData section gives an empty sequence. When the section is present, its
        /// Trace list must not be null. The projection is lazy, and Parse materialises it.
        /// </summary>
        internal static IEnumerable<Generic.TraceElement> CreateGenericLifeTimeData(LifeTimeData lifeTimeData, Func<TraceElement, Generic.TraceElement> createGenericTraceElement)
        {
            if (lifeTimeData == null)
                return Enumerable.Empty<Generic.TraceElement>();

            return lifeTimeData.Trace.Select(createGenericTraceElement);
        }

        /// <summary>
        /// Only Latency, PhyMapping and Type come from V13. The second and last generic arguments
        /// are null and the fifth is the fixed ushort 0, because V13 ports carry no such values.
        /// </summary>
        internal static Generic.APDDPort CreateGenericAPDDPort(ApPort apPort)
        {
            return new Generic.APDDPort(apPort.Latency,null,apPort.PhyMapping,apPort.Type, (ushort)0,null);
        }

        internal static Generic.APDDPorts CreateGenericAPDDPorts(ApPorts apPorts, Func<ApPort, Generic.APDDPort> createGenericAPDDPort)
        {
            // The first generic argument is null. Ports are keyed by the ApPort objects themselves
            // in ToDictionary, so two entries that are equal under ApPort's equality, such as one
            // instance reached twice through a $ref, make ToDictionary throw ArgumentException.
            // The port list is then taken from the dictionary's values. A missing PortList stays
            // null, but apPorts itself must be present.
            return new Generic.APDDPorts(null, apPorts.PortList?.ToDictionary(x => x, createGenericAPDDPort).Values.ToList());
        }

        /// <summary>
        /// An absent optional-features block maps to null.
        /// </summary>
        internal static Generic.OptionalFeatures CreateGenericOptionalFeatures(OptionalFeatures optionalFeatures)
        {
            if (optionalFeatures == null)
                return null;

            return new Generic.OptionalFeatures(optionalFeatures.IsProxy, optionalFeatures.KokaInvisible, optionalFeatures.KokaNeedProxy);
        }

        /// <summary>
        /// An absent cross-communication block maps to null.
        /// </summary>
        internal static Generic.CrossCommunication CreateGenericCrossCommunication(CrossCommunication crossCommunication)
        {
            if (crossCommunication == null)
                return null;

            return new Generic.CrossCommunication(crossCommunication.MaximumConnections, crossCommunication.Supported);
        }

        /// <summary>
        /// The V13 type is spelled Synchronisation and the generic one Synchronization. An absent
        /// block maps to null.
        /// </summary>
        internal static Generic.Synchronization CreateGenericSynchronization(Synchronisation synchronization)
        {
            if (synchronization == null)
                return null;

            return new Generic.Synchronization(synchronization.InputProcessingTime, synchronization.ModuleLatency, synchronization.OutputProcessingTime);
        }

        /// <summary>
        /// processData must be present. Its CrossCommunication and Synchronisation parts may be
        /// absent and then become null.
        /// </summary>
        internal static Generic.ProcessData CreateGenericProcessData(ProcessData processData, Func<CrossCommunication, Generic.CrossCommunication> createGenericCrossCommunication, Func<Synchronisation, Generic.Synchronization> createGenericSynchronization)
        {
            return new Generic.ProcessData(createGenericCrossCommunication(processData.CrossCommunication), processData.MinimumCycleTime, createGenericSynchronization(processData.Synchronisation));
        }

        /// <summary>
        /// An absent watchdog block maps to null.
        /// </summary>
        internal static Generic.Watchdog CreateGenericWatchdog(Watchdog watchdog)
        {
            if (watchdog == null)
                return null;

            return new Generic.Watchdog(watchdog.NrtWatchdogMinimumTimeout, watchdog.ProcessDataWatchdogMinimumTimeout, watchdog.StateTransitionMinimumTimeout);
        }

        internal static Generic.CommunicationConfiguration CreateGenericCommunicationConfiguration(CommunicationConfiguration communicationConfiguration, Func<ApPorts, Generic.APDDPorts> createGenericAPDDPorts, Func<OptionalFeatures, Generic.OptionalFeatures> createGenericOptionalFeatures, Func<ProcessData, Generic.ProcessData> createGenericProcessData, Func<Watchdog, Generic.Watchdog> createGenericWatchdog)
        {
            // ApPorts and ProcessData go to mappers that dereference them, so both are required.
            // OptionalFeatures and Watchdog may be absent. Hotplug and StartupDelay are copied
            // unchanged.
            return new Generic.CommunicationConfiguration(createGenericAPDDPorts(communicationConfiguration.ApPorts), communicationConfiguration.Hotplug, createGenericOptionalFeatures(communicationConfiguration.OptionalFeatures), createGenericProcessData(communicationConfiguration.ProcessData), communicationConfiguration.StartupDelay, createGenericWatchdog(communicationConfiguration.Watchdog));
        }

        internal static Generic.MechanicBackplane CreateGenericMechanicBackplane(MechanicBackplane mechanicBackplane)
        {
            // The enum data type name and the selected value are copied unchanged.
            return new Generic.MechanicBackplane(mechanicBackplane.EnumDataType, mechanicBackplane.MechanicBackplaneValue);
        }

        internal static Generic.PlaceInApSystem CreateGenericPlaceInApSystem(PlaceInApSystem placeInApSystem)
        {
            return new Generic.PlaceInApSystem(placeInApSystem.EnumDataType, placeInApSystem.PlaceInApSystemValue);
        }

        internal static Generic.ModuleDependency CreateGenericModuleDependency(ModuleDependency moduleDependency, Func<PlaceInApSystem, Generic.PlaceInApSystem> createGenericPlaceInApSystem)
        {
            // PlaceInApSystem must be present, because its mapper dereferences it.
            return new Generic.ModuleDependency(moduleDependency.ModuleCode, createGenericPlaceInApSystem(moduleDependency.PlaceInApSystem));
        }

        /// <summary>
        /// A missing dependencies section maps to null. When the section is present,
        /// MechanicBackplane is required, while a missing ModulesNeeded list stays null.
        /// </summary>
        internal static Generic.Dependencies CreateGenericDependencies(Dependencies dependencies, Func<MechanicBackplane, Generic.MechanicBackplane> createGenericMechanicBackplane, Func<ModuleDependency, Generic.ModuleDependency> createGenericModuleDependency)
        {
            if (dependencies == null)
                return null;

            return new Generic.Dependencies(createGenericMechanicBackplane(dependencies.MechanicBackplane), dependencies.ModulesNeeded?.Select(createGenericModuleDependency).ToList());
        }

        internal static Generic.ServiceInstantiation CreateGenericServiceInstantiation(ServiceInstantiation serviceInstantiation)
        {
            return new Generic.ServiceInstantiation(serviceInstantiation.ServiceId, serviceInstantiation.ServiceInstance);
        }

        internal static Generic.BaseInterface CreateGenericBaseInterface(BaseInterface baseInterface, Func<ServiceInstantiation, Generic.ServiceInstantiation> createGenericServiceInstantiation)
        {
            // Each of the five base-interface service lists is converted with the same
            // instantiation mapper. An absent list stays null.
            return new Generic.BaseInterface(baseInterface.GetFullDiagnosticImage?.Select(createGenericServiceInstantiation).ToList(), baseInterface.ReadFile?.Select(createGenericServiceInstantiation).ToList(), baseInterface.ReadParameter?.Select(createGenericServiceInstantiation).ToList(), baseInterface.WriteFile?.Select(createGenericServiceInstantiation).ToList(), baseInterface.WriteParameter?.Select(createGenericServiceInstantiation).ToList());
        }

        internal static Generic.ServiceDescription CreateGenericServiceDescription(ServiceDescription serviceDescription, Func<AccessLevel, Generic.AccessLevel> getGenericAccessLevel, Func<MethodParameter, Generic.MethodParameter> createGenericMethodParameter, Func<ServiceInstantiation, Generic.ServiceInstantiation> createGenericServiceInstantiation)
        {
            // The access level goes through a switch that throws NotImplementedException on values
            // it does not know. ServiceInstantiation must be present. Missing InputData or
            // OutputData lists stay null.
            return new Generic.ServiceDescription(getGenericAccessLevel(serviceDescription.AccessLevel), serviceDescription.ApNodeId, serviceDescription.InputData?.Select(createGenericMethodParameter).ToList(), serviceDescription.Name, serviceDescription.OutputData?.Select(createGenericMethodParameter).ToList(), createGenericServiceInstantiation(serviceDescription.ServiceInstantiation), serviceDescription.ServiceType, serviceDescription.SubCommandId, serviceDescription.SubCommandName, serviceDescription.Version);
        }

        internal static Generic.SizeDescription CreateGenericSizeDescription(SizeDescription sizeDescription)
        {
            return new Generic.SizeDescription(sizeDescription.ByteSize, sizeDescription.DescribingMethodParameter, sizeDescription.ElementCount);
        }

        internal static Generic.ProvidingDevice CreateGenericProvidingDevice(ProvidingDevice providingDevice)
        {
            return new Generic.ProvidingDevice(providingDevice.EnumDataType, providingDevice.ProvidingDeviceValue);
        }

        /// <summary>
        /// Nested complex types recurse into this same method, so any nesting depth is converted
        /// with the same size-description mapper. A missing size description stays null.
        /// </summary>
        internal static Generic.MethodParameter CreateGenericMethodParameter(MethodParameter methodParameter, Func<SizeDescription, Generic.SizeDescription> createGenericSizeDescription)
        {
            return new Generic.MethodParameter(methodParameter.ComplexDataTypeDescription?.Select(parameter => CreateGenericMethodParameter(parameter, createGenericSizeDescription)).ToList(), methodParameter.DataType, methodParameter.Description, methodParameter.Index, methodParameter.Name, methodParameter.PhysicalQuantityId, methodParameter.SizeDescription == null ? null : createGenericSizeDescription(methodParameter.SizeDescription));
        }

        internal static Generic.RequiredServiceDescription CreateGenericRequiredServiceDescription(RequiredServiceDescription requiredServiceDescription, Func<ProvidingDevice, Generic.ProvidingDevice> createGenericProvidingDevice, Func<ServiceInstantiation, Generic.ServiceInstantiation> createGenericServiceInstantiation)
        {
            // The V13 ServiceId is itself a service instantiation and is converted like one. A
            // missing ProvidingDevices list stays null.
            return new Generic.RequiredServiceDescription(requiredServiceDescription.Optional, requiredServiceDescription.ProvidingDevices?.Select(createGenericProvidingDevice).ToList(), createGenericServiceInstantiation(requiredServiceDescription.ServiceId), requiredServiceDescription.Versions);
        }

        internal static Generic.Services CreateGenericServices(Services services, Func<BaseInterface, Generic.BaseInterface> createGenericBaseInterface, Func<ServiceDescription, Generic.ServiceDescription> createGenericServiceDescription, Func<RequiredServiceDescription, Generic.RequiredServiceDescription> createGenericRequiredServiceDescription)
        {
            // BaseInterface must be present. The provided and required service lists stay null
            // when absent.
            return new Generic.Services(createGenericBaseInterface(services.BaseInterface), services.ProvidedServiceList?.Select(createGenericServiceDescription).ToList(), services.RequiredServicesList?.Select(createGenericRequiredServiceDescription).ToList(), services.SupportedEngpVersions);
        }

        internal static Generic.ConditionalParameter CreateGenericConditionalParameter(ConditionalParameter conditionalParameter, Func<ParameterReference, Generic.ParameterReference> createGenericParameterReference)
        {
            // The condition's parameter reference may be absent and then becomes null. The allowed
            // Values are passed through unchanged.
            return new Generic.ConditionalParameter(createGenericParameterReference(conditionalParameter.ParameterId), conditionalParameter.Values);
        }

        internal static Generic.DataDefinition CreateGenericDataDefinition(DataDefinition dataDefinition, Func<LimitEnumValues, Generic.LimitEnumValues> createGenericLimitEnumValues)
        {
            // Nested ComplexDataTypeDescription entries recurse into this method with the same
            // limit mapper, so any nesting depth is handled. LimitEnumValues may be absent.
            // PhysicalUnitId and RelevantBits are narrowed to uint and ScalingFactor is converted
            // to double. A missing ValidPhysicalUnitIds list stays null.
            return new Generic.DataDefinition(dataDefinition.ArraySize, dataDefinition.ComplexDataTypeDescription?.Select(definition => CreateGenericDataDefinition(definition, createGenericLimitEnumValues)).ToList(), dataDefinition.DataType, dataDefinition.DefaultValue, dataDefinition.Description, createGenericLimitEnumValues(dataDefinition.LimitEnumValues), dataDefinition.MaximumValue, dataDefinition.MinimumValue, dataDefinition.Name, (uint)dataDefinition.PhysicalUnitId, (uint)dataDefinition.RelevantBits, (double)dataDefinition.ScalingFactor, dataDefinition.ValidPhysicalUnitIds?.Select(x => (uint)x).ToList());
        }

        internal static Generic.LimitEnumValues CreateGenericLimitEnumValues(LimitEnumValues limitEnumValues)
        {
            // An absent limit maps to null so that data definitions without enum limits still
            // convert.
            if(limitEnumValues == null)
                return null;

            return new Generic.LimitEnumValues(limitEnumValues.EnumDataType, limitEnumValues.EnumValues);
        }

        internal static Generic.Parameter CreateGenericParameter(Parameter parameter, Func<ConditionalParameter, Generic.ConditionalParameter> createGenericConditionalParameter, Func<DataDefinition, Generic.DataDefinition> createGenericDataDefinition, Func<FieldbusSettings, Generic.FieldbusSettings> createGenericFieldbusSettings, Func<ParameterInstances, Generic.ParameterInstances> createGenericParameterInstances)
        {
            // DataDefinition and ParameterInstances are required, because their mappers
            // dereference them. FieldbusSettings may be absent. The single V13 Profile becomes a
            // one-element list, as it does for channels. A missing Conditional list stays null.
            return new Generic.Parameter(parameter.ApNodeId, parameter.Conditional?.Select(createGenericConditionalParameter).ToList(), createGenericDataDefinition(parameter.DataDefinition), createGenericFieldbusSettings(parameter.FieldbusSettings), parameter.IsWritable, (uint)parameter.ParameterId, createGenericParameterInstances(parameter.ParameterInstances), new List<int>{parameter.Profile}, parameter.StorageLocation);
        }

        internal static Generic.FieldbusSettings CreateGenericFieldbusSettings(FieldbusSettings fieldbusSettings)
        {
            // An absent fieldbus block maps to null.
            if (fieldbusSettings == null)
                return null;

            return new Generic.FieldbusSettings(fieldbusSettings.BitOffset, fieldbusSettings.ByteSwapNeeded, fieldbusSettings.IsStartupParameter);
        }

        internal static Generic.ParameterInstances CreateGenericParameterInstances(ParameterInstances parameterInstances)
        {
            return new Generic.ParameterInstances(parameterInstances.FirstIndex, parameterInstances.NumberOfInstances, parameterInstances.Type);
        }

        internal static Generic.Parameters CreateGenericParameters(Parameters parameters, Func<Parameter, Generic.Parameter> createGenericParameter)
        {
            // The parameters section must be present. A missing ParameterList stays null, and
            // StartupParameterSize is copied unchanged.
            return new Generic.Parameters(parameters.ParameterList?.Select(createGenericParameter).ToList(), parameters.StartupParameterSize);
        }

        internal static Generic.DeviceIdentification CreateGenericDeviceIdentification(DeviceIdentification deviceIdentification, Func<ParameterReference, Generic.ParameterReference> createGenericParameterReference)
        {
            // Every version, serial and key reference may be absent and then becomes null. The
            // sixth generic argument has no V13 source and is null. ProductFamily and VendorId are
            // copied unchanged.
            return new Generic.DeviceIdentification(CreateGenericParameterReference(deviceIdentification.ApAsicHardwareVersion), CreateGenericParameterReference(deviceIdentification.FieldbusSerialNumber), CreateGenericParameterReference(deviceIdentification.FirmwareVersion), CreateGenericParameterReference(deviceIdentification.HardwareVersion), CreateGenericParameterReference(deviceIdentification.LibApVersion), null, deviceIdentification.ProductFamily, CreateGenericParameterReference(deviceIdentification.ProductKey), deviceIdentification.VendorId);
        }

        internal static Generic.VariantIdentification CreateGenericVariantIdentification(VariantIdentification variantIdentification)
        {
            // The first three generic arguments have no V13 source and are null. ModuleCode is
            // narrowed to uint, and the remaining fields are copied unchanged.
            return new Generic.VariantIdentification(null, null, null, variantIdentification.ConfiguratorCode, variantIdentification.ZalleviaPartNumberDevice, variantIdentification.ModuleClass, (uint)variantIdentification.ModuleCode, variantIdentification.NumberOfApNodes, variantIdentification.OrderText);
        }

        internal static Generic.Variant CreateGenericVariant(Variant variant, Func<VariantIdentification, Generic.VariantIdentification> createGenericVariantIdentification)
        {
            // The third generic argument is null. Missing ChannelGroupIds and ParameterGroupIds
            // lists stay null, and otherwise each id is narrowed to uint. VariantIdentification
            // must be present.
            return new Generic.Variant(variant.ChannelGroupIds?.Select(x => (uint)x).ToList(), variant.Description, null, variant.Name, variant.ParameterGroupIds?.Select(x => (uint)x).ToList(), variant.Profile, createGenericVariantIdentification(variant.VariantIdentification));
        }

        internal static Generic.Variants CreateGenericVariants(Variants variants, Func<DeviceIdentification, Generic.DeviceIdentification> createGenericDeviceIdentification, Func<ParameterReference, Generic.ParameterReference> createGenericParameterReference, Func<Variant, Generic.Variant> createGenericVariant)
        {
            // The variants section and its DeviceIdentification must be present. The third generic
            // argument is null. The variant-switch reference may be absent, and DefaultModuleCode
            // is narrowed to uint.
            return new Generic.Variants((uint)variants.DefaultModuleCode, createGenericDeviceIdentification(variants.DeviceIdentification), null, createGenericParameterReference(variants.ParameterIdVariantSwitch), variants.VariantList?.Select(createGenericVariant).ToList());
        }

        internal static Generic.ChannelDirection GetChannelDirection(Direction direction)
        {
            // Inout maps to InOut, and In and Out keep their names. Any other value throws
            // NotImplementedException. That exception reaches the caller from Parse at the point
            // where the channel list is materialised.
            switch (direction)
            {
                case Direction.In:
                    return Generic.ChannelDirection.In;
                case Direction.Out:
                    return Generic.ChannelDirection.Out;
                case Direction.Inout:
                    return Generic.ChannelDirection.InOut;
                default:
                    throw new NotImplementedException($"Direction: {direction} is not handled");
            }
        }

        internal static Generic.AccessLevel GetGenericAccessLevel(AccessLevel accessLevel)
        {
            // Each of the three V13 levels maps to the generic level with the same name. Any other
            // value stored in the enum throws NotImplementedException during service mapping.
            switch (accessLevel)
            {
                case AccessLevel._1:
                    return Generic.AccessLevel._1;
                case AccessLevel._2:
                    return Generic.AccessLevel._2;
                case AccessLevel._3:
                    return Generic.AccessLevel._3;
                default:
                    throw new NotImplementedException($"Access level: {accessLevel} is not handled");
            }
        }
    }
}
