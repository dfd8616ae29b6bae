using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Text;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodParameterDefinition;
using Limitation = Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_15.Limitation;
using LimitationLimitValueArea = Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_15.LimitationLimitValueArea;
using LimitationValidValue = Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_15.LimitationValidValue;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_15
{
    /// <summary>
    /// Device XML interpreter for XML version 0.15.
    /// The XML cannot specify component instances; these are derived from the diagnosis instances in combination with tool groups.
    /// </summary>
    public partial class DeviceXmlInterpreterXSD0_15 : DeviceXmlInterpreter
    {
        /// <summary>
        /// Gets all diagnosis definitions from file metadata.
        /// </summary>
        /// <param name="translationCsvInterpreters">List of interpretation results from the translation.csv file.</param>
        /// <param name="diagnosisRemedyJsonInterpreters">List of interpretation results from the diagnosis jsons.</param>
        /// <param name="componentAddressDictionary">Dictionary of component instances and addresses for lookup or addition.</param>
        /// <param name="engpXmlInterpretedObjectProvider">Cache for entities that have already been interpreted as objects.</param>
        /// <param name="xmlDiagnosisDefinition">XML metadata object containing diagnosis definition.</param>
        /// <param name="xmlDiagnosisInstance">XML metadata object containing diagnosis instance.</param>
        /// <param name="xmlComponentDefinition">XML metadata object containing diagnosis component definition.</param>
        /// <param name="axisId">Numerical id of the axis.</param>
        /// <param name="axisName">Name of the axis.</param>
        /// <returns>Returns all diagnosis definitions from file metadata.</returns>
        private IEnumerable<IDiagnosisDefinition>
            GetDiagnosisDefinitions(
                IReadOnlyList<ITranslationCsvInterpretationResult>
                    translationCsvInterpreters,
                IReadOnlyList<IDiagnosisInformationJsonInterpretationResult>
                    diagnosisRemedyJsonInterpreters,
                IDictionary<IComponentAddress, IComponentAddress>
                    componentAddressDictionary,
                EngpXmlInterpretedObjectProvider
                    engpXmlInterpretedObjectProvider,
                ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition
                    xmlDiagnosisDefinition,
                DiagnosisInstance
                    xmlDiagnosisInstance,
                ComponentDefinition
                    xmlComponentDefinition,
                ushort
                    axisId,
                string
                    axisName)
        {
            // The indexer is applied to every language result, so each file must contain this
            // diagnosis key or the lookup fails for that dictionary type. The key is "D" followed
            // by the id, for example D42.
            var translationItems = translationCsvInterpreters?.ToLookup(
                x => x.Language,
                y => y.DiagnosisTranslations[
                    $"D{xmlDiagnosisDefinition.Id}"]);
            // The same key rule applies to the remedy JSON results; a null list leaves the lookup
            // null and no remedy attribute can be built from it.
            var diagnosisRemedyTranslationItems = diagnosisRemedyJsonInterpreters?.ToLookup(
                x => x.Language,
                y => y.DiagnosisInformationTranslations[$"D{xmlDiagnosisDefinition.Id}"]);

            // The parameters are built once and shared by every instance of this diagnosis. Only
            // the first translation per language is passed on.
            var parameters = GetInputOutputParameters(
                translationItems?.ToLookup(x => x.Key,
                    x => x.FirstOrDefault()?.FirstOrDefault()?.DiagnosisInfoTranslationItems),
                engpXmlInterpretedObjectProvider,
                xmlDiagnosisDefinition.ArgumentList?.InputOutputDataDefinition);

            // The tool group is resolved once and reused for every instance.
            var toolGroupDefinition = engpXmlInterpretedObjectProvider.GetToolGroupDefinition(xmlDiagnosisInstance.ToolGroupId);
            var diagnosisDefinitions = new List<IDiagnosisDefinition>();

            if (xmlDiagnosisInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective
                selectiveInstance)
            {
                var indices = selectiveInstance.ValidIndex;
                // A selective definition without an index list yields no diagnoses at all, unlike
                // a missing definition, which yields one.
                if (indices == null)
                {
                    return diagnosisDefinitions;
                }
                foreach (var index in indices)
                {
                    // The cast keeps only the low 16 bits of the index, so out-of-range indices
                    // can collide with other instances.
                    var indexer = (ushort) index.Index;
                    var componentAddress = GetOrCreateComponentAddress(
                        translationCsvInterpreters, componentAddressDictionary,
                        xmlComponentDefinition, axisId, axisName, indexer);
                    diagnosisDefinitions.Add(GetDiagnosisDefinition(
                        translationItems, diagnosisRemedyTranslationItems,
                        componentAddress,
                        xmlDiagnosisDefinition,
                        toolGroupDefinition, parameters,
                        axisId, indexer));
                }
            }
            else
            {
                //if instance definition doesn't exist or is linear, create all instances
                var numberOfInstances = ComponentCount(xmlDiagnosisInstance.InstanceDefinition?.Item, out var firstIndex);
                // The loop bound is computed as int, so firstIndex + numberOfInstances does not
                // wrap; with firstIndex 3 and 4 instances the indices are 3, 4, 5 and 6. If the
                // sum exceeds 65535, the loop stops once the ushort indexer wraps below firstIndex,
                // so the last index is 65535.
                for (var indexer = firstIndex; indexer < firstIndex + numberOfInstances && indexer >= firstIndex; indexer++)
                {
                    var componentAddress = GetOrCreateComponentAddress(
                        translationCsvInterpreters, componentAddressDictionary,
                        xmlComponentDefinition, axisId, axisName, indexer);

                    diagnosisDefinitions.Add(GetDiagnosisDefinition(
                        translationItems, diagnosisRemedyTranslationItems,
                        componentAddress,
                        xmlDiagnosisDefinition,
                        toolGroupDefinition, parameters,
                        axisId, indexer));
                }
            }

            return diagnosisDefinitions;
        }

        /// <summary>
        /// Gets diagnosis definition.
        /// </summary>
        /// <param name="translationItems">List of interpretation results from the translation.csv file.</param>
        /// <param name="diagnosisRemedyTranslationItems">List of interpretation results from the diagnosis jsons.</param>
        /// <param name="componentAddress">Component address of the diagnosis instance.</param>
        /// <param name="xmlDiagnosisDefinition">XML metadata object containing diagnosis definition.</param>
        /// <param name="toolGroupDefinition">Tool group definition of the diagnosis.</param>
        /// <param name="parameters">List of diagnosis parameter definitions.</param>
        /// <param name="axisId">Numerical id of the axis.</param>
        /// <param name="indexer">Indexer number of the axis.</param>
        /// <returns>Returns the diagnosis definition.</returns>
        private IDiagnosisDefinition GetDiagnosisDefinition(
            ILookup<string, IEnumerable<DiagnosisTranslationItem>> translationItems,
            ILookup<string, IEnumerable<DiagnosisInformationTranslationItem>> diagnosisRemedyTranslationItems,
            IComponentAddress componentAddress,
            ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition xmlDiagnosisDefinition,
            IToolGroupDefinition toolGroupDefinition,
            IReadOnlyCollection<IMethodParameterDefinition> parameters,
            ushort axisId,
            ushort indexer)
        {
            // Axis, diagnosis id and index together identify one instance, so indices that collide
            // after the cast produce equal addresses.
            var address = new EngpXmlDiagnosisAddress(axisId,
                xmlDiagnosisDefinition.Id, indexer);

            var attributesList = new List<IPropertyDefinitionAttribute>();

            if (toolGroupDefinition != null)
            {
                attributesList.Add(new ToolGroupDefinitionAttribute(
                    toolGroupDefinition));
            }

            if (parameters != null)
            {
                attributesList.Add(new DiagnosisOutputParameterDefinitionsAttribute(parameters));
            }
            
            // A data id of 0 means no log-settings parameter, so no attribute is added.
            if(xmlDiagnosisDefinition.DataIdDiagLogSettings != 0)
            {
                attributesList.Add(new DiagnosisLogSettingsParameterAddressDefinitionAttribute(
                        CreateParameterAddress(axisId, xmlDiagnosisDefinition.DataIdDiagLogSettings,
                            indexer)));
            }

            // A data id of 0 means no error-reaction parameter.
            if(xmlDiagnosisDefinition.DataIdErrorReaction != 0)
            {
                attributesList.Add(new ErrorReactionParameterAddressDefinitionAttribute(
                        CreateParameterAddress(axisId, xmlDiagnosisDefinition.DataIdErrorReaction,
                        indexer)));
            }

            // The XML text is the default, and each language's translation is appended to it. A
            // missing translation is passed on as null.
            var nameLocalized = new StringBuilder(xmlDiagnosisDefinition.Name);
            var descriptionLocalized = new StringBuilder(xmlDiagnosisDefinition.Description);

            if (translationItems != null)
            {
                foreach (var item in translationItems)
                {
                    var translation = item.FirstOrDefault()?.FirstOrDefault();
                    nameLocalized.AppendTranslationToBuilder(item.Key, translation?.Name);
                    descriptionLocalized.AppendTranslationToBuilder(item.Key,
                        translation?.Description);
                }
            }

            // The remedy attribute is added only when parsing returns a list.
            List<LocalizedString> remedyDescr = ParseRemedyItems(diagnosisRemedyTranslationItems);
            if (remedyDescr != null)
            {
                attributesList.Add(new TroubleShootingDefinitionAttribute(remedyDescr));
            }

            return new DiagnosisDefinition(address, nameLocalized.ToString(),
                descriptionLocalized.ToString(), componentAddress, attributesList);
        }

        /// <summary>
        /// Parses the input variant to the data type of the type definition and tries to set it to the value.
        /// </summary>
        /// <param name="typeDefinition">Definition of the data type.</param>
        /// <param name="defaultValueString">Default value string.</param>
        /// <param name="oldValue">Possbile old value of the target property.</param>
        /// <returns>Returns the parsed value.</returns>
        internal static object ParseValue(
            IDataTypeDefinition typeDefinition,
            KeyValuePair<NumberType, string> defaultValueString, object oldValue)
        {
            // Parse failure keeps the caller's value, and so does a successful parse that yields
            // null; only a non-null parsed value replaces it.
            if (!StringTryParseTo(typeDefinition, defaultValueString.Value, defaultValueString.Key,
                out var defaultValue))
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
        /// Creates a new or returns an existing component address.
        /// </summary>
        /// <param name="translationCsvInterpreters">List of interpretation results from the translation.csv file.</param>
        /// <param name="componentAddressDictionary">Dictionary of component instances and addresses for lookup or addition.</param>
        /// <param name="componentDefinition">XML metadata object containing component definition.</param>
        /// <param name="axisId">Numerical id of the axis.</param>
        /// <param name="axisName">Name of the axis.</param>
        /// <param name="indexer">Indexer of the component.</param>
        /// <returns>Returns the new or existing component address.</returns>
        private IComponentAddress GetOrCreateComponentAddress(
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
            ComponentDefinition componentDefinition, ushort axisId, string axisName, ushort indexer)
        {
            var nameBuilder = new StringBuilder($"/{axisName}/{componentDefinition.Name}[{indexer}]");
            if (translationCsvInterpreters != null)
            {
                // Every language file must contain the component key, "C" followed by the id, or
                // the indexer fails. The key is rebuilt on each call, even though it does not
                // depend on the index.
                var translationItems = translationCsvInterpreters.ToLookup(
                    x => x.Language,
                    y => y.ComponentTranslations[$"C{componentDefinition.Id}"]);

                foreach (var item in translationItems)
                {
                    var translation = item.FirstOrDefault()?.FirstOrDefault();
                    if (translation != null)
                    {
                        // The translated name keeps the same path form as the default,
                        // /axis/name[index], so only the component name is localized.
                        nameBuilder.AppendTranslationToBuilder(item.Key,
                            $"/{axisName}/{translation.Name}[{indexer}]");
                    }
                }
            }

            var componentAddress = new EngpXmlComponentAddress(nameBuilder.ToString(), axisId,
                componentDefinition.Id, indexer);
            // Lookup relies on the equality defined by EngpXmlComponentAddress; the names built
            // for each language only count if that equality compares them.
            if (!componentAddressDictionary.ContainsKey(componentAddress))
            {
                componentAddressDictionary.Add(componentAddress, componentAddress);
            }

            // The dictionary value is returned rather than the new object, so every diagnosis on
            // the same axis, component and index shares one address instance, and the first name
            // built for that key wins.
            return componentAddressDictionary[componentAddress];
        }

        /// <summary>
        /// Gets the valid enum entries of the limitation.
        /// </summary>
        /// <param name="limitation">The in XML defined limitation.</param>
        /// <param name="enumDataTypeDefinition">The enum data type definition that will be limited.</param>
        private IEnumerable<EnumEntry> GetValidEnumEntries(Limitation limitation,
            IEnumDataTypeDefinition enumDataTypeDefinition)
        {
            var entries = new List<EnumEntry>();
            var limitLimitValueArea = limitation?.LimitValueArea;
            var limitLimitValueList = limitation?.LimitValueList;

            // The area takes precedence; when it is present the value list is ignored.
            if (limitLimitValueArea != null)
            {
                // Min and Max throw on an enum with no entries, so an area limitation requires at
                // least one entry. Both bounds start at the full index range, so a missing or
                // unknown bound leaves that side open.
                var minValue = enumDataTypeDefinition.EnumEntries.Min(x => x.Index);
                var maxValue = enumDataTypeDefinition.EnumEntries.Max(x => x.Index);

                if (limitLimitValueArea.MinValue != null)
                {
                    // SingleOrDefault throws if two entries share the same default name; the list
                    // branch below uses FirstOrDefault and takes the first match.
                    var minValueEntry =
                        enumDataTypeDefinition.EnumEntries.SingleOrDefault(x =>
                            x.Name.DefaultValue.Equals(limitLimitValueArea.MinValue));

                    if (minValueEntry != null)
                    {
                        minValue = minValueEntry.Index;
                    }
                }

                if (limitLimitValueArea.MaxValue != null)
                {
                    var maxValueEntry =
                        enumDataTypeDefinition.EnumEntries.SingleOrDefault(x =>
                            x.Name.DefaultValue.Equals(limitLimitValueArea.MaxValue));

                    if (maxValueEntry != null)
                    {
                        maxValue = maxValueEntry.Index;
                    }
                }

                foreach (var item in enumDataTypeDefinition.EnumEntries)
                {
                    // The area is closed at both ends by index, not by position; with indices 0, 2
                    // and 5 and bounds named at 2 and 5, entries 2 and 5 are returned. If the min
                    // bound is above the max bound, nothing is returned.
                    if (item.Index >= minValue && item.Index <= maxValue)
                    {
                        entries.Add(item);
                    }
                }
            }
            else if (limitLimitValueList != null)
            {
                foreach (var validEnumValue in limitLimitValueList)
                {
                    var entry = enumDataTypeDefinition.EnumEntries
                        .FirstOrDefault(x =>
                            Equals(x.Name.DefaultValue, validEnumValue.Value));

                    // Names in the value list that match no entry are skipped, so an unknown name
                    // narrows the result instead of failing.
                    if (entry != null)
                    {
                        entries.Add(entry);
                    }
                }
            }
            else
            {
                // With no limitation, every entry is valid.
                foreach (var item in enumDataTypeDefinition.EnumEntries)
                {
                    entries.Add(item);
                }
            }

            return entries;
        }

        /// <summary>
        /// Gets valid numeric values of the limitation.
        /// </summary>
        /// <param name="limitationLimitValueList">List of valid values of the limitation.</param>
        /// <param name="dataTypeDefinition">The data type definition that will be limited.</param>
        private IEnumerable<object> GetValidNumericValues(
            LimitationValidValue[] limitationLimitValueList, IDataTypeDefinition dataTypeDefinition)
        {
            var validValues = new List<object>();

            if (limitationLimitValueList == null)
            {
                return validValues;
            }

            foreach (var validValues1 in limitationLimitValueList)
            {
                // A value that cannot be parsed for the data type yields null and is left out of
                // the result, so a list of only bad values gives an empty result, the same as a
                // missing list.
                var conv = ParseValue(dataTypeDefinition, StringCleanup(validValues1.Value),
                    null);
                if (conv != null)
                {
                    validValues.Add(conv);
                }
            }

            return validValues;
        }

        /// <summary>
        /// Calculates the component count.
        /// <param name="firstIndex">The component's first index.</param>
        /// </summary>
        private static ushort ComponentCount(object item, out ushort firstIndex)
        {
            ushort numberOfInstances = 1;
            firstIndex = 0;

            // Without a linear definition (missing or another kind), exactly one instance with
            // index 0 is produced.
            if (!(item is InstanceDefinitionInstanceIndexLinear linearInstance))
            {
                return numberOfInstances;
            }

            // The casts to ushort keep only the low 16 bits, so a count or first index above 65535
            // from the XML is silently truncated rather than rejected.
            numberOfInstances = (ushort) linearInstance.NumberOfInstances;
            if (linearInstance.FirstIndexSpecified)
            {
                firstIndex = (ushort) linearInstance.FirstIndex;
            }

            return numberOfInstances;
        }

        /// <summary>
        /// Gets the type of c# that has the bit width and the signed flag requirements in the data type definition of the engp xml file.
        /// </summary>
        /// <param name="name">Name of the data type definition.</param>
        /// <param name="byteSize">Number of bytes of the data type definition.</param>
        /// <param name="signed">A flag whether the object is signed or not.</param>
        private static Type GetTypeByDeviceXmlDataTypeRequirements(string name, uint byteSize, bool signed)
        {
            // The name comparison is exact and case-sensitive, so "bool" falls through to the
            // integer mapping.
            if (name == @"BOOL")
            {
                return typeof(bool);
            }
            if (name == @"CHAR")
            {
                return typeof(string);
            }
            if (name.Contains("FLOAT"))
            {
                // Any name containing FLOAT maps by size alone: more than 4 bytes gives double,
                // otherwise float.
                return byteSize > 4 ? typeof(double) : typeof(float);
            }
            // Integers take the smallest type whose width covers byteSize, so 3 bytes maps to int
            // and 0 bytes to byte or sbyte.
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
                if (byteSize > 1)
                {
                    return typeof(short);
                }
                return typeof(sbyte);
            }
            if (byteSize > 4)
            {
                return typeof(ulong);
            }

            if (byteSize > 2)
            {
                return typeof(uint);
            }

            if (byteSize > 1)
            {
                return typeof(ushort);
            }

            return typeof(byte);
        }

        /// <summary>
        /// Sanitizes the string of white spaces and decided whether the string is decimal or hexadecimal.
        /// </summary>
        /// <param name="input">String that will be sanitized.</param>
        /// <returns>Returns the sanitized string.</returns>
        internal static KeyValuePair<NumberType, string> StringCleanup(string input)
        {
            if (input == null)
            {
                return new KeyValuePair<NumberType, string>(NumberType.Decimal, null);
            }

            input = input.Trim();
            // Only the 0x or 0X prefix marks hexadecimal. Stripping happens after the type is
            // decided, so for "0x1F ", "1F" is returned as hexadecimal.
            var hexadecimal = input.ToLower().StartsWith(@"0x");
            //remove all characters that cannot be part of the number
            return hexadecimal
                ? new KeyValuePair<NumberType, string>(NumberType.Hexadecimal,
                    System.Text.RegularExpressions.Regex.Replace(input.Substring(2),
                        @"[^.0-9A-Fa-f]", string.Empty))
                : new KeyValuePair<NumberType, string>(NumberType.Decimal,
                    System.Text.RegularExpressions.Regex.Replace(input, @"[^-.0-9eE]",
                        string.Empty));
        }
    }
}
