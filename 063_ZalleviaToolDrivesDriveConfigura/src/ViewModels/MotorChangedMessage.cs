using Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels
{
    /// <summary>
    /// MotorChangedMessage
    /// </summary>
    public class MotorChangedMessage
    {
        /// <summary>
        /// Gets the current motor.
        /// </summary>
        /// <value>The current motor.</value>
        public ConfiguredMotor CurrentMotor { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MotorChangedMessage"/> class.
        /// </summary>
        /// <param name="currentMotor">The current motor.</param>
        public MotorChangedMessage(ConfiguredMotor currentMotor)
        {
            // In MotorWizard.Apply this holds a clone of the wizard's motor, not the instance
            // being edited.
            CurrentMotor = currentMotor;
        }
    }
}
