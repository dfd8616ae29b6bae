/*
 * Reads diagnosis translations from JSON content that holds a language, a version and table rows
 * whose cells are tagged with column letters. The constructor only deserializes. The translation
 * lookup is built on the first read of DiagnosisInformationTranslations, then cached, and that
 * build is timed once through the optional callback. For each row, the identifier, name,
 * description and remedy cells are found by the letter the file's language assigns to each column.
 * The identifier gets a "D" prefix and the remedy text is split into one item per step. Rows
 * without remedy steps are left out, and the rest are grouped by identifier.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using Zallevia.Commissioning.Common.TimeMeasurement;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Newtonsoft.Json;

namespace Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter
{
  /// <summary>
  /// Result that contains the translations of the diagnoses for a product type determined by a DIT translation file.
  /// </summary>
  public class DiagnosisInformationJsonInterpretationResult : IDiagnosisInformationJsonInterpretationResult
  {
    /// <summary>
    /// Logical columns of a row. GetLetterAccessor turns each one into the cell header letter used
    /// in the file; the numeric values are not read.
    /// </summary>
    private enum ColumnTypes
    {
      Identifier = 0,
      Name = 1,
      Description = 2,
      Remedy = 3
    }

    #region Serialization

    // ReSharper disable UnusedAutoPropertyAccessor.Local
    internal class JsonTableRow
    {
      public JsonTableRow()
      {
        Columns = new List<JsonTableCell>();
      }

      public List<JsonTableCell> Columns { get; set; }
    }

    internal class JsonDiagnosisInformation
    {
      public JsonDiagnosisInformation()
      {
        Headers = new List<JsonTableHeader>();
        Rows = new List<JsonTableRow>();
      }

      public string Language { get; set; }
      public string Version { get; set; }
      public List<JsonTableHeader> Headers { get; set; }
      public List<JsonTableRow> Rows { get; set; }
    }

    internal class JsonTableHeader
    {
      /// <summary>
      /// As the only constructor, Newtonsoft.Json calls it, matching the JSON properties to the
      /// parameter names title and accessor.
      /// </summary>
      public JsonTableHeader(string title, string accessor)
      {
        Title = title;
        Accessor = accessor;
      }

      public string Title { get; set; }
      public string Accessor { get; set; }
    }

    internal class JsonTableCell
    {
      public JsonTableCell()
      {
      }

      /// <summary>
      /// The access property for the table row.
      /// </summary>
      public string Header { get; set; }
      /// <summary>
      /// Raw cell text; for the remedy column it holds all steps, separated by hyphens.
      /// </summary>
      public string Value { get; set; }
    }

    // ReSharper enable UnusedAutoPropertyAccessor.Local

    #endregion

    private readonly JsonDiagnosisInformation _jsonDiagnosisInformation;
    /// <summary>
    /// Optional, because it is invoked null-conditionally: passing null just skips the timing
    /// report.
    /// </summary>
    private readonly Action<TimeMeasureInformation> _reportTimeMeasureInformation;

    /// <summary>
    /// Null until the first read of DiagnosisInformationTranslations; after that it holds the
    /// cached lookup for the object's lifetime.
    /// </summary>
    private ILookup<string, DiagnosisInformationTranslationItem> _diagnosisInformationTranslations;

    public DiagnosisInformationJsonInterpretationResult(string fileContent, Action<TimeMeasureInformation> reportTimeMeasureInformation)
    {
      _reportTimeMeasureInformation = reportTimeMeasureInformation;
      // Any deserialization error, such as malformed JSON, is swallowed and leaves the data null.
      // FileNotParseable, Language and Version then reflect that null.
      try
      {
        _jsonDiagnosisInformation = JsonConvert.DeserializeObject<JsonDiagnosisInformation>(fileContent);
      }
      catch
      {
        _jsonDiagnosisInformation = null;
      }
    }

    /// <inheritdoc />
    public bool FileNotParseable => _jsonDiagnosisInformation == null;

    /// <inheritdoc />
    public string Language => _jsonDiagnosisInformation?.Language;

    /// <inheritdoc />
    public string Version => _jsonDiagnosisInformation?.Version;

    /// <summary>
    /// Provides the translations of the diagnoses inside given translation file content.
    /// <para />
    /// <inheritdoc cref="IDiagnosisInformationJsonInterpretationResult.DiagnosisInformationTranslations" />
    /// </summary>
    public ILookup<string, DiagnosisInformationTranslationItem> DiagnosisInformationTranslations
    {
      get
      {
        // The cache check makes later reads return the same lookup without re-parsing or reporting
        // time again. There is no locking, so concurrent first reads can each build a lookup.
        if (_diagnosisInformationTranslations != null)
        {
          return _diagnosisInformationTranslations;
        }

        long ticksStart = DateTime.UtcNow.Ticks;
        var list = new List<DiagnosisInformationTranslationItem>();

        // When the content was unparseable, the list stays empty and an empty lookup is cached.
        if (_jsonDiagnosisInformation != null)
        {
          foreach (JsonTableRow item in _jsonDiagnosisInformation.Rows)
          {
            // A missing identifier cell gives null, which still becomes "D" after prefixing.
            var identifier = ParseDiagnosisIdentifier(GetValueFromRow(ColumnTypes.Identifier, item));
            var name = GetValueFromRow(ColumnTypes.Name, item);
            var description = GetValueFromRow(ColumnTypes.Description, item);
            var varTranslationItems = ParseDiagnosisRemedy(identifier, name, GetValueFromRow(ColumnTypes.Remedy, item));
            // Rows whose remedy cell is missing or yields no steps are dropped, even if they have
            // a name and a description.
            if (varTranslationItems.Count > 0)
            {
              list.Add(new DiagnosisInformationTranslationItem(identifier, name, description, varTranslationItems));
            }
          }
        }

        TimeMeasureInformation timeMeasureInformation = new TimeMeasureInformation(ticksStart, DateTime.UtcNow.Ticks, $"{nameof(DiagnosisInformationJsonInterpretationResult)}: {nameof(ComponentTranslationItem)}");
        _reportTimeMeasureInformation?.Invoke(timeMeasureInformation);

        // ToLookup groups rows that share an identifier under one key rather than failing on
        // duplicates.
        _diagnosisInformationTranslations = list.ToLookup(x => x.Identifier);
        return _diagnosisInformationTranslations;
      }
    }

    private string ParseDiagnosisIdentifier(string input)
    {
      // Example: a cell value "4711" becomes "D4711".
      return "D" + input;
    }

    /// <summary>
    /// Remedy format:
    /// "1. ABotherdiagno Test'se.
    /// -2.Sometext.
    /// -3.@2.45.67.89/.@34.5.65.22/.01.02@ 00.22 Bytes33@:87@xy.
    /// -4.Ja, wirklich!
    /// -5.Oder doch nicht!"
    ///
    /// <para />
    /// ==> parsed to string list
    ///
    /// "1. ABotherdiagnoTest&apos;se."
    /// "2.Sometext."
    /// "3.@2.45.67.89/.@34.5.65.22/.01.02@ 00.22 Bytes33@:87@xy."
    /// "4.Ja, wirklich!"
    /// "5.Oder doch nicht!"
    /// </summary>
    private List<VarTranslationItem> ParseDiagnosisRemedy(string identifier, string name, string input)
    {
      var result = new List<VarTranslationItem>();
      // Each '-' starts a new remedy step, so a hyphen inside a step's text also splits it. A null
      // remedy cell yields no items.
      if (input == null)
      {
        return result;
      }

      // Example: "1. Check wiring\r\n-2.Restart" splits into "1. Check wiring\r\n" and
      // "2.Restart", which become "1. Check wiring" and "2.Restart".
      var splitResult = input.Split('-');
      foreach (var text in splitResult)
      {
        // Empty pieces, such as those from a leading hyphen or two hyphens in a row, are skipped.
        // The test runs before trimming, so a piece made only of line breaks is added as empty
        // text.
        if (string.IsNullOrEmpty(text))
        {
          continue;
        }

        // Only carriage returns and line feeds are stripped from both ends; spaces and tabs stay.
        var stringAfterTrimming = text.Trim(new[] { '\r', '\n' });
        result.Add(new VarTranslationItem(identifier, name, stringAfterTrimming));
      }

      return result;
    }

    private string GetValueFromRow(ColumnTypes columnType, JsonTableRow item)
    {
      var letterAccessor = GetLetterAccessor(columnType);
      // A column with no matching header gives null, for which the remedy parse yields no items.
      return item.Columns.FirstOrDefault(x => Equals(x.Header, letterAccessor))?.Value;
    }

    private string GetLetterAccessor(ColumnTypes columnType)
    {
      // Language drives every letter choice. When the file has rows, a null or unrecognized
      // culture name makes GetCultureInfo throw out of the translations getter.
      var cultureOfFile = CultureInfo.GetCultureInfo(_jsonDiagnosisInformation.Language);
      var germanCulture = CultureInfo.GetCultureInfo("de");
      var englishCulture = CultureInfo.GetCultureInfo("en");
      switch (columnType)
      {
        case ColumnTypes.Identifier:
          // Only the two-letter language is compared, so "de-AT" counts as German and "en-US" as
          // English. The identifier sits in column D for both languages.
          if (Equals(cultureOfFile.TwoLetterISOLanguageName, germanCulture.TwoLetterISOLanguageName))
            return "D";
          if (Equals(cultureOfFile.TwoLetterISOLanguageName, englishCulture.TwoLetterISOLanguageName))
            return "D";
          break;
        case ColumnTypes.Name:
          if (Equals(cultureOfFile.TwoLetterISOLanguageName, germanCulture.TwoLetterISOLanguageName))
            return "E";
          if (Equals(cultureOfFile.TwoLetterISOLanguageName, englishCulture.TwoLetterISOLanguageName))
            return "I";
          break;
        case ColumnTypes.Description:
          if (Equals(cultureOfFile.TwoLetterISOLanguageName, germanCulture.TwoLetterISOLanguageName))
            return "G";
          if (Equals(cultureOfFile.TwoLetterISOLanguageName, englishCulture.TwoLetterISOLanguageName))
            return "K";
          break;
        case ColumnTypes.Remedy:
          if (Equals(cultureOfFile.TwoLetterISOLanguageName, germanCulture.TwoLetterISOLanguageName))
            return "H";
          if (Equals(cultureOfFile.TwoLetterISOLanguageName, englishCulture.TwoLetterISOLanguageName))
            return "L";
          break;
        default:
          Debug.Assert(false, $"Unhandled column: {columnType}");
          break;
      }

      // Languages other than German and English reach this point. The empty letter matches only a
      // cell whose header is empty, so such rows normally get null values and are dropped for
      // lacking remedy steps.
      return string.Empty;
    }
  }
}
