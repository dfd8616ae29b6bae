using Zallevia.Plugin.CPX_AP.Interfaces.Data.Validation;
using Zallevia.Plugin.UI.Controls.Interfaces;
using System.Collections.Generic;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data
{
    /// <summary>
    /// Interface for configuration validator.
    /// </summary>
    public interface ITerminalConfigurationValidator
    {
        /// <summary>
        /// Validates the terminal configuration change.
        /// </summary>
        /// <param name="modules">The modules that the terminal consists of.</param>
        /// <returns>The validation result.</returns>
        TerminalConfigurationChangeValidationResult ValidateTerminalConfigurationChange(IReadOnlyList<IModule> modules);
    }
}
