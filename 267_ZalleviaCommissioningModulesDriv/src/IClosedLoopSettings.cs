namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    public interface IClosedLoopSettings
    {
        /// <summary>
        /// Gets the Current control settings.
        /// </summary>
        /// <value>
        /// The Current control settings.
        /// </value>
        ICurrentControlSettings CurrentControl { get; }

        /// <summary>
        /// Gets the position control settings.
        /// </summary>
        /// <value>
        /// The position control settings.
        /// </value>
        IPositionControlSettings PositionControl { get; }

        /// <summary>
        /// Gets the velocity control settings.
        /// </summary>
        /// <value>
        /// The velocity control settings.
        /// </value>
        IVelocityControlSettings VelocityControl { get; }
    }
}
