using Zallevia.Drives.Configuration.Contract;

namespace Zallevia.Drives.Configuration.Domain
{
    /// <summary>
    /// Represents an IDevice built by an IController and an IMotor  
    /// </summary>
    public class MotorController : IDevice, IMotorController
    {

        /// <summary>
        /// The constructor takes a concrete Motor but stores it as IMotor, so IdentCode and
        /// PartNumber always read through the motor passed here.
        /// </summary>
        public MotorController(IController controller, Motor motor)
        {
            IntegratedController = controller;
            Motor = motor;
        }

        /// <summary>
        /// Controller, which controls the integrated motor 
        /// </summary>
        public IController IntegratedController { get; private set; }
        /// <summary>
        /// The integrated Motor
        /// </summary>
        public IMotor Motor { get; private set; }

        public string IdentCode
        {
            get { return Motor.IdentCode; }
        }

        /// <summary>
        /// Setting PartNumber writes through to the motor, so the device and its motor never hold
        /// different part numbers.
        /// </summary>
        public string PartNumber
        {
            get
            {
                return Motor.PartNumber;
            }
            set
            {
                Motor.PartNumber = value;
            }
        }

    }
}
