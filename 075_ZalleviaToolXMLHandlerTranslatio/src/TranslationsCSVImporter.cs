using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Zallevia.Tool.XMLHandler.TranslationsCSVInterpreter
{
    /// <summary>
    /// Reads a device translation CSV: "# Version:" and "# Language:" comment lines, then one
    /// "identifier;short text;long text;ultra short text" row per entry, sorted by the identifier's
    /// prefix (C component, DT data type, D diagnosis, P parameter, M method, U unit, T tool group,
    /// A association).
    /// </summary>
    public class TranslationsCSVImporter
    {
        private const string CommentMarker = "#";
        private const string VersionMarker = "Version:";
        private const string LanguageMarker = "Language:";
        private const string ErrorIdentifier = "Error";
        private const string LineNotParsableErrorMessage = "Line not parsable";
        private const string ComponentMarker = "C";
        private const string DataTypeMarker = "DT";
        private const string DiagnosisMarker = "D";
        private const string ParameterMarker = "P";
        private const string MethodMarker = "M";
        private const string UnitMarker = "U";
        private const string ToolGroupMarker = "T";
        private const string AssociationMarker = "A";
        private const string InitalCharacterRegex = "^[A-Z]";

        private readonly List<string> _linesWithError = new List<string>();

        public TranslationsCSVImporter(string translationsCsvText)
        {
            ReadFile(translationsCsvText);
        }

        public IReadOnlyList<TransationItem> ComponentTranslations { get; private set; }
        public IReadOnlyList<TransationItem> DataTypeTranslations { get; private set; }
        public IReadOnlyList<TransationItem> DiagnosisTranslations { get; private set; }
        public IReadOnlyList<TransationItem> ParameterTranslations { get; private set; }
        public IReadOnlyList<TransationItem> MethodTranslations { get; private set; }
        public IReadOnlyList<TransationItem> UnitTranslations { get; private set; }
        public IReadOnlyList<TransationItem> ToolGroupTranslations { get; private set; }
        public IReadOnlyList<TransationItem> AssociationTranslations { get; private set; }

        public string Language { get; private set; }

        public string Version { get; private set; }

        public IEnumerable<string> LinesWithError => _linesWithError;

        public bool FileNotParsable { get; private set; }

        private void ReadFile(string translationsCsvText)
        {
            var sr = new StringReader(translationsCsvText);

            var components = new List<TransationItem>();
            var dataTypes = new List<TransationItem>();
            var diagnosis = new List<TransationItem>();
            var parameters = new List<TransationItem>();
            var methods = new List<TransationItem>();
            var units = new List<TransationItem>();
            var toolGroups = new List<TransationItem>();
            var associations = new List<TransationItem>();

            string line;
            while ((line = sr.ReadLine()) != null)
            {
                line = line.Trim();

                if (line.StartsWith(CommentMarker))
                {
                    var lineText = line.Substring(line.IndexOf(CommentMarker, StringComparison.Ordinal) + CommentMarker.Length).Trim();
                    if (lineText.StartsWith(VersionMarker))
                    {
                        Version = lineText.Substring(VersionMarker.Length).Trim();
                    }
                    else if (lineText.StartsWith(LanguageMarker))
                    {
                        Language = lineText.Substring(LanguageMarker.Length).Trim();
                    }
                }
                else if (line.StartsWith(ComponentMarker))
                {
                    components.Add(BuildTranslationItemFromLine(line));
                }
                // "DT" is tested before "D".
                else if (line.StartsWith(DataTypeMarker))
                {
                    dataTypes.Add(BuildTranslationItemFromLine(line));
                }
                else if (line.StartsWith(DiagnosisMarker))
                {
                    diagnosis.Add(BuildTranslationItemFromLine(line));
                }
                else if (line.StartsWith(ParameterMarker))
                {
                    parameters.Add(BuildTranslationItemFromLine(line));
                }
                else if (line.StartsWith(MethodMarker))
                {
                    methods.Add(BuildTranslationItemFromLine(line));
                }
                else if (line.StartsWith(UnitMarker))
                {
                    units.Add(BuildTranslationItemFromLine(line));
                }
                else if (line.StartsWith(ToolGroupMarker))
                {
                    toolGroups.Add(BuildTranslationItemFromLine(line));
                }
                else if (line.StartsWith(AssociationMarker))
                {
                    associations.Add(BuildTranslationItemFromLine(line));
                }
                // Anything that is neither empty nor starts with an upper-case letter stops the reading.
                else if (!string.IsNullOrWhiteSpace(line) && !Regex.IsMatch(line, InitalCharacterRegex))
                {
                    FileNotParsable = true;
                    _linesWithError.Add(line);
                    break;
                }
            }

            ComponentTranslations = components;
            DataTypeTranslations = dataTypes;
            DiagnosisTranslations = diagnosis;
            ParameterTranslations = parameters;
            MethodTranslations = methods;
            UnitTranslations = units;
            ToolGroupTranslations = toolGroups;
            AssociationTranslations = associations;
        }

        /// <summary>
        /// Splits on ';' and rejoins fields opened and closed by a single quote, e.g. A;"x;y";z gives A, x;y, z.
        /// </summary>
        private TransationItem BuildTranslationItemFromLine(string line)
        {
            var lineStrings = new List<string>();
            var buildedString = string.Empty;
            var multiLine = false;
            foreach (var fragment in line.Split(';'))
            {
                var trimmed = fragment.Trim();
                if (trimmed.Count(x => x == '"') == 1 && (trimmed.StartsWith("\"") || trimmed.EndsWith("\"")))
                {
                    if (!multiLine)
                    {
                        buildedString += fragment;
                        multiLine = true;
                        continue;
                    }

                    multiLine = false;
                    buildedString += ";" + fragment;
                    lineStrings.Add(Clean(buildedString));
                    buildedString = string.Empty;
                    continue;
                }

                if (multiLine)
                {
                    buildedString += ";" + fragment;
                    continue;
                }

                lineStrings.Add(Clean(fragment));
            }

            if (lineStrings.Count > 3)
            {
                return new TransationItem(lineStrings[0], lineStrings[1], lineStrings[2], lineStrings[3]);
            }

            if (lineStrings.Count > 2)
            {
                return new TransationItem(lineStrings[0], lineStrings[1], lineStrings[2], null);
            }

            if (lineStrings.Count > 1)
            {
                return new TransationItem(lineStrings[0], lineStrings[1], null, null);
            }

            // Fewer than two fields: the file is marked unparsable, reading goes on.
            FileNotParsable = true;
            _linesWithError.Add(line);
            return new TransationItem(ErrorIdentifier, line, LineNotParsableErrorMessage, null);
        }

        private static string Clean(string text)
        {
            text = text.Trim();
            if (text.StartsWith("\"") && text.EndsWith("\"") && text.Length > 1 && !text.Substring(1, text.Length - 2).Replace("\"\"", string.Empty).Contains("\""))
            {
                text = text.Substring(1, text.Length - 2);
            }

            return text.Replace("\"\"", "\"");
        }
    }
}
