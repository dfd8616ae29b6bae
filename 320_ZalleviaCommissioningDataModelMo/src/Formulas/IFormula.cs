using System;
using System.Diagnostics.CodeAnalysis;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.Formulas
{
    [SuppressMessage("Style", "IDE1006:Naming.Styles", Justification = "OrgModelManager must stay as it is for compatability reasons")]
    public interface IFormula : IDisposable
    {
        /// <summary>
        /// Raised around a calculation run, so listeners can suppress reactions to intermediate
        /// results.
        /// </summary>
        event EventHandler CalculationStarted;
        event EventHandler CalculationStopped;

        /// <summary>
        /// Gets or sets the FormulaIsDisable-Flag. Only if the flag has been cleared - enabled - the formula is calculated.
        /// </summary>
        bool FormulaIsDisabled { get; set; }

        /// <summary>
        /// Activates an automatic calculation. If the flag has been set, the calculation is not executed automatically. Only manually.
        /// </summary>
        bool DeactivateAutomaticCalculation { get; set; }
    }
}
