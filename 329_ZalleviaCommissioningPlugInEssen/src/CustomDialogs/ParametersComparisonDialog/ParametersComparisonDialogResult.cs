using System.Collections.Generic;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.DataModel;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ParametersComparisonDialog.Enumerations;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ParametersComparisonDialog
{
    /// <summary>
    /// The result of the parameters compare dialog
    /// </summary>
    public class ParametersComparisonDialogResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ParametersComparisonDialogResult"/> class.
        /// </summary>
        /// <param name="result">The result.</param>
        /// <param name="comparedParameterEntries">The compared parameter entries.</param>
        public ParametersComparisonDialogResult(ParametersComparisonDialogResultValue result, IEnumerable<IParameterComparisonEntry> comparedParameterEntries)
        {
            // Stored as given; null entries are not replaced.
            Result = result;
            // The sequence is kept as passed, not copied, so a lazy query is evaluated again on
            // each enumeration.
            ComparedParameterEntries = comparedParameterEntries;
        }

        /// <summary>
        /// Gets the result.
        /// </summary>
        public ParametersComparisonDialogResultValue Result { get; }

        /// <summary>
        /// Gets the compared parameter entries
        /// </summary>
        /// <value>
        /// The compared parameter entries.
        /// </value>
        public IEnumerable<IParameterComparisonEntry> ComparedParameterEntries { get; }
    }
}
