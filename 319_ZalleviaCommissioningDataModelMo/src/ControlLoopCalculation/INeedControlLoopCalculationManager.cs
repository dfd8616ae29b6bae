using System;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.ControlLoopCalculation
{
    /// <summary>
    /// Needs the control loop calculation manager
    /// </summary>
    public interface INeedControlLoopCalculationManager
    {
        /// <summary>
        /// Gets or sets the control loop calculation manager.
        /// </summary>
        Func<IControlLoopCalculationManager> ControlLoopCalculationManager { get; set; }
    }
}
