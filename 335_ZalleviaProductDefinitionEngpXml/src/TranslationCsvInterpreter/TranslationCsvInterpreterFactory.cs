/*
 * Decides whether a data container holds a translations CSV and builds the interpretation result
 * from it. Both steps decode the full content as UTF-8 text.
 */
using System;
using Zallevia.Commissioning.Common.DataContainers;

namespace Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter
{
  public class TranslationCsvInterpreterFactory : TranslationInterpreterFactory<TranslationCsvInterpretationResult>
  {
    public override bool Accepts(DataContainer dataContainer, Action<Commissioning.Common.TimeMeasurement.TimeMeasureInformation> reportTimeMeasureInformation)
    {
      // Accepts parses the whole content as a trial. Any exception, or a result flagged as not
      // parseable, means rejection.
      try
      {
        var translationInterpretationResult = new TranslationCsvInterpretationResult(System.Text.Encoding.UTF8.GetString(dataContainer.GetContent()), reportTimeMeasureInformation);

        return !translationInterpretationResult.FileNotParseable;
      }
      catch
      {
        return false;
      }
    }


    public override TranslationCsvInterpretationResult Create(DataContainer dataContainer, Action<Commissioning.Common.TimeMeasurement.TimeMeasureInformation> reportTimeMeasureInformation)
    {
      // Parses again from the start, and exceptions are not caught here.
      return new TranslationCsvInterpretationResult(System.Text.Encoding.UTF8.GetString(dataContainer.GetContent()), reportTimeMeasureInformation);
    }
  }
}
