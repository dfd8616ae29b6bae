using Zallevia.ClosedLoopSimulation.Contracts;

namespace Zallevia.ClosedLoopSimulation
{
    /// <summary>
    ///   <para>Realisation of the closed loop simulation manager, used to simulate the effects of mechanical and electric configurations.</para>
    /// </summary>
    public interface IClosedLoopSimulationManager
    {
        #region Public Properties

        /// <summary>
        /// Gets the InertiaRatio
        /// </summary>
        double InertiaRatio
        {
            // The contract is get-only, so callers can only read this value. The contract does not
            // say when it is set, or whether it reflects the last Simulate call or the last
            // GetInertiaRatio call.
            get;
        }

        /// <summary>
        /// Gets the Frequency values of the Betrag of the Bode plot.
        /// </summary>
        double[] BetragFreq
        {
            // A double[] is a mutable reference type. The contract does not say whether a copy is
            // returned, so callers should not change the elements in place. Doing so could alter
            // data the implementation still holds.
            get;
        }

        /// <summary>
        /// Gets the Frequency values of the Betrag of the nominal Bode plot.
        /// </summary>
        double[] BetragNomFreq
        {
            // This is kept as a separate array from BetragFreq. The contract does not promise the
            // two have the same length or share frequency points, so do not index one by positions
            // taken from the other.
            get;
        }

        /// <summary>
        /// Gets the Frequency values of Omega of the Bode plot.
        /// </summary>
        double[] OmegaFreq
        {
            // This is get-only like the other Bode arrays. The contract does not say whether the
            // array is null or empty before a simulation with calculateFrequency set, so check for
            // both before use.
            get;
        }

        /// <summary>
        /// Gets the Frequency values of the Phase of the Bode plot.
        /// </summary>
        double[] PhaseFreq
        {
            // The contract does not tie this array's length to the other frequency arrays.
            // Anything that plots phase against magnitude should check that the lengths match
            // rather than assume it.
            get;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Simulates the closed loop effects of the specific mechanic and electric configurations.
        /// </summary>
        /// <param name="controller">Specifies the controller.</param>
        /// <param name="motor">Specifies the motor.</param>
        /// <param name="axis">Specifies the axis.</param>
        /// <param name="clutch">Specifies the clutch.</param>
        /// <param name="axisLength">Specifies axis length.</param>
        /// <param name="gearRatioIntern">Specifies gear ratio (intern).</param>
        /// <param name="gearRatioExtern">Specifies gear ratio (extern).</param>
        /// <param name="weight">Specifies the weight.</param>
        /// <param name="filterTime">Specifies the filter time.</param>
        /// <param name="optimize">Specifies if the parameters should be optimized.</param>
        /// <param name="percent">Specifies in which percent the set point is (if the parameters should be optimized).</param>
        /// <param name="operatingMode">Specifies the operating mode.</param>
        /// <param name="axisSetup">Specifies the axis setup.</param>
        /// <param name="connectionShaft">Specifies connection shaft.</param>
        /// <param name="connectionShaftLength">Specifies connection shaft length.</param>
        /// <param name="gear">Specifies the gear.</param>
        /// <param name="calculateFrequency">Specifies if the frequency should be calculated.</param>
        /// <param name="customAbtrieb">Specifies the CustomAbtrieb.</param>
        /// <returns>Returns the closed loop data.on.</returns>
        IClosedLoopData Simulate(IController controller, IMotor motor, IAxis axis, IClutch clutch,
            double axisLength, double gearRatioIntern, double gearRatioExtern, double weight, double filterTime,
            bool optimize, int percent, OperatingMode operatingMode, AxisSetup axisSetup,  IMountingKit connectionShaft, double? connectionShaftLength,
            IGear gear, bool calculateFrequency = false, ICustomAbtrieb customAbtrieb = null);


        /// <summary>
        /// Simulates the closed loop without shaft.
        /// </summary>
        /// <param name="controller">Specifies the controller.</param>
        /// <param name="motor">Specifies the motor.</param>
        /// <param name="gearRatioIntern">Specifies gear ratio (intern).</param>
        /// <param name="gearRatioExtern">Specifies gear ratio (extern).</param>
        /// <param name="weight">Specifies the weight.</param>
        /// <param name="filterTime">Specifies the filter time.</param>
        /// <param name="optimize">Specifies if the parameters should be optimized.</param>
        /// <param name="operatingMode">Specifies the operating modus.</param>
        /// <returns>Returns the closed loop data.</returns>
        IClosedLoopData SimulateWithOpenShaft(IController controller, IMotor motor, double gearRatioIntern,
           double gearRatioExtern, double weight, double filterTime, bool optimize, OperatingMode operatingMode);

        /// <summary>
        /// Gets the torque feed forward factor. This is the ratio between torque and speed setpoint. 
        /// The torque set point is calculated with the help of the calculated torque feed force factor.
        /// </summary>
        /// <param name="controller">Specifies the controller.</param>
        /// <param name="motor">Specifies the motor.</param>
        /// <param name="clutch">Specifies the clutch.</param>
        /// <param name="axis">Specifies the axis.</param>
        /// <param name="axisLength">Specifies the axis length.</param>
        /// <param name="gearRatioIntern">Specifies gear ratio (intern).</param>
        /// <param name="gearRatioExtern">Specifies gear ratio (extern).</param>
        /// <param name="weight">Specifies the weight.</param>
        /// <param name="axisSetup">Specifies the axis setup.</param>
        /// <param name="connectionShaft">Specifies connection shaft.</param>
        /// <param name="connectionShaftLength">Specifies connection shaft length.</param>
        /// <param name="gear">Specifies the gear.</param>
        /// <returns>Returns the value of torque feed forward factor</returns>
        double GetTorqueFeedForewardFactor(IController controller, IMotor motor, IClutch clutch,
               IAxis axis, double axisLength, double gearRatioIntern, double gearRatioExtern, double weight,
               AxisSetup axisSetup, IMountingKit connectionShaft, double? connectionShaftLength, IGear gear);


        /// <summary>
        /// Gets the inertia ratio. This ratio shows the increase or decrease of inertia 
        /// </summary>
        /// <param name="controller">Specifies the controller.</param>
        /// <param name="motor">Specifies the motor.</param>
        /// <param name="clutch">Specifies the clutch.</param>
        /// <param name="axis">Specifies the axis.</param>
        /// <param name="axisLength">Specifies the axis length.</param>
        /// <param name="gearRatioIntern">Specifies gear ratio (intern).</param>
        /// <param name="gearRatioExtern">Specifies gear ratio (extern).</param>
        /// <param name="weight">Specifies the weight.</param>
        /// <param name="axisSetup">Specifies axis setup.</param>
        /// <param name="connectionShaft">Specifies connection shaft.</param>
        /// <param name="connectionShaftLength">Specifies connection shaft length.</param>
        /// <param name="gear">Specifies the gear.</param> 
        /// <returns>Inertia ratio.</returns>
        double GetInertiaRatio(IController controller, IMotor motor, IClutch clutch,
           IAxis axis, double axisLength, double gearRatioIntern, double gearRatioExtern, double weight,
           AxisSetup axisSetup, IMountingKit connectionShaft, double? connectionShaftLength, IGear gear);

        #endregion
    }
}
