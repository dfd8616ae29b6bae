/*
 * Turns the UTF-8 bytes of a data container into an IProductDefinition. A parser chosen by
 * ApddParserFactory reads the text into a parsed object model, and the factory then builds data
 * types, physical quantities, diagnoses, variants, identification, ports and meta infos from it.
 * Data types are collected in one shared list that later closures keep adding to, so narrowed
 * bit-width types created on demand end up in the same list the data-type property reads.
 * Parameter and channel definitions are not built during Create: they are wrapped in delegates
 * that take a variant definition and run only when a variant is asked for. Parameters are expanded
 * per parameter group, per instance and per array element, and a per-variant counter hands each
 * repeated parameter ID its next instance number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Text;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.ApddHandling.APDDParser;
using Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic;
using Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Addresses;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Helper;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.ProductMetaInfos;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.ProductPropertyDefinitions;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ChannelDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ChannelDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.FieldbusPortDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.IdentificationDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.Interpreters;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.ProductMetaInfos;
using Zallevia.ProductDefinition.ProductProperties;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.ChannelDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ProcessDataDefinition;
using ChannelDirection = Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition.ChannelDirection;
using EnumDataTypeDefinition = Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.EnumDefinition.EnumDataTypeDefinition;
using Generic = Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic;
using ParameterArrayDefinitionAttribute = Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes.ParameterArrayDefinitionAttribute;
using ParameterDefinition = Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.ParameterDefinition;
using VariantDefinition = Zallevia.ProductDefinition.PropertyDefinitions.VariantDefinition.VariantDefinition;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Factories
{
    /// <summary>
    /// Supports checks whether the container text is accepted by the parser factory, and Create
    /// builds the full definition. Most helpers are static and take the parsed model pieces and
    /// callbacks as arguments, so they can be called without an instance and depend only on what
    /// they are given.
    /// </summary>
    public class APDDProductDefinitionFactory : IConcreteProductDefinitionFactory
    {
        /// <summary>
        /// Set from the constructor argument, which defaults to null, so it may be null.
        /// </summary>
        private readonly IProductDefinitionHandlingLogger _logger;

        /// <summary>
        /// Maps each parsed port to a PortDefinition in input order. A port without a connector
        /// type aborts the whole conversion with an interpret exception, so one bad entry makes
        /// Create fail rather than dropping that port. The parsed port type goes to APDDPortsHelper
        /// as an int, and the PHY mapping is narrowed to sbyte with an explicit cast before
        /// reaching the constructor. A null port list throws when the loop starts, because it is
        /// enumerated directly.
        /// </summary>
        private IReadOnlyList<PortDefinition> GetPortDefinitions(IEnumerable<APDDPort> ports)
        {
            var result = new List<PortDefinition>();
            foreach (var apddPort in ports)
            {
                if (!apddPort.ConnectorType.HasValue)
                {
                    throw new ProductDefinitionInterpretException("APDD is invalid. Connector type is required!");
                }

                var portDefinition = new PortDefinition(
                    APDDPortsHelper.GetPortDefinitionType((int)apddPort.Type),
                    apddPort.Name,
                    apddPort.Latency,
                    (sbyte)apddPort.PhyMapping,
                    apddPort.PortPriority,
                    APDDConnectorTypeHelper.GetConnectorType(apddPort.ConnectorType.Value));
                result.Add(portDefinition);
            }

            return result;
        }

        /// <summary>
        /// Converts every profile ID to ushort and returns a new list. Neither Profiles nor
        /// SupportedProfiles is checked, so a missing one throws; otherwise the result is a list,
        /// possibly empty.
        /// </summary>
        private static IReadOnlyList<ushort> GetSupportedProfiles(APDD devDesc)
        {
            return devDesc.Profiles.SupportedProfiles.Select(profileId => (ushort)profileId).ToList();
        }

        /// <summary>
        /// Returns null rather than an empty list when the fieldbus list is absent; Create uses
        /// that null to leave the fieldbus property out. Each fieldbus entry has its nested ports
        /// converted through GetPortDefinitions, so the connector-type rule applies to them too.
        /// The fieldbus type is passed as an int and the role as a byte to their helpers.
        /// </summary>
        private IReadOnlyList<FieldbusPortDefinition> GetFieldbusPortDefinitions(IEnumerable<APDDFieldbusPort> fieldbusPorts)
        {
            if (fieldbusPorts == null)
            {
                return null;
            }

            var result = new List<FieldbusPortDefinition>();
            foreach (var fieldbusPort in fieldbusPorts)
            {
                IReadOnlyList<IPortDefinition> portDefinitions = null;
                // An empty nested list leaves the port definitions null instead of an empty list.
                // A null nested list throws here, because Any is called on it without a check.
                if (fieldbusPort.FieldbusPortList.Any())
                {
                    portDefinitions = GetPortDefinitions(fieldbusPort.FieldbusPortList);
                }

                var portDefinition = new FieldbusPortDefinition(
                    APDDPortsHelper.GetFieldbusPortDefinitionType((int)fieldbusPort.FieldbusType),
                    APDDFieldbusRoleHelper.GetFieldbusRole((byte)fieldbusPort.Role),
                    portDefinitions
                );
                result.Add(portDefinition);
            }

            return result;
        }

        /// <summary>
        /// Links a variant definition to its parsed Variant by module code and hands the parsed
        /// variant to the supplied builder. A null variant definition gives an empty sequence. An
        /// unknown module code passes null on, and the builder overload below returns empty for a
        /// null variant. When several parsed variants share a module code, the first one in list
        /// order is used.
        /// </summary>
        internal static IEnumerable<IChannelDefinition> CreateChannelDefinitions(
            IVariantDefinition variantDefinition,
            Variants variants,
            Func<Variant, string, IEnumerable<IChannelDefinition>> createChannelDefinitions,
            string language
        )
        {
            if (variantDefinition is null)
            {
                return Enumerable.Empty<IChannelDefinition>();
            }

            var variantModuleCode = variantDefinition.GetModuleCode();
            var variant = variants.VariantList.FirstOrDefault(x => x.VariantIdentification.ModuleCode == variantModuleCode);
            return createChannelDefinitions(variant, language);
        }

        /// <summary>
        /// Walks the variant's channel group IDs in the order the variant lists them, then each
        /// channel instance entry inside a group, and concatenates the definitions produced per
        /// entry. Group and channel lookups use First, so an ID with no matching group or channel
        /// throws InvalidOperationException instead of being skipped. Groups without channels add
        /// nothing.
        /// </summary>
        internal static IEnumerable<IChannelDefinition> CreateChannelDefinitions(
            Variant variant,
            IReadOnlyList<ChannelGroup> channelGroups,
            IReadOnlyList<Channel> channels,
            Func<string, uint, IDataTypeDefinition> getChannelDataType,
            string language
        )
        {
            // A null variant, a null ID list and an empty ID list all mean no channels.
            if (variant?.ChannelGroupIds is null || !variant.ChannelGroupIds.Any())
            {
                return Enumerable.Empty<IChannelDefinition>();
            }

            var channelDefinitions = new List<IChannelDefinition>();
            foreach (var channelGroupId in variant.ChannelGroupIds)
            {
                var channelGroup = channelGroups.First(x => x.ChannelGroupId == channelGroupId);
                if (!(channelGroup.Channels is null) && channelGroup.Channels.Any())
                {
                    foreach (var channelInstance in channelGroup.Channels)
                    {
                        var channel = channels.First(x => x.ChannelId == channelInstance.ChannelId);
                        // CreateChannelComponentAddress is passed as the address builder, so every
                        // definition produced here gets a path made of the group name and
                        // "channelName[index]".
                        channelDefinitions.AddRange(
                            CreateChannelDefinitions(
                                channelGroup,
                                channel,
                                channelInstance,
                                getChannelDataType,
                                CreateChannelComponentAddress,
                                language
                            )
                        );
                    }
                }
            }

            return channelDefinitions;
        }

        /// <summary>
        /// Builds the component address of one channel index. Group and channel names are first
        /// cleaned by ComponentNameHelper. Each cleaned name, and the combined path, becomes a
        /// localized string: the builder starts with the default text and the translation for the
        /// requested language is appended. The path joins the cleaned group name with the channel
        /// name followed by the index in brackets, so group "Inputs", channel "DI" and index 2 give
        /// the segments "Inputs" and "DI[2]" when cleaning leaves those names unchanged. The
        /// separator comes from ComponentAddressHelper.CreatePath. The IDs and the index are stored
        /// next to the texts.
        /// </summary>
        internal static APDDChannelComponentAddress CreateChannelComponentAddress(
            ChannelGroup channelGroup,
            Channel channel,
            ushort channelInstance,
            string language
        )
        {
            var channelGroupName = ComponentNameHelper.ClearComponentName(channelGroup.Name);
            var channelGroupLocalizedAddress = new StringBuilder(channelGroupName);
            LocalizedStringHelper.AppendTranslationToBuilder(channelGroupLocalizedAddress, language, channelGroupName);

            var channelName = ComponentNameHelper.ClearComponentName(channel.Name);
            var channelDependentLocalizedAddress = new StringBuilder(channelName);
            LocalizedStringHelper.AppendTranslationToBuilder(channelDependentLocalizedAddress, language, channelName);
            var address = ComponentAddressHelper.CreatePath(channelGroupName, $"{channelName}[{channelInstance}]");

            var addressLocalizedAddress = new StringBuilder(address);
            LocalizedStringHelper.AppendTranslationToBuilder(addressLocalizedAddress, language, address);

            return new APDDChannelComponentAddress(
                addressLocalizedAddress.ToString(),
                channelGroup.ChannelGroupId,
                channelGroupLocalizedAddress.ToString(),
                channel.ChannelId,
                channelDependentLocalizedAddress.ToString(),
                channelInstance);
        }

        /// <summary>
        /// Expands one channel instance entry into Count channel definitions, one for each index i
        /// from 0 to Count - 1. Every definition gets its own address, a name built from the
        /// channel name and i, and attributes that place it in the process image. A Count of 0
        /// gives an empty list.
        /// </summary>
        internal static IEnumerable<IChannelDefinition> CreateChannelDefinitions(
            ChannelGroup channelGroup,
            Channel channel,
            ChannelInstance channelInstance,
            Func<string, uint, IDataTypeDefinition> getChannelDataType,
            Func<ChannelGroup, Channel, ushort, string, IComponentAddress> getComponentAddress,
            string language
        )
        {
            var channelDefinitions = new List<IChannelDefinition>();
            for (ushort i = 0; i < channelInstance.Count; ++i)
            {
                // Per-index placement: the additional-info attribute records Offset + i, and the
                // bit offset moves forward by the channel's bit width for each index. For example,
                // BitOffset 16, Bits 8 and i = 0, 1, 2 give bit offsets 16, 24 and 32, with
                // offsets Offset, Offset + 1 and Offset + 2. Profile IDs are narrowed to ushort,
                // and a null profile list stays null.
                var additionalAttributes = new List<IPropertyDefinitionAttribute>
                {
                    new APDDChannelDefinitionAdditionalInfoDefinitionAttribute(
                        channel.ProfileList?.Select(x => (ushort)x).ToList(),
                        channel.ApNodeId,
                        (uint)(channelInstance.Offset + i),
                        (uint)channel.Bits
                    ),
                    new IsByteSwapNeededDefinitionAttribute(channel.ByteSwapNeeded),
                    new BitOffsetDefinitionAttribute((uint)(channelInstance.BitOffset + channel.Bits * i)),
                    new ArraySizePropertyDefinitionAttribute((uint)channel.ArraySize)
                };

                var componentAddress = getComponentAddress(channelGroup, channel, i, language);
                // The channel name is made index-specific by
                // ComponentNameHelper.GetPreparedChannelName. The same default-plus-translation
                // builder pattern then produces the localized name, and the description is
                // localized the same way.
                var name = ComponentNameHelper.GetPreparedChannelName(channel.Name, i);
                var localizedName = new StringBuilder(name);
                LocalizedStringHelper.AppendTranslationToBuilder(localizedName, language, name);
                
                var description = channel.Description;
                var localizedDescription = new StringBuilder(description);
                LocalizedStringHelper.AppendTranslationToBuilder(localizedDescription, language, description);

                // The data-type callback receives the channel's type name and bit width. This lets
                // Create return the base type when the width matches, or register a narrowed copy
                // when it does not.
                var channelDefinition = new ChannelDefinition(
                    channel.ChannelId,
                    localizedName.ToString(),
                    localizedDescription.ToString(),
                    ConvertChannelDirection(channel.Direction),
                    getChannelDataType(channel.DataType, (uint)channel.Bits),
                    componentAddress,
                    additionalAttributes
                );
                channelDefinitions.Add(channelDefinition);
            }

            return channelDefinitions;
        }

        /// <summary>
        /// Maps the parser's In, Out and InOut directions one to one onto the interface enum. Any
        /// other value throws an interpret exception, including a number cast to the enum that has
        /// no name, so a new parser direction has to be added here before channels using it can be
        /// built.
        /// </summary>
        internal static ChannelDirection ConvertChannelDirection(Generic.ChannelDirection direction)
        {
            switch (direction)
            {
                case Generic.ChannelDirection.In:
                    return ChannelDirection.In;
                case Generic.ChannelDirection.Out:
                    return ChannelDirection.Out;
                case Generic.ChannelDirection.InOut:
                    return ChannelDirection.InOut;
                default:
                    throw new ProductDefinitionInterpretException($"Channel direction '{direction}' is not supported.");
            }
        }

        /// <summary>
        /// Stores the logger and installs a default APDDParserFactory. Code in the same assembly
        /// can replace that factory through the ApddParserFactory property.
        /// </summary>
        public APDDProductDefinitionFactory(IProductDefinitionHandlingLogger logger = null,
            Action<Commissioning.Common.TimeMeasurement.TimeMeasureInformation> reportTimeMeasureInformation = null)
        {
            _logger = logger;

            ApddParserFactory = new APDDParserFactory();
        }

        /// <summary>
        /// Chooses and creates the parser for a given text; both Create and Supports go through it.
        /// If it is null, Create throws a parse exception and Supports returns false, because the
        /// NullReferenceException raised inside Supports is caught there.
        /// </summary>
        internal IAPDDParserFactory ApddParserFactory { get; set; }

        /// <summary>
        /// Same as the two-argument overload called with no associated definition.
        /// </summary>
        public IProductDefinition Create(DataContainer dataContainer)
        {
            return Create(dataContainer, null);
        }

        /// <summary>
        /// Runs the whole conversion in a fixed order. It validates the input, decodes UTF-8, lets
        /// the parser factory pick a parser and parses. It then adds properties in this order: data
        /// types, physical quantities, diagnoses, variants, variant-specific parameters,
        /// variant-specific channels, identification, ports and fieldbus ports. Finally it wraps
        /// them with meta infos under a new GUID. Data types must come first because diagnoses and
        /// the parameter and channel delegates look types up in the lists built at the start.
        /// </summary>
        public IProductDefinition Create(DataContainer dataContainer, IProductDefinition associatedProductDefinition)
        {
            if (dataContainer == null)
            {
                throw new ArgumentNullException(nameof(dataContainer));
            }

            if (ApddParserFactory == null)
            {
                throw new ProductDefinitionParseException("ApddParserFactory not set.");
            }

            // Null or empty content is rejected before decoding, so the parser factory never
            // receives an empty string.
            var dataContainerContent = dataContainer.GetContent();
            if (dataContainerContent is null
                || !dataContainerContent.Any())
            {
                throw new ProductDefinitionParseException("Data content empty");
            }

            // Encoding.UTF8.GetString does not remove a byte-order mark, so a file saved with one
            // reaches the parser factory starting with U+FEFF.
            var dataContainerContentAsString = Encoding.UTF8.GetString(dataContainerContent);
            // The factory chooses a parser from the text itself, and that same text is then parsed
            // by the chosen parser.
            var apddParser = ApddParserFactory.Create(dataContainerContentAsString);
            if (apddParser == null)
            {
                throw new ProductDefinitionParseException("Parser for provided data missing.");
            }

            var apdd = apddParser.Parse(dataContainerContentAsString);

            var productDefinitionProperties = new List<IProductProperty>();
            // The base data types are created once per call in the description's language. They
            // are the lookup table for every later request for a simple type by name and width.
            var baseDataTypeDefinitions = APDDDataTypeHelper.CreateBaseDataTypeDefinitions(apdd.Description.Language).ToList();
            // This list starts as a copy of the base types and is the single shared collection.
            // Narrowed enum base types, enum types, and narrowed parameter and channel types are
            // all appended to it. The data-type property receives a delegate that returns this
            // same list object rather than a snapshot.
            var dataTypeDefinitions = new List<IDataTypeDefinition>(baseDataTypeDefinitions);
            // Enum types are built before anything that refers to them. An enum whose bit width
            // differs from its base type's default gets a narrowed base type, and the callback
            // appends that to the shared list. ToList forces the lazy iterator right here, so
            // those narrowed types are appended before the enum definitions themselves.
            var enumDataTypeDefinitions =
                CreateEnumDataTypeDefinitions(
                    apdd.Metadata,
                    baseDataTypeDefinitions,
                    (definition, bitCount, _) =>
                    {
                        var newEnumEntryDataTypeDefinition = APDDDataTypeHelper.CreateBaseDataTypeDefinition(
                            definition.Name.DefaultValue,
                            definition.Type,
                            bitCount,
                            definition.IsSigned,
                            definition.AdditionalPropertyDefinitionAttributes,
                            apdd.Description.Language);
                        dataTypeDefinitions.Add(newEnumEntryDataTypeDefinition);
                        return newEnumEntryDataTypeDefinition;
                    },
                    apdd.Description.Language
                ).ToList();

            dataTypeDefinitions.AddRange(enumDataTypeDefinitions);

            productDefinitionProperties.Add(
                new ProductPropertyDataTypeDefinitions(() => dataTypeDefinitions));

            // Physical quantities are sorted by ID and kept in a local list. The parameter
            // delegate later searches this list for the quantity whose units include a parameter's
            // unit ID.
            var physicalQuantityDefinitions = CreatePhysicalQuantities(apdd.Metadata.PhysicalQuantities, apdd.Description.Language)
                .OrderBy(x => x.Id)
                .ToList();
            productDefinitionProperties.Add(
                new ProductPropertyPhysicalQuantityDefinitions(physicalQuantityDefinitions));

            // Diagnoses resolve argument types against the shared list as it stands at this point:
            // base types, narrowed enum base types and enum types. The results are then ordered by
            // address. A null diagnosis list throws inside CreateDiagnosisDefinitions.
            var diagnosisDefinitions = CreateDiagnosisDefinitions(
                apdd.Diagnoses,
                dataTypeDefinitions,
                apdd.Description.Language
            )
                .OrderBy(x => x.Address)
                .ToList();
            productDefinitionProperties.Add(new ProductPropertyDiagnosisDefinitions(diagnosisDefinitions));

            // Every parsed variant becomes a definition. The default is the first one whose module
            // code equals the declared default module code, and First throws when none matches, so
            // a file whose default module code names no variant fails here.
            var variants = CreateVariantDefinitions(apdd.Variants, apdd.Description.Language).ToList();
            var defaultVariant = variants.First(x =>
                x.GetModuleCode() == apdd.Variants.DefaultModuleCode
            );
            productDefinitionProperties.Add(
                new ProductPropertyVariantDefinitions(variants, defaultVariant));
            // Parameters are produced on demand: the property holds a function from a variant
            // definition to its parameters. Each call finds the parsed variant, removes the
            // parameter IDs listed in ParameterDefinitionBlackList, and resolves data types and
            // physical quantities through the two lambdas below. The filter and every lookup run
            // again on each call, not once during Create.
            productDefinitionProperties.Add(
                new APDDProductPropertyVariantSpecificParameterDefinitions(
                    variantDefinition => CreateParameterDefinitions(
                        variantDefinition,
                        apdd.Variants,
                        (variant, language) => CreateParameterDefinitions(
                            apdd.Variants,
                            variant,
                            apdd.Parameters.ParameterList
                                .Where(x => !ParameterDefinitionBlackList.BlackListedParameterIds.Contains(x.ParameterId))
                                .ToList(),
                            apdd.ChannelGroups,
                            apdd.Channels,
                            apdd.ParameterGroups,
                            dataDefinition =>
                            {
                                // Parameters typed ENUM_ID use the enum whose ID equals
                                // LimitEnumValues.EnumDataType. First throws when no enum with
                                // that ID was defined, and a null LimitEnumValues throws as well.
                                // Every other type name goes through the simple-type lookup.
                                if (dataDefinition.DataType == "ENUM_ID")
                                {
                                    return enumDataTypeDefinitions.First(x => Equals(x.Id, (uint)dataDefinition.LimitEnumValues.EnumDataType));
                                }

                                // The lookup searches only the base list, so each expansion that
                                // needs a width other than the default creates a new narrowed
                                // definition and appends it to the shared list, even when an equal
                                // one was appended by an earlier expansion.
                                return GetOrCreateSimpleDataTypeDefinition(
                                    dataDefinition.DataType,
                                    dataDefinition.RelevantBits,
                                    baseDataTypeDefinitions,
                                    (definition, bitCount, _) =>
                                    {
                                        var newBaseDataTypeDefinition = APDDDataTypeHelper.CreateBaseDataTypeDefinition(
                                            definition.Name.DefaultValue,
                                            definition.Type,
                                            bitCount,
                                            definition.IsSigned,
                                            definition.AdditionalPropertyDefinitionAttributes,
                                            language);
                                        dataTypeDefinitions.Add(newBaseDataTypeDefinition);
                                        return newBaseDataTypeDefinition;
                                    },
                                    language);
                            },
                            dataDefinition =>
                                physicalQuantityDefinitions.First(x => x.UnitDefinitions.Any(y =>
                                        Equals(y.Id, dataDefinition.PhysicalUnitId)
                                    )),
                            language),
                        apdd.Description.Language)));
            // Channel definitions are also computed per requested variant. Their data types come
            // from the same base-list lookup, and narrowed widths are appended to the shared
            // data-type list in the same way as for parameters.
            productDefinitionProperties.Add(
                new ProductPropertyVariantSpecificChannelDefinitions(
                    variantDefinition => CreateChannelDefinitions(
                        variantDefinition,
                        apdd.Variants,
                        (variant, language) => CreateChannelDefinitions(
                            variant,
                            apdd.ChannelGroups,
                            apdd.Channels,
                            (dataTypeName, relevantBitsCount) => GetOrCreateSimpleDataTypeDefinition(
                                dataTypeName,
                                relevantBitsCount,
                                baseDataTypeDefinitions,
                                (definition, bitCount, lang) =>
                                {
                                    var newBaseDataTypeDefinition = APDDDataTypeHelper.CreateBaseDataTypeDefinition(
                                        definition.Name.DefaultValue,
                                        definition.Type,
                                        bitCount,
                                        definition.IsSigned,
                                        definition.AdditionalPropertyDefinitionAttributes,
                                        lang);
                                    dataTypeDefinitions.Add(newBaseDataTypeDefinition);
                                    return newBaseDataTypeDefinition;
                                },
                                language),
                            language
                        ),
                        apdd.Description.Language)));
            // Identification is taken from the variant-level data: the default module code, the
            // device identification fields and the device image.
            productDefinitionProperties.Add(
                new ProductPropertyIdentificationDefinitions(
                    CreateIdentificationDefinition(apdd.Variants)
                ));
            // ApPorts and its port list are used without null checks, so a file without AP ports
            // fails here. GetPortDefinitions returns a list whenever it returns at all.
            var portDefinitions = GetPortDefinitions(apdd.CommunicationConfiguration.ApPorts.PortList);
            if (portDefinitions != null)
            {
                productDefinitionProperties.Add(new APDDProductPropertyPortDefinitions(portDefinitions));
            }
            // The fieldbus property is added only when the parsed fieldbus list exists, because
            // GetFieldbusPortDefinitions returns null for a missing list.
            var apFieldbusPortDefinitions = GetFieldbusPortDefinitions(apdd.CommunicationConfiguration.ApPorts.FieldbusList);
            if (apFieldbusPortDefinitions != null)
            {
                productDefinitionProperties.Add(new APDDProductPropertyFieldbusPortDefinitions(apFieldbusPortDefinitions));
            }

            // Supported profiles go into the meta infos next to data source file, part numbers,
            // order codes, startup parameter size and language. The second construction below
            // builds the same set without the profiles entry.
            var supportedProfiles = GetSupportedProfiles(apdd);
            if (supportedProfiles != null)
            {
                // Each call creates a new random GUID, so converting the same container twice
                // yields two definitions with different identities.
                return new ProductDefinition(
                    Guid.NewGuid(),
                    productDefinitionProperties,
                    CreateMetaInfos(
                        CreateProductMetaInfoDataSourceFiles(dataContainer.Name, apdd.Description.ApddSchemaVersion,
                            apdd.Description.FileVersion),
                        CreateProductMetaInfoPartNumbers(variants),
                        CreateProductMetaInfoOrderCodes(variants),
                        new ProductMetaInfoSupportedProfiles(supportedProfiles),
                        new ProductMetaInfoStartupParameterSize(apdd.Parameters.StartupParameterSize),
                        new ProductMetaInfoLanguage(apdd.Description.Language))
                );
            }

            return new ProductDefinition(
                Guid.NewGuid(),
                productDefinitionProperties,
                CreateMetaInfos(
                    CreateProductMetaInfoDataSourceFiles(dataContainer.Name, apdd.Description.ApddSchemaVersion,
                        apdd.Description.FileVersion),
                    CreateProductMetaInfoPartNumbers(variants),
                    CreateProductMetaInfoOrderCodes(variants),
                    new ProductMetaInfoStartupParameterSize(apdd.Parameters.StartupParameterSize),
                    new ProductMetaInfoLanguage(apdd.Description.Language))
            );

        }

        /// <summary>
        /// Reports whether the parser factory accepts the container text. A null container, null or
        /// empty content, a null parser factory, and any exception thrown while reading or checking
        /// all give false instead of propagating, because the catch clause takes every exception.
        /// </summary>
        public bool Supports(DataContainer dataContainer)
        {
            try
            {
                var dataContainerContent = dataContainer?.GetContent();
                if (dataContainerContent is null
                    || !dataContainerContent.Any())
                {
                    return false;
                }

                var dataContainerContentAsString = Encoding.UTF8.GetString(dataContainerContent);

                return ApddParserFactory.Supports(dataContainerContentAsString);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// DeviceIdentification is read without a null check, so a parsed model without device
        /// identification throws here.
        /// </summary>
        private static IdentificationDefinition CreateIdentificationDefinition(Variants variants)
        {
            return new IdentificationDefinition(
                variants.DefaultModuleCode,
                variants.DeviceIdentification.ProductCategory,
                variants.DeviceIdentification.VendorId,
                variants.DeviceIdentification.ProductFamily,
                variants.DeviceImage);
        }

        /// <summary>
        /// Resolves a named simple type at a given bit width. Among base definitions whose default
        /// name equals the type name, an exact width match wins; otherwise the one at the name's
        /// default width is taken, and First throws when the name is unknown or has no definition
        /// at that default width. A width of 0, or one equal to the found definition's width,
        /// returns the existing definition. Any other width calls the callback with the
        /// default-width definition as template. Example: base widths 8, 16 and 32 with default 16,
        /// requested width 12: there is no exact match, the 16-bit definition is the template, and
        /// the callback creates the 12-bit type. The null check on the callback matters only in
        /// that last case.
        /// </summary>
        internal static IDataTypeDefinition GetOrCreateSimpleDataTypeDefinition(
            string dataTypeName,
            uint bitCount,
            IReadOnlyList<IDataTypeDefinition> simpleDataTypeDefinitions,
            Func<IDataTypeDefinition, uint, string, IDataTypeDefinition> createBaseDataTypeDefinition,
            string language)
        {
            var sameNameBaseDataTypeDefinitions = simpleDataTypeDefinitions.Where(x => Equals(x.Name.DefaultValue, dataTypeName)).ToList();
            var result = sameNameBaseDataTypeDefinitions.FirstOrDefault(x => x.BitCount == bitCount)
                         ?? sameNameBaseDataTypeDefinitions.First(x => x.BitCount == APDDDataTypeHelper.GetDataTypeDefaultBitSize(dataTypeName));
            if (bitCount == 0 || bitCount == result.BitCount)
            {
                return result;
            }

            if (createBaseDataTypeDefinition == null)
            {
                throw new ArgumentNullException(nameof(createBaseDataTypeDefinition));
            }

            return createBaseDataTypeDefinition(result, bitCount, language);
        }

        /// <summary>
        /// A lazy iterator: nothing runs until it is enumerated, and every enumeration runs the
        /// creation callback again. Null metadata or a null enum list yields nothing. Each enum's
        /// entry base type is resolved at the enum's declared Bits through
        /// GetOrCreateSimpleDataTypeDefinition, so an enum with a width other than the default
        /// makes the callback create and register a narrowed base type. Bits of 0 keeps the
        /// default-width base type.
        /// </summary>
        internal static IEnumerable<IDataTypeDefinition> CreateEnumDataTypeDefinitions(
            Metadata metaData,
            IReadOnlyList<IDataTypeDefinition> baseDataTypeDefinitions,
            Func<IDataTypeDefinition, uint, string, IDataTypeDefinition> createBaseDataTypeDefinition,
            string language)
        {
            if (metaData?.EnumDataTypes is null)
            {
                yield break;
            }

            foreach (var enumDataTypeDefinition in metaData.EnumDataTypes)
            {
                var enumEntryBaseDataTypeDefinition = GetOrCreateSimpleDataTypeDefinition(
                    enumDataTypeDefinition.DataType,
                    (uint)enumDataTypeDefinition.Bits,
                    baseDataTypeDefinitions,
                    createBaseDataTypeDefinition,
                    language);
                yield return CreateEnumDataTypeDefinition(
                    enumDataTypeDefinition,
                    enumEntryBaseDataTypeDefinition,
                    language);
            }
        }

        /// <summary>
        /// Builds one enum definition with its entries. The entry list is passed to the constructor
        /// while still empty and filled afterwards. Each entry receives that same list and the
        /// parent enum definition, so entries refer to their siblings and to their enum. Entries
        /// keep the parsed values and texts in file order, and each text is localized like the enum
        /// name.
        /// </summary>
        internal static IDataTypeDefinition CreateEnumDataTypeDefinition(
            Generic.EnumDataTypeDefinition enumDataTypeDefinition,
            IDataTypeDefinition enumEntryBaseDataTypeDefinition,
            string language)
        {
            var enumEntries = new List<EnumEntry>();

            var localizedEnumName = new StringBuilder(enumDataTypeDefinition.Name);
            LocalizedStringHelper.AppendTranslationToBuilder(localizedEnumName, language, enumDataTypeDefinition.Name);
            var enumDataTypeDefinitionResult = new EnumDataTypeDefinition(
                (uint)enumDataTypeDefinition.Id,
                localizedEnumName.ToString(),
                enumEntries,
                enumEntryBaseDataTypeDefinition,
                Array.Empty<IPropertyDefinitionAttribute>());

            foreach (var enumValue in enumDataTypeDefinition.EnumValues)
            {
                var localizedEnumText = new StringBuilder(enumValue.Text);
                LocalizedStringHelper.AppendTranslationToBuilder(localizedEnumText, language, enumValue.Text);
                var enumEntry = new EnumEntry(
                    enumValue.Value,
                    localizedEnumText.ToString(),
                    enumEntries,
                    enumDataTypeDefinitionResult);
                enumEntries.Add(enumEntry);
            }

            return enumDataTypeDefinitionResult;
        }

        /// <summary>
        /// Converts diagnoses one by one in input order. A null sequence throws because it is
        /// enumerated directly. Sorting by address happens afterwards in Create.
        /// </summary>
        internal static IEnumerable<IDiagnosisDefinition> CreateDiagnosisDefinitions(
            IEnumerable<Diagnosis> diagnoses,
            IReadOnlyList<IDataTypeDefinition> dataTypeDefinitions,
            string language
        ) 
        {
            var result = new List<IDiagnosisDefinition>();
            foreach (var diagnosis in diagnoses)
            {
                result.Add(CreateDiagnosisDefinition(diagnosis, dataTypeDefinitions, language));
            }

            return result;
        }

        /// <summary>
        /// The address comes from the converted diagnosis ID. Each configured link adds one
        /// attribute pointing at a parameter address with array index 0: severity, acknowledgement
        /// type, fault reaction and restart behaviour. A non-blank guideline adds a troubleshooting
        /// attribute with localized steps, and any arguments add method-parameter definitions. A
        /// link that is absent adds nothing, so the attribute list can be empty.
        /// </summary>
        internal static IDiagnosisDefinition CreateDiagnosisDefinition(Diagnosis diagnosis,
            IReadOnlyList<IDataTypeDefinition> dataTypeDefinitions, string language)
        {
            var diagnosisAddress = new APDDDiagnosisAddress(diagnosis.DiagnosisId.ConvertDiagnosisId());
            var diagnosisAdditionPropertyAttributes = new List<IPropertyDefinitionAttribute>();
            if (diagnosis.ParameterIdSeverity != null)
            {
                diagnosisAdditionPropertyAttributes.Add(new SeverityParameterAddressDefinitionAttribute(
                    new APDDParameterAddress(
                        diagnosis.ParameterIdSeverity.ParameterId,
                        diagnosis.ParameterIdSeverity.ParameterInstance,
                        0)));
            }
            if (diagnosis.ParameterIdAcknowledgementType != null)
            {
                diagnosisAdditionPropertyAttributes.Add(new AcknowledgementTypeParameterAddressDefinitionAttribute(
                    new APDDParameterAddress(
                        diagnosis.ParameterIdAcknowledgementType.ParameterId,
                        diagnosis.ParameterIdAcknowledgementType.ParameterInstance,
                        0)));
            }
            if (diagnosis.ParameterIdFaultReaction != null)
            {
                diagnosisAdditionPropertyAttributes.Add(new ErrorReactionParameterAddressDefinitionAttribute(
                    new APDDParameterAddress(
                        diagnosis.ParameterIdFaultReaction.ParameterId,
                        diagnosis.ParameterIdFaultReaction.ParameterInstance,
                        0)));
            }
            if (diagnosis.ParameterIdRestartBehaviour != null)
            {
                diagnosisAdditionPropertyAttributes.Add(new RestartBehaviourParameterAddressDefinitionAttribute(
                    new APDDParameterAddress(
                        diagnosis.ParameterIdRestartBehaviour.ParameterId,
                        diagnosis.ParameterIdRestartBehaviour.ParameterInstance,
                        0)));
            }
            if (!string.IsNullOrWhiteSpace(diagnosis.Guideline))
            {
                // DiagnosisHelper.ParseGuideLine splits the guideline text into separate entries,
                // and each entry is localized on its own. The Select is handed over as a lazy
                // sequence, so the translations are produced when that sequence is enumerated.
                diagnosisAdditionPropertyAttributes.Add(new TroubleShootingDefinitionAttribute(
                    DiagnosisHelper.ParseGuideLine(diagnosis.Guideline)
                    .Select(x =>
                    {
                        var result = new StringBuilder(x);
                        LocalizedStringHelper.AppendTranslationToBuilder(result, language, x);
                        return (LocalizedString)result.ToString();
                    })));
            }
            if (diagnosis.Arguments != null
                && diagnosis.Arguments.Any())
            {
                diagnosisAdditionPropertyAttributes.Add(new DiagnosisOutputParameterDefinitionsAttribute(
                    GetDiagnosisArgumentsDefinitions(diagnosis.Arguments, dataTypeDefinitions, language)));
            }

            var localizedName = new StringBuilder(diagnosis.Name);
            LocalizedStringHelper.AppendTranslationToBuilder(localizedName, language, diagnosis.Name);
            // Despite the variable name, this text is built from the diagnosis description; the
            // guideline goes into the troubleshooting attribute above.
            var localizedGuideline = new StringBuilder(diagnosis.Description);
            LocalizedStringHelper.AppendTranslationToBuilder(localizedGuideline, language, diagnosis.Description);
            var diagnosisDefinition = new DiagnosisDefinition(
                diagnosisAddress,
                localizedName.ToString(),
                localizedGuideline.ToString(),
                null,
                diagnosisAdditionPropertyAttributes
            );

            return diagnosisDefinition;
        }

        /// <summary>
        /// Looks up each argument's data type by default name in the supplied list. FirstOrDefault
        /// means an unknown type name leaves the data type null instead of throwing. In the list
        /// Create passes, the base types come first, so a base type wins over a narrowed copy with
        /// the same name appended later. The argument's IndexNumber becomes its method-parameter
        /// address, and name and description are localized.
        /// </summary>
        internal static IReadOnlyList<IMethodParameterDefinition> GetDiagnosisArgumentsDefinitions(
            IEnumerable<DiagnosisArgument> diagnosisArguments,
            IReadOnlyList<IDataTypeDefinition> dataTypeDefinitions,
            string language)
        {
            var methodParameters = new List<IMethodParameterDefinition>();
            foreach (var diagnosisArgument in diagnosisArguments)
            {
                var dataType = dataTypeDefinitions
                    .FirstOrDefault(x => Equals(x.Name.DefaultValue, diagnosisArgument.DataType));
                var localizedMethodParameterName = new StringBuilder(diagnosisArgument.Name);
                LocalizedStringHelper.AppendTranslationToBuilder(localizedMethodParameterName, language, diagnosisArgument.Name);
                var localizedMethodParameterDescription = new StringBuilder(diagnosisArgument.Description);
                LocalizedStringHelper.AppendTranslationToBuilder(localizedMethodParameterDescription, language, diagnosisArgument.Description);
                methodParameters.Add(
                    new MethodParameterDefinition(
                        dataType,
                        new APDDMethodParameterAddress(diagnosisArgument.IndexNumber),
                        localizedMethodParameterName.ToString(),
                        localizedMethodParameterDescription.ToString(),
                        null
                        )
                );
            }

            return methodParameters;
        }

        /// <summary>
        /// Collects the meta infos in a fixed order: data source files, part numbers, order codes,
        /// supported profiles, startup parameter size and language.
        /// </summary>
        internal static IEnumerable<IProductMetaInfo> CreateMetaInfos(
            ProductMetaInfoDataSourceFiles createProductMetaInfoDataSourceFiles,
            ProductMetaInfoPartNumbers createProductMetaInfoPartNumbers,
            ProductMetaInfoOrderCodes createProductMetaInfoOrderCodes,
            ProductMetaInfoSupportedProfiles productMetaInfoSupportedProfiles,
            ProductMetaInfoStartupParameterSize productMetaInfoStartupParameterSize,
            ProductMetaInfoLanguage productMetaInfoLanguage)
        {
            return new List<IProductMetaInfo>
            {
                createProductMetaInfoDataSourceFiles,
                createProductMetaInfoPartNumbers,
                createProductMetaInfoOrderCodes,
                productMetaInfoSupportedProfiles,
                productMetaInfoStartupParameterSize,
                productMetaInfoLanguage
            };
        }

        /// <summary>
        /// The same list as the overload above, without the supported-profiles entry.
        /// </summary>
        internal static IEnumerable<IProductMetaInfo> CreateMetaInfos(
            ProductMetaInfoDataSourceFiles createProductMetaInfoDataSourceFiles,
            ProductMetaInfoPartNumbers createProductMetaInfoPartNumbers,
            ProductMetaInfoOrderCodes createProductMetaInfoOrderCodes,
            ProductMetaInfoStartupParameterSize productMetaInfoStartupParameterSize,
            ProductMetaInfoLanguage productMetaInfoLanguage)
        {
            return new List<IProductMetaInfo>
            {
                createProductMetaInfoDataSourceFiles,
                createProductMetaInfoPartNumbers,
                createProductMetaInfoOrderCodes,
                productMetaInfoStartupParameterSize,
                productMetaInfoLanguage
            };
        }  
        
        /// <summary>
        /// Records the container name as the single source file, with schema and file versions
        /// written as decimal strings, so schema 3 and file version 12 give "3" and "12". The list
        /// of further source files is empty.
        /// </summary>
        internal static ProductMetaInfoDataSourceFiles CreateProductMetaInfoDataSourceFiles(
            string apddFileName, uint apddSchemaVersion, uint apddFileVersion)
        {
            return new ProductMetaInfoDataSourceFiles(new ProductMetaInfoDataSourceFile(apddFileName, $"{apddSchemaVersion}", $"{apddFileVersion}"),
                new List<IProductMetaInfoDataSourceFile>());
        }

        /// <summary>
        /// Flattens each variant's main part number and its alternative part numbers into strings,
        /// then removes duplicates with Distinct. Example: one variant with part number 100 and
        /// alternatives 101 and 100, and another with 102, give 100, 101 and 102 once each. A null
        /// or empty alternative list adds nothing.
        /// </summary>
        internal static ProductMetaInfoPartNumbers CreateProductMetaInfoPartNumbers(IEnumerable<IVariantDefinition> variantDefinitions)
        {
            return new ProductMetaInfoPartNumbers(variantDefinitions
            .SelectMany(x =>
            {
                var idz = new List<string> { x.GetOrderInformation().PartNumber.ToString() };
                var alternativePartNumbers = x.GetAlternativeOrderInformation()
                    ?.Select(y => y.PartNumber.ToString()).ToList();
                if (alternativePartNumbers != null
                    && alternativePartNumbers.Any())
                {
                    idz.AddRange(alternativePartNumbers);
                }

                return idz;
            }).Distinct());
        }

        /// <summary>
        /// Same flattening as for part numbers, but with order codes used as they are. A null order
        /// code stays in the result as a single null entry after Distinct.
        /// </summary>
        internal static ProductMetaInfoOrderCodes CreateProductMetaInfoOrderCodes(IEnumerable<IVariantDefinition> variantDefinitions)
        {
            return new ProductMetaInfoOrderCodes(variantDefinitions
                .SelectMany(x =>
                {
                    var idz = new List<string> { x.GetOrderInformation().OrderCode };
                    var alternativeOrderCodes = x.GetAlternativeOrderInformation()
                        ?.Select(y => y.OrderCode).ToList();
                    if (alternativeOrderCodes != null
                        && alternativeOrderCodes.Any())
                    {
                        idz.AddRange(alternativeOrderCodes);
                    }

                    return idz;
                }).Distinct());
        }

        /// <summary>
        /// Parameter counterpart of the channel link above. A null variant definition gives an
        /// empty sequence; otherwise the first parsed variant with the same module code, or null,
        /// goes to the builder.
        /// </summary>
        private static IEnumerable<IParameterDefinition> CreateParameterDefinitions(
            IVariantDefinition variantDefinition,
            Variants variants,
            Func<Variant, string, IEnumerable<IParameterDefinition>> createParameterDefinitions,
            string language
        )
        {
            if (variantDefinition is null)
            {
                return Enumerable.Empty<IParameterDefinition>();
            }

            var variantModuleCode = variantDefinition.GetModuleCode();
            var variant = variants.VariantList.FirstOrDefault(x => x.VariantIdentification.ModuleCode == variantModuleCode);
            return createParameterDefinitions(variant, language);
        }

        /// <summary>
        /// Collects one variant's parameters in three passes. First come the variant's own
        /// parameter groups, then each channel group's parameter groups, and then each channel's
        /// parameter groups repeated for every channel index. One dictionary counts the instances
        /// already created for each parameter ID. The read and increment callbacks share it, so a
        /// parameter ID that appears in several groups or channel indexes gets consecutive instance
        /// numbers across all passes. The order of the passes therefore decides which instance
        /// number each occurrence receives.
        /// </summary>
        private static IEnumerable<IParameterDefinition> CreateParameterDefinitions(
            Variants variants,
            Variant variant,
            IReadOnlyList<Generic.Parameter> parameters,
            IReadOnlyList<ChannelGroup> channelGroups,
            IReadOnlyList<Channel> channels,
            IReadOnlyList<ParameterGroup> parameterGroups,
            Func<Generic.DataDefinition, IDataTypeDefinition> getDataTypeDefinition,
            Func<Generic.DataDefinition, IPhysicalQuantityDefinition> getPhysicalQuantityDefinition,
            string language
        )
        {
            if (variant is null)
            {
                return Enumerable.Empty<IParameterDefinition>();
            }

            var result = new List<IParameterDefinition>();

            // Maps a parameter ID to the number of instances created so far; a missing key reads
            // as 0. It exists only for one call, so every variant expansion starts counting from
            // 0.
            var parameterInstanceCounts = new Dictionary<uint, ushort>();

            if (variant.ParameterGroupIds != null)
            {
                foreach (var parameterGroupId in variant.ParameterGroupIds)
                {
                    // Parameter group IDs listed by the variant must exist in the parsed group
                    // list; First throws when one does not.
                    var parameterGroup = parameterGroups.First(x => x.ParameterGroupId == parameterGroupId);
                    var moduleParameterGroupParameterAddress = CreateModuleParameterGroupComponentAddress(parameterGroup, language);
                    result.AddRange(CreateParameterDefinitions(
                        parameterGroup,
                        parameters,
                        getDataTypeDefinition,
                        getPhysicalQuantityDefinition,
                        parameterId => parameterInstanceCounts.TryGetValue(parameterId, out var resultInner) ? resultInner : (ushort)0,
                        parameterId =>
                        {
                            // Creates the entry at 0 before incrementing, so after the first
                            // created instance the count is 1. Example: parameter 7 in two module
                            // groups with FirstIndex 0 and a single-instance type. The first group
                            // reads 0 and creates instance 0, the second reads 1 and creates
                            // instance 1.
                            if (!parameterInstanceCounts.ContainsKey(parameterId))
                            {
                                parameterInstanceCounts.Add(parameterId, 0);
                            }

                            parameterInstanceCounts[parameterId]++;
                        },
                        moduleParameterGroupParameterAddress,
                        (uint parameterId, ushort parameterInstance) => GetParameterAliasText(parameterId, parameterInstance, variants),
                        language
                    ));
                }
            }

            if (variant.ChannelGroupIds != null)
            {
                foreach (var channelGroupId in variant.ChannelGroupIds)
                {
                    var channelGroup = channelGroups.First(x => x.ChannelGroupId == channelGroupId);
                    // Parameter groups attached to a channel group are addressed by channel group
                    // and parameter group only, with no channel index.
                    if (channelGroup.ParameterGroupIds != null)
                    {
                        foreach (var parameterGroupId in channelGroup.ParameterGroupIds)
                        {
                            var parameterGroup = parameterGroups.First(x => x.ParameterGroupId == parameterGroupId);
                            var channelGroupParameterGroupParameterAddress =
                                CreateChannelGroupParameterGroupComponentAddress(
                                    channelGroup,
                                    parameterGroup,
                                    language);
                            result.AddRange(CreateParameterDefinitions(
                                parameterGroup,
                                parameters,
                                getDataTypeDefinition,
                                getPhysicalQuantityDefinition,
                                parameterId =>
                                    parameterInstanceCounts.TryGetValue(parameterId, out var resultInner)
                                        ? resultInner
                                        : (ushort)0,
                                parameterId =>
                                {
                                    if (!parameterInstanceCounts.ContainsKey(parameterId))
                                    {
                                        parameterInstanceCounts.Add(parameterId, 0);
                                    }

                                    parameterInstanceCounts[parameterId]++;
                                },
                                channelGroupParameterGroupParameterAddress,
                                (uint parameterId, ushort parameterInstance) => GetParameterAliasText(parameterId,
                                    parameterInstance, variants),
                                language));
                        }
                    }

                    if (channelGroup.Channels != null)
                    {
                        foreach (var channelInstance in channelGroup.Channels)
                        {
                            // Channel IDs in a group must exist in the parsed channel list; First
                            // throws otherwise. Channels without parameter groups add nothing
                            // here.
                            var channel = channels.First(x => x.ChannelId == channelInstance.ChannelId);
                            if (channel.ParameterGroupIds != null)
                            {
                                foreach (var parameterGroupId in channel.ParameterGroupIds)
                                {
                                    var parameterGroup = parameterGroups.First(x =>
                                        x.ParameterGroupId == parameterGroupId);
                                    // Channel-level groups are expanded once for each channel
                                    // index, each time with its own address made of channel group,
                                    // "channel[i]" and parameter group. Because the counter is
                                    // shared, a single-instance parameter repeated over Count
                                    // indexes gets Count consecutive instance numbers: Count 4
                                    // with FirstIndex 0 gives instances 0, 1, 2 and 3.
                                    for (ushort i = 0; i < channelInstance.Count; ++i)
                                    {
                                        var channelParameterGroupParameterAddress =
                                            CreateChannelParameterGroupComponentAddress(channelGroup, channel, i,
                                                parameterGroup, language);
                                        result.AddRange(CreateParameterDefinitions(
                                            parameterGroup,
                                            parameters,
                                            getDataTypeDefinition,
                                            getPhysicalQuantityDefinition,
                                            parameterId => parameterInstanceCounts.TryGetValue(parameterId, out var resultInner) ? resultInner : (ushort)0,
                                            parameterId =>
                                            {
                                                if (!parameterInstanceCounts.ContainsKey(parameterId))
                                                {
                                                    parameterInstanceCounts.Add(parameterId, 0);
                                                }

                                                parameterInstanceCounts[parameterId]++;
                                            },
                                            channelParameterGroupParameterAddress,
                                            (uint parameterId, ushort parameterInstance) => GetParameterAliasText(parameterId, parameterInstance, variants),
                                            language
                                            ));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// For each parameter ID listed in the group, finds the parsed parameter. IDs that are not
        /// in the list, including those removed by the filter in Create, are skipped without error.
        /// The start instance is the count already created for that ID plus the parameter's
        /// declared FirstIndex. The instance type then decides how many instances are generated
        /// from that start and which number the functional-description attribute carries.
        /// </summary>
        private static IEnumerable<IParameterDefinition> CreateParameterDefinitions(
            ParameterGroup parameterGroup,
            IReadOnlyList<Generic.Parameter> parameters,
            Func<Generic.DataDefinition, IDataTypeDefinition> getDataTypeDefinition,
            Func<Generic.DataDefinition, IPhysicalQuantityDefinition> getPhysicalQuantityDefinition,
            Func<uint, ushort> getParameterInstanceCount,
            Action<uint> increaseParameterInstanceCount,
            IComponentAddress componentAddress,
            Func<uint, ushort, string> getParameterAlias,
            string language
        )
        {
            var result = new List<IParameterDefinition>();
            foreach (var parameterId in parameterGroup.ParameterIds)
            {
                var parameter = parameters.FirstOrDefault(x => x.ParameterId == parameterId);
                if (parameter != null)
                {
                    // Example: two instances of this ID already created and FirstIndex 1 give a
                    // start instance of 3. Missing instance info counts as FirstIndex 0.
                    var firstIndex = (ushort)(getParameterInstanceCount(parameter.ParameterId) + (parameter.ParameterInstances?.FirstIndex ?? 0));
                    // Missing instance info is passed to the helper as the raw value 0 before
                    // conversion to the instance type.
                    var parameterInstanceType = ParameterInstanceTypeHelper.GetEnum((uint)(parameter.ParameterInstances?.Type ?? 0));
                    switch (parameterInstanceType)
                    {
                        // These types create one instance at the start instance. Their functional
                        // description gets the count from before creation, without FirstIndex, so
                        // count 2 and FirstIndex 1 give instance 3 with description number 2.
                        case ParameterInstanceTypeHelper.Type.Single:
                        case ParameterInstanceTypeHelper.Type.EthernetGateway:
                        case ParameterInstanceTypeHelper.Type.Dataset:
                        case ParameterInstanceTypeHelper.Type.SupportedNetworkProtocolsDefinitions:
                            result.AddRange(CreateParameterDefinitions(parameter,
                                    firstIndex,
                                    componentAddress,
                                    getDataTypeDefinition,
                                    getPhysicalQuantityDefinition,
                                    ParameterFunctionalDescriptionDefinitionAttributeFactory.Create(
                                        parameterInstanceType,
                                        getParameterInstanceCount(parameter.ParameterId)),
                                    getParameterAlias,
                                    APDDDataTypeHelper.IsComplexType,
                                    APDDDataTypeHelper.IsCharArrayStringType,
                                    () => increaseParameterInstanceCount(parameter.ParameterId),
                                    language));
                            break;
                        // One instance at the start instance. Here the description number is the
                        // start instance itself, with FirstIndex included.
                        case ParameterInstanceTypeHelper.Type.Channel:
                            result.AddRange(CreateParameterDefinitions(parameter,
                                    firstIndex,
                                    componentAddress,
                                    getDataTypeDefinition,
                                    getPhysicalQuantityDefinition,
                                    ParameterFunctionalDescriptionDefinitionAttributeFactory.Create(
                                        parameterInstanceType,
                                        firstIndex),
                                    getParameterAlias,
                                    APDDDataTypeHelper.IsComplexType,
                                    APDDDataTypeHelper.IsCharArrayStringType,
                                    () => increaseParameterInstanceCount(parameter.ParameterId),
                                    language));
                            break;
                        // Three fixed instances, from the start instance to two above it, each
                        // with its absolute instance as description number. Each creation advances
                        // the counter, so the next occurrence of this ID starts three higher.
                        case ParameterInstanceTypeHelper.Type.Phy:
                            for (var parameterInstance = firstIndex;
                                parameterInstance < firstIndex + 3;
                                ++parameterInstance)
                            {
                                result.AddRange(CreateParameterDefinitions(
                                    parameter,
                                    parameterInstance,
                                    componentAddress,
                                    getDataTypeDefinition,
                                    getPhysicalQuantityDefinition,
                                    ParameterFunctionalDescriptionDefinitionAttributeFactory.Create(
                                        parameterInstanceType,
                                        parameterInstance),
                                    getParameterAlias,
                                    APDDDataTypeHelper.IsComplexType,
                                    APDDDataTypeHelper.IsCharArrayStringType,
                                    () => increaseParameterInstanceCount(parameter.ParameterId),
                                    language));
                            }

                            break;
                        // Creates NumberOfInstances instances from the start, or one when instance
                        // info is missing; a value of 0 creates nothing and leaves the counter
                        // unchanged. The description number is the zero-based position in this
                        // run, not the absolute instance: start 4 with three instances gives
                        // instances 4, 5 and 6 with description numbers 0, 1 and 2.
                        case ParameterInstanceTypeHelper.Type.VirtualChannel:
                        case ParameterInstanceTypeHelper.Type.Submodule:
                        case ParameterInstanceTypeHelper.Type.ComponentOfSubmodule:
                        case ParameterInstanceTypeHelper.Type.DeviceAndSubmodules:
                            for (ushort parameterInstance = firstIndex;
                                 parameterInstance
                                 < firstIndex
                                 + (parameter.ParameterInstances?.NumberOfInstances ?? 1);
                                 ++parameterInstance)
                            {
                                result.AddRange(CreateParameterDefinitions(
                                    parameter,
                                    parameterInstance,
                                    componentAddress,
                                    getDataTypeDefinition,
                                    getPhysicalQuantityDefinition,
                                    ParameterFunctionalDescriptionDefinitionAttributeFactory.Create(
                                        parameterInstanceType,
                                        (uint)parameterInstance - (uint)firstIndex),
                                    getParameterAlias,
                                    APDDDataTypeHelper.IsComplexType,
                                    APDDDataTypeHelper.IsCharArrayStringType,
                                    () => increaseParameterInstanceCount(parameter.ParameterId),
                                    language));
                            }

                            break;
                        case ParameterInstanceTypeHelper.Type.Module:
                            {
                                for (var parameterInstance = (int)firstIndex;
                                     parameterInstance
                                     < firstIndex
                                     + (parameter.ParameterInstances?.NumberOfInstances ?? 1);
                                     ++parameterInstance)
                                {
                                    result.AddRange(CreateParameterDefinitions(
                                        parameter,
                                        firstIndex,
                                        componentAddress,
                                        getDataTypeDefinition,
                                        getPhysicalQuantityDefinition,
                                        ParameterFunctionalDescriptionDefinitionAttributeFactory.Create(
                                            parameterInstanceType,
                                            firstIndex),
                                        getParameterAlias,
                                        APDDDataTypeHelper.IsComplexType,
                                        APDDDataTypeHelper.IsCharArrayStringType,
                                        () => increaseParameterInstanceCount(parameter.ParameterId),
                                        language));
                                }
                            }
                            break;
                        // Two fixed instances, each described by its absolute instance number.
                        case ParameterInstanceTypeHelper.Type.ApTemperatureSensor:
                        case ParameterInstanceTypeHelper.Type.MotionDirectionConfiguration:
                            for (var parameterInstance = firstIndex;
                                 parameterInstance < firstIndex + 2;
                                 ++parameterInstance)
                            {
                                result.AddRange(CreateParameterDefinitions(
                                    parameter,
                                    parameterInstance,
                                    componentAddress,
                                    getDataTypeDefinition,
                                    getPhysicalQuantityDefinition,
                                    ParameterFunctionalDescriptionDefinitionAttributeFactory.Create(
                                        parameterInstanceType,
                                        parameterInstance),
                                    getParameterAlias,
                                    APDDDataTypeHelper.IsComplexType,
                                    APDDDataTypeHelper.IsCharArrayStringType,
                                    () => increaseParameterInstanceCount(parameter.ParameterId),
                                    language));
                            }
                            break;
                        // Six fixed instances, numbered the same way as the two-instance types.
                        case ParameterInstanceTypeHelper.Type.InputLogicConfiguration:
                            for (var parameterInstance = firstIndex;
                                 parameterInstance < firstIndex + 6;
                                 ++parameterInstance)
                            {
                                result.AddRange(CreateParameterDefinitions(
                                    parameter,
                                    parameterInstance,
                                    componentAddress,
                                    getDataTypeDefinition,
                                    getPhysicalQuantityDefinition,
                                    ParameterFunctionalDescriptionDefinitionAttributeFactory.Create(
                                        parameterInstanceType,
                                        parameterInstance),
                                    getParameterAlias,
                                    APDDDataTypeHelper.IsComplexType,
                                    APDDDataTypeHelper.IsCharArrayStringType,
                                    () => increaseParameterInstanceCount(parameter.ParameterId),
                                    language));
                            }
                            break;
                        // Any other instance type stops the conversion with an interpret exception
                        // that names the type.
                        default:
                            throw new ProductDefinitionInterpretException(
                                $"Functional description: {parameterInstanceType} not supported yet.");
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Turns one parameter instance into one or more definitions, checking in this order. A
        /// char-array string type gives one definition. An ArraySize above 1 gives one definition
        /// per element, all sharing one array attribute. A complex type gives one definition per
        /// complex description entry. Anything else gives one definition. The callback that
        /// advances the shared counter runs once per instance in every branch: through
        /// CreateParameterDefinition for single results, or once after the loop for arrays and
        /// complex types, whose elements get a no-op instead. This is an iterator, and the caller's
        /// AddRange enumerates it at once, which is what moves the counter forward before the next
        /// group reads it.
        /// </summary>
        private static IEnumerable<IParameterDefinition> CreateParameterDefinitions(
            Generic.Parameter parameter,
            ushort parameterInstance,
            IComponentAddress componentAddress,
            Func<Generic.DataDefinition, IDataTypeDefinition> getDataTypeDefinition,
            Func<Generic.DataDefinition, IPhysicalQuantityDefinition> getPhysicalQuantityDefinition,
            FunctionalDescriptionDefinitionAttribute parameterFunctionalDescriptionDefinitionAttribute,
            Func<uint, ushort, string> getParameterAlias,
            Func<string, bool> isComplexDataType,
            Func<string, bool> isCharArrayStringType,
            Action onParameterCreated,
            string language
        )
        {
            // Because the method is an iterator, these argument checks run when enumeration
            // starts, not when the method is called.
            if (parameterFunctionalDescriptionDefinitionAttribute == null)
            {
                throw new ArgumentNullException(nameof(parameterFunctionalDescriptionDefinitionAttribute));
            }

            if (isComplexDataType == null)
            {
                throw new ArgumentNullException(nameof(isComplexDataType));
            }

            // This check comes before the array check, so a char-array string with a large
            // ArraySize stays a single definition; ArraySize becomes its maximum length later on.
            if (isCharArrayStringType(parameter.DataDefinition.DataType))
            {
                var charParameterDefinitionAttributes = new List<IPropertyDefinitionAttribute>
                {
                    parameterFunctionalDescriptionDefinitionAttribute
                };
                yield return CreateParameterDefinition(
                    parameter,
                    getDataTypeDefinition,
                    getPhysicalQuantityDefinition,
                    componentAddress,
                    () => getParameterAlias(parameter.ParameterId, parameterInstance),
                    charParameterDefinitionAttributes,
                    parameterInstance,
                    onParameterCreated,
                    language);
            }
            else if (parameter.DataDefinition.ArraySize > 1)
            {
                // One array attribute is shared by all elements. Its address holds the parameter
                // ID, the instance and the element count, and its data type is resolved once here
                // in addition to each element's own lookup. ArraySize 4 gives four definitions
                // with array indices 0 to 3 and addresses (ID, instance, 0) to (ID, instance, 3).
                var parameterArrayDefinitionAttribute =
                    new ParameterArrayDefinitionAttribute(
                        new APDDParameterArrayAddress(
                            parameter.ParameterId,
                            parameterInstance,
                            (uint)parameter.DataDefinition.ArraySize),
                        getDataTypeDefinition(parameter.DataDefinition),
                        (ulong)(uint)parameter.DataDefinition.ArraySize
                    );
                for (ushort arrayIndex = 0; arrayIndex < parameter.DataDefinition.ArraySize; ++arrayIndex)
                {
                    // Each element gets a new attribute list, because the methods further down
                    // append to the list they receive and the lists must not collect entries
                    // across elements.
                    var arrayParameterDefinitionAttributes = new List<IPropertyDefinitionAttribute>
                    {
                        parameterFunctionalDescriptionDefinitionAttribute,
                        parameterArrayDefinitionAttribute
                    };
                    yield return CreateParameterDefinition(
                        parameter,
                        getDataTypeDefinition,
                        getPhysicalQuantityDefinition,
                        componentAddress,
                        () => getParameterAlias(parameter.ParameterId, parameterInstance),
                        arrayParameterDefinitionAttributes,
                        parameterInstance,
                        () => { },
                        language,
                        arrayIndex);
                }

                onParameterCreated?.Invoke();
            }
            else if (isComplexDataType(parameter.DataDefinition.DataType))
            {
                // The element count comes from the complex description list, not from ArraySize,
                // and each entry's position becomes the array index in its address. A null
                // description list throws when Count is read. The counter advances once even when
                // the list is empty.
                var complexTypeDescriptions = parameter.DataDefinition.ComplexDataTypeDescription;
                for (ushort arrayIndex = 0; arrayIndex < complexTypeDescriptions.Count; ++arrayIndex)
                {
                    var complexParameterDefinitionAttributes = new List<IPropertyDefinitionAttribute>
                    {
                        parameterFunctionalDescriptionDefinitionAttribute
                    };
                    yield return CreateParameterDefinition(
                        parameter,
                        getDataTypeDefinition,
                        getPhysicalQuantityDefinition,
                        componentAddress,
                        () => getParameterAlias(parameter.ParameterId, parameterInstance),
                        complexParameterDefinitionAttributes,
                        parameterInstance,
                        () => { },
                        language,
                        arrayIndex);
                }

                onParameterCreated?.Invoke();
            }
            else
            {
                var simpleParameterDefinitionAttributes = new List<IPropertyDefinitionAttribute>
                {
                    parameterFunctionalDescriptionDefinitionAttribute
                };
                yield return CreateParameterDefinition(
                    parameter,
                    getDataTypeDefinition,
                    getPhysicalQuantityDefinition,
                    componentAddress,
                    () => getParameterAlias(parameter.ParameterId, parameterInstance),
                    simpleParameterDefinitionAttributes,
                    parameterInstance,
                    onParameterCreated,
                    language);
            }
        }

        /// <summary>
        /// Resolves the data type and, only when the parameter lists valid unit IDs, the physical
        /// quantity and its default unit. It then chooses how default and limits are expressed:
        /// bool and string types get a default only, enum definitions get a default plus allowed
        /// entries, and everything else goes through the numeric path with limits. The created
        /// callback runs in the finally block only when a result exists, so a conversion that
        /// throws does not advance the instance counter, and the exception still propagates.
        /// </summary>
        private static IParameterDefinition CreateParameterDefinition(
            Generic.Parameter parameter,
            Func<Generic.DataDefinition, IDataTypeDefinition> getDataTypeDefinition,
            Func<Generic.DataDefinition, IPhysicalQuantityDefinition> getPhysicalQuantityDefinition,
            IComponentAddress componentAddress,
            Func<string> getParameterAlias,
            List<IPropertyDefinitionAttribute> parameterDefinitionAttributes,
            ushort parameterInstance,
            Action onParameterCreated,
            string language,
            ushort? arrayIndex = null)
        {
            if (parameterDefinitionAttributes == null)
            {
                throw new ArgumentNullException(nameof(parameterDefinitionAttributes));
            }

            if (onParameterCreated == null)
            {
                throw new ArgumentNullException(nameof(onParameterCreated));
            }

            IParameterDefinition result = null;
            try
            {
                var dataTypeDefinition = getDataTypeDefinition(parameter.DataDefinition);

                IPhysicalQuantityDefinition physicalQuantityDefinition = null;
                IPhysicalUnitDefinition defaultPhysicalUnitDefinition = null;
                if (parameter.DataDefinition.ValidPhysicalUnitIds != null
                    && parameter.DataDefinition.ValidPhysicalUnitIds.Any())
                {
                    // The default unit is the quantity's unit whose ID equals PhysicalUnitId, or
                    // null when the quantity has no such unit or the lookup returned null.
                    physicalQuantityDefinition = getPhysicalQuantityDefinition(parameter.DataDefinition);
                    defaultPhysicalUnitDefinition = physicalQuantityDefinition?.UnitDefinitions?.FirstOrDefault(x =>
                        Equals(x.Id, parameter.DataDefinition.PhysicalUnitId)
                    );
                }

                if (dataTypeDefinition?.Type == typeof(bool))
                {
                    var defaultValue =
                        APDDParameterValueConversionHelper.ConvertTo(dataTypeDefinition, parameter.DataDefinition.DefaultValue);
                    parameterDefinitionAttributes.AddRange(
                        CreateParameterDefinitionAttributesForNonNumericParameters(
                            dataTypeDefinition,
                            physicalQuantityDefinition,
                            defaultPhysicalUnitDefinition,
                            defaultValue
                        ));
                    result =
                        CreateParameterDefinition(
                            dataTypeDefinition,
                            parameter,
                            componentAddress,
                            parameterDefinitionAttributes,
                            getParameterAlias,
                            parameterInstance,
                            language,
                            arrayIndex);
                }
                else if (dataTypeDefinition?.Type == typeof(string))
                {
                    // The string fallback is the empty string. Surrounding single quotes, then
                    // surrounding double quotes, are removed once each. The value is then cut at
                    // the first backslash followed by zero, meaning those two characters, not a
                    // NUL character. For example the raw text 'AB\0CD', quotes included, becomes
                    // AB.
                    var defaultValue = (string)APDDParameterValueConversionHelper.ConvertTo(
                        dataTypeDefinition,
                        parameter.DataDefinition.DefaultValue,
                        string.Empty);
                    if (defaultValue.StartsWith("'") && defaultValue.EndsWith("'"))
                    {
                        defaultValue = defaultValue.Substring(1, defaultValue.Length - 2);
                    }

                    if (defaultValue.StartsWith("\"") && defaultValue.EndsWith("\""))
                    {
                        defaultValue = defaultValue.Substring(1, defaultValue.Length - 2);
                    }

                    if (defaultValue.Contains("\\0"))
                    {
                        defaultValue = defaultValue.Substring(0, defaultValue.IndexOf("\\0", StringComparison.Ordinal));
                    }

                    // The maximum length comes from ArraySize; an ArraySize of 0 becomes a maximum
                    // length of 1.
                    var maxLength = (uint)parameter.DataDefinition.ArraySize;
                    if (maxLength < 1)
                    {
                        maxLength = 1;
                    }

                    parameterDefinitionAttributes.AddRange(
                        CreateParameterDefinitionAttributesForNonNumericParameters(
                            dataTypeDefinition,
                            physicalQuantityDefinition,
                            defaultPhysicalUnitDefinition,
                            defaultValue
                        ));
                    parameterDefinitionAttributes.Add(new StringMaxLengthDefinitionAttribute(maxLength));
                    result =
                        CreateParameterDefinition(
                            dataTypeDefinition,
                            parameter,
                            componentAddress,
                            parameterDefinitionAttributes,
                            getParameterAlias,
                            parameterInstance,
                            language,
                            arrayIndex);
                }
                else if (dataTypeDefinition?.Type == typeof(EnumEntry))
                {
                    if (dataTypeDefinition is IEnumDataTypeDefinition enumDataTypeDefinition)
                    {
                        // The default is converted to an entry. The fallback is the entry with the
                        // lowest Index, or null when the enum has no entries.
                        var defaultValue =
                            APDDParameterValueConversionHelper.ConvertTo(enumDataTypeDefinition,
                                parameter.DataDefinition.DefaultValue,
                                enumDataTypeDefinition.EnumEntries.OrderBy(x => x.Index).FirstOrDefault());
                        // Without limit values every entry of the enum is allowed; otherwise the
                        // limit values are matched to entries by Index, in the order the limits
                        // list them. The attribute is added only when this list has at least one
                        // element.
                        var allowedEnumValues = GetAllowedEnumEntries(parameter.DataDefinition.LimitEnumValues,
                            enumDataTypeDefinition);
                        var validEnumEntries = allowedEnumValues?.ToList();
                        if (validEnumEntries != null && validEnumEntries.Any())
                        {
                            parameterDefinitionAttributes.Add(
                                new ValidEnumEntriesDefinitionAttribute(
                                    validEnumEntries.ToList()));
                        }

                        parameterDefinitionAttributes.AddRange(
                            CreateParameterDefinitionAttributesForNonNumericParameters(
                                dataTypeDefinition,
                                physicalQuantityDefinition,
                                defaultPhysicalUnitDefinition,
                                defaultValue
                            ));
                        result =
                            CreateParameterDefinition(
                                dataTypeDefinition,
                                parameter,
                                componentAddress,
                                parameterDefinitionAttributes,
                                getParameterAlias,
                                parameterInstance,
                                language,
                                arrayIndex);
                    }
                    else
                    {
                        // A definition whose Type is EnumEntry but which does not implement
                        // IEnumDataTypeDefinition is handled as numeric.
                        result =
                            CreateNumericParameterDefinition(
                                dataTypeDefinition,
                                parameter,
                                componentAddress,
                                getParameterAlias,
                                parameterDefinitionAttributes,
                                physicalQuantityDefinition,
                                defaultPhysicalUnitDefinition,
                                parameterInstance,
                                language,
                                arrayIndex);
                    }
                }
                else
                {
                    result =
                        CreateNumericParameterDefinition(
                            dataTypeDefinition,
                            parameter,
                            componentAddress,
                            getParameterAlias,
                            parameterDefinitionAttributes,
                            physicalQuantityDefinition,
                            defaultPhysicalUnitDefinition,
                            parameterInstance,
                            language,
                            arrayIndex);
                }
            }
            finally
            {
                if (result != null)
                {
                    onParameterCreated();
                }
            }

            return result;
        }

        /// <summary>
        /// Starts from the type's own minimum, maximum and zero value taken from
        /// DataTypeExtremaValueHelper. The file's default, minimum and maximum replace them,
        /// element by element for arrays. Without a physical quantity it adds a default attribute
        /// and, unless both converted limits are null, a limits attribute. With a quantity it adds
        /// a link to the quantity and, when known, the default unit. Default and limits are then
        /// placed in dictionaries keyed by the default unit and wrapped in quantity attributes.
        /// </summary>
        private static IParameterDefinition CreateNumericParameterDefinition(
            IDataTypeDefinition dataTypeDefinition,
            Generic.Parameter parameter,
            IComponentAddress componentAddress,
            Func<string> getParameterAlias,
            List<IPropertyDefinitionAttribute> parameterDefinitionAttributes,
            IPhysicalQuantityDefinition physicalQuantityDefinition,
            IPhysicalUnitDefinition defaultPhysicalUnitDefinition,
            ushort parameterInstance,
            string language,
            ushort? arrayIndex = null)
        {
            (object minimumLimit, object maximumLimit, object zeroValue) = DataTypeExtremaValueHelper.GetLimits(dataTypeDefinition.Type);

            // For arrays each element's default, minimum and maximum are picked from the value
            // list by arrayIndex, and a missing element falls back to the type's zero or extreme
            // value. Defaults [1, 2] read at arrayIndex 3 give the zero value.
            var defaultDataDefinitionValue = GetDataDefinitionValue(parameter.DataDefinition.DefaultValue, arrayIndex, zeroValue);
            var minDataDefinitionValue = GetDataDefinitionValue(parameter.DataDefinition.MinimumValue, arrayIndex, minimumLimit);
            var maxDataDefinitionValue = GetDataDefinitionValue(parameter.DataDefinition.MaximumValue, arrayIndex, maximumLimit);

            var convertedDefaultValue = APDDParameterValueConversionHelper.ConvertTo(dataTypeDefinition, defaultDataDefinitionValue, zeroValue);
            var convertedMinimumValue = APDDParameterValueConversionHelper.ConvertTo(dataTypeDefinition, minDataDefinitionValue, minimumLimit);
            var convertedMaximumValue = APDDParameterValueConversionHelper.ConvertTo(dataTypeDefinition, maxDataDefinitionValue, maximumLimit);

            if (physicalQuantityDefinition is null)
            {
                parameterDefinitionAttributes.Add(new DefaultValueDefinitionAttribute(
                    dataTypeDefinition.Type, convertedDefaultValue));
                if (!(convertedMinimumValue is null && convertedMaximumValue is null))
                {
                    // The limits attribute gets the values read from the data definition, not the
                    // converted ones, with the type extremes used when such a value is null.
                    parameterDefinitionAttributes.Add(new ScalarValueLimitsDefinitionAttribute(
                        dataTypeDefinition.Type, minDataDefinitionValue ?? minimumLimit, maxDataDefinitionValue ?? maximumLimit));
                }
            }
            else
            {
                parameterDefinitionAttributes.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalQuantityDefinition));

                var defaultValues = new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>();
                var limitValues = new Dictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute>();

                if (defaultPhysicalUnitDefinition != null)
                {
                    parameterDefinitionAttributes.Add(
                        new QuantityDefaultPhysicalUnitDefinitionAttribute(defaultPhysicalUnitDefinition)
                    );
                }

                if (convertedDefaultValue != null)
                {
                    defaultValues.Add(defaultPhysicalUnitDefinition,
                        new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, convertedDefaultValue));
                }

                if (!(convertedMinimumValue is null && convertedMaximumValue is null))
                {
                    limitValues.Add(defaultPhysicalUnitDefinition,
                        new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type,
                            minDataDefinitionValue ?? minimumLimit,
                            maxDataDefinitionValue ?? maximumLimit));
                }

                if (defaultValues.Any())
                {
                    parameterDefinitionAttributes.Add(
                        new ScalarQuantityDefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValues)
                    );
                }

                if (limitValues.Any())
                {
                    parameterDefinitionAttributes.Add(
                        new ScalarQuantityValueLimitsDefinitionAttribute(dataTypeDefinition.Type, limitValues)
                    );
                }
            }

            return CreateParameterDefinition(
                dataTypeDefinition,
                parameter,
                componentAddress,
                parameterDefinitionAttributes,
                getParameterAlias,
                parameterInstance,
                language,
                arrayIndex);
        }

        /// <summary>
        /// A scalar value is returned unchanged, and so is a list value when no array index is
        /// given. Only a list with an index picks one element, and an index past the end gives the
        /// fallback: [5, 6, 7] with index 1 gives 6, with index 5 the fallback. A string is not an
        /// IEnumerable&lt;object&gt;, because char is a value type and covariance does not apply,
        /// so a string is always returned whole.
        /// </summary>
        private static object GetDataDefinitionValue(object dataDefinitionValue, ushort? arrayIndex, object fallbackValue)
        {
            if (dataDefinitionValue is IEnumerable<object> dataDefinitionValues
                && arrayIndex != null)
            {
                var values = dataDefinitionValues.ToList();
                if (arrayIndex < values.Count)
                {
                    return values[arrayIndex.Value];
                }
            }
            else
            {
                return dataDefinitionValue;
            }

            return fallbackValue;
        }

        /// <summary>
        /// Final step shared by every branch. When fieldbus settings exist it appends bit offset,
        /// byte-swap and startup attributes. It appends the profile list when present and an alias
        /// attribute when the alias callback returns non-blank text. It then builds the definition
        /// with the address (ID, instance, array index or 0). The attribute list belongs to the
        /// caller and is changed in place.
        /// </summary>
        private static IParameterDefinition CreateParameterDefinition(
            IDataTypeDefinition dataTypeDefinition,
            Generic.Parameter parameter,
            IComponentAddress componentAddress,
            List<IPropertyDefinitionAttribute> parameterDefinitionAttributes,
            Func<string> getParameterAlias,
            ushort parameterInstance,
            string language,
            ushort? arrayIndex = null)
        {
            if (dataTypeDefinition == null)
            {
                throw new ArgumentNullException(nameof(dataTypeDefinition));
            }

            if (parameter == null)
            {
                throw new ArgumentNullException(nameof(parameter));
            }

            if (parameterDefinitionAttributes == null)
            {
                throw new ArgumentNullException(nameof(parameterDefinitionAttributes));
            }

            if (parameter.FieldbusSettings != null)
            {
                parameterDefinitionAttributes.Add(
                    new BitOffsetDefinitionAttribute((uint)parameter.FieldbusSettings.BitOffset)
                );
                parameterDefinitionAttributes.Add(
                    new IsByteSwapNeededDefinitionAttribute(parameter.FieldbusSettings.ByteSwapNeeded)
                );
                parameterDefinitionAttributes.Add(
                    new IsStartupParameterDefinitionAttribute(parameter.FieldbusSettings.IsStartupParameter)
                );
            }

            if (parameter.ProfileList != null)
            {
                parameterDefinitionAttributes.Add(
                    new ProfileListDefinitionAttribute(parameter.ProfileList));
            }

            // The alias callback is invoked only here, so it runs once per created definition,
            // including once for each array element.
            if (getParameterAlias != null)
            {
                var aliasText = getParameterAlias();
                if (!string.IsNullOrWhiteSpace(aliasText))
                {
                    parameterDefinitionAttributes.Add(
                        new ParameterAliasDefinitionsAttribute(new ParameterTextAliasDefinition(aliasText)));
                }
            }

            var localizedParameterName = new StringBuilder(parameter.DataDefinition.Name);
            LocalizedStringHelper.AppendTranslationToBuilder(localizedParameterName, language, parameter.DataDefinition.Name);
            var localizedParameterDescription = new StringBuilder(parameter.DataDefinition.Description);
            LocalizedStringHelper.AppendTranslationToBuilder(localizedParameterDescription, language, parameter.DataDefinition.Description);
            return new ParameterDefinition(
                dataTypeDefinition,
                new APDDParameterAddress(parameter.ParameterId, parameterInstance, arrayIndex ?? 0),
                localizedParameterName.ToString(),
                localizedParameterDescription.ToString(),
                componentAddress,
                true,
                parameter.IsWritable,
                parameterDefinitionAttributes
            );
        }

        /// <summary>
        /// Without a quantity this gives a plain default attribute. With a quantity it gives the
        /// default keyed by the default unit, plus a link to the quantity. The default-unit
        /// attribute is added whenever a default unit is known, with or without a quantity.
        /// </summary>
        private static IEnumerable<IPropertyDefinitionAttribute>
            CreateParameterDefinitionAttributesForNonNumericParameters(
                IDataTypeDefinition dataTypeDefinition,
                IPhysicalQuantityDefinition physicalQuantity,
                IPhysicalUnitDefinition defaultUnitDefinition,
                object defaultValue)
        {
            var result = new List<IPropertyDefinitionAttribute>();
            if (physicalQuantity is null)
            {
                result.Add(
                    new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValue)
                );
            }
            else
            {
                result.Add(
                    new ScalarQuantityDefaultValueDefinitionAttribute(
                        dataTypeDefinition.Type,
                        new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>
                        {
                            {
                                defaultUnitDefinition,
                                new DefaultValueDefinitionAttribute(dataTypeDefinition.Type,
                                    defaultValue)
                            }
                        }
                    )
                );
                result.Add(
                    new PhysicalQuantityDefinitionLinkAttribute(physicalQuantity)
                );
            }

            if (defaultUnitDefinition != null)
            {
                result.Add(
                    new QuantityDefaultPhysicalUnitDefinitionAttribute(defaultUnitDefinition)
                );
            }

            return result;
        }

        /// <summary>
        /// Without limit values, all enum entries are returned as a new list, or null when the enum
        /// definition or its entries are null. With limit values, each one is looked up by entry
        /// Index, in the order the limits are listed.
        /// </summary>
        private static IEnumerable<EnumEntry> GetAllowedEnumEntries(LimitEnumValues dataDefinitionLimitEnumValues,
            IEnumDataTypeDefinition enumDataTypeDefinition)
        {
            var enumValues = dataDefinitionLimitEnumValues?.EnumValues;
            var enumEntries = enumDataTypeDefinition?.EnumEntries?.ToList();
            if (enumValues is null || !enumValues.Any())
            {
                return enumEntries?.ToList();
            }

            var result = new List<EnumEntry>();
            foreach (var enumValue in enumValues)
            {
                var enumEntry = enumEntries?.FirstOrDefault(x => x.Index == enumValue);
                result.Add(enumEntry);
            }

            return result;
        }

        /// <summary>
        /// Address of a module-level parameter group: the group ID together with the cleaned group
        /// name localized for the requested language.
        /// </summary>
        private static APDDModuleParameterGroupComponentAddress CreateModuleParameterGroupComponentAddress(
            ParameterGroup parameterGroup,
            string language
            )
        {
            var parameterGroupName = ComponentNameHelper.ClearComponentName(parameterGroup.Name);
            var localizedAddress = new StringBuilder(parameterGroupName);
            LocalizedStringHelper.AppendTranslationToBuilder(localizedAddress, language, parameterGroupName);
            return new APDDModuleParameterGroupComponentAddress(
                parameterGroup.ParameterGroupId,
                localizedAddress.ToString());
        }

        /// <summary>
        /// The path joins the cleaned channel group name and parameter group name. Both parts are
        /// also kept separately as localized texts next to their IDs, so an address can be matched
        /// by ID or shown by name.
        /// </summary>
        private static APDDChannelGroupParameterGroupComponentAddress CreateChannelGroupParameterGroupComponentAddress(
            ChannelGroup channelGroup,
            ParameterGroup parameterGroup,
            string language
            )
        {
            var channelGroupName = ComponentNameHelper.ClearComponentName(channelGroup.Name);
            var channelGroupLocalizedAddress = new StringBuilder(channelGroupName);
            LocalizedStringHelper.AppendTranslationToBuilder(channelGroupLocalizedAddress, language, channelGroupName);

            var parameterGroupName = ComponentNameHelper.ClearComponentName(parameterGroup.Name);
            var parameterGroupDependentLocalizedAddress = new StringBuilder(parameterGroupName);
            LocalizedStringHelper.AppendTranslationToBuilder(parameterGroupDependentLocalizedAddress, language, parameterGroupName);
            var address = ComponentAddressHelper.CreatePath(channelGroupName, parameterGroupName);

            var addressLocalizedAddress = new StringBuilder(address);
            LocalizedStringHelper.AppendTranslationToBuilder(addressLocalizedAddress, language, address);

            return new APDDChannelGroupParameterGroupComponentAddress(
                addressLocalizedAddress.ToString(),
                channelGroup.ChannelGroupId,
                channelGroupLocalizedAddress.ToString(),
                parameterGroup.ParameterGroupId,
                parameterGroupDependentLocalizedAddress.ToString()
            );
        }

        /// <summary>
        /// A three-part path made of channel group, channel name with the index in brackets, and
        /// parameter group. Index 1 of channel "DI" gives the middle segment "DI[1]" when cleaning
        /// leaves the name unchanged. Every part is also kept as a localized text next to its ID,
        /// and the channel index is stored as well.
        /// </summary>
        private static APDDChannelParameterGroupComponentAddress CreateChannelParameterGroupComponentAddress(
            ChannelGroup channelGroup,
            Channel channel,
            ushort channelInstance,
            ParameterGroup parameterGroup,
            string language
            )
        {
            var channelGroupName = ComponentNameHelper.ClearComponentName(channelGroup.Name);
            var channelGroupLocalizedAddress = new StringBuilder(channelGroupName);
            LocalizedStringHelper.AppendTranslationToBuilder(channelGroupLocalizedAddress, language, channelGroupName);

            var channelName = ComponentNameHelper.ClearComponentName(channel.Name);
            var channelDependentLocalizedAddress = new StringBuilder(channelName);
            LocalizedStringHelper.AppendTranslationToBuilder(channelDependentLocalizedAddress, language, channelName);

            var parameterGroupName = ComponentNameHelper.ClearComponentName(parameterGroup.Name);
            var parameterGroupDependentLocalizedAddress = new StringBuilder(parameterGroupName);
            LocalizedStringHelper.AppendTranslationToBuilder(parameterGroupDependentLocalizedAddress, language, parameterGroupName);
            var address = ComponentAddressHelper.CreatePath(channelGroupName, $"{channelName}[{channelInstance}]", parameterGroupName);

            var addressLocalizedAddress = new StringBuilder(address);
            LocalizedStringHelper.AppendTranslationToBuilder(addressLocalizedAddress, language, address);

            return new APDDChannelParameterGroupComponentAddress(
                addressLocalizedAddress.ToString(),
                channelGroup.ChannelGroupId,
                channelGroupLocalizedAddress.ToString(),
                channel.ChannelId,
                channelDependentLocalizedAddress.ToString(),
                channelInstance,
                parameterGroup.ParameterGroupId,
                parameterGroupDependentLocalizedAddress.ToString());
        }

        /// <summary>
        /// Returns a fixed alias when the parameter ID and instance both match one of the
        /// identification references. The variant-switch parameter is checked first, then the
        /// device identification entries in the order written; the first match wins and no match
        /// gives null. A missing reference anywhere in the chain makes the lifted comparison false,
        /// so that check is skipped instead of throwing.
        /// </summary>
        private static string GetParameterAliasText(uint parameterId, ushort parameterInstance, Variants variants)
        {
            if (variants?.ParameterIdVariantSwitch?.ParameterId == parameterId
                && variants.ParameterIdVariantSwitch.ParameterInstance == parameterInstance)
            {
                return "ParameterIdVariantSwitch";
            }

            if (variants?.DeviceIdentification?.ApAsicHardwareVersion?.ParameterId == parameterId
                && variants.DeviceIdentification.ApAsicHardwareVersion.ParameterInstance == parameterInstance)
            {
                return "ApAsicHardwareVersion";
            }

            if (variants?.DeviceIdentification?.FieldbusSerialNumber?.ParameterId == parameterId
                && variants.DeviceIdentification.FieldbusSerialNumber.ParameterInstance == parameterInstance)
            {
                return "FieldbusSerialNumber";
            }

            if (variants?.DeviceIdentification?.FirmwareVersion?.ParameterId == parameterId
                && variants.DeviceIdentification.FirmwareVersion.ParameterInstance == parameterInstance)
            {
                return "FirmwareVersion";
            }

            if (variants?.DeviceIdentification?.HardwareVersion?.ParameterId == parameterId
                && variants.DeviceIdentification.HardwareVersion.ParameterInstance == parameterInstance)
            {
                return "HardwareVersion";
            }

            if (variants?.DeviceIdentification?.LibApVersion?.ParameterId == parameterId
                && variants.DeviceIdentification.LibApVersion.ParameterInstance == parameterInstance)
            {
                return "LibApVersion";
            }

            if (variants?.DeviceIdentification?.ProductKey?.ParameterId == parameterId
                && variants.DeviceIdentification.ProductKey.ParameterInstance == parameterInstance)
            {
                return "ProductKey";
            }

            return null;
        }

        /// <summary>
        /// Null input gives an empty sequence; otherwise there is one definition per quantity in
        /// input order, and Create sorts them by ID afterwards.
        /// </summary>
        internal static IEnumerable<IPhysicalQuantityDefinition> CreatePhysicalQuantities(IEnumerable<PhysicalQuantity> physicalQuantities, string language)
        {
            if (physicalQuantities == null)
            {
                return Enumerable.Empty<IPhysicalQuantityDefinition>();
            }

            var result = new List<IPhysicalQuantityDefinition>();
            foreach (var physicalQuantity in physicalQuantities)
            {
                result.Add(CreatePhysicalQuantityDefinition(physicalQuantity, language));
            }

            return result;
        }

        /// <summary>
        /// Creates the quantity with an empty unit list and then fills that list with units that
        /// each point back to the quantity, so the quantity and its units refer to each other. The
        /// quantity's second text is its numeric ID written as a string. Each unit carries a
        /// scaling attribute built from its factor and offset converted to double, along with its
        /// format string. A null unit list leaves the quantity without units.
        /// </summary>
        internal static IPhysicalQuantityDefinition CreatePhysicalQuantityDefinition(PhysicalQuantity physicalQuantity, string language)
        {
            var physicalUnitDefinitions = new List<IPhysicalUnitDefinition>();

            var localizedAddressPhysicalQuantity = new StringBuilder(physicalQuantity.Name);
            LocalizedStringHelper.AppendTranslationToBuilder(localizedAddressPhysicalQuantity, language, physicalQuantity.Name);
            var physicalQuantityDefinition = new PhysicalQuantityDefinition(
                (uint)physicalQuantity.PhysicalQuantityId,
                localizedAddressPhysicalQuantity.ToString(),
                physicalQuantity.PhysicalQuantityId.ToString(),
                physicalUnitDefinitions);
            if (physicalQuantity.PhysicalUnits != null)
            {
                foreach (var physicalUnit in physicalQuantity.PhysicalUnits)
                {
                    var attributes =
                        new List<IPropertyDefinitionAttribute> { new ValueScalingDefinitionAttribute((double)physicalUnit.ScalingFactor, (double)physicalUnit.ScalingOffset) };
                    var localizedAddress = new StringBuilder(physicalUnit.Name);
                    LocalizedStringHelper.AppendTranslationToBuilder(localizedAddress, language, physicalUnit.Name);
                    physicalUnitDefinitions.Add(new PhysicalUnitDefinition(
                        (uint)physicalUnit.PhysicalUnitId,
                        localizedAddress.ToString(),
                        physicalUnit.FormatString,
                        physicalQuantityDefinition,
                        attributes));
                }
            }

            return physicalQuantityDefinition;
        }

        internal static IProcessDataDefinition CreateProcessDataDefinition(IVariantDefinition variantDefinition,
            Variants variants,
            Func<Variant, IEnumerable<IChannelDefinition>> createChannelDefinitions)
        {
            IReadOnlyList<IProcessDataItemDefinition> processDataInput = null;
            IReadOnlyList<IProcessDataItemDefinition> processDataOutput = null;

            IReadOnlyList<IPropertyDefinitionAttribute>
                propertyDefinitionAttributes = new List<IPropertyDefinitionAttribute>();
            var result = new ProcessDataDefinition(
                null,
                processDataInput,
                processDataOutput,
                propertyDefinitionAttributes.Any() ? propertyDefinitionAttributes : null);

            return result;
        }

        /// <summary>
        /// Converts every parsed variant in list order and keeps only results that are not null. A
        /// null VariantList throws because it is enumerated directly.
        /// </summary>
        internal static IEnumerable<IVariantDefinition> CreateVariantDefinitions(Variants variants, string language)
        {
            var result = new List<IVariantDefinition>();

            foreach (var variant in variants.VariantList)
            {
                var variantDefinition = CreateVariantDefinition(variant, language);
                if (!(variantDefinition is null))
                {
                    result.Add(variantDefinition);
                }
            }

            return result;
        }

        /// <summary>
        /// The variant address is its module code. One identification attribute carries the module
        /// code, the main order information (order text, part number, configurator code), the
        /// module class narrowed to byte, the AP node count narrowed to ushort, and the list of
        /// alternative orders. That list is handed to the attribute first and filled afterwards.
        /// </summary>
        internal static IVariantDefinition CreateVariantDefinition(Variant variant, string language)
        {
            var addressModuleCode = new APDDVariantAddress(variant.VariantIdentification.ModuleCode);

            var localizedVariantName = new StringBuilder(variant.Name);
            LocalizedStringHelper.AppendTranslationToBuilder(localizedVariantName, language, variant.Name);
            var localizedVariantDescription = new StringBuilder(variant.Description);
            LocalizedStringHelper.AppendTranslationToBuilder(localizedVariantDescription, language, variant.Description);
            var alternativeOrders = new List<VariantIdentificationOrderInformation>();
            var propertyDefinitionAttributes = new List<IPropertyDefinitionAttribute>
            {
                new VariantIdentificationDefinitionAttribute(
                    variant.VariantIdentification.ModuleCode,
                    new VariantIdentificationOrderInformation(
                        variant.VariantIdentification.OrderText,
                        variant.VariantIdentification.PartNumber,
                        variant.VariantIdentification.ConfiguratorCode),
                    (byte)variant.VariantIdentification.ModuleClass,
                    (ushort)variant.VariantIdentification.NumberOfApNodes,
                    alternativeOrders
                )
            };
            if (variant.VariantIdentification.AlternativePartNumbers != null
                || variant.VariantIdentification.AlternativeOrderTexts != null)
            {
                // Alternative part numbers, order texts and configurator codes are parallel lists
                // indexed together. Order texts and configurator codes may be shorter or absent, in
                // which case the entry gets null. The loop length follows the part-number list, so
                // without part numbers there are no alternative entries.
                for (var i = 0; i < (variant.VariantIdentification.AlternativePartNumbers?.Count ?? 0); ++i)
                {
                    string configuratorCode = null;
                    if (variant.VariantIdentification.AlternativeConfiguratorCodes != null
                        && variant.VariantIdentification.AlternativeConfiguratorCodes.Count > i)
                    {
                        configuratorCode = variant.VariantIdentification.AlternativeConfiguratorCodes[i];
                    }

                    alternativeOrders.Add(new VariantIdentificationOrderInformation(
                        variant.VariantIdentification.AlternativeOrderTexts?.Count > i ? variant.VariantIdentification.AlternativeOrderTexts[i] : null,
                        variant.VariantIdentification.AlternativePartNumbers[i],
                        configuratorCode));
                }
            }

            // Name and description are the localized texts, and the attribute list holds only the
            // identification attribute.
            return new VariantDefinition(
                addressModuleCode,
                localizedVariantName.ToString(),
                localizedVariantDescription.ToString(),
                propertyDefinitionAttributes);
        }
    }
}
