/*
 * Wraps the line-based importer and regroups its flat entry lists into nested translation items.
 * Data type and unit entries whose identifier has no dot become top-level items, and each one
 * collects every entry whose identifier starts with its own identifier plus a dot. Parameter
 * entries are copied one to one. Each list getter builds a new list on every read and returns an
 * empty list when no importer was created.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.XMLHandler.InternalTranslationCSVInterpreter
{
    public class InternalTranslationCsvInterpreter
    {
        private InternalTranslationsCSVImporter _importer;

        /// <summary>
        /// A null fileContent creates no importer, which the list getters treat as empty input.
        /// </summary>
        public InternalTranslationCsvInterpreter(string fileContent)
        {
            if (fileContent != null)
            {
                _importer = new InternalTranslationsCSVImporter(fileContent);
            }

            var test = _importer?.FileNotParsable;
        }

        public string Language => _importer.Language;

        public string Version => _importer.Version;

        public IReadOnlyList<DataTypeTranslationItem> InternalDataTypeTranslations
        {
            get
            {
                var dataTypeItems = new List<DataTypeTranslationItem>();

                if (_importer?.InternalDataTypeTranslations != null)
                {
                    // A dotted entry is emitted only inside its parent, so one whose prefix has no
                    // dot-free line of its own appears nowhere.
                    foreach (var item in _importer?.InternalDataTypeTranslations.Where(x => !x.Identifier.Contains(".")))
                    {
                        // The dot in the prefix keeps "Len" from claiming "Length.Meter", while
                        // deeper ids such as "A.B.C" still land flat under "A", next to "A.B".
                        var complexElementFragments =
                            _importer?.InternalDataTypeTranslations.Where(x =>
                                x.Identifier.StartsWith(item.Identifier + "."));

                        var complexTypeFragmentItems = new List<DataTypeTranslationItem>();

                        foreach (var complexElement in complexElementFragments)
                        {
                            complexTypeFragmentItems.Add(
                                new DataTypeTranslationItem(complexElement.Identifier, complexElement.ShortText));
                        }

                        dataTypeItems.Add(new DataTypeTranslationItem(item.Identifier, item.ShortText,
                            complexTypeFragmentItems));
                    }
                }

                return dataTypeItems;
            }
        }

        public IReadOnlyList<ParameterTranslationItem> InternalParameterTranslations
        {
            get
            {
                var parameterItems = new List<ParameterTranslationItem>();

                if (_importer?.InternalParameterTranslations != null)
                {
                    foreach (var item in _importer?.InternalParameterTranslations)
                    {
                        // The short text is passed as both the second and the fourth argument.
                        parameterItems.Add(new ParameterTranslationItem(item.Identifier, item.ShortText, item.LongText,
                            item.ShortText));
                    }
                }

                return parameterItems;
            }
        }

        public IReadOnlyList<PhysicalQuantityTranslationItem> InternalUnitTranslations
        {
            get
            {
                var physicalQuantitiesList = new List<PhysicalQuantityTranslationItem>();

                if (_importer?.InternalUnitTranslations != null)
                {
                    foreach (var item in _importer?.InternalUnitTranslations.Where(x => !x.Identifier.Contains(".")))
                    {
                        // Grouped like data types, but both the quantity and each of its units
                        // keep their long text.
                        var physicalUnitTranslationItems = new List<UnitTranslationItem>();

                        var unitFragments =
                            _importer?.InternalUnitTranslations.Where(x => x.Identifier.StartsWith(item.Identifier + "."));

                        foreach (var fragment in unitFragments)
                        {
                            physicalUnitTranslationItems.Add(new UnitTranslationItem(fragment.Identifier,
                                fragment.ShortText, fragment.LongText));
                        }

                        physicalQuantitiesList.Add(new PhysicalQuantityTranslationItem(item.Identifier, item.ShortText,
                            item.LongText, physicalUnitTranslationItems));
                    }
                }

                return physicalQuantitiesList;
            }
        }

        /// <summary>
        /// Reads the importer's flag, set when a line was rejected or split into fewer than two
        /// fields.
        /// </summary>
        public bool FileNotParsable => _importer.FileNotParsable;
    }
}
