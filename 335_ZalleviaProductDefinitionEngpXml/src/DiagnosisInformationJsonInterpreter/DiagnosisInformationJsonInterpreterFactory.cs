/*
 * Decides whether a data container holds diagnosis translation JSON and creates the result object
 * for it, decoding the content as UTF-8 in both cases.
 */
using System;
using System.Text;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.TimeMeasurement;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter.Interfaces;

namespace Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter
{
  /// <summary>
  /// Interpreter for product type determining translation file.
  /// </summary>
  public class DiagnosisInformationJsonInterpreterFactory : TranslationInterpreterFactory<IDiagnosisInformationJsonInterpretationResult>
  {
    /// <inheritdoc />
    public override bool Accepts(DataContainer dataContainer, Action<TimeMeasureInformation> reportTimeMeasureInformation)
    {
      try
      {
        // Builds a full result just to test deserialization. The translations stay unbuilt because
        // they are computed lazily, so no timing is reported here.
        var diagnosisInformationTranslationInterpretationResult = new DiagnosisInformationJsonInterpretationResult(Encoding.UTF8.GetString(dataContainer.GetContent()), reportTimeMeasureInformation);
        return !diagnosisInformationTranslationInterpretationResult.FileNotParseable;
      }
      catch
      {
        return false;
      }
    }

    /// <inheritdoc />
    public override IDiagnosisInformationJsonInterpretationResult Create(DataContainer dataContainer, Action<TimeMeasureInformation> reportTimeMeasureInformation)
    {
      // Does not check parseability: unparseable content yields a result with FileNotParseable set
      // and an empty translation lookup.
      return new DiagnosisInformationJsonInterpretationResult(Encoding.UTF8.GetString(dataContainer.GetContent()), reportTimeMeasureInformation);
    }
  }
}
