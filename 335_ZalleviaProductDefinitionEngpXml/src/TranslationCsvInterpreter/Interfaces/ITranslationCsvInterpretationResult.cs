using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;

namespace Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces
{
    /// <summary>
    /// Parsed content of one translation CSV. Each lookup groups its items by a string key, so one
    /// key can carry several items; a key that is missing yields an empty sequence rather than an
    /// exception. Lines that failed to parse are kept in LinesWithError.
    /// </summary>
    public interface ITranslationCsvInterpretationResult : ITranslationInterpretationResult
    {
        /// <summary>
        /// Gets the component translations.
        /// </summary>
        /// <value>
        /// The component translations.
        /// </value>

        ILookup<string, ComponentTranslationItem> ComponentTranslations { get; }

        /// <summary>
        /// Gets the data type translations.
        /// </summary>
        /// <value>
        /// The data type translations.
        /// </value>
        ILookup<string, DataTypeTranslationItem> DataTypeTranslations { get; }


        /// <summary>
        /// Gets the association translations.
        /// </summary>
        /// <value>
        /// The association translations.
        /// </value>
        ILookup<string, AssociationDefinitionTranslationItem> AssociationTranslations { get; }

        /// <summary>
        /// Gets the toolGroup translations.
        /// </summary>
        /// <value>
        /// The toolGroup translations.
        /// </value>
        ILookup<string, ToolGroupTranslationItem> ToolGroupTranslations { get; }

        /// <summary>
        /// Gets the unit translations.
        /// </summary>
        /// <value>
        /// The unit translations.
        /// </value>
        ILookup<string, PhysicalQuantityTranslationItem> UnitTranslations { get; }

        /// <summary>
        /// Gets the method translations.
        /// </summary>
        /// <value>
        /// The method translations.
        /// </value>
        ILookup<string, MethodTranslationItem> MethodTranslations { get; }

        /// <summary>
        /// Gets the parameter property translations found.
        /// </summary>
        /// <value>
        /// The parameter translations.
        /// </value>
        ILookup<string, ParameterTranslationItem> ParameterTranslations { get; }

        /// <summary>
        /// Gets the diagnosis property translations found.
        /// </summary>
        /// <value>
        /// The diagnosis translations.
        /// </value>
        ILookup<string, DiagnosisTranslationItem> DiagnosisTranslations { get; }

        /// <summary>
        /// Gets the lines with error.
        /// </summary>
        /// <value>
        /// The lines with error.
        /// </value>
        IEnumerable<string> LinesWithError { get; }
    }
}
