/*
 * Builds the diagnosis definitions of one XML diagnosis entry, one per component instance, and
 * holds helpers for value parsing, type mapping and enum limits. GetDiagnosisDefinitions builds
 * the per-language translation lookups, output parameters and tool group once. For each instance
 * index it then calls GetOrCreateComponentAddress and GetDiagnosisDefinition. The caller's
 * componentAddressDictionary is shared across calls, so equal component addresses resolve to one
 * stored instance. StringCleanup returns the number-type and cleaned-text pair that ParseValue
 * accepts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Text;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_12;

public partial class DeviceXmlInterpreterXSD0_12 : DeviceXmlInterpreter
{
    /// <summary>
    /// Returns one definition per instance index of the diagnosis; an empty list when a selective
    /// instance definition has no valid indices.
    /// </summary>
    private IEnumerable<IDiagnosisDefinition> GetDiagnosisDefinitions(
        IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
        IReadOnlyList<IDiagnosisInformationJsonInterpretationResult> diagnosisRemedyJsonInterpreters,
        IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
        EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
        ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition xmlDefinition,
        DiagnosisInstance diagnosisInstance,
        ComponentDefinition xmlComponentDefinition,
        ushort axisId,
        string axisName)
    {
        // Groups each translation source's entry for key "D" plus the diagnosis id (Id 42 gives
        // "D42") by language. The whole lookup is null when no translation sources are passed.
        var translationItems = translationCsvInterpreters?.ToLookup(x => x.Language, y =>
            y.DiagnosisTranslations[$"D{xmlDefinition.Id}"]);
        var diagnosisRemedyTranslationItems = diagnosisRemedyJsonInterpreters?.ToLookup(x => x.Language, y =>
            y.DiagnosisInformationTranslations[$"D{xmlDefinition.Id}"]);

        // Output parameters are built once from the first translation item per language and shared
        // by every instance's definition.
        var parameters = GetInputOutputParameters(
            translationItems?.ToLookup(x => x.Key,
                x => x.FirstOrDefault()?.FirstOrDefault()?.DiagnosisInfoTranslationItems),
            engpXmlInterpretedObjectProvider,
            xmlDefinition.ArgumentList?.InputOutputDataDefinition);

        var toolGroupDefinition = engpXmlInterpretedObjectProvider.GetToolGroupDefinition(diagnosisInstance.ToolGroupId);
        var result = new List<IDiagnosisDefinition>();

        // A selective definition lists explicit indices; each one is cast to ushort and becomes
        // its own component address and definition.
        if (diagnosisInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective instanceDefinitionInstanceIndexSelective)
        {
            var instanceDefinitionInstanceIndexSelectiveValidIndex = instanceDefinitionInstanceIndexSelective.ValidIndex;
            if (instanceDefinitionInstanceIndexSelectiveValidIndex == null)
            {
                return result;
            }

            foreach (var index in instanceDefinitionInstanceIndexSelectiveValidIndex)
            {
                var componentAddress = GetOrCreateComponentAddress(translationCsvInterpreters, componentAddressDictionary,
                    xmlComponentDefinition, axisId, axisName, (ushort)index.Index);

                result.Add(GetDiagnosisDefinition(translationItems, diagnosisRemedyTranslationItems, componentAddress,
                    xmlDefinition, toolGroupDefinition, parameters, axisId, (ushort)index.Index));
            }
        }
        else
        {
            // Any non-linear or missing instance definition yields one instance at index 0.
            var componentCount = ComponentCount(diagnosisInstance.InstanceDefinition?.Item, out var firstIndex);
            // The second condition stops the loop if the ushort index wraps. For example, with
            // firstIndex 65535 and count 2, the index becomes 0 after one pass, and 0 >= 65535
            // ends the loop.
            for (var indexer = firstIndex; indexer < firstIndex + componentCount && indexer >= firstIndex; indexer++)
            {
                var componentAddress = GetOrCreateComponentAddress(translationCsvInterpreters, componentAddressDictionary,
                    xmlComponentDefinition, axisId, axisName, indexer);

                result.Add(GetDiagnosisDefinition(translationItems, diagnosisRemedyTranslationItems, componentAddress,
                    xmlDefinition, toolGroupDefinition, parameters, axisId, indexer));
            }
        }

        return result;
    }

    /// <summary>
    /// Builds the diagnosis address from axis, diagnosis id and instance index. Each optional
    /// attribute is attached only when its source value exists.
    /// </summary>
    private IDiagnosisDefinition GetDiagnosisDefinition(ILookup<string, IEnumerable<DiagnosisTranslationItem>> translationItems,
        ILookup<string, IEnumerable<DiagnosisInformationTranslationItem>> diagnosisRemedyTranslationItems,
        IComponentAddress componentAddress,
        ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition xmlDefinition, IToolGroupDefinition toolGroupDefinition,
        IReadOnlyCollection<IMethodParameterDefinition> parameters, ushort axisId, ushort indexer)
    {
        var diagnosisAddress = new EngpXmlDiagnosisAddress(axisId, xmlDefinition.Id, indexer);

        var additionalAttributes = new List<IPropertyDefinitionAttribute>();
        if (toolGroupDefinition != null)
        {
            additionalAttributes.Add(new ToolGroupDefinitionAttribute(toolGroupDefinition));
        }

        if (parameters != null)
        {
            additionalAttributes.Add(new DiagnosisOutputParameterDefinitionsAttribute(parameters));
        }

        // A data id of 0 means the diagnosis has no such parameter. Otherwise the address points
        // at that parameter on the same axis and instance index.
        if (xmlDefinition.DataIdDiagLogSettings != 0)
        {
            additionalAttributes.Add(new DiagnosisLogSettingsParameterAddressDefinitionAttribute(
                CreateParameterAddress(axisId, xmlDefinition.DataIdDiagLogSettings, indexer)));
        }

        if (xmlDefinition.DataIdErrorReaction != 0)
        {
            additionalAttributes.Add(new ErrorReactionParameterAddressDefinitionAttribute(
                CreateParameterAddress(axisId, xmlDefinition.DataIdErrorReaction, indexer)));
        }

        // Name and description start from the XML defaults, and each language's translation is
        // appended to them.
        var defaultName = new StringBuilder(xmlDefinition.Name);
        var defaultDescription = new StringBuilder(xmlDefinition.Description);

        if (translationItems != null)
        {
            foreach (var translationItem in translationItems)
            {
                // Only the first item of the first list per language is used. A missing item
                // passes null as the text.
                var firstDiagnosisTranslationItemList = translationItem.FirstOrDefault();
                var firstDiagnosisTranslationItem = firstDiagnosisTranslationItemList?.FirstOrDefault();
                defaultName.AppendTranslationToBuilder(translationItem.Key, firstDiagnosisTranslationItem?.Name);
                defaultDescription.AppendTranslationToBuilder(translationItem.Key, firstDiagnosisTranslationItem?.Description);
            }
        }

        // The troubleshooting attribute is added only when remedy parsing yields a list.
        var remedyList = ParseRemedyItems(diagnosisRemedyTranslationItems);
        if (remedyList != null)
        {
            additionalAttributes.Add(new TroubleShootingDefinitionAttribute(remedyList));
        }

        return new DiagnosisDefinition(diagnosisAddress,
            defaultName.ToString(),
            defaultDescription.ToString(),
            componentAddress,
            additionalAttributes);
    }

    /// <summary>
    /// Keeps oldValue when parsing fails or produces null; otherwise returns the parsed value.
    /// </summary>
    internal static object ParseValue(IDataTypeDefinition typeDefinition,
        KeyValuePair<NumberType, string> defaultValueString, object oldValue)
    {
        if (!StringTryParseTo(typeDefinition, defaultValueString.Value, defaultValueString.Key, out var parsedValue))
        {
            return oldValue;
        }

        if (parsedValue != null)
        {
            oldValue = parsedValue;
        }

        return oldValue;
    }

    /// <summary>
    /// A linear definition gives the instance count and, when FirstIndex is specified, the start
    /// index; both are cast to ushort. Every other item gives count 1 from index 0.
    /// </summary>
    private static ushort ComponentCount(object item, out ushort firstIndex)
    {
        ushort result = 1;
        firstIndex = 0;
        if (item is InstanceDefinitionInstanceIndexLinear instanceDefinitionInstanceIndexLinear)
        {
            result = (ushort)instanceDefinitionInstanceIndexLinear.NumberOfInstances;
            if (instanceDefinitionInstanceIndexLinear.FirstIndexSpecified)
            {
                firstIndex = (ushort)instanceDefinitionInstanceIndexLinear.FirstIndex;
            }
        }

        return result;
    }

    /// <summary>
    /// The BIT types map to the unsigned type of equal width, and CHAR maps to string. Any
    /// unrecognised name falls through to EnumEntry.
    /// </summary>
    private static Type GetTypeByDeviceXmlDataTypeName(string name)
    {
        switch (name)
        {
            case "BOOL":
                return typeof(bool);
            case "CHAR":
                return typeof(string);
            case "UINT08":
                return typeof(byte);
            case "SINT08":
                return typeof(sbyte);
            case "UINT16":
                return typeof(ushort);
            case "SINT16":
                return typeof(short);
            case "UINT32":
                return typeof(uint);
            case "SINT32":
                return typeof(int);
            case "UINT64":
                return typeof(ulong);
            case "SINT64":
                return typeof(long);
            case "BIT08":
                return typeof(byte);
            case "BIT16":
                return typeof(ushort);
            case "BIT32":
                return typeof(uint);
            case "BIT64":
                return typeof(ulong);
            case "FLOAT32":
                return typeof(float);
            case "FLOAT64":
                return typeof(double);
            default:
                return typeof(EnumEntry);
        }
    }

    private IComponentAddress GetOrCreateComponentAddress(
        IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
        IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
        ComponentDefinition componentDefinition, ushort axisId, string axisName, ushort indexer)
    {
        // Builds the default path from axis, component name and index; for example axis "X1",
        // component "Motor", index 2 gives "/X1/Motor[2]".
        var nameStringBuilder = new StringBuilder($"/{axisName}/{componentDefinition.Name}[{indexer}]");
        // Component translations are looked up by key "C" plus the component id.
        var translationItems = translationCsvInterpreters
            ?.ToLookup(x => x.Language, y => y.ComponentTranslations[$"C{componentDefinition.Id}"]);

        if (translationItems != null)
        {
            foreach (var translationItem in translationItems)
            {
                var firstItem = translationItem.FirstOrDefault()?.FirstOrDefault();
                // Languages without a translation item append nothing. Translated ones append the
                // same path shape with the translated name.
                if (firstItem != null)
                {
                    nameStringBuilder.AppendTranslationToBuilder(translationItem.Key,
                        $"/{axisName}/{firstItem.Name}[{indexer}]");
                }
            }
        }

        var componentAddress = new EngpXmlComponentAddress(nameStringBuilder.ToString(), axisId,
            componentDefinition.Id, indexer);

        // The dictionary's equality decides reuse: the first stored address equal to the new one
        // is returned, so later calls get that same instance.
        if (!componentAddressDictionary.ContainsKey(componentAddress))
        {
            componentAddressDictionary.Add(componentAddress, componentAddress);
        }

        return componentAddressDictionary[componentAddress];
    }

    /// <summary>
    /// Limits enum entries by the limitation type. A value area keeps entries within an index
    /// range, and a value list keeps named entries. No limitation, or another limitation type,
    /// keeps all entries.
    /// </summary>
    private IEnumerable<EnumEntry> GetValidEnumEntries(Limitation limitation,
        IEnumDataTypeDefinition enumDefinition)
    {
        var returnList = new List<EnumEntry>();
        var item = limitation?.Item;
        if (item is LimitationLimitValueArea limitationLimitValueArea)
        {
            // The range starts at the full index span and is narrowed only by bounds that match an
            // entry's default name.
            var minIndex = enumDefinition.EnumEntries.Min(x => x.Index);
            var maxIndex = enumDefinition.EnumEntries.Max(x => x.Index);

            if (limitationLimitValueArea.MinValue != null)
            {
                // SingleOrDefault throws when two entries share the bound's name; an unmatched
                // bound leaves the full-span limit.
                var enumMin = enumDefinition.EnumEntries.SingleOrDefault(x =>
                    x.Name.DefaultValue.Equals(limitationLimitValueArea.MinValue));
                if (enumMin is not null)
                {
                    minIndex = enumMin.Index;
                }
            }

            if (limitationLimitValueArea.MaxValue != null)
            {
                var enumMax = enumDefinition.EnumEntries.SingleOrDefault(x =>
                    x.Name.DefaultValue.Equals(limitationLimitValueArea.MaxValue));
                if (enumMax is not null)
                {
                    maxIndex = enumMax.Index;
                }
            }

            // Example: with indices 0 to 4, MinValue naming entry 1 and an unmatched MaxValue,
            // entries 1 to 4 are kept.
            foreach (var enumEntry in enumDefinition.EnumEntries)
            {
                if (enumEntry.Index >= minIndex && enumEntry.Index <= maxIndex)
                {
                    returnList.Add(enumEntry);
                }
            }
        }
        else if (limitation?.Item is LimitationLimitEnumValueList limitationLimitEnumValueList)
        {
            if (limitationLimitEnumValueList.ValidEnumValue != null)
            {
                // Entries come out in the list's order, and a name listed twice yields the entry
                // twice; names with no matching entry are skipped.
                foreach (var validEnumValue in limitationLimitEnumValueList.ValidEnumValue)
                {
                    var entry = enumDefinition.EnumEntries.FirstOrDefault(x =>
                        Equals(x.Name.DefaultValue, validEnumValue.Name));
                    if (entry is not null)
                    {
                        returnList.Add(entry);
                    }
                }
            }
        }
        else
        {
            foreach (var enumEntry in enumDefinition.EnumEntries)
            {
                returnList.Add(enumEntry);
            }
        }

        return returnList;
    }

    /// <summary>
    /// Null input gives Decimal with a null string.
    /// </summary>
    internal static KeyValuePair<NumberType, string> StringCleanup(string input)
    {
        if (input == null)
        {
            return new KeyValuePair<NumberType, string>(NumberType.Decimal, null);
        }

        input = input.Trim();
        // A case-insensitive "0x" prefix selects hex. The prefix is dropped, and every character
        // except hex digits and dots is removed, so " 0x1F_A0 " becomes "1FA0".
        if (input.ToLower().StartsWith("0x"))
        {
            return new KeyValuePair<NumberType, string>(NumberType.Hexadecimal,
                System.Text.RegularExpressions.Regex.Replace(input.Substring(2), "[^.0-9A-Fa-f]", string.Empty));
        }

        // Decimal text keeps only digits, minus, dot and e/E, so "-1,5e3 rpm" becomes "-15e3".
        return new KeyValuePair<NumberType, string>(NumberType.Decimal,
            System.Text.RegularExpressions.Regex.Replace(input, "[^-.0-9eE]", string.Empty));
    }
}
