namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.ControlLoopCalculation
{
    /// <summary>
    /// Common constants for the control loop calculation manager
    /// </summary>
    public static class ControlLoopConstants
    {
        /// <summary>
        /// Standard motor specific resistance for annealed copper
        /// </summary>
        public const double MotorCableSpecificResistanceAnnealedCopper = 0.0171; // 0.0171 ohm * mm²/m for copper
    }
}
