/*
 * Turns XML diagnosis definitions into one diagnosis definition per component instance, and
 * supplies helpers that turn XML limits and value strings into typed values.
 * GetDiagnosisDefinitions builds per-language translation lookups and one shared parameter list,
 * then picks the instance indices: either an explicit list of valid indices or a linear range from
 * ComponentCount. For each index it fetches a component address from the caller's dictionary,
 * which is shared across calls, and hands everything to GetDiagnosisDefinition. The other helpers
 * filter enum entries by limits, clean and parse numeric strings through StringCleanup and
 * ParseValue, and map XML data type names to CLR types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter.Interfaces;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterCurrent
{
    public partial class DeviceXmlInterpreterCurrent : DeviceXmlInterpreter
    {
        /// <summary>
        /// Gets the Diagnosis Definitions by axis index.
        /// </summary>
        /// <param name="translationCsvInterpreters">The translation CSV interpreters.</param>
        /// <param name="diagnosisRemedyJsonInterpreters">The diagnosis remedy JSON interpreters.</param>
        /// <param name="componentAddressDictionary">The component address dictionary.</param>
        /// <param name="engpXmlInterpretedObjectProvider">The XML product definition provider.</param>
        /// <param name="xmlDiagnosisDefinition">The XML diagnosis definition.</param>
        /// <param name="xmlDiagnosisInstance">The XML diagnosis instance.</param>
        /// <param name="xmlComponentDefinition">The XML component definition.</param>
        /// <param name="axisId">The axis identifier.</param>
        /// <param name="axisName">The axis name.</param>
        /// <returns>The list of Diagnosis Definitions</returns>
        private IEnumerable<IDiagnosisDefinition> GetDiagnosisDefinitions(
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IReadOnlyList<IDiagnosisInformationJsonInterpretationResult> diagnosisRemedyJsonInterpreters,
            IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition xmlDiagnosisDefinition,
            DiagnosisInstance xmlDiagnosisInstance,
            ComponentDefinition xmlComponentDefinition,
            ushort axisId,
            string axisName)
        {
            // Groups each interpreter's entry for key "D" plus the diagnosis Id by language, so
            // one language can hold results from several interpreters. This is null when no
            // interpreters are passed.
            var translationItems = translationCsvInterpreters
                ?.ToLookup(x => x.Language, y => y.DiagnosisTranslations[$"D{xmlDiagnosisDefinition.Id}"]);

            // Builds the remedy texts the same way, keyed by the same "D" plus Id key.
            // ParseRemedyItems turns them into the troubleshooting attribute later.
            var diagnosisRemedyTranslationItems = diagnosisRemedyJsonInterpreters
                ?.ToLookup(x => x.Language, y => y.DiagnosisInformationTranslations[$"D{xmlDiagnosisDefinition.Id}"]);

            // Re-keys the translations by language, keeping only the first interpreter's first
            // item's DiagnosisInfoTranslationItems per language. The parameter list is built once
            // here and shared by every instance created below.
            var parameters = GetInputOutputParameters(translationItems?.ToLookup(x => x.Key, x => x.FirstOrDefault()?.FirstOrDefault()?.DiagnosisInfoTranslationItems), engpXmlInterpretedObjectProvider, xmlDiagnosisDefinition.ArgumentList?.InputOutputDataDefinition, null);
            // The tool group is resolved once per diagnosis instance, and the same object is
            // attached to every indexed definition.
            var toolGroupDefinition = engpXmlInterpretedObjectProvider.GetToolGroupDefinition(xmlDiagnosisInstance.ToolGroupId);

            List<IDiagnosisDefinition> definitions = new List<IDiagnosisDefinition>();
            // An explicit list of valid indices takes precedence over the linear range handled in
            // the else branch.
            if (xmlDiagnosisInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective instanceIndexSelective)
            {
                var validIndicies = instanceIndexSelective.ValidIndex;
                // A selective definition with no index list yields an empty result rather than a
                // default single instance.
                if (validIndicies == null)
                {
                    return definitions;
                }

                foreach (var validIndex in validIndicies)
                {
                    // Each listed index gets its own component address, so indices 1 and 4 produce
                    // two separate definitions with addresses ending in "[1]" and "[4]".
                    var componentAddress = GetOrCreateComponentAddress(translationCsvInterpreters, componentAddressDictionary, xmlComponentDefinition, axisId, axisName, (ushort)validIndex.Index);
                    definitions.Add(this.GetDiagnosisDefinition(translationItems, diagnosisRemedyTranslationItems, componentAddress, xmlDiagnosisDefinition, toolGroupDefinition, parameters, axisId, (ushort)validIndex.Index));
                }
            }
            else
            {
                // A missing or non-linear instance definition gives one instance at index 0.
                var nrOfInstances = ComponentCount(xmlDiagnosisInstance.InstanceDefinition?.Item, out var firstIndex);
                // The sum is computed as an int, but i is a ushort and wraps after 65535. The i >=
                // firstIndex check stops the loop at that wrap. Example: firstIndex 65534 and
                // count 5 give indices 65534 and 65535, then i becomes 0 and the loop ends instead
                // of continuing.
                for (var i = firstIndex; i < firstIndex + nrOfInstances && i >= firstIndex; i++)
                {
                    var componentAddress = GetOrCreateComponentAddress(translationCsvInterpreters, componentAddressDictionary, xmlComponentDefinition, axisId, axisName, i);
                    definitions.Add(this.GetDiagnosisDefinition(translationItems, diagnosisRemedyTranslationItems, componentAddress, xmlDiagnosisDefinition, toolGroupDefinition, parameters, axisId, i));
                }
            }

            return definitions;
        }

        /// <summary>
        /// Gets the diagnosis definition.
        /// </summary>
        /// <param name="translationItems">The translation items.</param>
        /// <param name="diagnosisRemedyTranslationItems">The diagnosis remedy translation items.</param>
        /// <param name="componentAddress">The component address.</param>
        /// <param name="xmlDiagnosisDefinition">The XML diagnosis definition.</param>
        /// <param name="toolGroupDefinition">The tool group definition.</param>
        /// <param name="parameters">The method input/output parameters.</param>
        /// <param name="axisId">The axis identifier.</param>
        /// <param name="indexer">The component index of the diagnosis definition.</param>
        /// <returns>
        /// A full populated Diagnosis Definition
        /// </returns>
        private IDiagnosisDefinition GetDiagnosisDefinition(ILookup<string,IEnumerable<DiagnosisTranslationItem>> translationItems, ILookup<string, IEnumerable<DiagnosisInformationTranslationItem>> diagnosisRemedyTranslationItems, IComponentAddress componentAddress, ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition xmlDiagnosisDefinition, IToolGroupDefinition toolGroupDefinition, IReadOnlyCollection<IMethodParameterDefinition> parameters, ushort axisId, ushort indexer)
        {
            // The diagnosis address combines axis, diagnosis Id and instance index, so each
            // indexed instance of one diagnosis gets a distinct address.
            var diagnosisAddress = new EngpXmlDiagnosisAddress(axisId, xmlDiagnosisDefinition.Id, indexer);
            var propertyDefinitionAttributes = new List<IPropertyDefinitionAttribute>();

            // Each optional attribute is added only when its source exists, so the attribute list
            // can range from empty to all six kinds.
            if (toolGroupDefinition != null)
            {
                propertyDefinitionAttributes.Add(new ToolGroupDefinitionAttribute(toolGroupDefinition));
            }

            if (parameters != null)
            {
                propertyDefinitionAttributes.Add(new DiagnosisOutputParameterDefinitionsAttribute(parameters));
            }

            // A data Id of 0 means no log-settings parameter, so no address is created for it. The
            // error-reaction Id below follows the same rule.
            if (xmlDiagnosisDefinition.DataIdDiagLogSettings != 0)
            {
                propertyDefinitionAttributes.Add(new DiagnosisLogSettingsParameterAddressDefinitionAttribute(CreateParameterAddress(axisId, xmlDiagnosisDefinition.DataIdDiagLogSettings, indexer, null)));
            }

            if (xmlDiagnosisDefinition.DataIdErrorReaction != 0)
            {
                propertyDefinitionAttributes.Add(new ErrorReactionParameterAddressDefinitionAttribute(CreateParameterAddress(axisId, xmlDiagnosisDefinition.DataIdErrorReaction, indexer, null)));
            }

            // The XML name and description are the starting text. The translation for each
            // language is then appended through AppendTranslationToBuilder.
            var name = new StringBuilder(xmlDiagnosisDefinition.Name);
            var description = new StringBuilder(xmlDiagnosisDefinition.Description);

            foreach (var de in translationItems)
            {
                // Takes the first interpreter's first item for this language. If there is none, a
                // null text is passed on for that language.
                var translationItem = de.FirstOrDefault()?.FirstOrDefault();

                name.AppendTranslationToBuilder(de.Key, translationItem?.Name);

                description.AppendTranslationToBuilder(de.Key, translationItem?.Description);
            }

            // A null result means there are no remedy texts, and then no troubleshooting attribute
            // is attached.
            var remedyTranslationItems = ParseRemedyItems(diagnosisRemedyTranslationItems);

            if (remedyTranslationItems != null)
            {
                propertyDefinitionAttributes.Add(new TroubleShootingDefinitionAttribute(remedyTranslationItems));
            }

            return new DiagnosisDefinition(diagnosisAddress, name.ToString(), description.ToString(), componentAddress, propertyDefinitionAttributes);
        }

        /// <summary>
        /// Parses a value to the defined type.
        /// </summary>
        /// <param name="typeDefinition">The type definition.</param>
        /// <param name="defaultValueString">The default value string.</param>
        /// <param name="oldValue">The old value.</param>
        /// <returns></returns>
        internal static object ParseValue(IDataTypeDefinition typeDefinition, KeyValuePair<NumberType, string> defaultValueString, object oldValue)
        {
            // If parsing fails, the caller's fallback value is returned unchanged.
            if (!StringTryParseTo(typeDefinition, defaultValueString.Value, defaultValueString.Key, out var newValue))
            {
                return oldValue;
            }

            // A successful parse that yields null also keeps the fallback. GetValidNumericValues
            // passes null as the fallback, so every unparsable entry comes back as null.
            if (newValue != null)
            {
                oldValue = newValue;
            }

            return oldValue;
        }

        /// <summary>
        /// Gets the or create component address.
        /// </summary>
        /// <param name="translationCsvInterpreters">The translation CSV interpreters.</param>
        /// <param name="componentAddressDictionary">The component address dictionary.</param>
        /// <param name="componentDefinition">The component definition.</param>
        /// <param name="axisId">The axis identifier.</param>
        /// <param name="axisName">Name of the axis.</param>
        /// <param name="indexer">The indexer.</param>
        /// <returns>The new or already existing Component Address</returns>
        private IComponentAddress GetOrCreateComponentAddress(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary, ComponentDefinition componentDefinition, ushort axisId, string axisName, ushort indexer)
        {
            // Builds the default path from axis, component name and index; for example, axis "X",
            // component "Motor" and index 2 give "/X/Motor[2]".
            var baseComponentName = new StringBuilder($"/{axisName}/{componentDefinition.Name}[{indexer}]");
            // Translations are looked up under "C" plus the component Id and grouped by language,
            // like the diagnosis texts.
            var componentTranslationItems = translationCsvInterpreters?.ToLookup(x => x.Language, y => y.ComponentTranslations[$"C{componentDefinition.Id}"]);
            if (componentTranslationItems != null)
            {
                foreach (var componentTranslationItem in componentTranslationItems)
                {
                    // Languages without a translated item are skipped, so they add nothing to the
                    // name builder.
                    var componentTranslationItemResult = componentTranslationItem?.FirstOrDefault()?.FirstOrDefault();
                    if (componentTranslationItemResult != null)
                    {
                        // Translated names keep the same "/axis/name[index]" form, with only the
                        // component name part translated.
                        baseComponentName.AppendTranslationToBuilder(componentTranslationItem.Key, $"/{axisName}/{componentTranslationItemResult.Name}[{indexer}]");
                    }
                }
            }

            var componentAddress = new EngpXmlComponentAddress(baseComponentName.ToString(), axisId, componentDefinition.Id, indexer);

            // The dictionary is used as a set that returns the canonical instance. The first
            // address stored for an equal key is kept and later equal addresses are dropped.
            if (!componentAddressDictionary.ContainsKey(componentAddress))
            {
                componentAddressDictionary.Add(componentAddress, componentAddress);
            }

            // Returns the stored instance rather than the one just built, so all diagnoses of the
            // same component share one address object.
            return componentAddressDictionary[componentAddress];
        }

        /// <summary>
        /// Retrieve a list of valid Enum entries from the defintion under consideration of the limitation object.
        /// </summary>
        /// <param name="limitation">The limitation.</param>
        /// <param name="enumDefinition">The enum definition.</param>
        /// <returns>The list of valid Enum entries</returns>
        private IEnumerable<EnumEntry> GetValidEnumEntries(Limitation limitation, IEnumDataTypeDefinition enumDefinition)
        {
            var validEnumsEntries = new List<EnumEntry>();

            var limitValueArea = limitation?.LimitValueArea;
            var limitValueList = limitation?.LimitValueList;

            // A value range takes precedence over a value list. If a limitation has both, the list
            // is ignored.
            if (limitValueArea != null)
            {
                // Each range bound defaults to the lowest or highest index, so a bound that is
                // missing or does not match an entry leaves that side open.
                var minIndex = enumDefinition.EnumEntries.Min(x => x.Index);
                var maxIndex = enumDefinition.EnumEntries.Max(x => x.Index);

                if (limitValueArea.MinValue != null)
                {
                    // Bounds match on the entry's default name. SingleOrDefault throws if two
                    // entries share that name.
                    var minEntry = enumDefinition.EnumEntries.SingleOrDefault(x => x.Name.DefaultValue.Equals(limitValueArea.MinValue));
                    if (minEntry != null)
                    {
                        minIndex = minEntry.Index;
                    }
                }

                if (limitValueArea.MaxValue != null)
                {
                    var maxEntry = enumDefinition.EnumEntries.SingleOrDefault(x => x.Name.DefaultValue.Equals(limitValueArea.MaxValue));
                    if (maxEntry != null)
                    {
                        maxIndex = maxEntry.Index;
                    }
                }

                foreach (var entry in enumDefinition.EnumEntries)
                {
                    // The range is inclusive and based on indices. Example: indices 0 to 5 with
                    // MinValue matching index 2 and an unmatched MaxValue keep the entries with
                    // indices 2 to 5.
                    if (entry.Index >= minIndex && entry.Index <= maxIndex)
                    {
                        validEnumsEntries.Add(entry);
                    }
                }
            }
            else if (limitValueList != null)
            {
                // The result follows the order of the limit list. Names that match no entry are
                // skipped, and a name listed twice adds its entry twice.
                foreach (var validEnumValue in limitValueList)
                {
                    // The static Equals also handles a null default name or a null list value
                    // without throwing.
                    var enumValue = enumDefinition.EnumEntries.FirstOrDefault(x => Equals(x.Name.DefaultValue, validEnumValue.Value));
                    if (enumValue != null)
                    {
                        validEnumsEntries.Add(enumValue);
                    }
                }
            }
            else
            {
                // Without any limitation, every entry is valid.
                foreach (var enumValue in enumDefinition.EnumEntries)
                {
                    validEnumsEntries.Add(enumValue);
                }
            }

            return validEnumsEntries;
        }

        /// <summary>
        /// Get a list of valid values for a numeric definition
        /// </summary>
        /// <param name="limitationLimitValueList">The limitation limit value list.</param>
        /// <param name="dataTypeDefinition">the datatype definition</param>
        /// <returns>The list of valid values for a numeric definition</returns>
        private IEnumerable<object> GetValidNumericValues(LimitationValidValue[] limitationLimitValueList, IDataTypeDefinition dataTypeDefinition)
        {
            List<object> validValues = new List<object>();
            // No limit list means an empty result, not "all values".
            if (limitationLimitValueList == null)
            {
                return validValues;
            }

            foreach (var validValue in limitationLimitValueList)
            {
                // Each entry is cleaned into a number string with its base, then parsed with a
                // null fallback. Entries that cannot be parsed are dropped.
                var numericValue = ParseValue(dataTypeDefinition, StringCleanup(validValue.Value), null);
                if (numericValue != null)
                {
                    validValues.Add(numericValue);
                }
            }

            return validValues;
        }

        /// <summary>
        /// Gets the instance count.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="firstIndex">The first index.</param>
        /// <returns>The number of instances</returns>
        private static ushort ComponentCount(object item, out ushort firstIndex)
        {
            // Any item that is not a linear definition, including null, counts as a single
            // instance at index 0.
            ushort nrOfInstances = 1;
            firstIndex = 0;

            if (!(item is InstanceDefinitionInstanceIndexLinear instanceIndexLinear))
            {
                return nrOfInstances;
            }

            // NumberOfInstances is narrowed to ushort, which limits the count to 65535.
            nrOfInstances = (ushort)instanceIndexLinear.NumberOfInstances;

            // Without a specified first index, the range starts at 0. For example, 3 instances
            // give indices 0, 1 and 2.
            if (instanceIndexLinear.FirstIndexSpecified)
            {
                firstIndex = (ushort)instanceIndexLinear.FirstIndex;
            }

            return nrOfInstances;
        }

        /// <summary>
        /// Gets the type by required datatype.
        /// </summary>
        /// <param name="name">The type definition name.</param>
        /// <param name="byteSize">Size of the byte.</param>
        /// <param name="signed">if set to <c>true</c> [signed].</param>
        /// <returns>The type as defined</returns>
        private static Type GetTypeByDeviceXmlDataTypeRequirements(string name, uint byteSize, bool signed)
        {
            // The name checks are case-sensitive and run in order, so BOOL and CHAR are matched by
            // exact name before the size rules apply.
            if (name == "BOOL")
            {
                return typeof(bool);
            }

            if (name == "CHAR")
            {
                return typeof(string);
            }

            // Any name containing FLOAT maps by size: more than 4 bytes gives double, otherwise
            // float.
            if (name.Contains("FLOAT"))
            {
                return byteSize > 4 ? typeof(double) : typeof(float);
            }

            // Integer types are chosen by the smallest CLR type that fits the size. For example, 3
            // signed bytes give int and 8 unsigned bytes give ulong.
            if (signed)
            {
                if (byteSize > 4)
                {
                    return typeof(long);
                }

                if (byteSize > 2)
                {
                    return typeof(int);
                }

                // Sizes of 1 byte or less, including 0, fall through to sbyte, or to byte in the
                // unsigned branch.
                return byteSize > 1 ? typeof(short) : typeof(sbyte);
            }

            if (byteSize > 4)
            {
                return typeof(ulong);
            }

            if (byteSize > 2)
            {
                return typeof(uint);
            }

            return byteSize > 1 ? typeof(ushort) : typeof(byte);
        }

        /// <summary>
        /// Provides a KeyValuePair that contains the type of value (<see cref="NumberType"/>) in the input string and the cleaned up numeric string.
        /// </summary>
        /// <param name="input">The input string, that may contain a numeric value as a string.</param>
        /// <returns>A KeyValuePair&lt; NumberType, System.String&gt; that may contain a valid number as string, independently of the <see cref="NumberType"/>. It may return NULL, if the input string is NULL.</returns>
        internal static KeyValuePair<NumberType, string> StringCleanup(string input)
        {
            // A null input keeps a null value tagged as Decimal, and the parser receives that pair
            // as is.
            if (input == null)
            {
                return new KeyValuePair<NumberType, string>(NumberType.Decimal, null);
            }

            input = input.Trim();

            // The prefix check ignores case, so "0X1f" counts as hexadecimal as well.
            if (input.ToLower().StartsWith("0x"))
            {
                // Drops the prefix and every character that is not a hex digit or a dot. For
                // example, " 0x1F_FF " becomes "1FFF".
                return new KeyValuePair<NumberType, string>(NumberType.Hexadecimal, Regex.Replace(input.Substring(2), "[^.0-9A-Fa-f]", string.Empty));
            }

            // Keeps only digits, minus, dot and e or E. For example, "1,000.5 mm" becomes "1000.5"
            // and "1e+5" becomes "1e5", because plus signs are removed.
            return new KeyValuePair<NumberType, string>(NumberType.Decimal, Regex.Replace(input, "[^-.0-9eE]", string.Empty));
        }
    }
}
