namespace Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoop.Domain
{
    #region imports
    using DatabaseAccess.Domain;

using PlugInBase.Drives.DatabaseAccess.Data;
    #endregion

    /// <summary>
    ///     This interface defines the functions of a ClosedLoop simulation manager.
    ///     Currently this are calls to the CL optimization DLL.
    /// </summary>
    public interface IClosedLoopSimulationManager
    {
        /// <summary>
        /// The load-to-motor inertia ratio from the last Simulate, SimulateWithOpenShaft or
        /// GetTorqueFeedForewardFactor call. It is 0 if the motor inertia is zero, and it is
        /// overwritten by each of these calls.
        /// </summary>
        double InertiaRatio { get; }

        /// <summary>
        /// Determines the current controller parameters for the motor.
        /// </summary>
        /// <param name="controller">The controller.</param>
        /// <param name="motor">The motor.</param>
        /// <param name="orientation">The orientation.</param>
        /// <returns>The determined controller parameters.</returns>
        ClosedLoopData SimulateCurrentController(
            Controller controller,
            Motor motor,
            ClosedLoopDataElgl.Orientation orientation = ClosedLoopDataElgl.Orientation.Horizontal);

        /// <summary>
        /// Simulates the closed loop with the given components in controlled operating mode.
        /// </summary>
        /// <param name="controller">The controller. Its attributes are converted into optimization parameters.</param>
        /// <param name="axis">The axis. Its attributes are converted into optimization parameters.</param>
        /// <param name="motor">The motor. Its attributes are converted into optimization parameters.</param>
        /// <param name="clutch">The clutch. If it's null, default clutch properties are used.</param>
        /// <param name="axisLength">The axis length.
        /// If -1, the axisLength is calculated from the axis-model properties.
        /// </param>
        /// <param name="gearRatioIntern">The gear ratio intern.</param>
        /// <param name="gearRatioExtern">The gear ratio extern.</param>
        /// <param name="weight">The weight.</param>
        /// <param name="filterTime">The filter time.</param>
        /// <param name="optimize">if set to <c>true</c> [optimize].</param>
        /// <param name="percent">The damping variation in percent.</param>
        /// <returns>The determined controller parameters.</returns>
        ClosedLoopData Simulate(
            Controller controller, Motor motor, Axis axis, Clutch clutch,
            double axisLength, double gearRatioIntern, double gearRatioExtern,
            double weight, double filterTime, bool optimize,
            int percent);

        /// <summary>
        /// Simulates the closed loop with the given components.
        /// </summary>
        /// <param name="controller">The controller. Its attributes are converted into optimization parameters.</param>
        /// <param name="axis">The axis. Its attributes are converted into optimization parameters.</param>
        /// <param name="motor">The motor. Its attributes are converted into optimization parameters.</param>
        /// <param name="clutch">The clutch. If it's null, default clutch properties are used.</param>
        /// <param name="axisLength">The axis length.
        /// If -1, the axisLength is calculated from the axis-model properties.
        /// </param>
        /// <param name="gearRatioIntern">The gear ratio intern.</param>
        /// <param name="gearRatioExtern">The gear ratio extern.</param>
        /// <param name="weight">The weight.</param>
        /// <param name="filterTime">The filter time.</param>
        /// <param name="optimize">if set to <c>true</c> [optimize].</param>
        /// <param name="percent">The damping variation in percent.</param>
        /// <param name="mode">The operation mode.</param>
        /// <param name="axisSetup">Is axis for a hanging load setup, driven setup or load setup</param>
        /// <param name="connectionShaft">Connection shaft</param>
        /// <param name="gear">Gear</param>
        /// <returns>The determined controller parameters.</returns>
        ClosedLoopData Simulate(
            Controller controller, Motor motor, Axis axis, Clutch clutch,
            double axisLength, double gearRatioIntern, double gearRatioExtern,
            double weight, double filterTime, bool optimize, int percent,
            OperatingMode mode, AxisSetup axisSetup = AxisSetup.Load,
            MountingKit connectionShaft = null, Gear gear = null);

        /// <summary>
        /// Simulates with open shaft.
        /// </summary>
        /// <param name="controller">The controller.</param>
        /// <param name="motor">The motor.</param>
        /// <param name="gearRatioIntern">The gear ratio intern.</param>
        /// <param name="gearRatioExtern">The gear ratio extern.</param>
        /// <param name="weight">The weight.</param>
        /// <param name="filterTime">The filter time.</param>
        /// <param name="optimize">if set to <c>true</c> [optimize].</param>
        /// <param name="operatingMode">The operation mode.</param>
        /// <returns>The determined controller parameters.</returns>
        ClosedLoopData SimulateWithOpenShaft(
            Controller controller, Motor motor, double gearRatioIntern,
            double gearRatioExtern, double weight, double filterTime, bool optimize = true,
            OperatingMode operatingMode = OperatingMode.Controlled);

        /// <summary>
        /// Gets the torque feed foreward factor.
        /// </summary>
        /// <param name="controller">The controller.</param>
        /// <param name="motor">The motor.</param>
        /// <param name="clutch">The clutch.</param>
        /// <param name="axis">The axis.</param>
        /// <param name="axisLength">Length of the axis.</param>
        /// <param name="gearRatioIntern">The gear ratio intern.</param>
        /// <param name="gearRatioExtern">The gear ratio extern.</param>
        /// <param name="weight">The weight.</param>
        /// <param name="axisSetup">Setup of the axis (hanging load / driven / load).</param>
        /// <param name="connectionShaft">The connection shaft.</param>
        /// <param name="gear">The gear.</param>
        /// <returns>The torque feed forward factor.</returns>
        double GetTorqueFeedForewardFactor(
            Controller controller, Motor motor, Clutch clutch, Axis axis,
            double axisLength, double gearRatioIntern, double gearRatioExtern,
            double weight, AxisSetup axisSetup = AxisSetup.Load,
            MountingKit connectionShaft = null, Gear gear = null);
    }
}
