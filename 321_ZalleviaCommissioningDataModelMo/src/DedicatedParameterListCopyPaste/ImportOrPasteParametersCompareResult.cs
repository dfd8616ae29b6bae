/*
 * Immutable container that carries three values set once in the constructor: a result value, a
 * sequence of copy-paste data items, and a sequence of comparison entries.
 */
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.Enumerations;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.ImportOrPasteParametersComparison.Interfaces;
using System.Collections.Generic;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste
{
    public class ImportOrPasteParametersCompareResult
    {
        /// <summary>
        /// Getter-only, so this value cannot change after construction.
        /// </summary>
        public ImportOrPasteParametersCompareResultValue ResultValue { get; }

        public IEnumerable<IDedicatedParameterCopyPasteData> ItemsToApply { get; }

        public IEnumerable<IImportOrPasteParameterComparisonEntry> CheckedComparisonEntries { get; }

        public ImportOrPasteParametersCompareResult(ImportOrPasteParametersCompareResultValue resultValue, IEnumerable<IDedicatedParameterCopyPasteData> itemsToApply, IEnumerable<IImportOrPasteParameterComparisonEntry> checkedComparisonEntries)
        {
            // The constructor stores each argument as passed, with no null checks and no
            // materializing, so a lazy sequence is re-evaluated on every enumeration.
            ResultValue = resultValue;
            ItemsToApply = itemsToApply;
            CheckedComparisonEntries = checkedComparisonEntries;
        }
    }
}
