/*
 * Turns CSV translation text into identifier-keyed lookups of translation items, with one lookup
 * per category, by reading the flat rows of a TranslationsCsvImporter. Each lookup property is
 * built on first read, timed, and cached in a private field, so the work and the timing report
 * happen once per instance. For data types, units, methods, parameters and diagnoses, rows whose
 * identifier has no dot become parents, and dotted rows are grouped under the parent named by the
 * text before the first dot. Associations take their parents from every row's prefix instead,
 * while components and tool groups are copied flat. With null content no importer exists, and
 * every lookup property yields an empty lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.TimeMeasurement;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;

namespace Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter
{
    /// <summary>
    /// Each category getter follows the same pattern: check the cache field, record start ticks,
    /// build a list from the importer's rows, report the elapsed time, then freeze the list into a
    /// lookup and store it.
    /// </summary>
    public class TranslationCsvInterpretationResult : ITranslationCsvInterpretationResult
    {
        /// <summary>
        /// The timing callback is stored before the null check, so getters still report timings
        /// when no content was given; the callback itself may be null, which every getter tolerates
        /// through ?.Invoke.
        /// </summary>
        public TranslationCsvInterpretationResult(string fileContent, Action<TimeMeasureInformation> reportTimeMeasureInformation)
        {
            _reportTimeMeasureInformation = reportTimeMeasureInformation;
            // With null content _importer stays null; the getters read it through ?., so they see
            // a null row source, skip the building step and return empty lookups.
            if (fileContent == null)
                return;
            // This single importer is shared by every getter below, and each getter only reads the
            // row sequence for its own category.
            _importer = new TranslationsCsvImporter(fileContent, reportTimeMeasureInformation);
            var fileNotParseable = _importer.FileNotParseable;
        }

        public string Language => _importer.Language;

        public string Version => _importer.Version;

        public ILookup<string, ComponentTranslationItem> ComponentTranslations
        {
            get
            {
                // ToLookup never returns null, so once a getter has run, this field is set and
                // later reads return the same lookup without rebuilding or reporting again.
                if(_componentTranslations != null)
                    return _componentTranslations;

                // DateTime ticks are 100-nanosecond units, so the start and end values passed to
                // TimeMeasureInformation differ by the elapsed time in those units.
                var start = DateTime.UtcNow.Ticks;
                var componentTranslations = new List<ComponentTranslationItem>();
                var importerComponentTranslationItems = _importer?.ComponentTranslations;
                if (importerComponentTranslationItems != null)
                {
                    foreach (var importerComponentTranslationItem in importerComponentTranslationItems)
                    {
                        // Components have no parent/child structure: each importer row becomes one
                        // item with only its identifier and short text, and dotted identifiers are
                        // kept as they are.
                        componentTranslations.Add(new ComponentTranslationItem(importerComponentTranslationItem.Identifier,
                                                                               importerComponentTranslationItem.ShortText));
                    }
                }
                // The measured span covers only building the list; the ToLookup call below runs
                // after the report, so it is not included in the time.
                var timeMeasureInformation = new TimeMeasureInformation(start,
                                                                        DateTime.UtcNow.Ticks,
                                                                        "TranslationCsvInterpretationResult: ComponentTranslations");                
                _reportTimeMeasureInformation?.Invoke(timeMeasureInformation);

                // A lookup, unlike a dictionary, keeps rows with duplicate identifiers as several
                // items under one key instead of throwing, and indexing a missing key yields an
                // empty sequence.
                _componentTranslations = componentTranslations.ToLookup(x => x.Identifier);
                return _componentTranslations;
            }
        }

        public ILookup<string, DataTypeTranslationItem> DataTypeTranslations
        {
            get
            {
                if (_dataTypeTranslations != null)
                    return _dataTypeTranslations;

                var start = DateTime.UtcNow.Ticks;
                var dataTypeTranslations = new List<DataTypeTranslationItem>();
                var importerDataTypeTranslationItems = _importer?.DataTypeTranslations;
                if (importerDataTypeTranslationItems != null)
                {
                    // Only dot-free rows become parents. For example, rows "Bool", "Bool.True" and
                    // "Bool.False" give one parent "Bool" with two children that keep their full
                    // dotted identifiers. A dotted row whose prefix has no dot-free row is
                    // dropped.
                    var list = importerDataTypeTranslationItems.Where(x => !x.Identifier.Contains('.'));
                    // The key is the text before the first dot only, so "A.B.C" is grouped under
                    // "A" and never under "A.B".
                    var listbaseDataTypeTranslations = importerDataTypeTranslationItems.Where(x => x.Identifier.Contains('.')).ToLookup(x => x.Identifier.Substring(0, x.Identifier.IndexOf('.')));
                    foreach (var baseDataTypeTranslation in list)
                    {
                        // Indexing the lookup with a parent that has no dotted rows yields an
                        // empty sequence, so that parent gets an empty child list rather than
                        // null.
                        var baseDataTypeTranslationItems = listbaseDataTypeTranslations[baseDataTypeTranslation.Identifier].ToList();
                        var dataTypeTranslationItems = new List<DataTypeTranslationItem>();
                        foreach (var baseDataTypeTranslationItem in baseDataTypeTranslationItems)
                        {
                            dataTypeTranslationItems.Add(new DataTypeTranslationItem(baseDataTypeTranslationItem.Identifier, baseDataTypeTranslationItem.ShortText));
                        }
                        // The parent item is built with its own short text and the list of child
                        // items.
                        dataTypeTranslations.Add(new DataTypeTranslationItem(baseDataTypeTranslation.Identifier, baseDataTypeTranslation.ShortText, dataTypeTranslationItems));
                    }
                }
                // The reported time covers splitting the rows into parents and children and
                // building the nested items.
                var timeMeasureInformation = new TimeMeasureInformation(start,
                                                                        DateTime.UtcNow.Ticks,
                                                                        "TranslationCsvInterpretationResult: DataTypeTranslations");                
                _reportTimeMeasureInformation?.Invoke(timeMeasureInformation);

                _dataTypeTranslations = dataTypeTranslations.ToLookup(x => x.Identifier);
                return _dataTypeTranslations;
            }
        }

        public ILookup<string, AssociationDefinitionTranslationItem> AssociationTranslations
        {
            get
            {
                if (_associationTranslations != null)
                    return _associationTranslations;

                var start = DateTime.UtcNow.Ticks;
                var associationTranslations = new List<AssociationDefinitionTranslationItem>();
                var importerAssociationTranslationItems = _importer?.AssociationTranslations;
                if (importerAssociationTranslationItems != null)
                {
                    // Parents come from the first dot-separated segment of every row, made
                    // distinct. A parent therefore exists even without its own dot-free row, and a
                    // dot-free row adds only its identifier, while its text is not used. For
                    // example, "Assoc.A", "Assoc.B" and "Other" give parent "Assoc" with two
                    // children and parent "Other" with none.
                    var list = importerAssociationTranslationItems.Select(x => x.Identifier.Split('.').FirstOrDefault()).Distinct();
                    var listbaseAssociationTranslations = importerAssociationTranslationItems.Where(x => x.Identifier.Contains('.')).ToLookup(x => x.Identifier.Substring(0, x.Identifier.IndexOf('.')));
                    foreach (var baseAssociationTranslationIdentifier in list)
                    {
                        // This sequence is not copied to a list because it is enumerated only
                        // once, in the loop below.
                        var baseAssociationTranslationItems = listbaseAssociationTranslations[baseAssociationTranslationIdentifier];
                        var associationTranslationItems = new List<AssociationTranslationItem>();
                        foreach (var baseAssociationTranslationItem in baseAssociationTranslationItems)
                        {
                            associationTranslationItems.Add(new AssociationTranslationItem(baseAssociationTranslationItem.Identifier, baseAssociationTranslationItem.ShortText));
                        }
                        // The definition item gets only the prefix identifier and its children;
                        // unlike the other parent types, it carries no short text.
                        associationTranslations.Add(new AssociationDefinitionTranslationItem(baseAssociationTranslationIdentifier, associationTranslationItems));
                    }
                }
                var timeMeasureInformation = new TimeMeasureInformation(start,
                                                                        DateTime.UtcNow.Ticks,
                                                                        "TranslationCsvInterpretationResult: AssociationTranslations");                
                // The report is sent even when the importer is absent and the resulting lookup is
                // empty.
                _reportTimeMeasureInformation?.Invoke(timeMeasureInformation);
                
                _associationTranslations = associationTranslations.ToLookup(x => x.Identifier);
                return _associationTranslations;
            }
        }

        public ILookup<string, ToolGroupTranslationItem> ToolGroupTranslations
        {
            get
            {
                if (_toolGroupTranslations != null)
                    return _toolGroupTranslations;

                var start = DateTime.UtcNow.Ticks;
                var toolGroupTranslations = new List<ToolGroupTranslationItem>();
                var importerToolGroupTranslationItems = _importer?.ToolGroupTranslations;
                if (importerToolGroupTranslationItems != null)
                {
                    foreach (var importerToolGroupTranslationItem in importerToolGroupTranslationItems)
                    {
                        // Tool groups are copied flat like components: one item per row, with
                        // identifier and short text.
                        toolGroupTranslations.Add(new ToolGroupTranslationItem(importerToolGroupTranslationItem.Identifier, importerToolGroupTranslationItem.ShortText));
                    }
                }
                var timeMeasureInformation = new TimeMeasureInformation(start,
                                                                        DateTime.UtcNow.Ticks,
                                                                        "TranslationCsvInterpretationResult: ToolGroupTranslations");                
                _reportTimeMeasureInformation?.Invoke(timeMeasureInformation);

                _toolGroupTranslations = toolGroupTranslations.ToLookup(x => x.Identifier);
                return _toolGroupTranslations;
            }
        }

        public ILookup<string, PhysicalQuantityTranslationItem> UnitTranslations
        {
            get
            {
                if (_unitTranslations != null)
                    return _unitTranslations;

                var start = DateTime.UtcNow.Ticks;
                var unitTranslations = new List<PhysicalQuantityTranslationItem>();
                // Unlike the other getters, this one copies the importer's rows into a list first,
                // so the two Where queries and the grouping below all read one fixed collection.
                var importerUnitTranslationItems = _importer?.UnitTranslations?.ToList();
                if (importerUnitTranslationItems != null)
                {
                    // Units use the same split: a dot-free row is a physical quantity, and its
                    // dotted rows, keyed by the prefix before the first dot, are its units.
                    var list = importerUnitTranslationItems.Where(x => !x.Identifier.Contains('.'));
                    var listbaseUnitTranslations = importerUnitTranslationItems.Where(x => x.Identifier.Contains('.')).ToLookup(x => x.Identifier.Substring(0, x.Identifier.IndexOf('.')));
                    foreach (var baseUnitTranslation in list)
                    {
                        var baseUnitTranslationItems = listbaseUnitTranslations[baseUnitTranslation.Identifier].ToList();
                        var unitTranslationItems = new List<UnitTranslationItem>();
                        foreach (var baseUnitTranslationItem in baseUnitTranslationItems)
                        {
                            // Unit children, unlike data type children, also carry the row's long
                            // text.
                            unitTranslationItems.Add(new UnitTranslationItem(baseUnitTranslationItem.Identifier, baseUnitTranslationItem.ShortText, baseUnitTranslationItem.LongText));
                        }
                        // The physical quantity item takes the parent's short and long text
                        // together with its list of units.
                        unitTranslations.Add(new PhysicalQuantityTranslationItem(baseUnitTranslation.Identifier, baseUnitTranslation.ShortText, baseUnitTranslation.LongText, unitTranslationItems));
                    }
                }
                var timeMeasureInformation = new TimeMeasureInformation(start,
                                                                        DateTime.UtcNow.Ticks,
                                                                        "TranslationCsvInterpretationResult: UnitTranslations");                
                _reportTimeMeasureInformation?.Invoke(timeMeasureInformation);

                _unitTranslations = unitTranslations.ToLookup(x => x.Identifier);
                return _unitTranslations;
            }
        }

        public ILookup<string, MethodTranslationItem> MethodTranslations
        {
            get
            {
                if (_methodTranslations != null)
                    return _methodTranslations;

                var start = DateTime.UtcNow.Ticks;
                var methodTranslations = new List<MethodTranslationItem>();
                var importerMethodTranslationItems = _importer?.MethodTranslations;
                if (importerMethodTranslationItems != null)
                {
                    // Method parents are the dot-free rows, and dotted rows are their children. A
                    // child whose text after the first '.' holds an 'I' or 'O' in any case counts
                    // as an input or output.
                    var list = importerMethodTranslationItems.Where(x => !x.Identifier.Contains('.'));
                    // Children are keyed by the text before the first '.'.
                    var listbaseMethodTranslations = importerMethodTranslationItems.Where(x => x.Identifier.Contains('.')).ToLookup(x => x.Identifier.Substring(0, x.Identifier.IndexOf('.')));
                    foreach (var baseMethodTranslation in list)
                    {
                        // The test looks at the text after the first dot, uppercased. For example,
                        // "M1.In1" gives "IN1", which counts as an input. "M1.Position" gives
                        // "POSITION", which holds both letters and lands in both lists. "M1.Value"
                        // gives "VALUE", which holds neither and is dropped.
                        var baseMethodTranslationItemsIn = listbaseMethodTranslations[baseMethodTranslation.Identifier].Where(x => x.Identifier.Substring(x.Identifier.IndexOf('.') + 1).ToUpper().Contains("I"));
                        var varTranslationItemsIn = new List<VarTranslationItem>();
                        foreach (var baseMethodTranslationItem in baseMethodTranslationItemsIn)
                        {
                            // Input variables keep their full dotted identifier along with the
                            // short and long text.
                            varTranslationItemsIn.Add(new VarTranslationItem(baseMethodTranslationItem.Identifier, baseMethodTranslationItem.ShortText, baseMethodTranslationItem.LongText));
                        }

                        // The lookup is indexed a second time for the same parent, and the filter
                        // is applied independently of the input filter, so one child can appear in
                        // both lists.
                        var baseMethodTranslationItemsOut = listbaseMethodTranslations[baseMethodTranslation.Identifier].Where(x => x.Identifier.Substring(x.Identifier.IndexOf('.') + 1).ToUpper().Contains("O"));
                        var varTranslationItemsOut = new List<VarTranslationItem>();
                        foreach (var baseMethodTranslationItem in baseMethodTranslationItemsOut)
                        {
                            varTranslationItemsOut.Add(new VarTranslationItem(baseMethodTranslationItem.Identifier, baseMethodTranslationItem.ShortText, baseMethodTranslationItem.LongText));
                        }
                        // The method item gets its own texts plus the two variable lists; either
                        // list is empty when no child matched.
                        methodTranslations.Add(new MethodTranslationItem(baseMethodTranslation.Identifier, baseMethodTranslation.ShortText, baseMethodTranslation.LongText, varTranslationItemsIn, varTranslationItemsOut));
                    }
                }
                var timeMeasureInformation = new TimeMeasureInformation(start,
                                                                        DateTime.UtcNow.Ticks,
                                                                        "TranslationCsvInterpretationResult: MethodTranslations");                
                _reportTimeMeasureInformation?.Invoke(timeMeasureInformation);

                _methodTranslations = methodTranslations.ToLookup(x => x.Identifier);
                return _methodTranslations;
            }
        }

        public ILookup<string, ParameterTranslationItem> ParameterTranslations
        {
            get
            {
                if (_parameterTranslations != null)
                    return _parameterTranslations;

                var start = DateTime.UtcNow.Ticks;
                var parameterTranslations = new List<ParameterTranslationItem>();
                var importerParameterTranslationItems = _importer?.ParameterTranslations;
                if (importerParameterTranslationItems != null)
                {
                    var list = importerParameterTranslationItems.Where(x => !x.Identifier.Contains('.'));
                    var listbaseParameterTranslations = importerParameterTranslationItems.Where(x => x.Identifier.Contains('.')).ToLookup(x => x.Identifier.Substring(0, x.Identifier.IndexOf('.')));
                    foreach (var baseParameterTranslation in list)
                    {
                        // The children are copied to a list so that Any() and the loop below read
                        // the same snapshot.
                        var baseParameterTranslationItems = listbaseParameterTranslations[baseParameterTranslation.Identifier].ToList();

                        // When the parameter has no dotted rows this stays null rather than empty,
                        // so ParameterTranslationItem receives null in that case, unlike the other
                        // categories, which always pass a list.
                        List<ParameterBitDescriptionTranslationItem> parameterBitDescriptions = null;
                        if (baseParameterTranslationItems.Any())
                        {
                            parameterBitDescriptions = new List<ParameterBitDescriptionTranslationItem>();
                            foreach (var baseParameterTranslationItem in baseParameterTranslationItems)
                            {
                                // Each dotted row under a parameter becomes a bit description with
                                // its full identifier and short and long text.
                                parameterBitDescriptions.Add(new ParameterBitDescriptionTranslationItem(baseParameterTranslationItem.Identifier, baseParameterTranslationItem.ShortText, baseParameterTranslationItem.LongText));
                            }
                        }

                        // Parameters are the only category that passes the parent row's
                        // ultra-short text on.
                        parameterTranslations.Add(new ParameterTranslationItem(baseParameterTranslation.Identifier,
                                                                               baseParameterTranslation.ShortText,
                                                                               baseParameterTranslation.LongText,
                                                                               baseParameterTranslation.UltraShortText,
                                                                               parameterBitDescriptions));

                    }
                }
                var timeMeasureInformation = new TimeMeasureInformation(start,
                                                                        DateTime.UtcNow.Ticks,
                                                                        "TranslationCsvInterpretationResult: ParameterTranslations");                
                _reportTimeMeasureInformation?.Invoke(timeMeasureInformation);
                
                _parameterTranslations = parameterTranslations.ToLookup(x => x.Identifier);
                return _parameterTranslations;
            }
        }

        public ILookup<string, DiagnosisTranslationItem> DiagnosisTranslations
        {
            get
            {
                if (_diagnosisTranslations != null)
                    return _diagnosisTranslations;

                var start = DateTime.UtcNow.Ticks;
                var diagnosisTranslations = new List<DiagnosisTranslationItem>();
                var importerDiagnosisTranslationItems = _importer?.DiagnosisTranslations;
                if (importerDiagnosisTranslationItems != null)
                {
                    var list = importerDiagnosisTranslationItems.Where(x => !x.Identifier.Contains('.'));
                    var listbaseDiagnosisTranslations = importerDiagnosisTranslationItems.Where(x => x.Identifier.Contains('.')).ToLookup(x => x.Identifier.Substring(0, x.Identifier.IndexOf('.')));
                    foreach (var baseDiagnosisTranslation in list)
                    {
                        // Diagnosis children become variable items like method variables, but all
                        // children go into one list with no input or output split.
                        var baseDiagnosisTranslationItems = listbaseDiagnosisTranslations[baseDiagnosisTranslation.Identifier].ToList();
                        var varTranslationItems = new List<VarTranslationItem>();
                        foreach (var baseDiagnosisTranslationItem in baseDiagnosisTranslationItems)
                        {
                            varTranslationItems.Add(new VarTranslationItem(baseDiagnosisTranslationItem.Identifier, baseDiagnosisTranslationItem.ShortText, baseDiagnosisTranslationItem.LongText));
                        }
                        // The diagnosis item gets its own short and long text plus the variable
                        // list, which is empty when the diagnosis has no dotted rows.
                        diagnosisTranslations.Add(new DiagnosisTranslationItem(baseDiagnosisTranslation.Identifier, baseDiagnosisTranslation.ShortText, baseDiagnosisTranslation.LongText, varTranslationItems));
                    }
                }
                var timeMeasureInformation = new TimeMeasureInformation(start,
                                                                        DateTime.UtcNow.Ticks,
                                                                        "TranslationCsvInterpretationResult: DiagnosisTranslations");                
                // As in the other getters, the report is sent before the list is frozen into the
                // cached lookup.
                _reportTimeMeasureInformation?.Invoke(timeMeasureInformation);
                
                _diagnosisTranslations = diagnosisTranslations.ToLookup(x => x.Identifier);
                return _diagnosisTranslations;
            }
        }

        public bool FileNotParseable => _importer.FileNotParseable;

        /// <summary>
        /// Through ?. this is null when the constructor received null content and so created no
        /// importer.
        /// </summary>
        public IEnumerable<string> LinesWithError => _importer?.LinesWithError;

        /// <summary>
        /// Set once in the constructor and null when the content was null; every category getter
        /// reads rows from it.
        /// </summary>
        private readonly TranslationsCsvImporter _importer;
        /// <summary>
        /// The optional sink for the timing record that each getter sends after its first build.
        /// </summary>
        private readonly Action<TimeMeasureInformation> _reportTimeMeasureInformation;

        /// <summary>
        /// These cache fields are null until the matching getter first runs; afterwards they hold
        /// the lookup that later reads return.
        /// </summary>
        private ILookup<string, AssociationDefinitionTranslationItem> _associationTranslations;
        private ILookup<string, ComponentTranslationItem> _componentTranslations;
        private ILookup<string, DataTypeTranslationItem> _dataTypeTranslations;
        private ILookup<string, DiagnosisTranslationItem> _diagnosisTranslations;
        private ILookup<string, MethodTranslationItem> _methodTranslations;
        private ILookup<string, ParameterTranslationItem> _parameterTranslations;
        private ILookup<string, ToolGroupTranslationItem> _toolGroupTranslations;
        private ILookup<string, PhysicalQuantityTranslationItem> _unitTranslations;
    }
}
