/*
 * Turns the flat rows held by a TranslationsCSVImporter, which is built from the raw file content,
 * into nested translation items for each category. Each list property reads one category from the
 * importer and groups its rows by dotted identifiers: a row without a dot becomes a root, and rows
 * whose identifier starts with that root plus a dot become its children. Association rows are
 * instead grouped by the text before their first dot. Each list property builds a new list on
 * every read, so repeated reads redo the grouping, while Language, Version and FileNotParsable
 * read the importer directly.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Tool.XMLHandler.TranslationsCSVInterpreter
{
    public class TranslationCsvInterpreter
    {
        /// <summary>
        /// Stays null when the constructor receives null content, and every list property then
        /// returns an empty list.
        /// </summary>
        private TranslationsCSVImporter _importer;

        public TranslationCsvInterpreter(string fileContent)
        {
            if (fileContent != null)
                _importer = new TranslationsCSVImporter(fileContent);

            if (_importer != null && !_importer.FileNotParsable)
            {

            }

        }

        public string Language { get => _importer.Language; }
        public string Version { get => _importer.Version; }


        /// <summary>
        /// Copies each component row into an item with only its identifier and short text, in the
        /// importer's order, with no grouping by dots.
        /// </summary>
        public IReadOnlyList<ComponentTranslationItem> ComponentTranslations
        {
            get
            {
                List<ComponentTranslationItem> res = new List<ComponentTranslationItem>();

                if (_importer?.ComponentTranslations != null)
                    foreach (var item in _importer?.ComponentTranslations)
                    {
                        res.Add(new ComponentTranslationItem(item.Identifier, item.ShortText));
                    }

                return res;
            }
        }
        
        public IReadOnlyList<DataTypeTranslationItem> DataTypeTranslations
        {
            get
            {
                List<DataTypeTranslationItem> res = new List<DataTypeTranslationItem>();

                if (_importer?.DataTypeTranslations != null)
                {
                    // Roots are identifiers with no dot, for example "Motor" but not
                    // "Motor.Speed".
                    var rootDataTypeTranslations = _importer?.DataTypeTranslations?.Where(x => !x.Identifier.Contains("."));
                    foreach (var item in rootDataTypeTranslations)
                    {
                        // The prefix test with the trailing dot collects every descendant, not
                        // only direct children: for root "Motor" both "Motor.Speed" and
                        // "Motor.Speed.Max" match, while "MotorX" does not. Each member keeps its
                        // full dotted identifier.
                        var members = _importer?.DataTypeTranslations.Where(x => x.Identifier.StartsWith(item.Identifier + "."));
                        var dataTypeMembers = new List<DataTypeTranslationItem>();
                        foreach (var member in members)
                        {
                            dataTypeMembers.Add(new DataTypeTranslationItem(member.Identifier, member.ShortText));
                        }
                        // Collection contains dataTypeMembers sub collection 
                        var dataTypeTranslationItem = new DataTypeTranslationItem(item.Identifier, item.ShortText, dataTypeMembers);
                        res.Add(dataTypeTranslationItem);
                    }
                }

                return res;
            }
        }
        
        public IReadOnlyList<AssociationDefinitionTranslationItem> AssociationTranslations
        {
            get
            {
                List<AssociationDefinitionTranslationItem> res = new List<AssociationDefinitionTranslationItem>();

                if (_importer?.AssociationTranslations != null)
                {
                    // Groups by the text before the first dot, and Distinct keeps the first-seen
                    // order. "Conn.A" and "Conn.B" give one group "Conn", and a row "Conn" without
                    // a dot also joins that group as a member, since Split returns the whole
                    // string.
                    var associationDefinitionNames = _importer?.AssociationTranslations.Select(x => x.Identifier.Split('.').FirstOrDefault()).Distinct();
                    foreach (var item in associationDefinitionNames)
                    {
                        var associations = new List<AssociationTranslationItem>();
                        // Each group rescans all association rows, so the work grows with the
                        // number of groups times the number of rows.
                        foreach (var association in _importer?.AssociationTranslations.Where(x => x.Identifier.Split('.').FirstOrDefault() == item))
                        {
                            associations.Add(new AssociationTranslationItem(association.Identifier, association.ShortText));
                        }
                        // The definition item gets only the group name, because no single row
                        // supplies its short text.
                        var associationTranslationItem = new AssociationDefinitionTranslationItem(item, associations);
                        res.Add(associationTranslationItem);
                    }
                }

                return res;
            }
        }

        /// <summary>
        /// A flat copy like ComponentTranslations, with identifier and short text only.
        /// </summary>
        public IReadOnlyList<ToolGroupTranslationItem> ToolGroupTranslations
        {
            get
            {
                List<ToolGroupTranslationItem> res = new List<ToolGroupTranslationItem>();

                if (_importer?.ToolGroupTranslations != null)
                    foreach (var item in _importer?.ToolGroupTranslations)
                    {
                        res.Add(new ToolGroupTranslationItem(item.Identifier, item.ShortText));
                    }

                return res;

            }
        }

        /// <summary>
        /// Builds physical quantities as roots, with their units as dotted descendants, for example
        /// "Length" with "Length.mm".
        /// </summary>
        public IReadOnlyList<PhysicalQuantityTranslationItem> UnitTranslations
        {
            get
            {

                List<PhysicalQuantityTranslationItem> res = new List<PhysicalQuantityTranslationItem>();

                if (_importer?.UnitTranslations != null)
                {
                    // all physical quantities
                    var rootPhysicalQuantities = _importer?.UnitTranslations?.Where(x => !x.Identifier.Contains("."));
                    // A quantity with no matching unit rows still gets an item, with an empty unit
                    // list.
                    foreach (var item in rootPhysicalQuantities)
                    {
                        // the units of one physical quantity
                        var unitsTranslations = new List<UnitTranslationItem>();
                        var unitsItems = _importer?.UnitTranslations?.Where(x => x.Identifier.StartsWith(item.Identifier + "."));
                        foreach (var unit in unitsItems)
                        {
                            // Units carry their long text as well as their short text, unlike data
                            // type members.
                            unitsTranslations.Add(new UnitTranslationItem(unit.Identifier, unit.ShortText, unit.LongText));
                        }
                        //physical quantity contains the units
                        res.Add(new PhysicalQuantityTranslationItem(item.Identifier, item.ShortText, item.LongText, unitsTranslations));
                    }
                }

                return res;
            }

        }

        public IReadOnlyList<MethodTranslationItem> MethodTranslations
        {
            get
            {
                List<MethodTranslationItem> res = new List<MethodTranslationItem>();

                var rootMethodTranslations = _importer?.MethodTranslations.Where(x => !x.Identifier.ToUpper().Contains("I") && !x.Identifier.ToUpper().Contains("O"));
                if (rootMethodTranslations != null)
                {
                    foreach (var item in rootMethodTranslations)
                    {
                        var methodInVars = _importer?.MethodTranslations.Where(x => x.Identifier.StartsWith(item.Identifier + ".") && x.Identifier.ToUpper().Contains("I"));
                        var methodInVarsTranslation = new List<MethodVarTranslationItem>();
                        foreach (var member in methodInVars)
                        {
                            methodInVarsTranslation.Add(new MethodVarTranslationItem(member.Identifier, member.ShortText, member.LongText));
                        }

                        // Outputs use the same prefix test with the letter O, for example
                        // "Run.Out1".
                        var methodOutVars = _importer?.MethodTranslations.Where(x => x.Identifier.StartsWith(item.Identifier + ".") && x.Identifier.ToUpper().Contains("O"));
                        var methodOutVarsTranslation = new List<MethodVarTranslationItem>();
                        foreach (var member in methodOutVars)
                        {
                            methodOutVarsTranslation.Add(new MethodVarTranslationItem(member.Identifier, member.ShortText, member.LongText));
                        }
                        var methodTranslationItem = new MethodTranslationItem(item.Identifier, item.ShortText, item.LongText, methodInVarsTranslation, methodOutVarsTranslation);
                        res.Add(methodTranslationItem);
                    }
                }

                return res;

            }

        }

        public IReadOnlyList<ParameterTranslationItem> ParameterTranslations
        {
            get
            {
                List<ParameterTranslationItem> res = new List<ParameterTranslationItem>();

                 // Upper-casing has no effect on the dot test, so roots are simply identifiers
                 // without a dot.
                 var rootParamTranslations = _importer?.ParameterTranslations.Where(x => !x.Identifier.ToUpper().Contains("."));
                if (rootParamTranslations != null)
                {
                    foreach (var item in rootParamTranslations)
                    {
                        var paramBitDescriptions = _importer?.ParameterTranslations.Where(x => x.Identifier.StartsWith(item.Identifier + "."));
                        // Stays null rather than empty when the parameter has no dotted
                        // descendants, so a parameter without bit descriptions passes null to
                        // ParameterTranslationItem.
                        List<ParameterBitDescriptionTranslationItem> paramBitDescriptionItem = null;
                        if (paramBitDescriptions.Any())
                        {
                            paramBitDescriptionItem = new List<ParameterBitDescriptionTranslationItem>();
                            {
                                foreach (var member in paramBitDescriptions)
                                {
                                    paramBitDescriptionItem.Add(new ParameterBitDescriptionTranslationItem(member.Identifier, member.ShortText, member.LongText));
                                }
                            }
                        }
                        // Parameters are the only items here that also carry the ultra-short text.
                        res.Add(new ParameterTranslationItem(item.Identifier, item.ShortText, item.LongText, item.UltraShortText, paramBitDescriptionItem));
                    }
                }

                return res;

            }

        }

        public IReadOnlyList<DiagnosisTranslationItem> DiagnosisTranslations
        {
            get
            {
                List<DiagnosisTranslationItem> res = new List<DiagnosisTranslationItem>();

                // Uses the same root rule as parameters: the identifier has no dot.
                var rootParamTranslations = _importer?.DiagnosisTranslations.Where(x => !x.Identifier.ToUpper().Contains("."));
                if (rootParamTranslations != null)
                {
                    foreach (var item in rootParamTranslations)
                    {
                        var children = _importer?.DiagnosisTranslations.Where(x => x.Identifier.StartsWith(item.Identifier + "."));

                        // Unlike parameters, a diagnosis with no matching children gets an empty
                        // list, not null.
                        List<DiagnosisInfoTranslationItem> DiagnosisInfoItem = new List<DiagnosisInfoTranslationItem>();

                        foreach (var member in children)
                        {
                            DiagnosisInfoItem.Add(new DiagnosisInfoTranslationItem(member.Identifier, member.ShortText, member.LongText));
                        }


                        res.Add(new DiagnosisTranslationItem(item.Identifier, item.ShortText, item.LongText, DiagnosisInfoItem));
                    }
                }

                return res;

            }

        }

        /// <summary>
        /// Both values come from the importer, and LinesWithError yields null when no importer was
        /// created.
        /// </summary>
        public bool FileNotParsable => _importer.FileNotParsable;
        public IEnumerable<string> LinesWithError => _importer?.LinesWithError;
    }
}
