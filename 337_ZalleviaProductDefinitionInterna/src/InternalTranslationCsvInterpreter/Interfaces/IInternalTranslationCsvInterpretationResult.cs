/*
 * Holds the result of reading a translation CSV: its language and version, and string-keyed
 * lookups of data type, parameter and unit translation items, where one key can map to several
 * items. It also has a flag for a file that could not be parsed and the lines that had errors.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.InternalParametersHandling.InternalTranslationCsvInterpreter.TranslationItems;

namespace Zallevia.ProductDefinition.InternalParametersHandling.InternalTranslationCsvInterpreter.Interfaces
{
    public interface IInternalTranslationCsvInterpretationResult
    {
        string Language { get; }
        string Version { get; }
        ILookup<string, DataTypeTranslationItem> InternalDataTypeTranslations { get; }
        ILookup<string, ParameterTranslationItem> InternalParameterTranslations { get; }
        ILookup<string, PhysicalQuantityTranslationItem> InternalUnitTranslations { get; }
        bool FileNotParseable { get; }
        IEnumerable<string> LinesWithError { get; }
    }
}
