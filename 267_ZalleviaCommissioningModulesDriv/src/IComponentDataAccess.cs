using System.Collections.Generic;

namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    /// <summary>
    /// Describes all possible functions to access data of all devices.
    /// </summary>
    public interface IComponentDataAccess
    {
        /// <summary>
        /// Gets a value indicating whether [show only released components].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show only released components]; otherwise, <c>false</c>.
        /// </value>
        bool ShowOnlyReleasedComponents { get; }

        /// <summary>
        /// Gets the controller by its unique identifier.
        /// </summary>
        /// <param name="identificationId">The unique identifier.</param>
        /// <returns></returns>
        IController GetControllerById(int identificationId);

        /// <summary>
        /// Gets the axis by its unique identifier.
        /// </summary>
        /// <param name="identificationId">The identifier.</param>
        /// <returns></returns>
        IAxis GetAxisById(int identificationId);

        /// <summary>
        /// Gets the gear by the unique identifier.
        /// </summary>
        /// <param name="identificationId">The unique identifier.</param>
        /// <returns></returns>
        IGear GetGearByIdentificationId(int identificationId);

        /// <summary>
        /// Gets the gear by its data identifier.
        /// </summary>
        /// <param name="dataId">The data identifier.</param>
        /// <returns></returns>
        IGear GetGearByDataId(int dataId);

        /// <summary>
        /// Gets the motor by its unique identifier.
        /// </summary>
        /// <param name="identificationId">The unique identifier.</param>
        /// <param name="loadVoltage">The load voltage.</param>
        /// <returns></returns>
        IMotor GetMotorById(int identificationId, double? loadVoltage);

        /// <summary>
        /// Gets the mounting kit by its unique identifier.
        /// </summary>
        /// <param name="identificationId">The unique identifier.</param>
        /// <returns></returns>
        IMountingKit GetMountingKitById(int identificationId);

        /// <summary>
        /// Gets the clutch.
        /// </summary>
        /// <param name="motor">The motor.</param>
        /// <param name="axis">The axis.</param>
        /// <param name="isParallelMounted">if set to <c>true</c> this mounting kit is for parallel mounted axis.</param>
        /// <returns></returns>
        IClutch GetClutch(IMotor motor, IAxis axis, bool isParallelMounted);

        /// <summary>
        /// Gets gears which are compatible with the given motor.
        /// </summary>
        /// <param name="motor">The motor.</param>
        /// <returns>A collection that contains suitable gears.</returns>
        IEnumerable<IGear> GetSuitableGears(IMotor motor);

        /// <summary>
        /// Gets mounting kits which are compatible with given motor.
        /// </summary>
        /// <param name="motor">The motor.</param>
        /// <param name="axis">
        /// If given only suitable mounting kits for this axis will be returned.
        /// </param>
        /// <param name="gear">
        /// If given only mounting kits compatible with this gear will be returned.
        /// </param>
        /// <returns>A collection that contains suitable mounting kits.</returns>
        List<IMountingKit> GetSuitableMountingKits(IMotor motor, IAxis axis, IGear gear);
    }
}
