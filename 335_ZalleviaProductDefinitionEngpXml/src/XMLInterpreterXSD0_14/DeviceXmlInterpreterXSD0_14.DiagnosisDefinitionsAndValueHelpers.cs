/*
 * Turns one XML diagnosis definition into one diagnosis definition per component instance, and
 * supplies the value helpers used when reading device XML. GetDiagnosisDefinitions builds the
 * translation lookups, the shared parameters and the tool group once, then decides the instance
 * indexes and calls GetOrCreateComponentAddress and GetDiagnosisDefinition for each index. The
 * component address dictionary passed in is shared state: it is filled here and returned entries
 * are reused, so equal addresses resolve to one stored instance. The remaining static helpers
 * restrict enum entries by a limitation, map XML type names and sizes to CLR types, and clean up
 * and parse number strings.
 */
namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_14
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Numerics;
    using System.Text;
    using System.Text.RegularExpressions;
    using Commissioning.Common.Interfaces.Types;
    using Commissioning.Common.Types;
    using EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
    using EngpXmlHandling.XMLInterpreterBase;
    using Zallevia.ProductDefinition.Interfaces.Addresses;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;

    /// <inheritdoc />
    // ReSharper disable once InconsistentNaming
    public partial class DeviceXmlInterpreterXSD0_14 : DeviceXmlInterpreter
    {
        #region methods

        /// <summary>
        /// Gets the <see cref="DiagnosisDefinition"/>.
        /// </summary>
        /// <param name="translationCsvInterpreters">The ICD files as <see cref="TranslationCsvInterpreter.Interfaces.ITranslationCsvInterpretationResult"/>.</param>
        /// <param name="diagnosisRemedyJsonInterpreters">The json files as <see cref="DiagnosisInformationJsonInterpreter.Interfaces.IDiagnosisInformationJsonInterpretationResult"/>.</param>
        /// <param name="componentAddressDictionary">The dictionary of known or already parsed addresses.</param>
        /// <param name="engpXmlInterpretedObjectProvider">The <see cref="EngpXmlInterpretedObjectProvider"/>.</param>
        /// <param name="xmlDiagnosisDefinition">The Xml <see cref="ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition"/>.</param>
        /// <param name="xmlDiagnosisInstance">The Xml <see cref="DiagnosisInstance"/>.</param>
        /// <param name="xmlComponentDefinition">The Xml <see cref="ComponentDefinition"/>.</param>
        /// <param name="axisId">The Id of the component axis.</param>
        /// <param name="axisName">The Name of the component axis.</param>
        /// <returns>The <see cref="DiagnosisDefinition"/>s.</returns>
        private IEnumerable<IDiagnosisDefinition> GetDiagnosisDefinitions(
            IReadOnlyList<TranslationCsvInterpreter.Interfaces.ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IReadOnlyList<DiagnosisInformationJsonInterpreter.Interfaces.IDiagnosisInformationJsonInterpretationResult> diagnosisRemedyJsonInterpreters,
            IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition xmlDiagnosisDefinition,
            DiagnosisInstance xmlDiagnosisInstance,
            ComponentDefinition xmlComponentDefinition,
            ushort axisId,
            string axisName)
        {
            // Groups the translation files by language, taking from each file the diagnosis
            // translations stored under "D" plus the diagnosis id, for example "D42" for id 42;
            // the whole lookup is null when no translation files are given.
            var translationItems = translationCsvInterpreters?.ToLookup(
                x => x.Language,
                y => y.DiagnosisTranslations[
                    $"D{xmlDiagnosisDefinition.Id}"]);
            // Same grouping for the remedy JSON files, keyed by the same "D"-prefixed id.
            var remedyTranslationItems = diagnosisRemedyJsonInterpreters?.ToLookup(
                x => x.Language,
                y => y.DiagnosisInformationTranslations[$"D{xmlDiagnosisDefinition.Id}"]);

            // The parameters are built once and shared by every instance created below. The lookup
            // is regrouped by language, and each language gets the DiagnosisInfoTranslationItems
            // of the first item of its first translation group.
            var parameters = this.GetInputOutputParameters(
                translationItems?.ToLookup(
                    x => x.Key,
                    x => x.FirstOrDefault()?.FirstOrDefault()?.DiagnosisInfoTranslationItems),
                engpXmlInterpretedObjectProvider,
                xmlDiagnosisDefinition.ArgumentList?.InputOutputDataDefinition);

            // Looked up once and handed to every definition; a null result only means no tool
            // group attribute is added later.
            var toolGroup = engpXmlInterpretedObjectProvider.GetToolGroupDefinition(xmlDiagnosisInstance.ToolGroupId);

            var definitions = new List<IDiagnosisDefinition>();

            // A null InstanceDefinition or item falls through to the default branch.
            switch (xmlDiagnosisInstance.InstanceDefinition?.Item)
            {
                // Only the listed indexes become instances, so gaps such as 0, 3 and 7 are kept as
                // they are.
                case InstanceDefinitionInstanceIndexSelective selective:
                    // Without a ValidIndex list the method returns the empty list and creates no
                    // definitions.
                    if (selective.ValidIndex is null)
                    {
                        return definitions;
                    }

                    foreach (var index in selective.ValidIndex)
                    {
                        // Each index gets its own component address. Addresses equal to an already
                        // known one resolve to the stored instance.
                        var variableCommonAddress = this.GetOrCreateComponentAddress(
                            translationCsvInterpreters,
                            componentAddressDictionary,
                            xmlComponentDefinition,
                            axisId,
                            axisName,
                            (ushort)index.Index);

                        definitions.Add(
                            this.GetDiagnosisDefinition(
                                translationItems,
                                remedyTranslationItems,
                                variableCommonAddress,
                                xmlDiagnosisDefinition,
                                toolGroup,
                                parameters,
                                axisId,
                                (ushort)index.Index));
                    }

                    break;
                default:
                    // ComponentCount yields one instance at index 0 for anything that is not a
                    // linear definition. For a linear definition with 3 instances and FirstIndex
                    // 2, the loop creates indexes 2, 3 and 4.
                    var count = ComponentCount(xmlDiagnosisInstance.InstanceDefinition?.Item, out var firstIndex);

                    // The bound firstIndex + count is computed as int, so it can exceed ushort. If
                    // it reaches 65536, i wraps below firstIndex and the loop stops. A count of 0
                    // produces no definitions.
                    for (ushort i = firstIndex; i < firstIndex + count && i >= firstIndex; i++)
                    {
                        var variableCommonAddress = this.GetOrCreateComponentAddress(
                            translationCsvInterpreters,
                            componentAddressDictionary,
                            xmlComponentDefinition,
                            axisId,
                            axisName,
                            i);

                        definitions.Add(
                            this.GetDiagnosisDefinition(
                                translationItems,
                                remedyTranslationItems,
                                variableCommonAddress,
                                xmlDiagnosisDefinition,
                                toolGroup,
                                parameters,
                                axisId,
                                i));
                    }

                    break;
            }

            // In the default branch the list holds one entry per index. In the selective branch it
            // holds one per listed index.
            return definitions;
        }

        /// <summary>
        /// Creates a <see cref="IDiagnosisDefinition"/>.
        /// </summary>
        /// <param name="translationItems">The translations.</param>
        /// <param name="diagnosisRemedyTranslationItems">The <see cref="DiagnosisInformationJsonInterpreter.Interfaces.IDiagnosisInformationJsonInterpretationResult"/> belonging to the given <see cref="IDiagnosisDefinition"/>.</param>
        /// <param name="componentAddress">The <see cref="IComponentAddress"/>.</param>
        /// <param name="xmlDiagnosisDefinition">The Xml <see cref="ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition"/>.</param>
        /// <param name="toolGroupDefinition">The <see cref="IToolGroupDefinition"/>.</param>
        /// <param name="parameters">The <see cref="IMethodParameterDefinition"/>s.</param>
        /// <param name="axisId">The Id of the axis.</param>
        /// <param name="indexer">The channel/slot of the component.</param>
        /// <returns>The <see cref="IDiagnosisDefinition"/>.</returns>
        private IDiagnosisDefinition GetDiagnosisDefinition(
            ILookup<string, IEnumerable<DiagnosisTranslationItem>> translationItems,
            ILookup<string, IEnumerable<DiagnosisInformationJsonInterpreter.TranslationItems.DiagnosisInformationTranslationItem>> diagnosisRemedyTranslationItems,
            IComponentAddress componentAddress,
            ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition xmlDiagnosisDefinition,
            Interfaces.IToolGroupDefinition toolGroupDefinition,
            IReadOnlyCollection<IMethodParameterDefinition> parameters,
            ushort axisId,
            ushort indexer)
        {
            // The diagnosis address combines axis, diagnosis id and instance index, so each
            // instance of the same diagnosis gets a distinct address.
            var address = new Addresses.EngpXmlDiagnosisAddress(
                axisId,
                xmlDiagnosisDefinition.Id,
                indexer);

            // Both builders start from the XML default text. Per-language translations are
            // appended further down through LocalizedStringHelper, and the finished strings are
            // passed to the definition.
            var standardBuilder = new StringBuilder(xmlDiagnosisDefinition.Name);
            var descriptionBuilder = new StringBuilder(xmlDiagnosisDefinition.Description);

            var additionalDefinitions = new List<Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes.IPropertyDefinitionAttribute>();

            // The additional attributes are collected only when present, so a consumer finds each
            // attribute type at most once.
            if (toolGroupDefinition is not null)
            {
                additionalDefinitions.Add(
                    new PropertyDefinitions.AdditionalAttributes.ToolGroupDefinitionAttribute(toolGroupDefinition));
            }

            // The same parameter collection object is attached to every instance of this
            // diagnosis.
            if (parameters is not null)
            {
                additionalDefinitions.Add(
                    new Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions.DiagnosisOutputParameterDefinitionsAttribute(
                        parameters));
            }

            // A data id of 0 means no log-settings parameter. Otherwise the parameter address uses
            // the same axis and instance index as the diagnosis.
            if (xmlDiagnosisDefinition.DataIdDiagLogSettings != 0)
            {
                additionalDefinitions.Add(
                    new Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions.DiagnosisLogSettingsParameterAddressDefinitionAttribute(
                        CreateParameterAddress(axisId, xmlDiagnosisDefinition.DataIdDiagLogSettings, indexer)));
            }

            // Same rule as above: 0 means no error reaction parameter.
            if (xmlDiagnosisDefinition.DataIdErrorReaction != 0)
            {
                additionalDefinitions.Add(
                    new Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions.ErrorReactionParameterAddressDefinitionAttribute(
                        CreateParameterAddress(axisId, xmlDiagnosisDefinition.DataIdErrorReaction, indexer)));
            }

            if (translationItems is not null)
            {
                foreach (var language in translationItems)
                {
                    // Only the first translation item of the first group per language is used.
                    // When none exists a null text is passed on for that language.
                    var itemsToDisplay = language.FirstOrDefault()?.FirstOrDefault();

                    LocalizedStringHelper.AppendTranslationToBuilder(
                        standardBuilder,
                        language.Key,
                        itemsToDisplay?.Name);

                    LocalizedStringHelper.AppendTranslationToBuilder(
                        descriptionBuilder,
                        language.Key,
                        itemsToDisplay?.Description);
                }
            }

            // The remedy lookup may be null. The troubleshooting attribute is attached only when
            // ParseRemedyItems returns a non-null result.
            var remedyTranslations = ParseRemedyItems(diagnosisRemedyTranslationItems);

            if (remedyTranslations is not null)
            {
                additionalDefinitions.Add(
                    new Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions.TroubleShootingDefinitionAttribute(
                        remedyTranslations));
            }

            return new Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.DiagnosisDefinition(
                address,
                standardBuilder.ToString(),
                descriptionBuilder.ToString(),
                componentAddress,
                additionalDefinitions);
        }

        /// <summary>
        /// Returns the parsed value when StringTryParseTo succeeds with a non-null result. If
        /// parsing fails or yields null, the given old value is returned unchanged. The number type
        /// from StringCleanup is passed along so hexadecimal strings are parsed as such.
        /// </summary>
        internal static object ParseValue(
            IDataTypeDefinition typeDefinition,
            KeyValuePair<Enumerations.NumberType, string> defaultValueString,
            object oldValue)
        {
            var isValueParsed = StringTryParseTo(typeDefinition, defaultValueString.Value, defaultValueString.Key, out var newValue);

            if (!isValueParsed)
            {
                return oldValue;
            }

            if (newValue is not null)
            {
                oldValue = newValue;
            }

            return oldValue;
        }

        /// <summary>
        /// Gets or creates a <see cref="IComponentAddress"/>.
        /// </summary>
        /// <param name="translationCsvInterpreters">The <see cref="TranslationCsvInterpreter.Interfaces.ITranslationCsvInterpretationResult"/>.</param>
        /// <param name="componentAddressDictionary">The dictionary of known or already parsed addresses.</param>
        /// <param name="componentDefinition">The Xml <see cref="ComponentDefinition"/>.</param>
        /// <param name="axisId">The Axis of the component.</param>
        /// <param name="axisName">The Axis Name of the component.</param>
        /// <param name="indexer">The channel of the component.</param>
        /// <returns>The created <see cref="IComponentAddress"/>.</returns>
        private IComponentAddress GetOrCreateComponentAddress(
            IReadOnlyList<TranslationCsvInterpreter.Interfaces.ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
            ComponentDefinition componentDefinition,
            ushort axisId,
            string axisName,
            ushort indexer)
        {
            // The default display path has the form "/axis/component[index]", for example
            // "/Axis1/Motor[2]". Translated paths use the same form with the translated component
            // name.
            var standardBuilder = new StringBuilder($"/{axisName}/{componentDefinition.Name}[{indexer}]");

            // Component translations are keyed by "C" plus the component id, for example "C7".
            var translationItems = translationCsvInterpreters?.ToLookup(
                x => x.Language,
                y => y.ComponentTranslations[$"C{componentDefinition.Id}"]);

            if (translationItems is not null)
            {
                foreach (var language in translationItems)
                {
                    var itemsToDisplay = language.FirstOrDefault()?.FirstOrDefault();

                    // Languages without a translation item add nothing, so the default path stays
                    // the only text for them.
                    if (itemsToDisplay is not null)
                    {
                        LocalizedStringHelper.AppendTranslationToBuilder(
                            standardBuilder,
                            language.Key,
                            $"/{axisName}/{itemsToDisplay.Name}[{indexer}]");
                    }
                }
            }

            var componentAddress = new Addresses.EngpXmlComponentAddress(
                standardBuilder.ToString(),
                axisId,
                componentDefinition.Id,
                indexer);

            // The dictionary maps each address to itself, so it works as a set that gives back the
            // first stored instance. A new address is added only if no equal key exists, and the
            // lookup then returns the stored object rather than the one just built.
            if (!componentAddressDictionary.ContainsKey(componentAddress))
            {
                componentAddressDictionary.Add(componentAddress, componentAddress);
            }

            return componentAddressDictionary[componentAddress];
        }

        /// <summary>
        /// This function calculates the valid Enum entries for a given selection of <see cref="Limitation"/>.
        /// </summary>
        /// <param name="limitation">The allowed range for a variable.</param>
        /// <param name="enumDefinition">The <see cref="IEnumDataTypeDefinition"/>, holding all possible values.</param>
        /// <returns>A <see cref="IEnumerable{EnumEntry}"/> containing a subset of all usable Enumerations by a given <see cref="Limitation"/>.</returns>
        private IEnumerable<EnumEntry> GetValidEnumEntries(Limitation limitation, IEnumDataTypeDefinition enumDefinition)
        {
            // The result keeps the order of the enum entries, except in the value-list case, which
            // follows the list order.
            var result = new List<EnumEntry>();

            switch (limitation?.Item)
            {
                case LimitationLimitValueArea valueArea:
                    // The full index range is the default. A MinValue or MaxValue whose name
                    // matches no entry leaves that bound at the lowest or highest index.
                    var minValue = enumDefinition.EnumEntries.Min(x => x.Index);
                    var maxValue = enumDefinition.EnumEntries.Max(x => x.Index);

                    if (valueArea.MinValue is not null)
                    {
                        // Bounds are matched by the entry's default name. SingleOrDefault throws
                        // if more than one entry carries that name.
                        var min = enumDefinition.EnumEntries.SingleOrDefault(x => x.Name.DefaultValue.Equals(valueArea.MinValue));

                        if (min is not null)
                        {
                            minValue = min.Index;
                        }
                    }

                    if (valueArea.MaxValue is not null)
                    {
                        var max = enumDefinition.EnumEntries.SingleOrDefault(x => x.Name.DefaultValue.Equals(valueArea.MaxValue));

                        if (max is not null)
                        {
                            maxValue = max.Index;
                        }
                    }

                    // Both bounds are inclusive. With indexes 0 to 5, MinValue naming index 2 and
                    // MaxValue naming index 4, the result is 2, 3 and 4. If min ends above max,
                    // the result is empty.
                    foreach (var enumEntry in enumDefinition.EnumEntries)
                    {
                        if (enumEntry.Index >= minValue && enumEntry.Index <= maxValue)
                        {
                            result.Add(enumEntry);
                        }
                    }

                    break;
                // Each listed name adds its first matching entry and unmatched names are skipped.
                // A name listed twice adds the same entry twice. A null ValidEnumValue list gives
                // an empty result.
                case LimitationLimitEnumValueList valueList:
                    if (valueList.ValidEnumValue is not null)
                    {
                        foreach (var validEnumValue in valueList.ValidEnumValue)
                        {
                            // object.Equals is used so a null default name compares without
                            // throwing.
                            var entry = enumDefinition.EnumEntries.FirstOrDefault(x => object.Equals(x.Name.DefaultValue, validEnumValue.Name));

                            if (entry is not null)
                            {
                                result.Add(entry);
                            }
                        }
                    }

                    break;
                // No limitation, or any other limitation kind, allows every enum entry.
                default:
                    foreach (var validEnumValue in enumDefinition.EnumEntries)
                    {
                        result.Add(validEnumValue);
                    }

                    break;
            }

            return result;
        }

        /// <summary>
        /// Find out how many Components must exist based on item.
        /// </summary>
        /// <param name="item">The selection of components.</param>
        /// <param name="firstIndex">Out the real first index.</param>
        /// <returns>Number of components that must exist.</returns>
        private static ushort ComponentCount(object item, out ushort firstIndex)
        {
            // These defaults give one instance at index 0 for any item that is not a linear
            // definition, including null.
            ushort count = 1;
            firstIndex = 0;

            if (item is InstanceDefinitionInstanceIndexLinear liner)
            {
                count = (ushort)liner.NumberOfInstances;

                // Without a specified FirstIndex a linear definition starts counting at 0.
                if (liner.FirstIndexSpecified)
                {
                    firstIndex = (ushort)liner.FirstIndex;
                }
            }

            return count;
        }

        /// <summary>
        /// Maps an XML type to a CLR type. The name is checked in this order: exactly "BOOL",
        /// exactly "CHAR", then any name containing "FLOAT". Only after that do byte size and
        /// signedness pick an integer width.
        /// </summary>
        private static Type GetTypeByDeviceXmlDataTypeRequirements(string name, uint byteSize, bool signed)
        {
            // Hotfix for invalid XSD with type "CHAR"
            if (name == "BOOL")
            {
                return typeof(bool); // 8-bit
            }

            if (name == "CHAR")
            {
                return typeof(string);
            }

            // Any name containing "FLOAT" is floating point. Sizes above 4 bytes give double, so
            // "FLOAT64" with 8 bytes maps to double and 4 bytes to float.
            if (name.Contains("FLOAT"))
            {
                if (byteSize > 4)
                {
                    return typeof(double); // 64-bit
                }

                return typeof(float); // 32-bit
            }

            // The thresholds round up to the next wider type. A signed 3-byte value becomes int, 5
            // to 8 bytes become long, and a size of 0 or 1 becomes sbyte.
            if (signed)
            {
                if (byteSize > 4)
                {
                    return typeof(long); // 64-bit
                }

                if (byteSize > 2)
                {
                    return typeof(int); // 32-bit
                }

                if (byteSize > 1)
                {
                    return typeof(short); // 16-bit
                }

                return typeof(sbyte); // 8-bit
            }

            // Unsigned values use the same thresholds. For example, 8 bytes gives ulong and 2
            // bytes gives ushort.
            if (byteSize > 4)
            {
                return typeof(ulong); // 64-bit
            }

            if (byteSize > 2)
            {
                return typeof(uint); // 32-bit
            }

            if (byteSize > 1)
            {
                return typeof(ushort); // 16-bit
            }

            return typeof(byte); // 8-bit
        }

        /// <summary>
        /// Identifies if the input string contains hexadecimal or decimal number strings and removes unneccesary characters.
        /// Hexadecimal number strings must have the prefix "0x".
        /// </summary>
        /// <param name="input">The input string.</param>
        /// <returns>Indicator for number type (decimal or hexadecimal) and the cleaned up number string as KeyValuePair.</returns>
        internal static KeyValuePair<Enumerations.NumberType, string> StringCleanup(string input)
        {
            // A null input gives a decimal type with a null string instead of throwing.
            if (input == null)
            {
                return new KeyValuePair<Enumerations.NumberType, string>(Enumerations.NumberType.Decimal, null);
            }

            input = input.Trim();

            // The prefix check ignores case, so "0X1f" is treated as hexadecimal as well.
            if (input.ToLower().StartsWith("0x"))
            {
                input = input.Substring(2);
                // After the prefix is removed, everything except hex digits and dots is dropped.
                // For example, " 0x1F_A0 " becomes "1FA0".
                return new KeyValuePair<Enumerations.NumberType, string>(Enumerations.NumberType.Hexadecimal, Regex.Replace(input, "[^.0-9A-Fa-f]", string.Empty));
            }

            // Decimal cleanup keeps digits, minus signs, dots and e or E for exponents. For
            // example, "1,234.5 mm" becomes "1234.5", because the comma, the space and the unit
            // letters are removed.
            return new KeyValuePair<Enumerations.NumberType, string>(Enumerations.NumberType.Decimal, Regex.Replace(input, "[^-.0-9eE]", string.Empty));
        }
        #endregion methods
    }
}
