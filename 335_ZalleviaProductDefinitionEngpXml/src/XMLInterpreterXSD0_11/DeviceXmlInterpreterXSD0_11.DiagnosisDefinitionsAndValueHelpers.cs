/*
 * Turns XML diagnosis definitions into diagnosis definition objects for a device component, and
 * holds helpers for value parsing, type mapping, enum limits and component addresses.
 * GetDiagnosisDefinitions expands one diagnosis instance into one definition per component index,
 * taken from an explicit index list or a linear range. For each index it gets a shared component
 * address from GetOrCreateComponentAddress and builds the definition in GetDiagnosisDefinition
 * from the per-language translations and remedy data. The caller's component address dictionary is
 * filled as addresses are created, so later lookups with an equal address return the instance
 * stored first.
 */
using System;

#region Usings

using System.Text;
using System.Collections.Generic;
using System.Linq;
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
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.Commissioning.Common.Types;

#endregion

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_11
{
    // ReSharper disable once InconsistentNaming
    public partial class DeviceXmlInterpreterXSD0_11 : DeviceXmlInterpreter
    {
        #region Diagnosis/Alarm

        private IEnumerable<IDiagnosisDefinition> GetDiagnosisDefinitions(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IReadOnlyList<IDiagnosisInformationJsonInterpretationResult> diagnosisRemedyJsonInterpreters, IDictionary<Zallevia.ProductDefinition.Interfaces.Addresses.IComponentAddress, Zallevia.ProductDefinition.Interfaces.Addresses.IComponentAddress> componentAddressDictionary, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider, ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition xmlDefinition, DiagnosisInstance diagnosisInstance, ComponentDefinition xmlComponentDefinition, ushort axisId, string axisName)
        {
            // Groups the translation results by language; each entry is the translation stored
            // under "D" plus the diagnosis Id, so Id 17 reads key "D17". If no translation list is
            // given, the lookup is null.
            var translationLookup = translationCsvInterpreters?.ToLookup(x => x.Language, y => y.DiagnosisTranslations[$"D{xmlDefinition.Id}"]);
            var diagnosisRemedyLookup = diagnosisRemedyJsonInterpreters?.ToLookup(x => x.Language, y => y.DiagnosisInformationTranslations[$"D{xmlDefinition.Id}"]);

            // Regroups by language, keeping only the info items of the first translation for each
            // language; these feed the input/output parameter definitions that every instance
            // shares.
            var parameters = GetInputOutputParameters(translationLookup?.ToLookup(x => x.Key, x => x.FirstOrDefault()?.FirstOrDefault()?.DiagnosisInfoTranslationItems), engpXmlInterpretedObjectProvider, xmlDefinition.ArgumentList?.InputOutputDataDefinition);

            var toolgroup = engpXmlInterpretedObjectProvider.GetToolGroupDefinition(diagnosisInstance.ToolGroupId);
            var diagnosisList = new List<IDiagnosisDefinition>();



            // A selective instance definition lists its valid indices one by one, so only those
            // indices produce diagnoses.
            if (diagnosisInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective instanceDefinition)
            {
                var allIndizes = instanceDefinition.ValidIndex?.Select(indexDefinition => (ushort)indexDefinition.Index).ToList();
                // Without a ValidIndex list, the result is empty and no component address is
                // created.
                if (allIndizes == null) return diagnosisList;


                foreach (var indexer in allIndizes)
                {
                    var componentAddress = GetOrCreateComponentAddress(translationCsvInterpreters, componentAddressDictionary, xmlComponentDefinition, axisId, axisName, indexer);
                    diagnosisList.Add(GetDiagnosisDefinition(translationLookup, diagnosisRemedyLookup, componentAddress, xmlDefinition, toolgroup, parameters, axisId, indexer));
                }
            }
            else
            {
                // Any other instance item, including none, goes through ComponentCount, which
                // gives one instance at index 0 unless a linear definition sets the range.
                var count = ComponentCount(diagnosisInstance.InstanceDefinition?.Item, out var firstIndex);

                // The second condition ends the loop if the ushort counter wraps. With firstIndex
                // 65535 and count 2, index 65535 is processed, the counter becomes 0, and 0 >=
                // 65535 fails. A count of 0 produces no definitions.
                for (ushort indexer = firstIndex; indexer < firstIndex + count && indexer >= firstIndex; indexer++)
                {
                    var componentAddress = GetOrCreateComponentAddress(translationCsvInterpreters, componentAddressDictionary, xmlComponentDefinition, axisId, axisName, indexer);
                    diagnosisList.Add(GetDiagnosisDefinition(translationLookup, diagnosisRemedyLookup, componentAddress, xmlDefinition, toolgroup, parameters, axisId, indexer));
                }
            }

            return diagnosisList;
        }

        /// <summary>
        /// Builds one diagnosis instance. Its address combines axis, diagnosis Id and index. The
        /// optional attributes are added only when their source is present: tool group, output
        /// parameters, log-settings and error-reaction parameter addresses, and troubleshooting.
        /// The name and description carry the translations for each language.
        /// </summary>
        private IDiagnosisDefinition GetDiagnosisDefinition(ILookup<string, IEnumerable<DiagnosisTranslationItem>> translationItems,
            ILookup<string, IEnumerable<DiagnosisInformationTranslationItem>> diagnosisRemedyTranslationItems,
            Zallevia.ProductDefinition.Interfaces.Addresses.IComponentAddress componentAddress, ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition xmlDefinition, IToolGroupDefinition toolGroupDefinition, IReadOnlyCollection<IMethodParameterDefinition> parameters, ushort axisId, ushort indexer)
        {
            // The index is part of the address, so instances of the same diagnosis on different
            // components stay distinct.
            var diagnosisAddress = new EngpXmlDiagnosisAddress(axisId, xmlDefinition.Id, indexer);
            var list = new List<IPropertyDefinitionAttribute>();

            if (toolGroupDefinition != null)
            {
                list.Add(new ToolGroupDefinitionAttribute(toolGroupDefinition));
            }

            if (parameters != null)
            {
                list.Add(new DiagnosisOutputParameterDefinitionsAttribute(parameters));
            }

            // A data Id of 0 means no log-settings parameter is defined. Otherwise the parameter
            // address uses the same axis and index as the diagnosis.
            if (xmlDefinition.DataIdDiagLogSettings != 0)
            {
                list.Add(new DiagnosisLogSettingsParameterAddressDefinitionAttribute(CreateParameterAddress(axisId, xmlDefinition.DataIdDiagLogSettings, indexer)));
            }

            if (xmlDefinition.DataIdErrorReaction != 0)
            {
                list.Add(new ErrorReactionParameterAddressDefinitionAttribute(CreateParameterAddress(axisId, xmlDefinition.DataIdErrorReaction, indexer)));
            }

            // The XML name and description are the default texts; the loop below appends each
            // language's translation to them.
            var rawDiagnosisName = new StringBuilder(xmlDefinition.Name);
            var rawDiagnosisDescription = new StringBuilder(xmlDefinition.Description);

            foreach (var translationItem in translationItems)
            {
                // Only the first translation item for each language is used; a missing name or
                // description is passed on as null.
                var transItem = translationItem.FirstOrDefault()?.FirstOrDefault();
                rawDiagnosisName.AppendTranslationToBuilder(translationItem.Key, transItem?.Name);
                rawDiagnosisDescription.AppendTranslationToBuilder(translationItem.Key, transItem?.Description);
            }

            var diagnosisRemedy = ParseRemedyItems(diagnosisRemedyTranslationItems);

            // The troubleshooting attribute is added only when remedy parsing returns a result.
            if (diagnosisRemedy != null)
            {
                list.Add(new TroubleShootingDefinitionAttribute(diagnosisRemedy));
            }

            return new DiagnosisDefinition(diagnosisAddress, rawDiagnosisName.ToString(), rawDiagnosisDescription.ToString(), componentAddress, list);
        }

        #endregion

        /// <summary>
        /// Returns the parsed value only when StringTryParseTo succeeds and gives a non-null
        /// result; otherwise oldValue is returned unchanged. The key of defaultValueString tells
        /// the parser whether the text is decimal or hexadecimal, as produced by StringCleanup.
        /// </summary>
        private static object ParseValue(IDataTypeDefinition typeDefinition, KeyValuePair<NumberType, string> defaultValueString, object oldValue)
        {
            if (!StringTryParseTo(typeDefinition, defaultValueString.Value, defaultValueString.Key, out var value))
            {
                return oldValue;
            }

            if (value != null)
            {
                oldValue = value;
            }

            return oldValue;
        }

        /// <summary>
        /// Without a linear instance definition the result is one instance starting at index 0.
        /// With one, the count is NumberOfInstances cast to ushort, and the first index stays 0
        /// unless FirstIndexSpecified is set.
        /// </summary>
        private static ushort ComponentCount(object item, out ushort firstIndex)
        {
            ushort count = 1;
            firstIndex = 0;
            if (item is InstanceDefinitionInstanceIndexLinear instanceDefinition)
            {
                count = (ushort)instanceDefinition.NumberOfInstances;
                if (instanceDefinition.FirstIndexSpecified)
                {
                    firstIndex = (ushort)instanceDefinition.FirstIndex;
                }
            }

            return count;
        }

        /// <summary>
        /// Maps device XML type names to CLR types. The match is case-sensitive. BITnn names map to
        /// the same unsigned types as UINTnn, and CHAR maps to string. Any other name, including
        /// null, is treated as an enumeration and returns EnumEntry.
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

            }

            return typeof(EnumEntry);
        }

        private Zallevia.ProductDefinition.Interfaces.Addresses.IComponentAddress GetOrCreateComponentAddress(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<Zallevia.ProductDefinition.Interfaces.Addresses.IComponentAddress, Zallevia.ProductDefinition.Interfaces.Addresses.IComponentAddress> componentAddressDictionary,
            ComponentDefinition componentDefinition, ushort axisId, string axisName, ushort indexer)
        {
            // The default path has the form "/axis/component[index]", for example "/X1/Motor[2]".
            // Each language then appends the same path built from its translated component name.
            var builder = new StringBuilder($"/{axisName}/{componentDefinition.Name}[{indexer}]");
            // Component translations are keyed by "C" plus the component Id; without translation
            // results no translated paths are added.
            var translationLookup = translationCsvInterpreters
                ?.ToLookup(x => x.Language, y => y.ComponentTranslations[$"C{componentDefinition.Id}"]);

            if (translationLookup != null)
            {
                foreach (var translationItem in translationLookup)
                {
                    var nameItem = translationItem.FirstOrDefault()?.FirstOrDefault();
                    if (nameItem != null)
                    {
                        builder.AppendTranslationToBuilder(translationItem.Key,
                            $"/{axisName}/{nameItem.Name}[{indexer}]");
                    }
                }
            }

            var componentAddress =
                new EngpXmlComponentAddress(builder.ToString(), axisId, componentDefinition.Id, indexer);

            // The dictionary maps each address to itself and serves as a pool. An address equal to
            // one already stored, by the equality of the address type, is not added again, and the
            // stored instance is returned, so all diagnoses on one component share one address
            // object.
            if (!componentAddressDictionary.ContainsKey(componentAddress))
            {
                componentAddressDictionary.Add(componentAddress, componentAddress);
            }

            return componentAddressDictionary[componentAddress];
        }

        /// <summary>
        /// Returns the enum entries a limitation allows. A value area selects an inclusive range of
        /// indices, an enum value list selects named entries, and no recognised limitation allows
        /// every entry.
        /// </summary>
        private IEnumerable<EnumEntry> GetValidEnumEntries(Limitation limitation, IEnumDataTypeDefinition enumDefinition)
        {
            var validEnumEntries = new List<EnumEntry>();

            if (limitation?.Item is LimitationLimitValueArea valueArea)
            {
                // The range bounds start at the smallest and largest index in the enumeration, so
                // a bound that is missing or does not match a name leaves that side open.
                var min = enumDefinition.EnumEntries.Min(x => x.Index);
                var max = enumDefinition.EnumEntries.Max(x => x.Index);
                if (valueArea.MinValue != null)
                {
                    // Bounds are matched against the entries' default names. SingleOrDefault
                    // throws if two entries share the bound's name.
                    var minEnumEntry = enumDefinition.EnumEntries.SingleOrDefault(x => x.Name.DefaultValue.Equals(valueArea.MinValue));
                    if (minEnumEntry != null)
                    {
                        min = minEnumEntry.Index;
                    }
                }

                if (valueArea.MaxValue != null)
                {
                    var maxEnumEntry = enumDefinition.EnumEntries.SingleOrDefault(x => x.Name.DefaultValue.Equals(valueArea.MaxValue));
                    if (maxEnumEntry != null)
                    {
                        max = maxEnumEntry.Index;
                    }
                }

                foreach (var validEnumEntry in enumDefinition.EnumEntries)
                {
                    // Both bounds are inclusive and compare indices, not list positions. With min
                    // at index 2 and max at index 4, entries 2, 3 and 4 are kept.
                    if (validEnumEntry.Index >= min && validEnumEntry.Index <= max)
                    {
                        validEnumEntries.Add(validEnumEntry);
                    }
                }
            }
            else if (limitation?.Item is LimitationLimitEnumValueList enumValue)
            {
                if (enumValue.ValidEnumValue != null)
                {
                    foreach (var validEnumValue in enumValue.ValidEnumValue)
                    {
                        // The result follows the order of the valid value list. Names with no
                        // matching entry are skipped, and a name listed twice adds its entry
                        // twice.
                        var validEnumEntry =
                            enumDefinition.EnumEntries.FirstOrDefault(x => Equals(x.Name.DefaultValue, validEnumValue.Name));
                        if (validEnumEntry != null)
                        {
                            validEnumEntries.Add(validEnumEntry);
                        }
                    }
                }
            }
            else
            {
                foreach (var validEnumEntry in enumDefinition.EnumEntries)
                {
                    validEnumEntries.Add(validEnumEntry);
                }
            }

            return validEnumEntries;
        }

        /// <summary>
        /// Splits a numeric string into its number base and the characters a parser can use. Null
        /// input gives Decimal with a null string.
        /// </summary>
        private static KeyValuePair<NumberType, string> StringCleanup(string input)
        {
            if (input == null)
            {
                return new KeyValuePair<NumberType, string>(NumberType.Decimal, null);
            }

            input = input.Trim();
            // The prefix check ignores case, so "0X" is treated as hexadecimal too. After the
            // prefix is removed, only hex digits and dots remain, so " 0x1F_A0 " becomes "1FA0".
            if (input.ToLower().StartsWith("0x"))
            {
                return new KeyValuePair<NumberType, string>(NumberType.Hexadecimal,
                    Regex.Replace(input.Substring(2), "[^.0-9A-Fa-f]", string.Empty));
            }

            // Decimal text keeps only digits, minus signs, dots and exponent letters; for example
            // "1,000.5 mm" becomes "1000.5" and "1 000" becomes "1000".
            return new KeyValuePair<NumberType, string>(NumberType.Decimal,
                Regex.Replace(input, "[^-.0-9eE]", string.Empty));
        }
    }
}
