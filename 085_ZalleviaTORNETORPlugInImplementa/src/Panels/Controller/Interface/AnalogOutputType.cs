namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.Interface {
    /// <summary>
    /// A enumeration of the available analog input function selections.
    /// </summary>
    public enum AnalogOutputType {

        /// <summary>
        /// Actual velocity.
        /// </summary>
        Velocity,

        /// <summary>
        /// Actual position.
        /// </summary>
        Position,

        /// <summary>
        /// Actual current in [A].
        /// </summary>
        Current,

        /// <summary>
        /// Actual voltage in [V].
        /// </summary>
        Voltage,

        /// <summary>
        /// Actual angle in [°].
        /// </summary>
        Degree,

        /// <summary>
        /// Undefined.
        /// </summary>
        Undefined,
    }
}
