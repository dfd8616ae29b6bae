using System;
using System.Collections.Generic;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;

namespace Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces
{
    /// <summary>
    /// Defines a csv interpretation merger.
    /// </summary>
    public interface ITranslationCsvInterpretationMerger : IDisposable
    {
        /// <summary>
        /// The translation csv of the default file.
        /// </summary>
        string DefaultTranslationCsvText { get; set; }

        /// <summary>
        /// Gets a value indicating whether the default translation csv is not parseable.
        /// </summary>
        bool DefaultTranslationCsvNotParseable { get; }

        /// <summary>
        /// Gets the result of the default interpretation.
        /// </summary>
        TranslationCsvInterpretationResult DefaultTranslationCsv { get; }

        /// <summary>
        /// The translation csv of the firmware file.
        /// </summary>
        string FirmwareTranslationCsvText { get; set; }

        /// <summary>
        /// Gets a value indicating whether the firmware translation csv is not parseable.
        /// </summary>
        bool FirmwareTranslationCsvNotParseable { get; }

        /// <summary>
        /// Gets the result of the firmware interpretation.
        /// </summary>
        TranslationCsvInterpretationResult FirmwareTranslationCsv { get; }

        /// <summary>
        /// The translation csv of the optional file.
        /// </summary>
        string OptionalTranslationCsvText { get; set; }

        /// <summary>
        /// Gets a value indicating whether the optional translation csv is not parseable.
        /// </summary>
        bool OptionalTranslationCsvNotParseable { get; }

        /// <summary>
        /// Gets the result of the optional interpretation.
        /// </summary>
        TranslationCsvInterpretationResult OptionalTranslationCsv { get; }

        /// <summary>
        /// Event on a change of the default csv.
        /// </summary>
        event EventHandler DefaultTranslationCsvInterpreterChanged;

        /// <summary>
        /// Event on a change of the firmware csv.
        /// </summary>
        event EventHandler FirmwareTranslationCsvInterpreterChanged;

        /// <summary>
        /// Event on a change of the optional csv.
        /// </summary>
        event EventHandler OptionalTranslationCsvInterpreterChanged;

        /// <summary>
        /// Gets all merged tool group translations.
        /// </summary>
        /// <returns>The merged tool group translations.</returns>
        IReadOnlyList<ToolGroupTranslationItem> GetMergedToolGroupTranslations();

        /// <summary>
        /// Gets all merged association translations.
        /// </summary>
        /// <returns>The merged association translations.</returns>
        IReadOnlyList<AssociationDefinitionTranslationItem> GetMergedAssociationTranslations();

        /// <summary>
        /// Gets all merged unit translations
        /// </summary>
        /// <returns>The merged unit translations.</returns>
        IReadOnlyList<PhysicalQuantityTranslationItem> GetMergedUnitTranslations();

        /// <summary>
        /// Gets all merged parameter translations.
        /// </summary>
        /// <returns>The merged parameter translations.</returns>
        IEnumerable<ParameterTranslationItem> GetMergedParameterTranslations();

        /// <summary>
        /// Gets all merged diagnosis translations.
        /// </summary>
        /// <returns>The merged diagnosis translations.</returns>
        IEnumerable<DiagnosisTranslationItem> GetMergedDiagnosisTranslations();

        /// <summary>
        /// Gets all merged method translations.
        /// </summary>
        /// <returns>The merged method translations.</returns>
        IEnumerable<MethodTranslationItem> GetMergedMethodTranslations();

        /// <summary>
        /// Gets all merged component translations.
        /// </summary>
        /// <returns>The merged component translations.</returns>
        IEnumerable<ComponentTranslationItem> GetMergedComponentTranslations();

        /// <summary>
        /// Gets all merged data type translations.
        /// </summary>
        /// <returns>The merged data type translations.</returns>
        IEnumerable<DataTypeTranslationItem> GetMergedDataTypeTranslations();
    }
}
