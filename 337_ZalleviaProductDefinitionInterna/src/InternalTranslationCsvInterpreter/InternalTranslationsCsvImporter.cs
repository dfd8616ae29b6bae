/*
 * Parses semicolon-separated translation text line by line when the importer is constructed. Lines
 * starting with "#" may carry "Version:" or "Language:" values. Other lines are sorted by their
 * leading "DT", "I" or "U" into three item lists, and each is split into fields with quote
 * handling. A line that starts with an uppercase letter but has none of these prefixes is skipped.
 * Any other non-blank line stops reading and marks the file not parseable. All results are in the
 * properties once the constructor returns.
 */
using Zallevia.Commissioning.Common.TimeMeasurement;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

// ReSharper disable once CheckNamespace
namespace Zallevia.ProductDefinition.InternalParametersHandling.InternalTranslationCsvInterpreter
{
    internal class InternalTranslationsCsvImporter
    {
        private readonly Action<TimeMeasureInformation> _reportTimeMeasureInformation;

        private const string CommentMarker = "#";
        private const string VersionMarker = "Version:";
        private const string LanguageMarker = "Language:";
        private const string ErrorIdentifier = "Error";
        private const string LineNotParsableErrorMessage = "Line not parsable";
        private const string DataTypeMarker = "DT";
        private const string InternalParameterMarker = "I";
        private const string UnitMarker = "U";
        /// <summary>
        /// Regex.IsMatch is case-sensitive by default here, so a line starting with a lowercase
        /// letter, digit or symbol counts as an error, not as a skipped line.
        /// </summary>
        private const string InitialCharacterRegex = "^[A-Z]";

        public InternalTranslationsCsvImporter(string translationsCsvText, Action<TimeMeasureInformation> reportTimeMeasureInformation)
        {
            _reportTimeMeasureInformation = reportTimeMeasureInformation;
            ReadFile(translationsCsvText);
        }

        public IReadOnlyList<ImporterTranslationItem> InternalDataTypeTranslations { get; private set; }

        public IReadOnlyList<ImporterTranslationItem> InternalParameterTranslations { get; private set; }

        public IReadOnlyList<ImporterTranslationItem> InternalUnitTranslations { get; private set; }

        public string Language { get; private set; }

        public string Version { get; private set; }

        public IList<string> LinesWithError { get; private set; }

        public bool FileNotParseable { get; private set; }

        private void ReadFile(string translationsCsvText)
        {
            var start = DateTime.UtcNow.Ticks;

            // This is created before any parsing, because BuildTranslationItemFromLine adds lines
            // to it.
            LinesWithError = new List<string>();
            var reader = new StringReader(translationsCsvText);
            var dataTypeTranslationItems = new List<ImporterTranslationItem>();
            var internalParameterTranslationItems = new List<ImporterTranslationItem>();
            var unitCategoryTranslationItems = new List<ImporterTranslationItem>();
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                // Trimming keeps leading spaces from hiding a marker.
                line = line.Trim();

                if (line.StartsWith(CommentMarker))
                {
                    // The line starts with the marker, so IndexOf returns 0. For example, "#
                    // Language: en" gives "Language: en" after the trim, and "en" below.
                    string commentPart = line.Substring(line.IndexOf(CommentMarker, StringComparison.Ordinal) + CommentMarker.Length);
                    commentPart = commentPart.Trim();

                    if (commentPart.StartsWith(VersionMarker))
                    {
                        string version = commentPart.Substring(commentPart.IndexOf(VersionMarker, StringComparison.Ordinal) + VersionMarker.Length);
                        version = version.Trim();

                        // A later Version line replaces an earlier one. Comment lines with neither
                        // marker are ignored.
                        Version = version;
                    }
                    else if (commentPart.StartsWith(LanguageMarker))
                    {
                        string language = commentPart.Substring(commentPart.IndexOf(LanguageMarker, StringComparison.Ordinal) + LanguageMarker.Length);
                        language = language.Trim();

                        Language = language;
                    }
                }
                else if (line.StartsWith(DataTypeMarker))
                {
                    dataTypeTranslationItems.Add(BuildTranslationItemFromLine(line));
                }
                else if (line.StartsWith(InternalParameterMarker))
                {
                    internalParameterTranslationItems.Add(BuildTranslationItemFromLine(line));
                }
                else if (line.StartsWith(UnitMarker))
                {
                    unitCategoryTranslationItems.Add(BuildTranslationItemFromLine(line));
                }
                else if (!string.IsNullOrWhiteSpace(line) && !Regex.IsMatch(line, InitialCharacterRegex))
                {
                    // Break ends reading at once: later lines are never examined, but the items
                    // collected so far are still published below.
                    FileNotParseable = true;
                    LinesWithError.Add(line);
                    break;
                }
            }

