/*
 * Turns the importer's flat item lists into lookups keyed by identifier. Each lookup is built on
 * the first read of its property and cached after that. For data types and units, an entry without
 * a dot becomes a parent, and entries starting with the parent's identifier plus "." become its
 * children. Each build reports its elapsed time through the optional callback. Language, Version,
 * FileNotParseable and LinesWithError pass through to the importer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.TimeMeasurement;
using Zallevia.ProductDefinition.InternalParametersHandling.InternalTranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.InternalParametersHandling.InternalTranslationCsvInterpreter.TranslationItems;

// ReSharper disable once CheckNamespace
namespace Zallevia.ProductDefinition.InternalParametersHandling.InternalTranslationCsvInterpreter
{
    public class InternalTranslationCsvInterpretationResult : IInternalTranslationCsvInterpretationResult
    {
        /// <summary>
        /// Optional; when it is null, no timing is reported.
        /// </summary>
        private readonly Action<TimeMeasureInformation> _reportTimeMeasureInformation;
        private readonly InternalTranslationsCsvImporter _importer;
        /// <summary>
        /// These caches stay null until their property is first read. An empty lookup is not null,
        /// so it is cached as well.
        /// </summary>
        private ILookup<string, DataTypeTranslationItem> _internalDataTypeTranslations;
        private ILookup<string, ParameterTranslationItem> _internalParameterTranslations;
        private ILookup<string, PhysicalQuantityTranslationItem> _internalUnitTranslations;

        public InternalTranslationCsvInterpretationResult(string fileContent, Action<TimeMeasureInformation> reportTimeMeasureInformation)
        {
            _reportTimeMeasureInformation = reportTimeMeasureInformation;

            // With null content there is no importer: the lookups come out empty,
            // Language, Version and LinesWithError are null, and FileNotParseable is true.
            if (fileContent != null)
            {
                _importer = new InternalTranslationsCsvImporter(fileContent, reportTimeMeasureInformation);
            }
        }

        public ILookup<string, DataTypeTranslationItem> InternalDataTypeTranslations
        {
            get
            {
                if (_internalDataTypeTranslations != null)
                {
                    return _internalDataTypeTranslations;
                }

                var startTicks = DateTime.UtcNow.Ticks;

                var mappedItems = new List<DataTypeTranslationItem>();

                if (_importer?.InternalDataTypeTranslations != null)
                {
                    // Example: "Color", "Color.Red" and "Color.Blue" give one entry "Color" with
                    // two children. "Color.Red.Dark" would also count as a child of "Color". A
                    // dotted identifier with no undotted parent is dropped. Error items from
                    // unparsable lines have the identifier "Error", so they appear as parents.
                    foreach (var item in _importer.InternalDataTypeTranslations.Where(x => !x.Identifier.Contains(".")))
                    {
                        // Every parent scans the whole list again, so the work grows with the
                        // number of parents times the number of entries.
                        var subordinatedItems =
                            _importer.InternalDataTypeTranslations.Where(x => x.Identifier
                                .StartsWith(item.Identifier + "."));

                        var childItems = new List<DataTypeTranslationItem>();
                        foreach (var childItem in subordinatedItems)
                        {
                            // Children use the two-argument constructor, so their EnumsList is
                            // null, while each parent gets a list, which may be empty.
                            childItems.Add(new DataTypeTranslationItem(childItem.Identifier, childItem.ShortText));
                        }

                        mappedItems.Add(new DataTypeTranslationItem(item.Identifier, item.ShortText, childItems));
                    }
                }

                // Timing is reported only for the first build, because later reads return the
                // cache before reaching this line.
                _reportTimeMeasureInformation?.Invoke(new TimeMeasureInformation(startTicks, DateTime.UtcNow.Ticks, nameof(InternalTranslationCsvInterpretationResult) + ": " + nameof(InternalDataTypeTranslations)));

                // Entries that share an identifier stay as separate elements under one key.
                _internalDataTypeTranslations = mappedItems.ToLookup(x => x.Identifier, x => x);

                return _internalDataTypeTranslations;
            }
        }

        public ILookup<string, ParameterTranslationItem> InternalParameterTranslations
        {
            get
            {
                if (_internalParameterTranslations != null)
                {
                    return _internalParameterTranslations;
                }

                var startTicks = DateTime.UtcNow.Ticks;

                var mappedItems = new List<ParameterTranslationItem>();

                if (_importer?.InternalParameterTranslations != null)
                {
                    foreach (var item in _importer.InternalParameterTranslations)
                    {
                        // The short text fills both Name and ShortName, and the long text fills
                        // Description. No bit descriptions are given, and parameter entries are
                        // not grouped, so dotted identifiers stay top-level.
                        mappedItems.Add(new ParameterTranslationItem(item.Identifier, item.ShortText, item.LongText, item.ShortText, null));
                    }
                }

                _reportTimeMeasureInformation?.Invoke(new TimeMeasureInformation(startTicks, DateTime.UtcNow.Ticks, nameof(InternalTranslationCsvInterpretationResult) + ": " + nameof(InternalParameterTranslations)));

                _internalParameterTranslations = mappedItems.ToLookup(x => x.Identifier, x => x);

                return _internalParameterTranslations;
            }
        }

        public ILookup<string, PhysicalQuantityTranslationItem> InternalUnitTranslations
        {
            get
            {
                if (_internalUnitTranslations != null)
                {
                    return _internalUnitTranslations;
                }

                var startTicks = DateTime.UtcNow.Ticks;

                var mappedItems = new List<PhysicalQuantityTranslationItem>();

                if (_importer?.InternalUnitTranslations != null)
                {
                    // Grouping works as for data types: the second field becomes Symbol and the
                    // third becomes Name, for parents and units alike.
                    foreach (var item in _importer.InternalUnitTranslations.Where(x => !x.Identifier.Contains(".")))
                    {
                        var childItems = new List<UnitTranslationItem>();
                        foreach (var childItem in _importer.InternalUnitTranslations.Where(x => x.Identifier.StartsWith(item.Identifier + ".")))
                        {
                            childItems.Add(new UnitTranslationItem(childItem.Identifier, childItem.ShortText, childItem.LongText));
                        }

                        mappedItems.Add(new PhysicalQuantityTranslationItem(item.Identifier, item.ShortText, item.LongText, childItems));
                    }
                }

                var timeMeasureInformation = new TimeMeasureInformation(startTicks, DateTime.UtcNow.Ticks, nameof(InternalTranslationCsvInterpretationResult) + ": " + nameof(InternalUnitTranslations));
                _reportTimeMeasureInformation?.Invoke(timeMeasureInformation);

                _internalUnitTranslations = mappedItems.ToLookup(x => x.Identifier, x => x);

                return _internalUnitTranslations;
            }
        }

        public string Language => _importer?.Language;

        public string Version => _importer?.Version;

        /// <summary>
        /// Reports not parseable when there is no importer, which happens with null content.
        /// </summary>
        public bool FileNotParseable => _importer?.FileNotParseable ?? true;

        /// <summary>
        /// This is null, not an empty sequence, when there is no importer.
        /// </summary>
        public IEnumerable<string> LinesWithError => _importer?.LinesWithError;
    }
}
