using System.Collections.Generic;

namespace Zallevia.Drives.Configuration.Contract
{
    public interface IComponentDataAccess
    {
        bool ShowOnlyReleasedComponents { get; }

        /// <summary>
        /// Returns a specified controller
        /// </summary>
        /// <param name="identificationId">The ID needed to identify the controller</param>
        IController GetControllerById(int identificationId);

        /// <summary>
        /// Returns a specified axis
        /// </summary>
        /// <param name="identificationId">The ID needed to identify the axis</param>
        IAxis GetAxisById(int identificationId);

        /// <summary>
        /// Returns a specified gear
        /// </summary>
        /// <param name="identificationId">The ID needed to identify the gear</param>
        IGear GetGearByIdentificationId(int identificationId);

        /// <summary>
        /// Returns a specified gear
        /// </summary>
        /// <param name="dataId">The ID needed to identify the gear</param>
        IGear GetGearByDataId(int dataId);

        /// <summary>
        /// Returns a specified motor
        /// </summary>
        /// <param name="identificationId">The ID needed to identify the motor</param>
        /// <param name="loadVoltage">Optional load voltage value to resolve motor_id</param>
        IMotor GetMotorById(int identificationId, double? loadVoltage);

        /// <summary>
        /// Returns a specified mounting kit
        /// </summary>
        /// <param name="identificationId">The ID needed to identify the mounting kit</param>
        IMountingKit GetMountingKitById(int identificationId);

        /// <summary>
        /// Returns a clutch with specified motor and axis properties.
        /// </summary>
        /// <param name="motor">The selected motor</param>
        /// <param name="axis">The selected axis</param>
        /// <param name="isParallelMounted">Determines if axis is parallel mounted</param>
        IClutch GetClutch(IMotor motor, IAxis axis, bool isParallelMounted);

        /// <summary>
        /// Returns a list of gear components for a specified motor.
        /// All gears in the list are mutual exclusive and are compatible with the motor.
        /// </summary>
        /// <param name="motor">The motor needed to filter the gear list.</param>
        IEnumerable<IGear> GetSuitableGears(IMotor motor);

        /// <summary>
        /// Returns a list of mounting kit components for a specified motor, axis and gear.
        /// All mounting kits in the list are mutual exclusive and are compatible with the motor-axis-gear combination
        /// </summary>
        /// <param name="motor">The selected motor.</param>
        /// <param name="axis">The selected axis.</param>
        /// <param name="gear">The selected gear.</param>
        List<IMountingKit> GetSuitableMountingKits(IMotor motor, IAxis axis, IGear gear);
    }
}
