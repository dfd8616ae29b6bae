/*
 * Builds the diagnosis definitions for one device XML diagnosis entry, one definition per
 * component instance, and provides helpers for enum limits, instance counts, data type names and
 * default-value text. GetDiagnosisDefinitions finds the per-language diagnosis and remedy
 * translations and builds the parameter list and tool group once. It then walks the instance
 * indices, getting a component address from GetOrCreateComponentAddress and a definition from
 * GetDiagnosisDefinition for each index. Component addresses go through the caller's dictionary,
 * so equal addresses from different calls resolve to one stored object. StringCleanup and
 * ParseValue are used in sequence: cleanup yields a number base and stripped text, and ParseValue
 * converts that text or keeps the previous value.
 */
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodDefinition;
using Zallevia.Commissioning.Common.Types;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition;
using System.Numerics;
using System.Text.RegularExpressions;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_13
{
    public partial class DeviceXmlInterpreterXSD0_13 : DeviceXmlInterpreter
    {
        private IEnumerable<IDiagnosisDefinition> GetDiagnosisDefinitions(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters
            , IReadOnlyList<IDiagnosisInformationJsonInterpretationResult> diagnosisRemedyJsonInterpreters
            , IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary
            , EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider
            , ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition xmlDefinition
            , DiagnosisInstance diagnosisInstance
            , ComponentDefinition xmlComponentDefinition
            , ushort axisId
            , string axisName)
        {
            // Groups each translation CSV result by language and takes its diagnosis entry under
            // the key "D" plus the definition id, so id 42 reads "D42"; the lookup is null when no
            // translation results were passed.
            var translationItems = translationCsvInterpreters?.ToLookup(x => x.Language, y => y.DiagnosisTranslations[string.Format("D{0}", xmlDefinition.Id)]);
            var diagnosisRemedyItems = diagnosisRemedyJsonInterpreters?.ToLookup(x => x.Language, y => y.DiagnosisInformationTranslations[string.Format("D{0}", xmlDefinition.Id)]);

            // The parameter list is built once and shared by every instance's definition; for each
            // language it passes the DiagnosisInfoTranslationItems of that language's first
            // translation item, or a null lookup when there are no translations.
            List<IMethodParameterDefinition> parameters = GetInputOutputParameters(translationItems?.ToLookup(x => x.Key, x => x.FirstOrDefault()?.FirstOrDefault()?.DiagnosisInfoTranslationItems)
                , engpXmlInterpretedObjectProvider, xmlDefinition.ArgumentList?.InputOutputDataDefinition, null);
            IToolGroupDefinition toolGroupDefinition = engpXmlInterpretedObjectProvider.GetToolGroupDefinition(diagnosisInstance.ToolGroupId);

            var diagnosisDefinitions = new List<IDiagnosisDefinition>();
            // An index-selective instance definition produces definitions only for the indices it
            // lists, in list order.
            if (diagnosisInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective indexSelective)
            {
                if (indexSelective.ValidIndex == null)
                {
                    // A selective definition without a ValidIndex list yields an empty result
                    // rather than falling back to a default instance.
                    return diagnosisDefinitions;
                }
                foreach (var item in indexSelective.ValidIndex)
                {
                    IComponentAddress componentAddress = GetOrCreateComponentAddress(translationCsvInterpreters
                        , componentAddressDictionary, xmlComponentDefinition, axisId, axisName, (ushort)item.Index);
                    diagnosisDefinitions.Add(GetDiagnosisDefinition(translationItems, diagnosisRemedyItems, componentAddress
                        , xmlDefinition, toolGroupDefinition, parameters, axisId, (ushort)item.Index));
                }
            }
            else
            {
                ushort firstIndex;
                // Any other instance definition, including none, goes through ComponentCount,
                // which gives a single instance at index 0 unless the definition is linear.
                ushort componentCount = ComponentCount(diagnosisInstance.InstanceDefinition?.Item, out firstIndex);
                // The second condition ends the loop if the ushort counter wraps: with firstIndex
                // 65535 and count 2 the bound is the int 65537, index 65535 runs, the counter
                // wraps to 0, and 0 >= 65535 fails.
                for (ushort i = firstIndex; i < firstIndex + componentCount && i >= firstIndex; i++)
                {
                    IComponentAddress componentAddress = GetOrCreateComponentAddress(translationCsvInterpreters
                        , componentAddressDictionary, xmlComponentDefinition, axisId, axisName, i);
                    diagnosisDefinitions.Add(GetDiagnosisDefinition(translationItems, diagnosisRemedyItems, componentAddress
                        , xmlDefinition, toolGroupDefinition, parameters, axisId, i));
                }
            }
            return diagnosisDefinitions;
        }

        private IDiagnosisDefinition GetDiagnosisDefinition(ILookup<string, IEnumerable<DiagnosisTranslationItem>> translationItems
            , ILookup<string, IEnumerable<DiagnosisInformationTranslationItem>> diagnosisRemedyTranslationItems
            , IComponentAddress componentAddress
            , ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition xmlDefinition
            , IToolGroupDefinition toolGroupDefinition
            , IReadOnlyCollection<IMethodParameterDefinition> parameters
            , ushort axisId
            , ushort indexer)
        {
            // The diagnosis address combines the axis, the XML diagnosis id and the instance
            // index, so each instance of the same diagnosis gets its own address.
            IDiagnosisAddress address = new EngpXmlDiagnosisAddress(axisId, xmlDefinition.Id, indexer);
            IList<IPropertyDefinitionAttribute> attributes = new List<IPropertyDefinitionAttribute>();
            // Attributes are added only for the data that is present, so a definition may carry
            // any subset of them.
            if (toolGroupDefinition != null)
            {
                attributes.Add(new ToolGroupDefinitionAttribute(toolGroupDefinition));
            }
            if (parameters != null)
            {
                attributes.Add(new DiagnosisOutputParameterDefinitionsAttribute(parameters));
            }
            // A data id of 0 means no log-settings parameter; a non-zero id becomes a parameter
            // address on the same axis and instance index as the diagnosis.
            if (xmlDefinition.DataIdDiagLogSettings != 0)
            {
                attributes.Add(new DiagnosisLogSettingsParameterAddressDefinitionAttribute(CreateParameterAddress(axisId
                    , xmlDefinition.DataIdDiagLogSettings, indexer, null)));
            }
            if (xmlDefinition.DataIdErrorReaction != 0)
            {
                attributes.Add(new ErrorReactionParameterAddressDefinitionAttribute(CreateParameterAddress(axisId
                    , xmlDefinition.DataIdErrorReaction, indexer, null)));
            }

            // Name and description start from the XML default text, and each language's
            // translation is then appended to the same builder.
            StringBuilder resultingName = new StringBuilder(xmlDefinition.Name);
            StringBuilder resultingDescription = new StringBuilder(xmlDefinition.Description);
            if (translationItems != null)
            {
                foreach (IGrouping<string, IEnumerable<DiagnosisTranslationItem>> grouping in translationItems)
                {
                    // Only the first translation item of the first entry per language is used; a
                    // missing item passes null name and description to the append helper.
                    var translationItem = grouping.FirstOrDefault()?.FirstOrDefault();
                    resultingName.AppendTranslationToBuilder(grouping.Key, translationItem?.Name);
                    resultingDescription.AppendTranslationToBuilder(grouping.Key, translationItem?.Description);
                }
            }
            // The troubleshooting attribute is attached only when ParseRemedyItems returns a list.
            List<Commissioning.Common.Interfaces.Types.LocalizedString> parsedRemedyItems = ParseRemedyItems(diagnosisRemedyTranslationItems);
            if (parsedRemedyItems != null)
            {
                attributes.Add(new TroubleShootingDefinitionAttribute(parsedRemedyItems));
            }
            return new DiagnosisDefinition(address, resultingName.ToString(), resultingDescription.ToString(), componentAddress, attributes);
        }
        
        /// <summary>
        /// Converts the cleaned text using the number base in the pair's key; when conversion fails
        /// or yields null the caller's previous value is returned unchanged, otherwise the parsed
        /// value replaces it.
        /// </summary>
        internal static object ParseValue(IDataTypeDefinition typeDefinition, KeyValuePair<NumberType, string> defaultValueString, object oldValue)
        {
            if (!StringTryParseTo(typeDefinition, defaultValueString.Value, defaultValueString.Key, out object defaultValue))
            {
                return oldValue;
            }
            if (defaultValue != null)
            {
                oldValue = defaultValue;
            }
            return oldValue;
        }
        
        /// <summary>
        /// Builds the component path "/axis/component[index]", for example "/Axis1/Motor[2]", and
        /// appends a translated path for each language whose CSV has an entry under "C" plus the
        /// component id.
        /// </summary>
        private IComponentAddress GetOrCreateComponentAddress(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters
            , IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary
            , ComponentDefinition componentDefinition
            , ushort axisId
            , string axisName
            , ushort indexer)
        {
            var addressPath = new StringBuilder(string.Format("/{0}/{1}[{2}]", axisName, componentDefinition.Name, indexer));
            var translationItems = translationCsvInterpreters?.ToLookup(x => x.Language, y => y.ComponentTranslations[string.Format("C{0}", componentDefinition.Id)]);
            if (translationItems != null)
            {
                foreach (IGrouping<string, IEnumerable<ComponentTranslationItem>> item in translationItems)
                {
                    ComponentTranslationItem componentTranslationItem = item.FirstOrDefault()?.FirstOrDefault();
                    // Languages without a component translation item add nothing, leaving the
                    // default path text for them.
                    if (componentTranslationItem != null)
                    {
                        addressPath.AppendTranslationToBuilder(item.Key, string.Format("/{0}/{1}[{2}]", axisName, componentTranslationItem.Name, indexer));
                    }
                }
            }
            EngpXmlComponentAddress componentAddress = new EngpXmlComponentAddress(addressPath.ToString(), axisId, componentDefinition.Id, indexer);
            // If an equal address is already stored, that stored instance is returned instead of
            // the new one, so all definitions for the same component share one address object.
            if (!componentAddressDictionary.ContainsKey(componentAddress))
            {
                componentAddressDictionary.Add(componentAddress, componentAddress);
            }
            return componentAddressDictionary[componentAddress];
        }

        /// <summary>
        /// Returns the enum entries allowed by the limitation: a value range, an explicit value
        /// list, or every entry when no known limitation is given.
        /// </summary>
        private IEnumerable<EnumEntry> GetValidEnumEntries(Limitation limitation, IEnumDataTypeDefinition enumDefinition)
        {
            List<EnumEntry> validEnumEntries = new List<EnumEntry>();
            switch (limitation?.Item)
            {
                case LimitationLimitValueArea areaLimit:
                    // The range starts as the full span of entry indices, so a missing or
                    // unmatched bound leaves that side unrestricted.
                    BigInteger minEnumIndex = enumDefinition.EnumEntries.Min(x => x.Index);
                    BigInteger maxEnumIndex = enumDefinition.EnumEntries.Max(x => x.Index);
                    if (areaLimit.MinValue != null)
                    {
                        // A bound is matched against the default name of each entry and at most
                        // one entry may carry that name; for indices 0 to 5 with MinValue naming
                        // index 2 and an unmatched MaxValue, entries 2 to 5 are kept.
                        var matchingEnumEntry = enumDefinition.EnumEntries.SingleOrDefault(x => x.Name.DefaultValue.Equals(areaLimit.MinValue));
                        if (matchingEnumEntry != null)
                        {
                            minEnumIndex = matchingEnumEntry.Index;
                        }
                    }
                    if (areaLimit.MaxValue != null)
                    {
                        var matchingEnumEntry = enumDefinition.EnumEntries.SingleOrDefault(x => x.Name.DefaultValue.Equals(areaLimit.MaxValue));
                        if (matchingEnumEntry != null)
                        {
                            maxEnumIndex = matchingEnumEntry.Index;
                        }
                    }
                    // Entries are tested by index, not by position, so gaps in the index numbering
                    // are simply skipped.
                    foreach (var enumEntry in enumDefinition.EnumEntries)
                    {
                        if (enumEntry.Index <= maxEnumIndex && enumEntry.Index >= minEnumIndex)
                        {
                            validEnumEntries.Add(enumEntry);
                        }
                    }
                    break;
                // A value list keeps the matching entries in list order; names that match no entry
                // are skipped, and a name listed twice adds its entry twice.
                case LimitationLimitEnumValueList enumValueList:
                    if (enumValueList.ValidEnumValue != null)
                    {
                        foreach (var validEnumValue in enumValueList.ValidEnumValue)
                        {
                            var validEnumEntry = enumDefinition.EnumEntries.FirstOrDefault(x => Equals(x.Name.DefaultValue, validEnumValue.Name));
                            if (validEnumEntry != null)
                            {
                                validEnumEntries.Add(validEnumEntry);
                            }
                        }
                    }
                    break;
                // A null limitation or any other limitation type leaves every enum entry valid.
                default:
                    foreach (var enumEntry in enumDefinition.EnumEntries)
                    {
                        validEnumEntries.Add(enumEntry);
                    }
                    break;
            }
            return validEnumEntries;
        }

        /// <summary>
        /// Returns the number of instances and, through firstIndex, the starting index; anything
        /// but a linear instance definition means one instance at index 0.
        /// </summary>
        private static ushort ComponentCount(object item, out ushort firstIndex)
        {
            ushort componentCount = 1;
            firstIndex = 0;
            if (!(item is InstanceDefinitionInstanceIndexLinear instanceDefinitionInstanceIndexLinear))
            {
                return componentCount;
            }
            componentCount = (ushort)instanceDefinitionInstanceIndexLinear.NumberOfInstances;
            // Without a specified FirstIndex a linear definition starts counting at 0.
            if (instanceDefinitionInstanceIndexLinear.FirstIndexSpecified)
            {
                firstIndex = (ushort)instanceDefinitionInstanceIndexLinear.FirstIndex;
            }
            return componentCount;
        }

        /// <summary>
        /// Maps device XML data type names to CLR types; the BITnn names share the unsigned integer
        /// type of the same width, CHAR maps to string, and any unknown name or null falls back to
        /// EnumEntry.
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
        #region Static Helpers
        /// <summary>
        /// Turns a raw default-value string into a number base and digits-only text; null input
        /// gives decimal with null text.
        /// </summary>
        internal static KeyValuePair<NumberType, string> StringCleanup(string input)
        {
            if (input == null)
            {
                return new KeyValuePair<NumberType, string>(NumberType.Decimal, null);
            }
            input = input.Trim();
            // for default value which starts with 0x is hexadecimal.
            if (input.ToLower().StartsWith(@"0x"))
            {
                // After removing the prefix only hex digits and dots remain, so " 0x1F_A " becomes
                // "1FA".
                input = input.Substring(2);
                return new KeyValuePair<NumberType, string>(NumberType.Hexadecimal, Regex.Replace(input, @"[^.0-9A-Fa-f]", string.Empty));
            }
            else
                return new KeyValuePair<NumberType, string>(NumberType.Decimal, Regex.Replace(input, @"[^-.0-9eE]", string.Empty));
        }
        #endregion
    }
}
