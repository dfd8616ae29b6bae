namespace Zallevia.Drives.Configuration.Contract
{
    /// <summary>
    /// Defines the interface for closed loop settings.
    /// </summary>
    /// <remarks>
    /// The calculated loop settings could be used to configure the controller.
    /// </remarks>
    public interface IClosedLoopSettings
    {
        /// <summary>
        /// Gets the current control settings.
        /// </summary>
        ICurrentControlSettings CurrentControl { get; }

        /// <summary>
        /// Gets the position control settings.
        /// </summary>
        IPositionControlSettings PositionControl { get; }

        /// <summary>
        /// Gets the velocity control settings.
        /// </summary>
        IVelocityControlSettings VelocityControl { get; }
    }
}
