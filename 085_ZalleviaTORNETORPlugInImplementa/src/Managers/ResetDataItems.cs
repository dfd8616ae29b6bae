namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
    /// <summary>
    /// A message enumeration that signals which data element is changing in the file.
    /// </summary>
    public enum ResetDataItems
    {

        /// <summary>
        /// A new reset Limits
        /// </summary>
        Limits,

        /// <summary>
        /// Reset ControlInterface.
        /// </summary>
        ControlInterface,

        /// <summary>
        /// Reset operation modes.
        /// </summary>
        OperationModes,

        /// <summary>
        /// Reset the setpoint selection.
        /// </summary>
        SetpointSelection,

        /// <summary>
        /// Reset profile velocity mode.
        /// </summary>
        ProfileVelocityMode,

        /// <summary>
        /// Reset profile torque mode.
        /// </summary>
        ProfileTorqueMode,

        /// <summary>
        /// Reset motor data to selected motor
        /// </summary>
        MotorData,

        /// <summary>
        /// Reset axis data.
        /// </summary>
        AxisData,

        /// <summary>
        /// Reset the closed loop settings.
        /// </summary>
        ClosedLoopSettings,

        /// <summary>
        /// Reset the homing method. Members take implicit values by position, so reordering changes
        /// their numbers.
        /// </summary>
        HomingMethod,

        /// <summary>
        /// Software Limits.
        /// </summary>
        SoftwareLimits,

        /// <summary>
        /// Synchronization.
        /// </summary>
        Synchronization,

        /// <summary>
        /// Encoder emulation.
        /// </summary>
        EncoderEmulation,

        /// <summary>
        /// Fieldbus.
        /// </summary>
        Fieldbus,

        /// <summary>
        /// Input/Output digital mode.
        /// </summary>
        IoDigitalMode,

        /// <summary>
        /// Direct Mode.
        /// </summary>
        DirectMode,

        /// <summary>
        /// Jog Mode.
        /// </summary>
        JogMode,

        /// <summary>
        /// Reset the homing settings.
        /// </summary>
        Homing,

        /// <summary>
        /// Reset the analog inputs and outputs.
        /// </summary>
        AnalogIo,

        /// <summary>
        /// Reset the defaults.
        /// </summary>
        Defaults,

		/// <summary>
		/// Analog output scaling.
		/// </summary>
		AnalogOutputScaling,

        /// <summary>
        /// Reset the profile defaults. This is the last member and holds the highest implicit
        /// value.
        /// </summary>
        ProfileDefaults
    }
}
