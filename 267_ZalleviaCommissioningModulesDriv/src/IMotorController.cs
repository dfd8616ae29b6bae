namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    /// <summary>
    /// A motor controller summarizes a motor and its integrated controller.
    /// The integrated controller can not be changed anymore.
    /// </summary>
    public interface IMotorController : IDevice
    {
        /// <summary>
        /// Gets the integrated controller.
        /// </summary>
        /// <value>
        /// The integrated controller.
        /// </value>
        IController IntegratedController { get; }

        /// <summary>
        /// Gets the motor.
        /// </summary>
        /// <value>
        /// The motor.
        /// </value>
        IMotor Motor { get; }
    }
}
