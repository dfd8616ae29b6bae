/*
 * Parses semicolon-separated translation text in a single pass inside the constructor, so all
 * results are ready once construction returns. Each trimmed line is sorted by its leading marker
 * into one of eight lists. Comment lines can set Version and Language, and blank lines or lines
 * with any other capital letter are skipped. The first line that starts with anything else marks
 * the file not parseable and stops reading, which lets callers reject foreign files early.
 * BuildTranslationItemFromLine splits each line into columns, rejoining quoted fields that
 * contained semicolons, and Clean strips quotes from each column.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Zallevia.Commissioning.Common.TimeMeasurement;

namespace Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter
{
  internal class TranslationsCsvImporter
  {
    /// <summary>
    /// Optional callback; when it is null, no timing is reported.
    /// </summary>
    readonly Action<Zallevia.Commissioning.Common.TimeMeasurement.TimeMeasureInformation> _reportTimeMeasureInformation;
    const string CommentMarker = "#";
    const string VersionMarker = "Version:";
    const string LanguageMarker = "Language:";
    const string ErrorIdentifier = "Error";
    const string LineNotParsableErrorMessage = "Line not parsable";
    const string ComponentMarker = "C";
    const string DataTypeMarker = "DT";
    const string DiagnosisMarker = "D";
    const string ParameterMarker = "P";
    const string MethodMarker = "M";
    const string UnitMarker = "U";
    const string ToolGroupMarker = "T";
    const string AssociationMarker = "A";
    /// <summary>
    /// Matches any line whose first character is an upper-case ASCII letter. Lines with an unknown
    /// marker are skipped this way instead of failing the file.
    /// </summary>
    const string InitialCharacterRegex = "^[A-Z]";


    public TranslationsCsvImporter(string translationsCsvText, Action<TimeMeasureInformation> reportTimeMeasureInformation)
    {
      _reportTimeMeasureInformation = reportTimeMeasureInformation;

      ReadFile(translationsCsvText);
    }

    public IReadOnlyList<ImporterTranslationItem> ComponentTranslations { get; private set; }
    public IReadOnlyList<ImporterTranslationItem> DataTypeTranslations { get; private set; }
    public IReadOnlyList<ImporterTranslationItem> AssociationTranslations { get; private set; }
    public IReadOnlyList<ImporterTranslationItem> ToolGroupTranslations { get; private set; }
    public IReadOnlyList<ImporterTranslationItem> UnitTranslations { get; private set; }
    public IReadOnlyList<ImporterTranslationItem> MethodTranslations { get; private set; }
    public IReadOnlyList<ImporterTranslationItem> ParameterTranslations { get; private set; }
    public IReadOnlyList<ImporterTranslationItem> DiagnosisTranslations { get; private set; }
    public string Language { get; private set; }
    public string Version { get; private set; }
    /// <summary>
    /// Holds the offending lines: the one that stopped reading, plus each line that had fewer than
    /// two columns.
    /// </summary>
    public IList<string> LinesWithError { get; private set; }
    /// <summary>
    /// Set either by an unknown line start, which also stops reading, or by a line with fewer than
    /// two columns, which does not.
    /// </summary>
    public bool FileNotParseable { get; private set; }

    void ReadFile(string translationsCsvText)
    {
      // Ticks are taken at the start and at the end so the callback receives the span the parse
      // took.
      var startTimeTicks = DateTime.UtcNow.Ticks;

      LinesWithError = new List<string>();
      var stringReader = new StringReader(translationsCsvText);
      var componentTranslationItems = new List<ImporterTranslationItem>();
      var dataTypeTranslationItems = new List<ImporterTranslationItem>();
      var diagnosisTranslationItems = new List<ImporterTranslationItem>();
      var parameterTranslationItems = new List<ImporterTranslationItem>();
      var methodTranslationItems = new List<ImporterTranslationItem>();
      var unitTranslationItems = new List<ImporterTranslationItem>();
      var toolGroupTranslationItems = new List<ImporterTranslationItem>();
      var associationTranslationItems = new List<ImporterTranslationItem>();

      while(true)
      {
        var lineText = stringReader.ReadLine();

        // ReadLine returns null only past the end of the text, which ends the loop.
        if (lineText == null)
          break;

        // Leading blanks are removed before the marker tests, so indented lines are classified as
        // well.
        lineText = lineText.Trim();

        //Commentary -> Return
        if (lineText.StartsWith(CommentMarker))
        {
          // The marker sits at position 0 here, so this drops only the leading '#'.
          var commentedLine = lineText.Substring(lineText.IndexOf(CommentMarker, StringComparison.Ordinal) + CommentMarker.Length);
          commentedLine = commentedLine.Trim();

          if (commentedLine.StartsWith(VersionMarker))
          {
            var versionText = commentedLine.Substring(commentedLine.IndexOf(VersionMarker, StringComparison.Ordinal) + VersionMarker.Length);
            versionText = versionText.Trim();

            Version = versionText;
          }
          else if (commentedLine.StartsWith(LanguageMarker))
          {
            // Example: "# Language: de_DE" leaves " de_DE", which is trimmed to "de_DE" and then
            // changed to "de-DE".
            var language = commentedLine.Substring(commentedLine.IndexOf(LanguageMarker, StringComparison.Ordinal) + LanguageMarker.Length);
            language = language.Trim();

            //Language-ID must use dash and not underscore, so change that
            language = language.Replace("_", "-");

            Language = language;
          }

          // Comment lines never reach the marker checks, even when they set neither value. A later
          // Version or Language line overwrites an earlier one.
          continue;
        }

        //Check for used prefix
        if (lineText.StartsWith(ComponentMarker))
        {
          // The marker tests are plain prefix tests: "C" takes every line that begins with C,
          // whatever follows it.
          componentTranslationItems.Add(BuildTranslationItemFromLine(lineText));
          continue;
        }

        // This must stay ahead of the "D" test, since every DT line also starts with D and would
        // otherwise be taken as a diagnosis.
        if (lineText.StartsWith(DataTypeMarker))
        {
          dataTypeTranslationItems.Add(BuildTranslationItemFromLine(lineText));
          continue;
        }

        if (lineText.StartsWith(DiagnosisMarker))
        {
          diagnosisTranslationItems.Add(BuildTranslationItemFromLine(lineText));
          continue;
        }

        if (lineText.StartsWith(ParameterMarker))
        {
          parameterTranslationItems.Add(BuildTranslationItemFromLine(lineText));
          continue;
        }

        if (lineText.StartsWith(MethodMarker))
        {
          methodTranslationItems.Add(BuildTranslationItemFromLine(lineText));
          continue;
        }

        if (lineText.StartsWith(UnitMarker))
        {
          unitTranslationItems.Add(BuildTranslationItemFromLine(lineText));
          continue;
        }

        if (lineText.StartsWith(ToolGroupMarker))
        {
          toolGroupTranslationItems.Add(BuildTranslationItemFromLine(lineText));
          continue;
        }

        if (lineText.StartsWith(AssociationMarker))
        {
          associationTranslationItems.Add(BuildTranslationItemFromLine(lineText));
          continue;
        }

        //Possible comments at the end of the file
        if (string.IsNullOrWhiteSpace(lineText) || Regex.IsMatch(lineText, InitialCharacterRegex))
          continue;

        //Filter not parseable files at an early stage (not TranslationsCsv).
        //Therefore performance gain.
        FileNotParseable = true;
        // Only this first foreign line is recorded, because reading stops right after it; the
        // lists keep what was gathered so far.
        LinesWithError.Add(lineText);
        break;
      }

      // The lists are published even after an early stop, so a not parseable result still exposes
      // the items read before it.
      ComponentTranslations = componentTranslationItems;
      DataTypeTranslations = dataTypeTranslationItems;
      DiagnosisTranslations = diagnosisTranslationItems;
      ParameterTranslations = parameterTranslationItems;
      MethodTranslations = methodTranslationItems;
      UnitTranslations = unitTranslationItems;
      ToolGroupTranslations = toolGroupTranslationItems;
      AssociationTranslations = associationTranslationItems;

      _reportTimeMeasureInformation?.Invoke(new TimeMeasureInformation(startTimeTicks, DateTime.UtcNow.Ticks, "TranslationsCsvImporter: ReadFile"));
    }


    /// <summary>
    /// Splits a line at semicolons and rejoins fields that a quote opens and closes across
    /// semicolons. Example: P1;"a;b";c splits into P1, "a, b", c. The two lone-quote pieces are
    /// rejoined as "a;b" and cleaned to a;b, giving three columns. Columns past the fourth are
    /// dropped.
    /// </summary>
    ImporterTranslationItem BuildTranslationItemFromLine(string line)
    {
      var trims = new[] { ';' };
      var items = line.Split(trims);
      //Remark: Excel generate sometimes ';' within "" -> search for start and end of data "<this>"
      var cleanItems = new List<string>();
      var possibleAddString = string.Empty;
      var addToString = false;

      foreach (var item in items)
      {
        //Only one occurrence of " AND it's either at the beginning or end!
        if (item.Trim().ToCharArray().Count(x => x == '"') == 1 && (item.Trim().StartsWith("\"") || item.Trim().EndsWith("\"")))
        {
          // The first lone-quote piece opens a pending field, and the next such piece closes it.
          if (!addToString)
          {
            possibleAddString += item;
            addToString = true;
            continue;
          }
          else
          {
            addToString = false;
            // The semicolon that Split removed is put back between the pieces.
            possibleAddString = possibleAddString + ";" + item;
            cleanItems.Add(Clean(possibleAddString));
            possibleAddString = string.Empty;
            continue;
          }
        }

        //Test for multiple " consecutively in one item (which is possible at the beginning of multiline-item)
        if (addToString)
          possibleAddString = possibleAddString + ";" + item;
        else
          cleanItems.Add(Clean(item));
      }

      //There should be at least 4 columns
      if (cleanItems.Count > 3)
        return new ImporterTranslationItem(cleanItems[0], cleanItems[1], cleanItems[2], cleanItems[3]);

      // Shorter constructor overloads handle fewer columns, so lines with two or three columns are
      // still accepted.
      if (cleanItems.Count > 2)
        return new ImporterTranslationItem(cleanItems[0], cleanItems[1], cleanItems[2]);

      if (cleanItems.Count > 1)
        return new ImporterTranslationItem(cleanItems[0], cleanItems[1]);

      //At least two columns should be the minimum -> otherwise line not valid -> return errorItem
      FileNotParseable = true;
      // The error item takes the whole raw line as its second column, and the caller goes on with
      // the next line.
      LinesWithError.Add(line);
      return new ImporterTranslationItem(ErrorIdentifier, line, LineNotParsableErrorMessage);
    }



    /// <summary>
    /// Removes one pair of surrounding quotes if every quote between them is doubled, then turns doubled quotes
    /// into single ones, e.g. "\"say \"\"hi\"\"\"" -&gt; "say \"hi\"".
    /// </summary>
    string Clean(string text)
    {
      // Trimming first lets quotes surrounded by blanks still count as the bounds of the field.
      var returnText = text.Trim();

      //Prepared statements in Excel are represented within "<...>"
      if (returnText.StartsWith("\"") && returnText.EndsWith("\"") && !returnText.Substring(1, returnText.Length - 2).Replace("\"\"", string.Empty).Contains("\""))
      {
        // Doubled quotes are removed from the inner text before the check, so only an unpaired
        // quote inside blocks stripping; for example, "a"b" keeps its outer quotes.
        returnText = returnText.Substring(1);
        returnText = returnText.Remove(returnText.Length - 1);
      }

      //Prepared quotes in Excel are represented with double quotes
      if (returnText.Contains("\"\""))
        returnText = returnText.Replace("\"\"", "\"");

      return returnText;
    }
  }
}
