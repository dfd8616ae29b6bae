using System.Collections.Generic;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Contexts
{
    /// <summary>
    /// A container holding information about issues.
    /// </summary>
    public class NavigationIssues
    {
        /// <summary>
        /// A constructor
        /// </summary>
        public NavigationIssues(IEnumerable<string> errors, IEnumerable<string> warnings)
        {
            // Both sequences are stored as passed, with no copy and no null check.
            Errors = errors;
            Warnings = warnings;
        }

        /// <summary>
        /// Each error will be displayed.
        /// </summary>
        public IEnumerable<string> Errors { get; }

        /// <summary>
        /// Each warning will be displayed.
        /// </summary>
        public IEnumerable<string> Warnings { get; }
    }
}