            InternalDataTypeTranslations = dataTypeTranslationItems;
            InternalParameterTranslations = internalParameterTranslationItems;
            InternalUnitTranslations = unitCategoryTranslationItems;

            _reportTimeMeasureInformation?.Invoke(new TimeMeasureInformation(start, DateTime.UtcNow.Ticks, nameof(InternalTranslationsCsvImporter) + ": " + nameof(ReadFile)));
        }

        private ImporterTranslationItem BuildTranslationItemFromLine(string line)
        {
            var split = line.Split(';');
            var strings = new List<string>();
            string longText = string.Empty;
            bool combineMode = false;

            foreach (string item in split)
            {
                // A field with exactly one quote at its start or end opens or closes a quoted
                // value that spans semicolons. For example, I1;"a;b";c splits into I1, "a, b" and
                // c. The piece "a starts collecting, b" closes the value as "a;b", and Clean turns
                // that into a;b. The result has three fields: I1, a;b and c.
                if (item.Trim().ToCharArray().Count(x => x == '"') == 1)
                {
                    if (item.Trim().StartsWith("\"") || item.Trim().EndsWith("\""))
                    {
                        if (!combineMode)
                        {
                            longText += item;
                            combineMode = true;
                            continue;
                        }
                        combineMode = false;

                        longText += ";" + item;
                        strings.Add(Clean(longText));
                        longText = string.Empty;
                        continue;
                    }
                }

                if (combineMode)
                {
                    // Pieces inside an open quote are joined back with the semicolon that Split
                    // removed.
                    longText += ";" + item;
                }
                else
                {
                    strings.Add(Clean(item));
                }
            }

            // A quote left open at the end of the line makes the line not parsable.
            if (combineMode)
            {
                FileNotParseable = true;
                LinesWithError.Add(line);
                // This error item goes back to ReadFile, which adds it to a translation list like
                // any other, with identifier "Error" and the raw line as its short text.
                return new ImporterTranslationItem(ErrorIdentifier, line, LineNotParsableErrorMessage);
            }

            // Fields after the third are ignored.
            if (strings.Count > 2)
            {
                return new ImporterTranslationItem(strings[0], strings[1], strings[2]);
            }

            if (strings.Count > 1)
            {
                return new ImporterTranslationItem(strings[0], strings[1], null);
            }

            // Only a line with no semicolon at all reaches this point, because it yields a single
            // field.
            FileNotParseable = true;
            LinesWithError.Add(line);
            return new ImporterTranslationItem(ErrorIdentifier, line, LineNotParsableErrorMessage);
        }

        /// <summary>
        /// Trims, removes one enclosing quote pair if every quote between them is doubled, then turns
        /// each doubled quote into a single one.
        /// </summary>
        private string Clean(string text)
        {
            text = text.Trim();
            // Example: "say ""hi""" has the inner part say ""hi"". With every "" pair removed,
            // that leaves no quote, so the outer quotes go, and the replace below gives say "hi".
            if (text.StartsWith("\"") && text.EndsWith("\"") && !text.Substring(1, text.Length - 2).Replace("\"\"", string.Empty).Contains("\""))
            {
                text = text.Substring(1);
                text = text.Remove(text.Length - 1);
            }

            if (text.Contains("\"\""))
            {
                text = text.Replace("\"\"", "\"");
            }

            return text;
        }
    }
}
