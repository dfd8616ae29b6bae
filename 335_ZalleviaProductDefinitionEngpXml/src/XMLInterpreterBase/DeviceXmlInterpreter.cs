using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.TimeMeasurement;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.Interpreters;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.Commissioning.Common.Types;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase
{
    /// <summary>
    /// May interpret Engineering Packages.
    /// </summary>
    /// <remarks>
    /// If it is needed to accept unknown elements in a strongly typed model class, they should be marked with
    /// <see cref="System.Xml.Serialization.XmlAnyElementAttribute" /> or <see cref="System.Xml.Serialization.XmlAnyAttributeAttribute" />,
    /// as documented <see href="https://msdn.microsoft.com/en-us/library/2baksw0z(v=vs.110).aspx">here</see>.
    /// </remarks>
    /// <seealso cref="IConcreteProductDefinitionFactory" />
    public abstract class DeviceXmlInterpreter : IConcreteProductDefinitionFactory
    {
        /// <summary>
        /// Gets the logger.
        /// </summary>
        protected IProductDefinitionHandlingLogger Logger { get; }

        /// <summary>
        /// Gets the report performance information report action.
        /// </summary>
        protected Action<TimeMeasureInformation> ReportTimeMeasureInformation { get; }

        /// <summary>
        /// Creates a <see cref="DeviceXmlInterpreter"/>.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="reportTimeMeasureInformation">the report performance information report action.</param>
        protected DeviceXmlInterpreter(
            IProductDefinitionHandlingLogger logger,
            Action<TimeMeasureInformation> reportTimeMeasureInformation
        )
        {
            // Neither argument is checked for null here.
            Logger = logger;
            ReportTimeMeasureInformation = reportTimeMeasureInformation;
        }

        /// <summary>
        /// Created lazily on first use of SchemaValidator and then reused.
        /// </summary>
        private ISchemaValidator _schemaValidator;

        /// <summary>
        /// Gets the schema validator.
        /// </summary>
        protected ISchemaValidator SchemaValidator => _schemaValidator ?? (_schemaValidator = CreateSchemaValidator());

        /// <summary>
        /// The 70th parameter represents the ordering number of firmware devices.
        /// </summary>
        protected const ulong PartNumberParameterId = 70;

        /// <inheritdoc />
        public bool Supports(DataContainer dataContainer)
        {
            // A null container or null content means the package is not supported.
            var content = dataContainer?.GetContent();

            // Only the schema version is compared, read from the content decoded as UTF-8; the
            // content is not validated here.
            return content != null &&
                   XMLImporterBase.ReadXsdVersion(Encoding.UTF8.GetString(content, 0, content.Length)) == SchemaValidator.Version;
        }

        /// <inheritdoc />
        public abstract IProductDefinition Create(DataContainer dataContainer);

        /// <inheritdoc />
        public abstract IProductDefinition Create(DataContainer dataContainer,
            IProductDefinition associatedProductDefinition);

        /// <summary>
        /// Creates the schema validator
        /// </summary>
        protected abstract ISchemaValidator CreateSchemaValidator();

        /// <summary>
        /// Generates the <see cref="IParameterAddress"/>.
        /// </summary>
        /// <param name="dataTypeDefinition"></param>
        /// <param name="axisId"></param>
        /// <param name="id"></param>
        /// <param name="indexer"></param>
        /// <param name="listIndexer"></param>
        protected internal static IParameterAddress CreateParameterAddress(
            IDataTypeDefinition dataTypeDefinition,
            ushort axisId,
            uint id,
            ushort indexer,
            ushort? listIndexer = null
        )
        {
            // A null data type definition gives a null type name in the address; a missing list
            // indexer becomes 0.
            return new EngpXmlParameterAddress(
                dataTypeDefinition?.Name.DefaultValue,
                axisId,
                id,
                indexer,
                listIndexer ?? 0
            );
        }

        /// <summary>
        /// Generates the <see cref="IParameterAddress"/>.
        /// </summary>
        /// <param name="axisId"></param>
        /// <param name="id"></param>
        /// <param name="indexer"></param>
        /// <param name="listIndexer"></param>
        protected static IParameterAddress CreateParameterAddress(ushort axisId, uint id, ushort indexer,
            ushort? listIndexer = null)
        {
            // A missing list indexer becomes 0, the same rule as the overload that takes a data
            // type.
            return new EngpXmlParameterAddress(axisId, id, indexer, listIndexer ?? 0);
        }

        /// <summary>
        /// Gets NOC code name from <see cref="DataContainer"/> (root node content).
        /// </summary>
        /// <param name="dataContainer"></param>
        /// <param name="partNumber"></param>
        protected static string GetNocCode(DataContainer dataContainer, uint partNumber)
        {
            // Example: part number 123 and name "123_ABC.xml" give "ABC".
            var nocCodeName = dataContainer.Name;

            // Only the leading part number is removed.
            if (dataContainer.Name.StartsWith(partNumber.ToString()))
                nocCodeName = nocCodeName.Substring(partNumber.ToString().Length);

            // The extension check ignores case, so ".xml" and ".XML" are both stripped.
            if (nocCodeName.ToUpper().EndsWith(".XML"))
                nocCodeName = nocCodeName.Substring(0, nocCodeName.Length - 4);

            // Drops the separators left around the name once the part number and extension are
            // gone.
            nocCodeName = nocCodeName.Trim('_', '.');

            return nocCodeName;
        }

        /// <summary>
        /// Extracts the expected default value from an array typed <see cref="IParameterInstance"/>.
        /// </summary>
        /// <param name="dataInstanceDefaultValue"></param>
        /// <param name="listIndexerValue"></param>
        protected static string DefaultValueArrayIndexInterpretation(string dataInstanceDefaultValue, ushort? listIndexerValue)
        {
            // Without a list indexer, or for a value not wrapped in braces, the value is returned
            // trimmed or unchanged.
            if (dataInstanceDefaultValue != null && listIndexerValue != null)
            {
                dataInstanceDefaultValue = dataInstanceDefaultValue.Trim();

                // Brace-wrapped values are treated as array initialisers, e.g. "{1, 2, 3}".
                if (Equals(dataInstanceDefaultValue.FirstOrDefault(), '{') &&
                    Equals(dataInstanceDefaultValue.LastOrDefault(), '}'))
                {
                    dataInstanceDefaultValue = dataInstanceDefaultValue.Substring(
                        1, dataInstanceDefaultValue.Length - 2
                    );

                    // Plain split on commas; quoted items holding commas are rejoined below.
                    var items = dataInstanceDefaultValue.Split(new[]{ ","}, StringSplitOptions.None);

                    // Quote-wrapped content marks a list of character items such as "'a','b'".
                    if (Equals(dataInstanceDefaultValue.FirstOrDefault(), '\'') && 
                        Equals(dataInstanceDefaultValue.LastOrDefault(), '\''))
                    {
                        var itemsFixedTogether = new List<string>();
                        
                        // 'fix' string items like "'A,B','B,A'" - where the commas should not split a string item
			            for (var i = 0; i < items.Length; i++)
                        {
                            // A quoted comma "','" splits into "'" and "'"; this joins the pair
                            // again, also when the quoted comma is in last position.
                            if (items.Length > i + 1 && items[i] == "'" && items[i + 1] == "'")
                            {
                                itemsFixedTogether.Add("','");
                                i++;
                            }
                            else
                                itemsFixedTogether.Add(items[i]);
                        }
                        
                        // Indexes past the end fall back to the last item, e.g. index 5 of "{1,2}"
                        // gives "2".
                        var listIndexerIndex = Math.Min((int) listIndexerValue, itemsFixedTogether.Count - 1);
                        var chosenDefaultValue = itemsFixedTogether[listIndexerIndex].Trim();

                        // The chosen item keeps its quotes and is wrapped in another pair of
                        // quotes.
                        return "'" + chosenDefaultValue + "'";
                    }

                    var listIndexerItemsIndex = Math.Min((int) listIndexerValue, items.Length - 1);
                    var chosenDefaultValueNotString = items[listIndexerItemsIndex].Trim();

                    return chosenDefaultValueNotString;
                }
            }

            return dataInstanceDefaultValue;
        }

        /// <summary>
        /// Extracts the expected default value from a string typed <see cref="IParameterInstance"/>.
        /// </summary>
        /// <param name="dataInstanceDefaultValue"></param>
        /// <param name="stringSize"></param>
        protected static string StringDefaultValueInterpretation(string dataInstanceDefaultValue, uint stringSize)
        {
            // Turns a char-array initialiser into a double-quoted text literal that fits the
            // string size.
            if (dataInstanceDefaultValue != null)
            {
                dataInstanceDefaultValue = dataInstanceDefaultValue.Trim();

                if (Equals(dataInstanceDefaultValue.FirstOrDefault(), '{') &&
                    Equals(dataInstanceDefaultValue.LastOrDefault(), '}'))
                {
                    dataInstanceDefaultValue = dataInstanceDefaultValue.Substring(
                        1, dataInstanceDefaultValue.Length - 2
                    );

                    // Plain split on commas; quoted commas are rejoined in the loop below.
                    var items = dataInstanceDefaultValue.Split(new[] { "," }, StringSplitOptions.None);

                    if (Equals(dataInstanceDefaultValue.FirstOrDefault(), '\'') &&
                        Equals(dataInstanceDefaultValue.LastOrDefault(), '\''))
                    {
                        // Rejoins "'" and "'" pairs into a quoted comma, with the same
                        // condition as the array case.
                        var preparedItems = new List<string>();

                        // 'fix' string items like "'A,B','B,A'" - where the commas should not split a string item
						for (var i = 0; i < items.Length; i++)
                        {
                            if (items.Length > i + 1 && items[i] == "'" && items[i + 1] == "'")
                            {
                                preparedItems.Add("','");
                                i++;
                            }
                            else
                                preparedItems.Add(items[i]);
                        }

                        // Item i is taken at byte position i and the last item repeats once the
                        // list runs out, so "{'a','b'}" with size 5 gives "abbb".
                        var finalResultBuilder = string.Empty;
                        var finalResultSize = 0;

                        // string size -1 due to tailing termination character
                        while (finalResultSize + 1 < stringSize)
                        {
                            // Reusing the last item lets an initialiser shorter than the string
                            // size pad the result.
                            var positionInItemIndex = Math.Min(finalResultSize, preparedItems.Count - 1);
                            var preparedItem = preparedItems[positionInItemIndex]?.Trim();

                            // Items that are not quoted or are shorter than three characters are
                            // not appended, but their byte count still moves the position forward.
                            if (preparedItem?.Length >= 3 &&
                                Equals(preparedItem.FirstOrDefault(), '\'') &&
                                Equals(preparedItem.LastOrDefault(), '\''))
                            {
                                // remove the surrounding quotes
                                preparedItem = preparedItem.Substring(1, preparedItem.Length - 2);

                                // A quoted "\0" terminator ends the text; escape pairs are kept as
                                // written; any other item longer than one character returns the
                                // unwrapped braces content unchanged.
                                if (preparedItem == "\\0")
                                    break;
                                else if (preparedItem == "\\'")
                                    finalResultBuilder += preparedItem;
                                else if (preparedItem == "\\\"")
                                    finalResultBuilder += preparedItem;
                                else if (preparedItem == "\\'")
                                    finalResultBuilder += preparedItem;
                                else if (preparedItem == "\\\\")
                                    finalResultBuilder += preparedItem;
                                else if (preparedItem.Length == 1)
                                    finalResultBuilder += preparedItem;
                                else
                                    return dataInstanceDefaultValue;
                            }

                            // Counting UTF-8 bytes keeps a multi-byte character from overrunning
                            // the size.
                            if (preparedItem != null)
                            {
                                finalResultSize += Encoding.UTF8.GetByteCount(preparedItem);
                            }
                        }

                        // A string size of 0 or 1 gives an empty literal.
                        return "\"" + finalResultBuilder + "\"";
                    }
                    else
                    {
                        return dataInstanceDefaultValue;
                    }
                }
                else if (dataInstanceDefaultValue.Length >= 3 &&
                         Equals(dataInstanceDefaultValue.FirstOrDefault(), '\'') &&
                         Equals(dataInstanceDefaultValue.LastOrDefault(), '\''))
                {
                    // A single quoted character is repeated until the size is reached, e.g. "'x'"
                    // with size 4 gives "xxx".
                    var singleDefaultValue = dataInstanceDefaultValue.Substring(
                        1, dataInstanceDefaultValue.Length - 2
                    );

                    var finalResultBuilder = string.Empty;
                    var finalResultSize = 0;

                    // string size -1 due to tailing termination character
                    while (finalResultSize + 1 < stringSize)
                    {
                        // The same item is checked every pass, so "\0" gives an empty literal and
                        // anything longer than one character that is not an escape pair returns
                        // the input unchanged.
                        if (singleDefaultValue == "\\0")
                            break;
                        else if (singleDefaultValue == "\\'")
                            finalResultBuilder += singleDefaultValue;
                        else if (singleDefaultValue == "\\\"")
                            finalResultBuilder += singleDefaultValue;
                        else if (singleDefaultValue == "\\'")
                            finalResultBuilder += singleDefaultValue;
                        else if (singleDefaultValue == "\\\\")
                            finalResultBuilder += singleDefaultValue;
                        else if (singleDefaultValue.Length == 1)
                            finalResultBuilder += singleDefaultValue;
                        else
                            return dataInstanceDefaultValue;

                        // Adds UTF-8 bytes, so a two-byte character fills a size of 4 after two
                        // repeats.
                        finalResultSize += Encoding.UTF8.GetByteCount(singleDefaultValue);
                    }

                    return "\"" + finalResultBuilder + "\"";
                }
            }

            // Null and unquoted values come back trimmed or unchanged.
            return dataInstanceDefaultValue;
        }

        /// <summary>
        /// Gets the <see cref="ICsvInterpretationResult"/>.
        /// </summary>
        /// <typeparam name="T">Return time of interpreted <see cref="ITranslationInterpretationResult"/>.</typeparam>
        /// <param name="dataContainers">Data Containers that should be interpreted in case of acceptance.</param>
        /// <param name="reportTimeMeasureInformation"></param>
        /// <param name="translationInterpreterFactory">Factory to check acceptance of <see cref="DataContainer"/>s and to create T typed ICsvInterpretationResult.</param>
        protected static List<(DataContainer dataContainer, T interpretationResult)> GetTranslationsFromDataContainer<T>(
            IEnumerable<DataContainer> dataContainers,
            Action<TimeMeasureInformation> reportTimeMeasureInformation,
            TranslationInterpreterFactory<T> translationInterpreterFactory
        ) where T : ITranslationInterpretationResult
        {
            // Containers the factory does not accept are skipped; the order of the input is kept.
            var memoryResult = new List<(DataContainer dataContainer, T interpretationResult)>();
            foreach (var dataContainer in dataContainers)
                if (translationInterpreterFactory.Accepts(dataContainer, reportTimeMeasureInformation))
                    memoryResult.Add((
                        dataContainer,
                        translationInterpreterFactory.Create(dataContainer, reportTimeMeasureInformation)
                    ));

            return memoryResult;
        }

        /// <summary>
        /// Parses a list of different remedy translation items with ids to LongText.
        /// </summary>
        /// <param name="diagnosisRemedyTranslationItems"></param>
        protected static List<LocalizedString> ParseRemedyItems(
            ILookup<string, IEnumerable<DiagnosisInformationTranslationItem>> diagnosisRemedyTranslationItems)
        {
            // Builds one localised string per remedy index, holding every language's text for that
            // index.
            var remedyList = new List<LocalizedString>();
            var languagesList = new List<string>();
            var remedyQuantityList = new List<int>();
            foreach (var translations in diagnosisRemedyTranslationItems)
            {
                // Every key (language) exists once
                if (translations.Key != null)
                {
                    // Save all languages - Keys does not matter here; all languages are required for each remedy
                    languagesList.Add(translations.Key);

                    // Count DiagnosisInfoTranslationItems of each language
                    remedyQuantityList.Add(
                        translations.FirstOrDefault()?.FirstOrDefault()?.DiagnosisInfoTranslationItems
                            ?.Count ?? 0
                    );
                }
            }

            // No items or there is more than one remedy quantity
            if (!remedyQuantityList.Any() || remedyQuantityList.Distinct().Skip(1).Any())
                return remedyList;

            // All languages are known to have the same count here, so that count is the number of
            // remedies.
            for (var i = 0; i < remedyQuantityList.Distinct().First(); i++)
            {
                // "Remedy i" is the base text the translations are appended to.
                var newStringBuilder = new StringBuilder($"Remedy {i}");
                foreach (var currentLanguage in languagesList)
                {
                    // Only the first result of each language is read; a language with no item at
                    // this index is left out of that remedy.
                    var translationItem = diagnosisRemedyTranslationItems[currentLanguage]
                        .FirstOrDefault()?.FirstOrDefault()?.DiagnosisInfoTranslationItems[i];
                    if (translationItem != null)
                    {
                        newStringBuilder.AppendTranslationToBuilder(
                            currentLanguage,
                            translationItem.Description
                        );
                    }
                }

                // Relies on the implicit conversion from string to LocalizedString.
                remedyList.Add(newStringBuilder.ToString());
            }

            return remedyList;
        }
    }
}
