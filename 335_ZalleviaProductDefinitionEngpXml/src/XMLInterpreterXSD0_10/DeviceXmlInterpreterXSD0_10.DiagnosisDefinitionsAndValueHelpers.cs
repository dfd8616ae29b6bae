/*
 * Turns the device XML's diagnosis entries into diagnosis definitions, one for each component
 * instance, each with its own address and component address and with attributes for tool group,
 * output parameters, log-settings and error-reaction parameters, and troubleshooting steps.
 * GetDiagnosisDefinitions resolves the translations and shared parameters once, then calls
 * GetOrCreateComponentAddress and GetDiagnosisDefinition for each instance index. The caller's
 * component address dictionary is shared state: equal component addresses resolve to the instance
 * stored first. The remaining static helpers map device data type names to .NET types, clean up
 * numeric strings, parse default values and filter enum entries by a limitation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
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
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using CommonInterfaces = Zallevia.ProductDefinition.Interfaces;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_10
{
    public partial class DeviceXmlInterpreterXSD0_10 : DeviceXmlInterpreter
    {
        #region Parse 0.8 and higher XML files

        /// <summary>
        /// Each instance index yields one definition. A selective instance definition uses its
        /// listed indices. Any other item uses ComponentCount: a linear range, or else the single
        /// index 0.
        /// </summary>
        private IEnumerable<CommonInterfaces.PropertyDefinitions.DiagnosisDefinition.IDiagnosisDefinition>
            GetDiagnosisDefinitions(
                IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
                IReadOnlyList<IDiagnosisInformationJsonInterpretationResult> diagnosisRemedyJsonInterpreters,
                IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
                EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
                ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition xmlDefinition, DiagnosisInstance diagnosisInstance,
                ComponentDefinition xmlComponentDefinition, ushort axisId, string axisName)
        {
            // Groups each language's diagnosis translation under the key "D" plus the diagnosis
            // id. When no translation interpreters are given, this is null, and the display name
            // then keeps only the XML name.
            var xmlDiagnosisDefinitionTranslationCsv = translationCsvInterpreters?.ToLookup(x => x.Language,
                y => y.DiagnosisTranslations[$"D{xmlDefinition.Id}"]);

            // Remedy translations are grouped by language under the same "D" key and become the
            // troubleshooting steps of each definition.
            var xmlDiagnosisDefinitionRemedyTranslation = diagnosisRemedyJsonInterpreters?.ToLookup(x => x.Language,
                y => y.DiagnosisInformationTranslations[$"D{xmlDefinition.Id}"]);

            // Computed once and shared by every instance. The lookup passes, per language, the
            // info items of that language's first translation entry.
            var parameters = GetInputOutputParameters(xmlDiagnosisDefinitionTranslationCsv?.ToLookup(x => x.Key,
                y => y.FirstOrDefault()?.FirstOrDefault()?.DiagnosisInfoTranslationItems), engpXmlInterpretedObjectProvider,
                xmlDefinition.ArgumentList?.InputOutputDataDefinition);

            // Also resolved once; it is null-checked later, so a missing tool group only drops the
            // attribute.
            var toolGroupDefinition = engpXmlInterpretedObjectProvider.GetToolGroupDefinition(diagnosisInstance.ToolGroupId);

            var diagnosisDefinitionCollection = new List<CommonInterfaces.PropertyDefinitions.DiagnosisDefinition.IDiagnosisDefinition>();

            // Create component instances
            if (diagnosisInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective
                instanceSelective)
            {
                var validIndices = instanceSelective.ValidIndex;
                // A selective definition with no index list yields an empty collection rather than
                // a fallback to index 0.
                if (validIndices == null) return diagnosisDefinitionCollection;

                foreach (var index in validIndices)
                {
                    var componentAddress = GetOrCreateComponentAddress(translationCsvInterpreters, componentAddressDictionary,
                        xmlComponentDefinition, axisId, axisName, (ushort)index.Index);
                    diagnosisDefinitionCollection.Add(GetDiagnosisDefinition(xmlDiagnosisDefinitionTranslationCsv,
                        xmlDiagnosisDefinitionRemedyTranslation,
                        componentAddress,
                        xmlDefinition, toolGroupDefinition, parameters, axisId, (ushort)index.Index));
                }
            }
            else
            {
                // Example: first index 65535 with two instances gives an int bound of 65537. After
                // index 65535 the ushort counter wraps to 0, which is below firstIndex, so the
                // loop ends after one definition.
                var componentCount = ComponentCount(diagnosisInstance.InstanceDefinition?.Item, out var firstIndex);
                // The bound is computed as int, so firstIndex + componentCount cannot overflow the
                // ushort loop variable. The loop variable wraps past 65535 and then stops the loop.
                for (var componentIndex = firstIndex; componentIndex < firstIndex + componentCount && componentIndex >= firstIndex; componentIndex++)
                {
                    var componentAddress = GetOrCreateComponentAddress(translationCsvInterpreters, componentAddressDictionary,
                        xmlComponentDefinition, axisId, axisName, componentIndex);
                    diagnosisDefinitionCollection.Add(GetDiagnosisDefinition(xmlDiagnosisDefinitionTranslationCsv,
                        xmlDiagnosisDefinitionRemedyTranslation,
                        componentAddress, xmlDefinition, toolGroupDefinition, parameters, axisId, componentIndex));
                }
            }

            return diagnosisDefinitionCollection;
        }

        /// <summary>
        /// The indexer takes part in the diagnosis address and in both parameter addresses, so each
        /// instance points at its own log-settings and error-reaction parameters.
        /// </summary>
        private CommonInterfaces.PropertyDefinitions.DiagnosisDefinition.IDiagnosisDefinition
            GetDiagnosisDefinition(ILookup<string, IEnumerable<DiagnosisTranslationItem>> translationItems,
            ILookup<string, IEnumerable<DiagnosisInformationTranslationItem>> diagnosisRemedyTranslationItems, 
            CommonInterfaces.Addresses.IComponentAddress componentAddress,
            ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition xmlDefinition, IToolGroupDefinition toolGroupDefinition,
            IReadOnlyCollection<CommonInterfaces.PropertyDefinitions.MethodParameterDefinition.IMethodParameterDefinition> parameters, 
            ushort axisId, ushort indexer)
        {
            // Create the address
            var diagnosisAddress = new EngpXmlDiagnosisAddress(axisId, xmlDefinition.Id, indexer);

            // Collect all required property definition attributes
            var attributes = new List<CommonInterfaces.PropertyDefinitions.AdditionalAttributes.IPropertyDefinitionAttribute>();
            // A null tool group or null parameter list simply leaves that attribute out.
            if (toolGroupDefinition != null)
            {
                attributes.Add(new ToolGroupDefinitionAttribute(toolGroupDefinition));
            }
            if (parameters != null)
            {
                attributes.Add(new DiagnosisOutputParameterDefinitionsAttribute(parameters));
            }
            // A data id of 0 means no such parameter, so no address attribute is created.
            if (xmlDefinition.DataIdDiagLogSettings != 0)
            {
                attributes.Add(new DiagnosisLogSettingsParameterAddressDefinitionAttribute(CreateParameterAddress(axisId,
                    xmlDefinition.DataIdDiagLogSettings, indexer)));
            }
            if (xmlDefinition.DataIdErrorReaction != 0)
            {
                attributes.Add(new ErrorReactionParameterAddressDefinitionAttribute(
                    CreateParameterAddress(axisId, xmlDefinition.DataIdErrorReaction, indexer)));
            }

            // The XML name is the base text, and each language's translated name is appended to
            // the same builder.
            var databaseDescription = new StringBuilder(xmlDefinition.Name);
            // Add translations to the display name
            if (translationItems != null)
            {
                foreach (var translationItem in translationItems)
                {
                    // The first item of the language's first translation entry supplies the name;
                    // a null item passes a null name to the helper.
                    var item0 = translationItem.FirstOrDefault()?.FirstOrDefault();
                    LocalizedStringHelper.AppendTranslationToBuilder(databaseDescription, translationItem.Key, item0?.Name);
                }
            }

            // A null result leaves out the troubleshooting attribute.
            var troubleShootingSteps = ParseRemedyItems(diagnosisRemedyTranslationItems);

            if (troubleShootingSteps != null)
            {
                attributes.Add(new TroubleShootingDefinitionAttribute(troubleShootingSteps));
            }
            // Create Definition
            return new DiagnosisDefinition(diagnosisAddress, databaseDescription.ToString(), null, componentAddress,
                attributes);
        }

        /// <summary>
        /// Returns oldValue unchanged when the parse fails or yields null, so a bad default string
        /// leaves the previous value in place.
        /// </summary>
        private static object ParseValue(IDataTypeDefinition typeDefinition,
            KeyValuePair<NumberType, string> defaultValueString, object oldValue)
        {
            if (!StringTryParseTo(typeDefinition, defaultValueString.Value, defaultValueString.Key,
                    out var resultValue)) return oldValue;

            if (resultValue != null) oldValue = resultValue;

            return oldValue;
        }

        /// <summary>
        /// Any item other than a linear definition, null included, counts as one instance at index
        /// 0. For a linear definition without a first index, indices start at 0; both values are
        /// cast to ushort.
        /// </summary>
        private static ushort ComponentCount(object item, out ushort firstIndex)
        {
            ushort count = 1;
            firstIndex = 0;

            if (!(item is InstanceDefinitionInstanceIndexLinear indexLinear)) return count;

            count = (ushort)indexLinear.NumberOfInstances;

            if (indexLinear.FirstIndexSpecified) firstIndex = (ushort)indexLinear.FirstIndex;

            return count;
        }

        /// <summary>
        /// BIT types map to the unsigned type of the same width, CHAR maps to string, and any name
        /// not listed, null included, is treated as an enum type.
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

        /// <summary>
        /// Example: axis "X", component "Brake", index 2 give the default display name
        /// "/X/Brake[2]". Each language with a translated component name adds its own path under
        /// that language's key.
        /// </summary>
        private CommonInterfaces.Addresses.IComponentAddress GetOrCreateComponentAddress(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary, ComponentDefinition componentDefinition, ushort axisId, string axisName, ushort indexer)
        {
            var displayName = new StringBuilder($"/{axisName}/{componentDefinition.Name}[{indexer}]");

            // This lookup is rebuilt on every call, once per instance, and uses the key "C" plus
            // the component id.
            var xmlComponentDefinitionTranslationCsv = translationCsvInterpreters?.ToLookup(x => x.Language,
                y => y.ComponentTranslations[$"C{componentDefinition.Id}"]);

            if (xmlComponentDefinitionTranslationCsv != null)
            {
                foreach (var translationItem in xmlComponentDefinitionTranslationCsv)
                {
                    var item0 = translationItem.FirstOrDefault()?.FirstOrDefault();
                    if (item0 != null)
                        LocalizedStringHelper.AppendTranslationToBuilder(displayName, translationItem.Key,
                            $"/{axisName}/{item0.Name}[{indexer}]");
                }
            }

            var componentAddress = new EngpXmlComponentAddress(displayName.ToString(), axisId, componentDefinition.Id, indexer);
            // Equal addresses collapse to the first stored instance, so all diagnoses of one
            // component on one axis share one address object, and later display names are
            // discarded.
            if (!componentAddressDictionary.ContainsKey(componentAddress))
                componentAddressDictionary.Add(componentAddress, componentAddress);
            return componentAddressDictionary[componentAddress];
        }
            
        /// <summary>
        /// Returns the subset of enum entries that a limitation allows; with no limitation, or an
        /// unknown limitation type, every entry is returned.
        /// </summary>
        private IEnumerable<EnumEntry> GetValidEnumEntries(Limitation limitation, IEnumDataTypeDefinition enumDefinition)
        {
            var retVal = new List<EnumEntry>();


            switch (limitation?.Item)
            {
                case LimitationLimitValueArea limitValueArea:
                {
                    // The bounds start as the lowest and highest index over all entries, so a
                    // missing or unmatched MinValue or MaxValue leaves that side open.
                    var min = enumDefinition.EnumEntries.Min(x => x.Index);
                    var max = enumDefinition.EnumEntries.Max(x => x.Index);

                    if (limitValueArea.MinValue != null)
                    {
                        // The match is on the entry's default name; SingleOrDefault throws if two
                        // entries share that name.
                        var minEntry =
                            enumDefinition.EnumEntries.SingleOrDefault(x =>
                                x.Name.DefaultValue.Equals(limitValueArea.MinValue));

                        if (minEntry != null) min = minEntry.Index;
                    }

                    if (limitValueArea.MaxValue != null)
                    {
                        var maxEntry =
                            enumDefinition.EnumEntries.SingleOrDefault(x =>
                                x.Name.DefaultValue.Equals(limitValueArea.MaxValue));

                        if (maxEntry != null) max = maxEntry.Index;
                    }

                    foreach (var entry in enumDefinition.EnumEntries)
                    {
                        // Both bounds are inclusive. Example: bounds 1 and 3 keep the entries with
                        // indices 1, 2 and 3.
                        if (min <= entry.Index && entry.Index <= max)
                            retVal.Add(entry);
                    }

                    break;
                }
                case LimitationLimitEnumValueList limitEnumValueList:
                {
                    if (limitEnumValueList.ValidEnumValue == null) break;

                    foreach (var validEnumValue in limitEnumValueList.ValidEnumValue)
                    {
                        // Names with no matching entry are skipped; a name listed twice adds the
                        // same entry twice.
                        var res = enumDefinition.EnumEntries.FirstOrDefault(x => Equals(x.Name.DefaultValue, validEnumValue.Name));
                        if (res != null) retVal.Add(res);
                    }

                    break;
                }
                default:
                {
                    retVal.AddRange(enumDefinition.EnumEntries);
                    break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Splits a raw number string into its base and its bare digits for the parser. Null gives
        /// Decimal with a null string.
        /// </summary>
        private static KeyValuePair<NumberType, string> StringCleanup(string input)
        {
            if (input == null) return new KeyValuePair<NumberType, string>(NumberType.Decimal, null);

            input = input.Trim();

            // We need to detect hexadecimal values here 
            if (input.ToLower().StartsWith("0x"))
            {
                // Drops the prefix and keeps only hex digits and dots. Example: "0x1F_A" gives
                // Hexadecimal "1FA".
                var cleanUp = Regex.Replace(input.Substring(2), "[^.0-9A-Fa-f]", string.Empty);
                return new KeyValuePair<NumberType, string>(NumberType.Hexadecimal, cleanUp);
            }
            else
            {
                // Keeps digits, sign, dot and exponent letters. Example: " 1,000.5 mm" gives
                // Decimal "1000.5".
                var cleanUp = Regex.Replace(input, "[^-.0-9eE]", string.Empty);
                return new KeyValuePair<NumberType, string>(NumberType.Decimal, cleanUp);
            }
        }

        #endregion Parse 0.8 and higher XML files
    }
}
