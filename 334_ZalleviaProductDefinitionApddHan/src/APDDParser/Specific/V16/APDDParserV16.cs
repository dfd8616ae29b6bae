using Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic;
using Zallevia.ProductDefinition.Exceptions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
    /// <summary>
    /// Parses a string representing an APDD document (currently schema version 16) and provides it as a (generic) <see cref="APDD"/> instance.
    /// </summary>
    internal class APDDParserV16 : IAPDDParser
    {
        /// <inheritdoc/>
        public APDD Parse(string apddString)
        {
            // Deserialization and the schema-version check happen first, so every mapping below
            // can assume a non-null Description and version 16. Any other section may still be
            // null, and each mapper decides for itself how to treat that.
            APDDV16 apddV16 = ParseAPDDString(apddString);

            return new APDD
            {
                Metadata = CreateGenericMetadata(
                            apddV16.Metadata,
                            enumDataTypeDefinition =>
                                CreateGenericEnumDataTypeDefinition(
                                    enumDataTypeDefinition,
                                    CreateGenericEnumValue),
                            physicalQuantity =>
                                CreateGenericPhysicalQuantity(
                                    physicalQuantity,
                                    CreateGenericPhysicalUnit)),

                Description = CreateGenericDescription(apddV16.Description),

                ChannelGroups = CreateGenericChannelGroups(
                                    apddV16.ChannelGroups,
                                    CreateGenericChannelInstances).ToList(),

                Channels = CreateGenericChannels(
                                    apddV16.Channels,
                                    GetChannelDirection).ToList(),

                ParameterGroups = CreateGenericParameterGroups(apddV16.ParameterGroups).ToList(),

                Profiles = CreateGenericProfiles(apddV16.Profiles),

                DeviceFeatures = CreateGenericDeviceFeatures(
                    apddV16.DeviceFeatures,
                    oscilloscope =>
                        CreateGenericOscilloscope(
                            apddV16.DeviceFeatures.Oscilloscope,
                            CreateGenericULoadOscilloscopeGraph)),

                WebInterface = CreateGenericWebInterface(
                                    apddV16.WebInterface,
                                    webFile =>
                                        CreateGenericWebFile(
                                            webFile,
                                            CreateGenericFileDefinition),
                                    webSite =>
                                        CreateGenericWebSite(
                                            webSite,
                                            CreateGenericFileDefinition),
                                    server =>
                                        CreateGenericWebServer(
                                            server,
                                            CreateGenericParameterReference)),

                Diagnoses = CreateGenericDiagnoses(
                                apddV16.Diagnoses,
                                diagnosis =>
                                CreateGenericDiagnosis(
                                    diagnosis,
                                    CreateGenericDiagnosisArgument,
                                    CreateGenericParameterReference)).ToList(),

                LifeTimeData = CreateGenericLifeTimeData(
                                    apddV16.LifeTimeData,
                                    traceElement =>
                                        CreateGenericTraceElement(
                                            traceElement,
                                            CreateGenericParameterReference)).ToList(),

                CommunicationConfiguration = CreateGenericCommunicationConfiguration(
                                                apddV16.CommunicationConfiguration,
                                                ports =>
                                                    CreateGenericAPDDPorts(
                                                        ports,
                                                        CreateGenericAPDDPort),
                                                CreateGenericOptionalFeatures,
                                                data =>
                                                    CreateGenericProcessData(
                                                        data,
                                                        CreateGenericCrossCommunication,
                                                        CreateGenericSynchronization),
                                                CreateGenericWatchdog),

                Dependencies = CreateGenericDependencies(
                                    apddV16.Dependencies,
                                    CreateGenericMechanicBackplane,
                                    dependency =>
                                        CreateGenericModuleDependency(
                                            dependency,
                                            CreateGenericPlaceInApSystem)),

                Services = CreateGenericServices(
                                apddV16.Services,
                                baseInterface =>
                                    CreateGenericBaseInterface(
                                        baseInterface,
                                        CreateGenericServiceInstantiation),
                                serviceDescription =>
                                    CreateGenericServiceDescription(
                                        serviceDescription,
                                        GetGenericAccessLevel,
                                        parameter =>
                                            CreateGenericMethodParameter(
                                                parameter,
                                                CreateGenericSizeDescription),
                                        CreateGenericServiceInstantiation),
                                description =>
                                    CreateGenericRequiredServiceDescription(
                                        description,
                                        CreateGenericProvidingDevice,
                                        CreateGenericServiceInstantiation)),

                Parameters = CreateGenericParameters(
                                apddV16.Parameters,
                                parameter =>
                                    CreateGenericParameter(
                                        parameter,
                                        conditionalParameter =>
                                            CreateGenericConditionalParameter(
                                                conditionalParameter,
                                                CreateGenericParameterReference),
                                        definition =>
                                            CreateGenericDataDefinition(
                                                definition,
                                                CreateGenericLimitEnumValues),
                                        CreateGenericFieldbusSettings,
                                        CreateGenericParameterInstances)),

                Variants = CreateGenericVariants(
                                apddV16.Variants,
                                deviceIdentification =>
                                    CreateGenericDeviceIdentification(
                                        deviceIdentification,
                                        CreateGenericParameterReference),
                                CreateGenericParameterReference,
                                variant =>
                                    CreateGenericVariant(
                                        variant,
                                        CreateGenericVariantIdentification))
            };
        }

        /// <summary>
        /// Deserializes the given string and checks if it contains a valid APDD of the schema version supported by
        /// <see cref="APDDParserV16"/>.
        /// </summary>
        /// <param name="apddString">An APDD provided as string.</param>
        /// <returns>The deserialized APDD.</returns>
        /// <exception cref="ProductDefinitionParseException">Is thrown when the given APDD string could not be parsed.</exception>
        internal static APDDV16 ParseAPDDString(string apddString)
        {
            // NullValueHandling.Ignore leaves a member at its default when the JSON holds an
            // explicit null. The two converters handle polymorphic data definitions and port
            // lists. PreserveReferencesHandling.Objects resolves "$id"/"$ref" pairs into shared
            // object instances.
            JsonSerializerSettings serializerSettings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                Converters = new List<JsonConverter>
                {
                    new APDDDataDefinitionConverterV16(),
                    new ApPortsConverter()
                },
                PreserveReferencesHandling = PreserveReferencesHandling.Objects
            };

            // DeserializeObject returns null for empty or whitespace-only input and for the JSON
            // literal null. The null-conditional check below turns that into the same parse
            // exception as a missing Description.
            var apdd = JsonConvert.DeserializeObject<APDDV16>(apddString, serializerSettings);
            // Description carries the schema version, so without it there is nothing to validate
            // against and parsing stops here.
            if (apdd?.Description == null)
            {
                throw new ProductDefinitionParseException(
                    $"APDD file not valid. Description element is missing.",
                    apddString);
            }

            // The version is cast to uint before comparing. If the cast wraps a negative value,
            // the number shown in the error message is that wrapped value.
            uint schemaVersion = (uint)apdd.Description.ApddSchemaVersion;
            const uint supportedSchemaVersion = 16;
            // Only an exact match is accepted. Both older and newer schema versions are rejected,
            // because the mapping below is written against the V16 shape.
            if (schemaVersion != supportedSchemaVersion)
            {
                throw new ProductDefinitionParseException(
                        $"Expected APDD schema version: {supportedSchemaVersion}, got: {schemaVersion}",
                        apddString);
            }

            return apdd;
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.Description"/> from a given <see cref="Description"/>.
        /// </summary>
        /// <param name="description">An instance of a <see cref="Description"/> element of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.Description"/> instance.</returns>
        internal static Generic.Description CreateGenericDescription(Description description)
        {
            // Schema and file versions are narrowed to uint for the generic model. The other
            // fields are passed through unchanged.
            return new Generic.Description(
                apddSchemaVersion: (uint)description.ApddSchemaVersion,
                fileVersion: (uint)description.FileVersion,
                fileVersionDate: description.FileVersionDate,
                generatedBy: description.GeneratedBy,
                language: description.Language);
        }

        /// <summary>
        /// Creates generic <see cref="Generic.ChannelInstance"/>s from given <see cref="ChannelInstance"/>.
        /// </summary>
        /// <param name="channelInstances">A list of an <see cref="ChannelInstance"/>s element of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A list of generic <see cref="Generic.ChannelInstance"/>s.</returns>
        internal static IEnumerable<Generic.ChannelInstance> CreateGenericChannelInstances(
            IEnumerable<ChannelInstance> channelInstances)
        {
            // The Select is lazy. The caller materialises it with ToList, so the mapping runs once
            // per channel group. A null channelInstances throws ArgumentNullException when the
            // query is built.
            return channelInstances.Select(x => new Generic.ChannelInstance(
                bitOffset: x.BitOffset,
                channelId: x.ChannelId,
                count: x.Count,
                offset: x.Offset));
        }

        /// <summary>
        /// Creates generic <see cref="Generic.ChannelGroup"/>s from given <see cref="ChannelGroup"/>.
        /// </summary>
        /// <param name="channelGroups">A list of an <see cref="ChannelGroup"/>s element of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A list of generic <see cref="Generic.ChannelGroup"/>s.</returns>
        internal static IEnumerable<Generic.ChannelGroup> CreateGenericChannelGroups(
            IEnumerable<ChannelGroup> channelGroups,
            Func<IEnumerable<ChannelInstance>, IEnumerable<Generic.ChannelInstance>> createGenericChannelInstances)
        {
            // A missing ChannelGroups section maps to an empty sequence, not null, so the ToList
            // in Parse always yields a list.
            if (channelGroups == null)
            {
                return Enumerable.Empty<Generic.ChannelGroup>();
            }

            // Each group's nested channel list is materialised immediately, so the generic group
            // does not hold a lazy query over V16 objects.
            return channelGroups.Select(x => new Generic.ChannelGroup(
                channelGroupId: (uint)x.ChannelGroupId,
                channels: createGenericChannelInstances(x.Channels).ToList(),
                failSafeParameterGroupId: x.FailSafeParameterGroupId,
                name: x.Name,
                parameterGroupIds: x.ParameterGroupIds));
        }

        /// <summary>
        /// Creates generic list of <see cref="Generic.Channel"/>s from given list of <see cref="Channel"/>.
        /// </summary>
        /// <param name="channels">A list of an <see cref="Channel"/>s element of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A list of generic <see cref="Generic.Channel"/>.</returns>
        internal static IEnumerable<Generic.Channel> CreateGenericChannels(
            IEnumerable<Channel> channels,
            Func<Direction, Generic.ChannelDirection> getChannelDirection)
        {
            // A missing Channels section also maps to an empty list, which matches the treatment
            // of channel groups.
            if (channels == null)
            {
                return Enumerable.Empty<Generic.Channel>();
            }

            // Direction goes through the injected mapper. For an undefined enum value,
            // GetChannelDirection throws NotImplementedException, and that exception surfaces when
            // Parse enumerates the list.
            return channels.Select(x => new Generic.Channel(
                apNodeId: x.ApNodeId,
                arraySize: x.ArraySize,
                bits: x.Bits,
                byteSwapNeeded: x.ByteSwapNeeded,
                channelId: (uint)x.ChannelId,
                dataType: x.DataType,
                description: x.Description,
                direction: getChannelDirection(x.Direction),
                name: x.Name,
                parameterGroupIds: x.ParameterGroupIds,
                physicalUnit: x.PhysicalUnit,
                profileList: x.ProfileList));
        }

        /// <summary>
        /// Creates generic <see cref="Generic.ParameterGroup"/>s from given <see cref="ParameterGroup"/>s.
        /// </summary>
        /// <param name="parameterGroups">A list of an <see cref="ParameterGroup"/>s element of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A list of generic <see cref="Generic.ParameterGroup"/>s.</returns>
        internal static IEnumerable<Generic.ParameterGroup> CreateGenericParameterGroups(
            IEnumerable<ParameterGroup> parameterGroups)
        {
            // Unlike channels and channel groups, this method has no null guard. A missing
            // ParameterGroups section, or a group with no ParameterIds, throws
            // ArgumentNullException. Ids are narrowed to uint one element at a time.
            return parameterGroups.Select(x => new Generic.ParameterGroup(
                name: x.Name,
                parameterGroupId: (uint)x.ParameterGroupId,
                parameterIds: x.ParameterIds.Select(y => (uint)y).ToList()));
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.Profiles"/> instance from a given <see cref="Profiles"/>.
        /// </summary>
        /// <returns>A generic <see cref="Generic.Profiles"/> instance.</returns>
        internal static Generic.Profiles CreateGenericProfiles(Profiles profiles)
        {
            // There is no null guard here either, so Profiles must be present in the document.
            return new Generic.Profiles(profiles.SupportedProfiles);
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.ULoadOscilloscopeGraph"/> instance from a given <see cref="ULoadOscilloscopeGraph"/>.
        /// </summary>
        /// <param name="uLoadOsciGraph"><see cref="ULoadOscilloscopeGraph"/> instance of oscilloscope element of device features of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.ULoadOscilloscopeGraph"/> instance.</returns>
        internal static Generic.ULoadOscilloscopeGraph CreateGenericULoadOscilloscopeGraph(
            ULoadOscilloscopeGraph uLoadOsciGraph)
        {
            return new Generic.ULoadOscilloscopeGraph(
                killswitchDebounce: uLoadOsciGraph.KillswitchDebounce,
                killswitchLevel: uLoadOsciGraph.KillswitchLevel,
                scalingFactor: uLoadOsciGraph.ScalingFactor,
                undervoltageDebounce: uLoadOsciGraph.UndervoltageDebounce,
                undervoltageLevel: uLoadOsciGraph.UndervoltageLevel);
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.Oscilloscope"/> instance from a given <see cref="Oscilloscope"/>.
        /// </summary>
        /// <param name="uLoadOsci"><see cref="Oscilloscope"/> instance of device features of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.Oscilloscope"/> instance.</returns>
        internal static Generic.Oscilloscope CreateGenericOscilloscope(
            Oscilloscope uLoadOsci,
            Func<ULoadOscilloscopeGraph, Generic.ULoadOscilloscopeGraph> createGenericULoadOscilloscopeGraph)
        {
            // The graph is mapped unconditionally, so an Oscilloscope without a
            // ULoadOscilloscopeGraph fails inside the graph mapper.
            return new Generic.Oscilloscope(
                createGenericULoadOscilloscopeGraph(uLoadOsci.ULoadOscilloscopeGraph)
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.DeviceFeatures"/> instance from a given <see cref="DeviceFeatures"/> instance.
        /// </summary>
        /// <param name="deviceFeatures">An <see cref="APDDV16"/> device features element.</param>
        /// <returns>The created <see cref="Generic.DeviceFeatures"/> instance.</returns>
        internal static Generic.DeviceFeatures CreateGenericDeviceFeatures(
            DeviceFeatures deviceFeatures,
            Func<Oscilloscope, Generic.Oscilloscope> createGenericOscilloscope)
        {
            // DeviceFeatures is optional and maps to null rather than an empty object.
            if (deviceFeatures == null)
            {
                return null;
            }

            // The delegate passed from Parse ignores its argument and reads
            // apddV16.DeviceFeatures.Oscilloscope again. The result is the same object, because
            // the null check on deviceFeatures has already passed.
            return new Generic.DeviceFeatures(
                createGenericOscilloscope(deviceFeatures.Oscilloscope)
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.FileDefinition"/> instance from a given <see cref="FileDefinition"/>.
        /// </summary>
        /// <param name="fileDefinition"><see cref="FileDefinition"/> instance of file element of site or <see cref="WebFile"/> instance of <see cref="WebInterface"/> element of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.FileDefinition"/> instance.</returns>
        internal static Generic.FileDefinition CreateGenericFileDefinition(
            FileDefinition fileDefinition)
        {
            return new Generic.FileDefinition(
                fileLocation: fileDefinition.FileLocation,
                fileName: fileDefinition.FileName
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.WebSite"/> instance from a given <see cref="WebSite"/>.
        /// </summary>
        /// <param name="webSite"><see cref="WebSite"/> instance of sites element of <see cref="WebInterface"/> element of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.WebSite"/> instance.</returns>
        internal static Generic.WebSite CreateGenericWebSite(
            WebSite webSite,
            Func<FileDefinition, Generic.FileDefinition> createGenericFileDefinition)
        {
            // RequiredWebFiles is handed over as the same reference. Only the File element is
            // converted.
            return new Generic.WebSite(
                file: createGenericFileDefinition(webSite.File),
                requiredWebFiles: webSite.RequiredWebFiles,
                title: webSite.Title
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.WebFile"/> instance from a given <see cref="WebFile"/>..
        /// </summary>
        /// <param name="webFile"><see cref="WebFile"/> instance of file element of <see cref="WebInterface"/> element of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.WebFile"/> instance.</returns>
        internal static Generic.WebFile CreateGenericWebFile(
            WebFile webFile,
            Func<FileDefinition, Generic.FileDefinition> createGenericFileDefinition)
        {
            return new Generic.WebFile(
                file: createGenericFileDefinition(webFile.File),
                webFileId: webFile.WebFileId
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.WebServer"/> instance from a given <see cref="WebServer"/>.
        /// </summary>
        /// <param name="webServer"><see cref="WebServer"/> instance of server element of <see cref="WebInterface"/> element of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.WebServer"/> instance.</returns>
        internal static Generic.WebServer CreateGenericWebServer(
            WebServer webServer,
            Func<ParameterReference, Generic.ParameterReference> createGenericParameterReference)
        {
            return new Generic.WebServer(
                runningPort: createGenericParameterReference(webServer.RunningPort),
                startPage: webServer.StartPage
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.ParameterReference"/> instance from given <see cref="ParameterReference"/>.
        /// </summary>
        /// <param name="parameterReference"><see cref="ParameterReference"/> instance of channel element or <see cref="WebServer"/> element of an <see cref="APDDV16"/> instance.></param>
        /// <returns>A generic <see cref="Generic.ParameterReference"/> instance.</returns>
        internal static Generic.ParameterReference CreateGenericParameterReference(
            ParameterReference parameterReference)
        {
            // A null reference maps to null. Many optional parameter references, such as diagnosis
            // severity and variant switch, rely on this instead of checking themselves.
            if (parameterReference == null)
            {
                return null;
            }

            // Id and instance are narrowed to uint and ushort. An instance number above 65535
            // wraps silently under the default unchecked context. For example, 65536 becomes 0.
            return new Generic.ParameterReference(
                parameterId: (uint)parameterReference.ParameterId,
                parameterInstance: (ushort)parameterReference.ParameterInstance
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.WebInterface"/> instance from given <see cref="WebInterface"/>.
        /// </summary>
        /// <param name="webInterface">A <see cref="APDDV16"/> <see cref="WebInterface"/>.</param>
        /// <returns>The created <see cref="Generic.WebInterface"/> instance.</returns>
        internal static Generic.WebInterface CreateGenericWebInterface(
            WebInterface webInterface,
            Func<WebFile, Generic.WebFile> createGenericWebFile,
            Func<WebSite, Generic.WebSite> createGenericWebSite,
            Func<WebServer, Generic.WebServer> createGenericWebServer)
        {
            // The whole web interface is optional. Inside it, WebFiles, WebSites and WebServer may
            // each be missing and then stay null, not empty.
            if (webInterface == null)
            {
                return null;
            }

            return new Generic.WebInterface(
                webFiles: webInterface.WebFiles?.Select(createGenericWebFile).ToList(),
                webServer: webInterface.WebServer == null ? null : createGenericWebServer(webInterface.WebServer),
                webSites: webInterface.WebSites?.Select(createGenericWebSite).ToList());
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.DiagnosisArgument"/> instance from a given <see cref="DiagnosisArgument"/> instance.
        /// </summary>
        internal static Generic.DiagnosisArgument CreateGenericDiagnosisArgument(
            DiagnosisArgument diagnosisArgument)
        {
            return new Generic.DiagnosisArgument(
                dataType: diagnosisArgument.DataType,
                description: diagnosisArgument.Description,
                indexNumber: diagnosisArgument.IndexNumber,
                name: diagnosisArgument.Name
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.Diagnosis"/> instance from a given <see cref="Diagnosis"/> instance.
        /// </summary>
        internal static Generic.Diagnosis CreateGenericDiagnosis(
            Diagnosis diagnosis,
            Func<DiagnosisArgument, Generic.DiagnosisArgument> createGenericDiagnosisArgument,
            Func<ParameterReference, Generic.ParameterReference> createGenericParameterReference)
        {
            // Each of the four parameter references may be absent and then maps to null through
            // the reference mapper. A missing Arguments list stays null.
            return new Generic.Diagnosis(
                arguments: diagnosis.Arguments?.Select(createGenericDiagnosisArgument).ToList(),
                description: diagnosis.Description,
                diagnosisId: diagnosis.DiagnosisId,
                guideline: diagnosis.Guideline,
                name: diagnosis.Name,
                parameterIdAcknowledgementType: createGenericParameterReference(diagnosis.ParameterIdAcknowledgementType),
                parameterIdFaultReaction: createGenericParameterReference(diagnosis.ParameterIdFaultReaction),
                parameterIdRestartBehaviour: createGenericParameterReference(diagnosis.ParameterIdRestartBehaviour),
                parameterIdSeverity: createGenericParameterReference(diagnosis.ParameterIdSeverity)
            );
        }

        /// <summary>
        /// Creates generic <see cref="Generic.Diagnosis"/> instances from a given <see cref="Diagnoses"/> instance.
        /// </summary>
        /// <param name="diagnoses"><see cref="Diagnoses"/> element of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A <see cref="IEnumerable{T}"/> of generic<see cref="Generic.Diagnosis"/> instance.</returns>
        internal static IEnumerable<Generic.Diagnosis> CreateGenericDiagnoses(
            Diagnoses diagnoses,
            Func<Diagnosis, Generic.Diagnosis> createGenericDiagnosis)
        {
            // This returns null when DiagnosisList is missing, and the unguarded ToList in Parse
            // then throws. A null Diagnoses section throws NullReferenceException here.
            return diagnoses.DiagnosisList?.Select(createGenericDiagnosis);
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.Metadata"/> instance from a given <see cref="Metadata"/> instance.
        /// </summary>
        /// <param name="metadata"><see cref="Metadata"/> instance of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.Metadata"/> instance.</returns>
        internal static Generic.Metadata CreateGenericMetadata(
            Metadata metadata,
            Func<EnumDataTypeDefinition, Generic.EnumDataTypeDefinition> createGenericEnumDataTypeDefinition,
            Func<PhysicalQuantity, Generic.PhysicalQuantity> createGenericPhysicalQuantity)
        {
            // Metadata itself is required. Its enum type and physical quantity lists are optional
            // and stay null when absent.
            return new Generic.Metadata(
                enumDataTypes: metadata.EnumDataTypes?.Select(createGenericEnumDataTypeDefinition).ToList(),
                physicalQuantities: metadata.PhysicalQuantities?.Select(createGenericPhysicalQuantity).ToList()
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.EnumValue"/> instance from a given <see cref="EnumValue"/> instance.
        /// </summary>
        /// <param name="enumValue"><see cref="EnumValue"/> instance of an enum datatype definition of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.EnumValue"/> instance.</returns>
        internal static Generic.EnumValue CreateGenericEnumValue(EnumValue enumValue)
        {
            return new Generic.EnumValue(
                text: enumValue.Text,
                value: enumValue.Value
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.EnumDataTypeDefinition"/> instance from a given <see cref="EnumDataTypeDefinition"/> instance.
        /// </summary>
        /// <param name="enumDataTypeDefinition"><see cref="EnumDataTypeDefinition"/> instance of enum types of metadata of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.EnumDataTypeDefinition"/> instance.</returns>
        internal static Generic.EnumDataTypeDefinition CreateGenericEnumDataTypeDefinition(
            EnumDataTypeDefinition enumDataTypeDefinition,
            Func<EnumValue, Generic.EnumValue> createGenericEnumValue)
        {
            // Missing enum values stay null, not empty.
            return new Generic.EnumDataTypeDefinition(
                bits: enumDataTypeDefinition.Bits,
                dataType: enumDataTypeDefinition.DataType,
                enumValues: enumDataTypeDefinition.EnumValues?.Select(createGenericEnumValue).ToList(),
                ethercatEnumId: enumDataTypeDefinition.EthercatEnumId,
                id: enumDataTypeDefinition.Id,
                name: enumDataTypeDefinition.Name
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.PhysicalUnit"/> instance from a given <see cref="PhysicalUnit"/> instance.
        /// </summary>
        /// <param name="physicalUnit"><see cref="PhysicalUnit"/> instance of physical quantity of metadata of an APDDV16 instance.</param>
        /// <returns>A generic <see cref="Generic.PhysicalUnit"/> instance.</returns>
        internal static Generic.PhysicalUnit CreateGenericPhysicalUnit(
            PhysicalUnit physicalUnit)
        {
            return new Generic.PhysicalUnit(
                formatString: physicalUnit.FormatString,
                name: physicalUnit.Name,
                physicalUnitId: physicalUnit.PhysicalUnitId,
                scalingFactor: physicalUnit.ScalingFactor,
                scalingOffset: physicalUnit.ScalingOffset
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.PhysicalQuantity"/> instance from a given <see cref="PhysicalQuantity"/> instance.
        /// </summary>
        /// <param name="physicalQuantity"><see cref="PhysicalQuantity"/> instance of physical quantities metadata of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.PhysicalQuantity"/> instance.</returns>
        internal static Generic.PhysicalQuantity CreateGenericPhysicalQuantity(
            PhysicalQuantity physicalQuantity,
            Func<PhysicalUnit, Generic.PhysicalUnit> createGenericPhysicalUnit)
        {
            // A quantity without units keeps a null PhysicalUnits list.
            return new Generic.PhysicalQuantity(
                dependsOn: physicalQuantity.DependsOn,
                name: physicalQuantity.Name,
                physicalQuantityId: physicalQuantity.PhysicalQuantityId,
                physicalUnits: physicalQuantity.PhysicalUnits?.Select(createGenericPhysicalUnit).ToList()
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.TraceElement"/> instance from a given <see cref="TraceElement"/> instance.
        /// </summary>
        /// <param name="traceElement"><see cref="TraceElement"/> instance of an APDDV16 instance.</param>
        /// <returns>A generic <see cref="Generic.TraceElement"/> instance.</returns>
        internal static Generic.TraceElement CreateGenericTraceElement(
            TraceElement traceElement,
            Func<ParameterReference, Generic.ParameterReference> createGenericParameterReference)
        {
            // Data may be null, and the reference mapper then yields null.
            return new Generic.TraceElement(
                data: createGenericParameterReference(traceElement.Data),
                name: traceElement.Name
            );
        }

        /// <summary>
        /// Creates a generic list of <see cref="Generic.TraceElement"/>s instance from a given <see cref="LifeTimeData"/> instance.
        /// </summary>
        /// <param name="lifeTimeData"><see cref="LifeTimeData"/> instance of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.TraceElement"/> instance.</returns>
        internal static IEnumerable<Generic.TraceElement> CreateGenericLifeTimeData(
            LifeTimeData lifeTimeData,
            Func<TraceElement, Generic.TraceElement> createGenericTraceElement)
        {
            // Missing lifetime data maps to an empty sequence, but a present LifeTimeData with a
            // null Trace throws when Select is called.
            if (lifeTimeData == null)
            {
                return Enumerable.Empty<Generic.TraceElement>();
            }

            return lifeTimeData.Trace.Select(createGenericTraceElement);
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.APDDPort"/> instance from a given <see cref="ApPort"/> instance.
        /// </summary>
        /// <param name="apPort"><see cref="ApPort"/> instance of ports element of communication configuration element of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.APDDPort"/> instance.</returns>
        internal static Generic.APDDPort CreateGenericAPDDPort(ApPort apPort)
        {
            // ConnectorType and PortPriority are cast to nullable ushort and byte, so an absent
            // value stays null. Out-of-range values wrap under the default unchecked context. For
            // example, a priority of 256 becomes 0.
            return new Generic.APDDPort(
                latency: apPort.Latency,
                name: apPort.Name,
                phyMapping: apPort.PhyMapping,
                type: apPort.Type,
                connectorType: (ushort?)apPort.ConnectorType,
                portPriority: (byte?)apPort.PortPriority
            );
        }

        /// <summary>
        /// Creates generic <see cref="Generic.APDDFieldbusPort"/> instances from given <see cref="FieldbusPort"/> instances.
        /// </summary>
        /// <param name="fieldbusPorts"><see cref="FieldbusPort"/> instance of fieldbus element of ports element of communication configuration element of an <see cref="APDDV16"/> instance.</param>
        /// <param name="getAPDDPort">Function mapping between <see cref="ApPort"/> and <see cref="Generic.APDDPort"/>.</param>
        /// <returns>A generic <see cref="IEnumerable{T}"/> <see cref="Generic.APDDFieldbusPort"/> instance.</returns>
        internal static IEnumerable<Generic.APDDFieldbusPort> CreateGenericAPDDFieldbusPort(
            IEnumerable<FieldbusPort> fieldbusPorts,
            Func<ApPort, Generic.APDDPort> getAPDDPort)
        {
            // This returns null, not empty, for a missing fieldbus list. The caller's ?.ToList()
            // relies on that.
            if (fieldbusPorts == null)
            {
                return null;
            }

            // A fieldbus port's ports are resolved through getAPDDPort, so they are the same
            // instances as the entries in the main port list, not copies.
            return fieldbusPorts.Select(x => new Generic.APDDFieldbusPort(
                fieldbusPortList: x.FieldbusPortList.Select(getAPDDPort).ToList(),
                fieldbusType: x.FieldbusType,
                role: x.Role
            ));
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.APDDPorts"/> instance from a given <see cref="ApPorts"/> instance.
        /// </summary>
        /// <param name="apPorts"><see cref="ApPorts"/> instance of ports element of communication configuration element of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.APDDPorts"/> instance.</returns>
        internal static Generic.APDDPorts CreateGenericAPDDPorts(
            ApPorts apPorts,
            Func<ApPort, Generic.APDDPort> createGenericAPDDPort)
        {
            // first map ApPort -> APDDPort as we need a reference to the same newly created instance in the fieldbus and INC port lists as well
            Dictionary<ApPort, Generic.APDDPort> apddPortsDict = apPorts.PortList?.ToDictionary(x => x, createGenericAPDDPort);
            // The fieldbus entries look ports up in the dictionary by reference. This only works
            // because PreserveReferencesHandling makes "$ref" ports the same objects as those in
            // PortList. A port missing from PortList raises KeyNotFoundException, and a null
            // PortList with a non-null FieldbusList throws NullReferenceException in the lookup.
            return new Generic.APDDPorts(
                fieldbusList: CreateGenericAPDDFieldbusPort(
                                        apPorts.FieldbusList,
                                        apPort => apddPortsDict[apPort])?.ToList(),
                portList: apddPortsDict?.Values.ToList()
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.OptionalFeatures"/> instance from a given <see cref="OptionalFeatures"/> instance.
        /// </summary>
        /// <param name="optionalFeatures"><see cref="OptionalFeatures"/> instance of communication configuration element of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.OptionalFeatures"/> instance.</returns>
        internal static Generic.OptionalFeatures CreateGenericOptionalFeatures(
            OptionalFeatures optionalFeatures)
        {
            if (optionalFeatures == null)
            {
                return null;
            }

            return new Generic.OptionalFeatures(
                isProxy: optionalFeatures.IsProxy,
                kokaInvisible: optionalFeatures.KokaInvisible,
                kokaNeedProxy: optionalFeatures.KokaNeedProxy
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.CrossCommunication"/> instance from a given <see cref="CrossCommunication"/> instance.
        /// </summary>
        /// <param name="crossCommunication"><see cref="CrossCommunication"/> instance of process data element of communication configuration element of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.CrossCommunication"/> instance.</returns>
        internal static Generic.CrossCommunication CreateGenericCrossCommunication(
            CrossCommunication crossCommunication)
        {
            if (crossCommunication == null)
            {
                return null;
            }

            return new Generic.CrossCommunication(
                maximumConnections: crossCommunication.MaximumConnections,
                supported: crossCommunication.Supported
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.Synchronization"/> instance from a given <see cref="Synchronisation"/> instance.
        /// </summary>
        /// <param name="synchronization"><see cref="Synchronisation"/> instance of process data element of communication configuration element of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.Synchronization"/> instance.</returns>
        internal static Generic.Synchronization CreateGenericSynchronization(
            Synchronisation synchronization)
        {
            if (synchronization == null)
            {
                return null;
            }

            return new Generic.Synchronization(
                inputProcessingTime: synchronization.InputProcessingTime,
                moduleLatency: synchronization.ModuleLatency,
                outputProcessingTime: synchronization.OutputProcessingTime
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.ProcessData"/> instance from a given <see cref="ProcessData"/> instance.
        /// </summary>
        /// <param name="processData"><see cref="ProcessData"/> data instance of communication configuration element of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.ProcessData"/> data instance.</returns>
        internal static Generic.ProcessData CreateGenericProcessData(
            ProcessData processData,
            Func<CrossCommunication, Generic.CrossCommunication> createGenericCrossCommunication,
            Func<Synchronisation, Generic.Synchronization> createGenericSynchronization)
        {
            return new Generic.ProcessData(
                crossCommunication: createGenericCrossCommunication(processData.CrossCommunication),
                minimumCycleTime: processData.MinimumCycleTime,
                synchronization: createGenericSynchronization(processData.Synchronisation)
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.Watchdog"/> instance from a given <see cref="Watchdog"/> instance.
        /// </summary>
        /// <param name="watchdog"><see cref="Watchdog"/> instance of communication configuration element of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.Watchdog"/> instance.</returns>
        internal static Generic.Watchdog CreateGenericWatchdog(
            Watchdog watchdog)
        {
            if (watchdog == null)
            {
                return null;
            }

            return new Generic.Watchdog(
                nrtWatchdogMinimumTimeout: watchdog.NrtWatchdogMinimumTimeout,
                processDataWatchdogMinimumTimeout: watchdog.ProcessDataWatchdogMinimumTimeout,
                stateTransitionMinimumTimeout: watchdog.StateTransitionMinimumTimeout
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.CommunicationConfiguration"/> instance from a given <see cref="CommunicationConfiguration"/> instance.
        /// </summary>
        /// <param name="communicationConfiguration"><see cref="CommunicationConfiguration"/> instance of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.CommunicationConfiguration"/> instance.</returns>
        internal static Generic.CommunicationConfiguration CreateGenericCommunicationConfiguration(
            CommunicationConfiguration communicationConfiguration,
            Func<ApPorts, Generic.APDDPorts> createGenericAPDDPorts,
            Func<OptionalFeatures, Generic.OptionalFeatures> createGenericOptionalFeatures,
            Func<ProcessData, Generic.ProcessData> createGenericProcessData,
            Func<Watchdog, Generic.Watchdog> createGenericWatchdog)
        {
            // CommunicationConfiguration and its ApPorts and ProcessData are required here,
            // because their mappers have no null guard. OptionalFeatures and Watchdog may be
            // absent.
            return new Generic.CommunicationConfiguration(
                apPorts: createGenericAPDDPorts(communicationConfiguration.ApPorts),
                hotplug: communicationConfiguration.Hotplug,
                optionalFeatures: createGenericOptionalFeatures(communicationConfiguration.OptionalFeatures),
                processData: createGenericProcessData(communicationConfiguration.ProcessData),
                startupDelay: communicationConfiguration.StartupDelay,
                watchdog: createGenericWatchdog(communicationConfiguration.Watchdog)
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.MechanicBackplane"/> instance from a given <see cref="MechanicBackplane"/> instance.
        /// </summary>
        /// <param name="mechanicBackplane"><see cref="MechanicBackplane"/> instance of enclosure element of dependencies element of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.MechanicBackplane"/> instance.</returns>
        internal static Generic.MechanicBackplane CreateGenericMechanicBackplane(
            MechanicBackplane mechanicBackplane)
        {
            // MechanicBackplane is mapped without a null check, so a Dependencies section must
            // contain it.
            return new Generic.MechanicBackplane(mechanicBackplane.EnumDataType, mechanicBackplane.MechanicBackplaneValue);
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.PlaceInApSystem"/> instance from a given <see cref="PlaceInApSystem"/> instance.
        /// </summary>
        /// <param name="placeInApSystem"><see cref="PlaceInApSystem"/> instance of modules needed element of dependencies element instance of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.PlaceInApSystem"/> instance.</returns>
        internal static Generic.PlaceInApSystem CreateGenericPlaceInApSystem(
            PlaceInApSystem placeInApSystem)
        {
            return new Generic.PlaceInApSystem(enumDataType: placeInApSystem.EnumDataType, placeInApSystemValue: placeInApSystem.PlaceInApSystemValue);
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.ModuleDependency"/> instance from a given <see cref="ModuleDependency"/> instance.
        /// </summary>
        /// <param name="moduleDependency"><see cref="ModuleDependency"/> instance of modules needed element of dependencies element of an instance of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.ModuleDependency"/> instance.</returns>
        internal static Generic.ModuleDependency CreateGenericModuleDependency(
            ModuleDependency moduleDependency,
            Func<PlaceInApSystem, Generic.PlaceInApSystem> createGenericPlaceInApSystem)
        {
            // PlaceInApSystem is mapped unconditionally and must be present for every needed
            // module.
            return new Generic.ModuleDependency(moduleCode: moduleDependency.ModuleCode, placeInApSystem: createGenericPlaceInApSystem(moduleDependency.PlaceInApSystem));
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.Dependencies"/> instance from a given <see cref="Dependencies"/> instance.
        /// </summary>
        /// <param name="dependencies"><see cref="Dependencies"/> instance of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.Dependencies"/> instance.</returns>
        internal static Generic.Dependencies CreateGenericDependencies(
            Dependencies dependencies,
            Func<MechanicBackplane, Generic.MechanicBackplane> createGenericMechanicBackplane,
            Func<ModuleDependency, Generic.ModuleDependency> createGenericModuleDependency)
        {
            // The whole Dependencies section is optional. ModulesNeeded stays null when absent.
            if (dependencies == null)
            {
                return null;
            }

            return new Generic.Dependencies(
                mechanicBackplane: createGenericMechanicBackplane(dependencies.MechanicBackplane),
                modulesNeeded: dependencies.ModulesNeeded?.Select(createGenericModuleDependency).ToList()
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.ServiceInstantiation"/> instance from a given <see cref="ServiceInstantiation"/> instance.
        /// </summary>
        /// <param name="serviceInstantiation"><see cref="ServiceInstantiation"/> instance of services instantiation element of services element of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.ServiceInstantiation"/> instance.</returns>
        internal static Generic.ServiceInstantiation CreateGenericServiceInstantiation(
            ServiceInstantiation serviceInstantiation)
        {
            return new Generic.ServiceInstantiation(
                serviceId: serviceInstantiation.ServiceId,
                serviceInstance: serviceInstantiation.ServiceInstance
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.BaseInterface"/> instance from a given <see cref="BaseInterface"/> instance.
        /// </summary>
        /// <param name="baseInterface"><see cref="BaseInterface"/> instance of base interface element of services element of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.BaseInterface"/> instance.</returns>
        internal static Generic.BaseInterface CreateGenericBaseInterface(
            BaseInterface baseInterface,
            Func<ServiceInstantiation, Generic.ServiceInstantiation> createGenericServiceInstantiation)
        {
            // Each base-interface service list is optional and stays null when missing. The
            // BaseInterface element itself must exist.
            return new Generic.BaseInterface(
                getFullDiagnosticImage: baseInterface.GetFullDiagnosticImage?.Select(createGenericServiceInstantiation).ToList(),
                readFile: baseInterface.ReadFile?.Select(createGenericServiceInstantiation).ToList(),
                readParameter: baseInterface.ReadParameter?.Select(createGenericServiceInstantiation).ToList(),
                writeFile: baseInterface.WriteFile?.Select(createGenericServiceInstantiation).ToList(),
                writeParameter: baseInterface.WriteParameter?.Select(createGenericServiceInstantiation).ToList()
            );
        }

        // ReSharper disable InconsistentNaming
        /// <summary>
        /// Creates a generic <see cref="Generic.ServiceDescription"/> instance from a given <see cref="ServiceDescription"/> instance.
        /// </summary>
        /// <param name="serviceDescription"><see cref="ServiceDescription"/> instance of provided services list element of services element of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.ServiceDescription"/> instance.</returns>
        internal static Generic.ServiceDescription CreateGenericServiceDescription(
            ServiceDescription serviceDescription,
            Func<AccessLevel, Generic.AccessLevel> getGenericAccessLevel,
            Func<MethodParameter, Generic.MethodParameter> createGenericMethodParameter,
            Func<ServiceInstantiation, Generic.ServiceInstantiation> createGenericServiceInstantiation)
        {
            // AccessLevel values outside _1.._3 throw NotImplementedException. The
            // ServiceInstantiation element is required.
            return new Generic.ServiceDescription(
                accessLevel: getGenericAccessLevel(serviceDescription.AccessLevel),
                apNodeId: serviceDescription.ApNodeId,
                inputData: serviceDescription.InputData?.Select(createGenericMethodParameter).ToList(),
                name: serviceDescription.Name,
                outputData: serviceDescription.OutputData?.Select(createGenericMethodParameter).ToList(),
                serviceInstantiation: createGenericServiceInstantiation(serviceDescription.ServiceInstantiation),
                serviceType: serviceDescription.ServiceType,
                subCommandId: serviceDescription.SubCommandId,
                subCommandName: serviceDescription.SubCommandName,
                version: serviceDescription.Version
            );
        }
        // ReSharper restore InconsistentNaming

        /// <summary>
        /// Creates a generic <see cref="Generic.SizeDescription"/> instance from a given <see cref="SizeDescription"/> instance.
        /// </summary>
        /// <param name="sizeDescription"><see cref="SizeDescription"/> instance of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.SizeDescription"/> instance.</returns>
        internal static Generic.SizeDescription CreateGenericSizeDescription(
            SizeDescription sizeDescription)
        {
            return new Generic.SizeDescription(
                byteSize: sizeDescription.ByteSize,
                describingMethodParameter: sizeDescription.DescribingMethodParameter,
                elementCount: sizeDescription.ElementCount
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.ProvidingDevice"/> instance from a given <see cref="ProvidingDevice"/> instance.
        /// </summary>
        /// <param name="providingDevice"><see cref="ProvidingDevice"/> instance of required services element of services element of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.ProvidingDevice"/> instance.</returns>
        internal static Generic.ProvidingDevice CreateGenericProvidingDevice(
            ProvidingDevice providingDevice)
        {
            return new Generic.ProvidingDevice(
                enumDataType: providingDevice.EnumDataType,
                providingDeviceValue: providingDevice.ProvidingDeviceValue
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.MethodParameter"/> instance from a given <see cref="MethodParameter"/> instance.
        /// </summary>
        /// <param name="methodParameter"><see cref="MethodParameter"/> instance of service description element of provided service element of services element instance of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.MethodParameter"/> instance.</returns>
        internal static Generic.MethodParameter CreateGenericMethodParameter(
            MethodParameter methodParameter,
            Func<SizeDescription, Generic.SizeDescription> createGenericSizeDescription)
        {
            // Complex data types recurse with the same size mapper, so nesting depth follows the
            // document. A missing SizeDescription stays null.
            return new Generic.MethodParameter(
                complexDataTypeDescription: methodParameter.ComplexDataTypeDescription
                    ?.Select(parameter => CreateGenericMethodParameter(parameter, createGenericSizeDescription)).ToList(),
                dataType: methodParameter.DataType,
                description: methodParameter.Description,
                index: methodParameter.Index,
                name: methodParameter.Name,
                physicalQuantityId: methodParameter.PhysicalQuantityId,
                sizeDescription: methodParameter.SizeDescription == null ? null : createGenericSizeDescription(methodParameter.SizeDescription)
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.RequiredServiceDescription"/> instance from a given <see cref="RequiredServiceDescription"/> instance.
        /// </summary>
        /// <param name="requiredServiceDescription"><see cref="RequiredServiceDescription"/> instance of required service list element of services element of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.RequiredServiceDescription"/> instance.</returns>
        internal static Generic.RequiredServiceDescription CreateGenericRequiredServiceDescription(
            RequiredServiceDescription requiredServiceDescription,
            Func<ProvidingDevice, Generic.ProvidingDevice> createGenericProvidingDevice,
            Func<ServiceInstantiation, Generic.ServiceInstantiation> createGenericServiceInstantiation)
        {
            return new Generic.RequiredServiceDescription(
                optional: requiredServiceDescription.Optional,
                providingDevices: requiredServiceDescription.ProvidingDevices?.Select(createGenericProvidingDevice).ToList(),
                serviceId: createGenericServiceInstantiation(requiredServiceDescription.ServiceId),
                versions: requiredServiceDescription.Versions
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.Services"/> instance from a given <see cref="Services"/> instance.
        /// </summary>
        /// <param name="services"><see cref="Services"/> instance of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.Services"/> instance.</returns>
        internal static Generic.Services CreateGenericServices(
            Services services,
            Func<BaseInterface, Generic.BaseInterface> createGenericBaseInterface,
            Func<ServiceDescription, Generic.ServiceDescription> createGenericServiceDescription,
            Func<RequiredServiceDescription, Generic.RequiredServiceDescription> createGenericRequiredServiceDescription)
        {
            // Services and its BaseInterface are required. The provided and required service lists
            // are optional and stay null.
            return new Generic.Services(
                baseInterface: createGenericBaseInterface(services.BaseInterface),
                providedServiceList: services.ProvidedServiceList?.Select(createGenericServiceDescription).ToList(),
                requiredServicesList: services.RequiredServicesList?.Select(createGenericRequiredServiceDescription).ToList(),
                supportedEngpVersions: services.SupportedEngpVersions
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.ConditionalParameter"/> instance from a given <see cref="ConditionalParameter"/> instance.
        /// </summary>
        /// <param name="conditionalParameter"><see cref="ConditionalParameter"/> instance of parameter list element of parameters element of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.ConditionalParameter"/> instance.</returns>
        internal static Generic.ConditionalParameter CreateGenericConditionalParameter(
            ConditionalParameter conditionalParameter,
            Func<ParameterReference, Generic.ParameterReference> createGenericParameterReference)
        {
            // The condition's parameter reference may be null. Values are passed through as the
            // same reference.
            return new Generic.ConditionalParameter(parameterId: createGenericParameterReference(conditionalParameter.ParameterId), values: conditionalParameter.Values);
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.DataDefinition"/> instance from a given <see cref="DataDefinition"/> instance.
        /// </summary>
        /// <param name="dataDefinition"><see cref="DataDefinition"/> instance of data definition element of parameter list element of parameters element of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.DataDefinition"/> instance.</returns>
        internal static Generic.DataDefinition CreateGenericDataDefinition(
            DataDefinition dataDefinition,
            Func<LimitEnumValues, Generic.LimitEnumValues> createGenericLimitEnumValues)
        {
            return new Generic.DataDefinition(
                arraySize: dataDefinition.ArraySize,
                complexDataTypeDescription: dataDefinition.ComplexDataTypeDescription?.Select(definition => CreateGenericDataDefinition(definition, createGenericLimitEnumValues)).ToList(),
                dataType: dataDefinition.DataType,
                defaultValue: dataDefinition.DefaultValue,
                description: dataDefinition.Description,
                limitEnumValues: createGenericLimitEnumValues(dataDefinition.LimitEnumValues),
                maximumValue: dataDefinition.MaximumValue,
                minimumValue: dataDefinition.MinimumValue,
                name: dataDefinition.Name,
                physicalUnitId: (uint)dataDefinition.PhysicalUnitId,
                relevantBits: (uint)dataDefinition.RelevantBits,
                scalingFactor: dataDefinition.ScalingFactor,
                validPhysicalUnitIds: dataDefinition.ValidPhysicalUnitIds?.Select(x => (uint)x).ToList()
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.LimitEnumValues"/> instance from a given <see cref="LimitEnumValues"/> instance.
        /// </summary>
        /// <param name="limitEnumValues"><see cref="LimitEnumValues"/> instance of data definition list element of parameters element of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.LimitEnumValues"/> instance.</returns>
        internal static Generic.LimitEnumValues CreateGenericLimitEnumValues(
            LimitEnumValues limitEnumValues)
        {
            // Parameters without enum limits keep a null LimitEnumValues.
            if (limitEnumValues == null)
            {
                return null;
            }

            return new Generic.LimitEnumValues(
                enumDataType: limitEnumValues.EnumDataType,
                enumValues: limitEnumValues.EnumValues
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.Parameter"/> instance from a given <see cref="Parameter"/> instance.
        /// </summary>
        /// <param name="parameter"><see cref="Parameter"/> instance of parameter list element of parameters element of an <see cref="APDDV16"/> instance.</param>
        /// <returns>A generic <see cref="Generic.Parameter"/> instance.</returns>
        internal static Generic.Parameter CreateGenericParameter(
            Parameter parameter,
            Func<ConditionalParameter, Generic.ConditionalParameter> createGenericConditionalParameter,
            Func<DataDefinition, Generic.DataDefinition> createGenericDataDefinition,
            Func<FieldbusSettings, Generic.FieldbusSettings> createGenericFieldbusSettings,
            Func<ParameterInstances, Generic.ParameterInstances> createGenericParameterInstances)
        {
            // DataDefinition and ParameterInstances are mapped unconditionally and must be
            // present. FieldbusSettings and the Conditional list are optional.
            return new Generic.Parameter(
                apNodeId: parameter.ApNodeId,
                conditional: parameter.Conditional?.Select(createGenericConditionalParameter).ToList(),
                dataDefinition: createGenericDataDefinition(parameter.DataDefinition),
                fieldbusSettings: createGenericFieldbusSettings(parameter.FieldbusSettings),
                isWritable: parameter.IsWritable,
                parameterId: (uint)parameter.ParameterId,
                parameterInstances: createGenericParameterInstances(parameter.ParameterInstances),
                profileList: parameter.ProfileList,
                storageLocation: parameter.StorageLocation);
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.FieldbusSettings"/> instance from a given <see cref="FieldbusSettings"/> instance.
        /// </summary>
        /// <returns>A generic <see cref="Generic.FieldbusSettings"/> instance.</returns>
        internal static Generic.FieldbusSettings CreateGenericFieldbusSettings(
            FieldbusSettings fieldbusSettings)
        {
            if (fieldbusSettings == null)
            {
                return null;
            }

            return new Generic.FieldbusSettings(
                bitOffset: fieldbusSettings.BitOffset,
                byteSwapNeeded: fieldbusSettings.ByteSwapNeeded,
                isStartupParameter: fieldbusSettings.IsStartupParameter
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.ParameterInstances"/> instance from a given <see cref="ParameterInstances"/> instance.
        /// </summary>
        /// <returns>A generic <see cref="Generic.ParameterInstances"/> instance.</returns>
        internal static Generic.ParameterInstances CreateGenericParameterInstances(
            ParameterInstances parameterInstances)
        {
            return new Generic.ParameterInstances(
                firstIndex: parameterInstances.FirstIndex,
                numberOfInstances: parameterInstances.NumberOfInstances,
                type: parameterInstances.Type
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.Parameters"/> instance from a given <see cref="Parameters"/> instance.
        /// </summary>
        /// <returns>A generic <see cref="Generic.Parameters"/> instance.</returns>
        internal static Generic.Parameters CreateGenericParameters(
            Parameters parameters,
            Func<Parameter, Generic.Parameter> createGenericParameter)
        {
            // Parameters is required. An absent ParameterList stays null.
            return new Generic.Parameters(
                parameterList: parameters.ParameterList?.Select(createGenericParameter).ToList(),
                startupParameterSize: parameters.StartupParameterSize
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.DeviceIdentification"/> instance from a given <see cref="DeviceIdentification"/> instance.
        /// </summary>
        /// <returns>A generic <see cref="Generic.DeviceIdentification"/> instance.</returns>
        internal static Generic.DeviceIdentification CreateGenericDeviceIdentification(
            DeviceIdentification deviceIdentification,
            Func<ParameterReference, Generic.ParameterReference> createGenericParameterReference)
        {
            // This calls the static CreateGenericParameterReference directly, so the
            // createGenericParameterReference argument has no effect on the result.
            return new Generic.DeviceIdentification(
                apAsicHardwareVersion: CreateGenericParameterReference(deviceIdentification.ApAsicHardwareVersion),
                fieldbusSerialNumber: CreateGenericParameterReference(deviceIdentification.FieldbusSerialNumber),
                firmwareVersion: CreateGenericParameterReference(deviceIdentification.FirmwareVersion),
                hardwareVersion: CreateGenericParameterReference(deviceIdentification.HardwareVersion),
                libApVersion: CreateGenericParameterReference(deviceIdentification.LibApVersion),
                productCategory: deviceIdentification.ProductCategory,
                productFamily: deviceIdentification.ProductFamily,
                productKey: CreateGenericParameterReference(deviceIdentification.ProductKey),
                vendorId: deviceIdentification.VendorId
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.VariantIdentification"/> instance from a given <see cref="VariantIdentification"/> instance.
        /// </summary>
        /// <returns>A generic <see cref="Generic.VariantIdentification"/> instance.</returns>
        internal static Generic.VariantIdentification CreateGenericVariantIdentification(
            VariantIdentification variantIdentification)
        {
            return new Generic.VariantIdentification(
                alternativeConfiguratorCodes: variantIdentification.AlternativeConfiguratorCodesList,
                alternativePartNumbers: variantIdentification.AlternativeZalleviaPartNumbersDeviceList,
                alternativeOrderTexts: variantIdentification.AlternativeOrderTextsList,
                configuratorCode: variantIdentification.ConfiguratorCode,
                partNumber: variantIdentification.ZalleviaPartNumberDevice,
                moduleClass: variantIdentification.ModuleClass,
                moduleCode: (uint)variantIdentification.ModuleCode,
                numberOfApNodes: variantIdentification.NumberOfApNodes,
                orderText: variantIdentification.OrderText
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.Variant"/> instance from a given <see cref="Variant"/> instance.
        /// </summary>
        /// <returns>A generic <see cref="Generic.Variant"/> instance.</returns>
        internal static Generic.Variant CreateGenericVariant(
            Variant variant,
            Func<VariantIdentification, Generic.VariantIdentification> createGenericVariantIdentification)
        {
            return new Generic.Variant(
                channelGroupIds: variant.ChannelGroupIds?.Select(x => (uint)x).ToList(),
                description: variant.Description,
                externalDeviceDescriptionList: variant.ExternalDeviceDescriptionList,
                name: variant.Name,
                parameterGroupIds: variant.ParameterGroupIds?.Select(x => (uint)x).ToList(),
                profiles: variant.Profile,
                variantIdentification: createGenericVariantIdentification(variant.VariantIdentification)
            );
        }

        /// <summary>
        /// Creates a generic <see cref="Generic.Variants"/> instance from a given <see cref="Variants"/> instance.
        /// </summary>
        /// <returns>A generic <see cref="Generic.Variants"/> instance.</returns>
        internal static Generic.Variants CreateGenericVariants(
            Variants variants,
            Func<DeviceIdentification, Generic.DeviceIdentification> createGenericDeviceIdentification,
            Func<ParameterReference, Generic.ParameterReference> createGenericParameterReference,
            Func<Variant, Generic.Variant> createGenericVariant)
        {
            // Variants and its DeviceIdentification are required. The variant-switch reference and
            // VariantList may be absent.
            return new Generic.Variants(
                defaultModuleCode: (uint)variants.DefaultModuleCode,
                deviceIdentification: createGenericDeviceIdentification(variants.DeviceIdentification),
                deviceImage: variants.DeviceImage,
                parameterIdVariantSwitch: createGenericParameterReference(variants.ParameterIdVariantSwitch),
                variantList: variants.VariantList?.Select(createGenericVariant).ToList()
            );
        }

        /// <summary>
        /// Maps <see cref="Direction"/> to <see cref="Generic.ChannelDirection"/>.
        /// </summary>
        /// <param name="direction">APDD <see cref="Direction"/> instance.</param>
        /// <returns>Generic <see cref="Generic.ChannelDirection"/> instance.</returns>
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
                    // Any Direction value outside the three known members, such as a cast integer,
                    // fails here instead of defaulting.
                    throw new NotImplementedException($"Direction: {direction} is not handled");
            }
        }

        /// <summary>
        /// Maps <see cref="AccessLevel"/> to <see cref="Generic.AccessLevel"/>.
        /// </summary>
        /// <param name="accessLevel">APDD <see cref="AccessLevel"/> instance.</param>
        /// <returns>Generic <see cref="Generic.AccessLevel"/> instance.</returns>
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
                    // Unknown access levels are rejected rather than mapped to a default, so a new
                    // level needs an explicit case here.
                    throw new NotImplementedException($"Access level: {accessLevel} is not handled");
            }
        }
    }
}
