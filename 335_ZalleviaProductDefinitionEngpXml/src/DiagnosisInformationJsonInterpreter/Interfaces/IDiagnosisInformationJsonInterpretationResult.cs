using System.Linq;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;

namespace Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter.Interfaces
{
    /// <summary>
    /// Represents the result of an interpretation from a Json file
    /// </summary>
    public interface IDiagnosisInformationJsonInterpretationResult : ITranslationInterpretationResult
    {

        /// <summary>
        /// Gets the diagnosis information translations found.
        /// </summary>
        /// <value>
        /// The diagnosis information translations.
        /// </value>
        ILookup<string, DiagnosisInformationTranslationItem> DiagnosisInformationTranslations { get; }

    }
}
