/*
 * Parses translation text line by line, sorting entry lines into three flat lists by leading
 * marker: "DT" for data types, "I" for internal parameters and "U" for units. Lines beginning with
 * "#" are comments, and only the "Version:" and "Language:" ones set properties. Each entry line
 * is split on semicolons, quoted fields containing semicolons are rejoined and unquoted, and the
 * first two or three fields form a TransationItem. All parsing runs once, from the constructor,
 * and problems are reported through FileNotParsable and LineWithError.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Zallevia.Tool.XMLHandler.InternalTranslationCSVInterpreter
{
    public class InternalTranslationsCSVImporter
    {
        private const string CommentMarker = "#";
        private const string VersionMarker = "Version:";
        private const string LanguageMarker = "Language:";
        private const string ErrorIdentifier = "Error";
        private const string LineNotParsableErrorMessage = "Line not parsable";
        private const string DataTypeMarker = "DT";
        private const string InternalParameterMarker = "I";
        private const string UnitMarker = "U";
        private const string InitalCharacterRegex = "^[A-Z]";
        
        public InternalTranslationsCSVImporter(string translationsCsvText)
        {
            ReadFile(translationsCsvText);
        }

        public IReadOnlyList<TransationItem> InternalDataTypeTranslations { get; private set; }

        public IReadOnlyList<TransationItem> InternalParameterTranslations { get; private set; }

        public IReadOnlyList<TransationItem> InternalUnitTranslations { get; private set; }

        public string Language { get; private set; }

        public string Version { get; private set; }

        public string LineWithError { get; private set; }

        public bool FileNotParsable { get; private set; }

        private void ReadFile(string translationsCsvText)
        {
            var sr = new StringReader(translationsCsvText);

            var dataTypeItems = new List<TransationItem>();
            var parameterItems = new List<TransationItem>();
            var unitItems = new List<TransationItem>();

            string line;

            while ((line = sr.ReadLine()) != null)
            {
                // Trimming first lets indented markers and comments be recognised, and turns
                // whitespace-only lines into empty ones.
                line = line.Trim();

                //Comment
                if (line.StartsWith(CommentMarker))
                {
                    var lineText = line.Substring(line.IndexOf("#", StringComparison.Ordinal) + CommentMarker.Length);
                    lineText = lineText.Trim();


                    //Version line
                    if (lineText.StartsWith(VersionMarker))
                    {
                        var version = lineText.Substring(lineText.IndexOf(VersionMarker, StringComparison.Ordinal) + VersionMarker.Length);
                        version = version.Trim();

                        // A later Version comment overwrites an earlier one; the same holds for
                        // Language.
                        Version = version;
                    }
                    //Language line
                    else if (lineText.StartsWith(LanguageMarker))
                    {
                        var language = lineText.Substring(lineText.IndexOf(LanguageMarker, StringComparison.Ordinal) + LanguageMarker.Length);
                        language = language.Trim();

                        Language = language;
                    }
                }
                //DataType
                else if (line.StartsWith(DataTypeMarker))
                {
                    dataTypeItems.Add(BuildTranslationItemFromLine(line));
                }
                //InternalParameter
                else if (line.StartsWith(InternalParameterMarker))
                {
                    // Checks are plain prefix tests in this order, so "DT..." is never taken as a
                    // unit or parameter, but any other line starting with "I", such as "Item;x",
                    // lands here.
                    parameterItems.Add(BuildTranslationItemFromLine(line));
                }
                //Unit
                else if (line.StartsWith(UnitMarker))
                {
                    unitItems.Add(BuildTranslationItemFromLine(line));
                }
                //finish reading if its something else
                else if (!string.IsNullOrWhiteSpace(line) && !Regex.IsMatch(line, InitalCharacterRegex))
                {
                    // Only non-blank lines starting with a character outside A–Z reach here, such
                    // as a digit or lowercase letter; uppercase lines with no known marker are
                    // skipped. Reading stops at the first such line.
                    FileNotParsable = true;
                    LineWithError = line;
                    break;
                }
            }

            // Assigned after the loop, even after an early break, so the lists hold every item
            // read before the stop.
            InternalDataTypeTranslations = dataTypeItems;
            InternalParameterTranslations = parameterItems;
            InternalUnitTranslations = unitItems;
        }

        /// <summary>
        /// A fragment with exactly one quote at its start or end opens a quoted field, and the next
        /// such fragment closes it. For I1;"a;b";c the fragments I1, "a, b" and c yield I1, a;b and
        /// c.
        /// </summary>
        private TransationItem BuildTranslationItemFromLine(string line)
        {
            var lineFragments = line.Split(';');

            var lineStrings = new List<string>();

            var buildedString = string.Empty;
            var multiLine = false;
            foreach (var fragment in lineFragments)
            {
                if (fragment.Trim().ToCharArray().ToList().Count(x => x == '"') == 1)
                {
                    if (fragment.Trim().StartsWith("\"") || fragment.Trim().EndsWith("\""))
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
                }

                // Other fragments inside an open quoted field are appended with their semicolon
                // restored.
                if (multiLine)
                {
                    buildedString += ";" + fragment;
                    continue;
                }

                lineStrings.Add(Clean(fragment));
            }

            // Fields past the third are ignored; with exactly two, LongText is null.
            if (lineStrings.Count > 2)
            {
                return new TransationItem(lineStrings[0], lineStrings[1], lineStrings[2]);
            }

            if (lineStrings.Count > 1)
            {
                return new TransationItem(lineStrings[0], lineStrings[1], null);
            }

            // A single field flags the file, yet this placeholder item is still added to its list
            // and reading goes on.
            FileNotParsable = true;
            LineWithError = line;
            return new TransationItem(ErrorIdentifier, line, LineNotParsableErrorMessage);
        }



        private string Clean(string text)
        {
            text = text.Trim();
            // Outer quotes are stripped only if every quote between them is doubled, so "" is an
            // empty field and "a""" keeps its trailing escaped quote.
            if (text.StartsWith("\"") && text.EndsWith("\"") && !text.Substring(1, text.Length - 2).Replace("\"\"", string.Empty).Contains("\""))
            {
                text = text.Substring(1);
                text = text.Remove(text.Length - 1);
            }

            // Remaining doubled quotes then collapse to one, so "say ""hi""" becomes say "hi".
            if (text.Contains("\"\""))
            {
                text = text.Replace("\"\"", "\"");
            }

            return text;
        }
    }
}
