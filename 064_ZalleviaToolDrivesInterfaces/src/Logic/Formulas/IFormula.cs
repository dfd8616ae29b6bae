/*
 * Describes a disposable formula that raises events when a calculation starts and stops. It can be
 * disabled, and its automatic calculation can be deactivated.
 */
using System;
namespace Zallevia.Tool.Drives.Interfaces.Logic.Formulas
{
    public interface IFormula : IDisposable
    {
        event EventHandler<EventArgs> CalculationStarted;
        event EventHandler<EventArgs> CalculationStopped;
        bool FormulaIsDisabled { get; set; }
        bool DeactivateAutomaticCalculation { get; set; }
    }
}
