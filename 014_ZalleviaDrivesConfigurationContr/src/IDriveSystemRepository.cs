using System.Threading.Tasks;

namespace Zallevia.Drives.Configuration.Contract
{
    /// <summary>
    /// Provides operation on the system, which connects the motor and axis by a clutch.
    /// </summary>
    public interface IDriveSystemRepository
    {
        #region Synchronous operations

        /// <summary>
        /// Gets the drive system for requested motor.
        /// It overrides the relevant axis and clutch properties related to inertias, maximum speed etc. 
        /// </summary>
        /// <param name="motorId">The motor id.</param>
        /// <returns>Requested drive system.</returns>
        /// <remarks>
        /// Method allows also return drive system without axis system. Thus a motor could be also driven without an axis attached.
        /// DriveSystem.Axis property will be NULL.
        /// </remarks>
        DriveSystem GetDriveSystemByMotorId(int motorId);

        /// <summary>
        /// Gets the drive system for requested motor.
        /// It overrides the relevant axis and clutch properties related to inertias, maximum speed etc. 
        /// </summary>
        /// <param name="axisId">The axis id.</param>
        /// <returns>Requested drive system.</returns>
        /// <remarks>
        /// Method allows also return drive system without motor system. Thus a axis could be also driven without an axis attached.
        /// DriveSystem.Axis property will be NULL.
        /// </remarks>
        DriveSystem GetDriveSystemByAxisId(int axisId);

        #endregion Synchronous operations

        #region Asynchronous operations

        /// <summary>
        /// Gets the drive system for requested motor.
        /// It overrides the relevant axis and clutch properties related to inertias, maximum speed etc. 
        /// </summary>
        /// <param name="motorId">The motor id.</param>
        /// <returns>Requested drive system.</returns>
        /// <remarks>
        /// Method allows also return drive system without axis system. Thus a motor could be also driven without an axis attached.
        /// DriveSystem.Axis property will be NULL.
        /// </remarks>
        Task<DriveSystem> GetDriveSystemByMotorIdAsync(int motorId);

        /// <summary>
        /// Gets the drive system for requested motor.
        /// It overrides the relevant axis and clutch properties related to inertias, maximum speed etc. 
        /// </summary>
        /// <param name="axisId">The axis id.</param>
        /// <returns>Requested drive system.</returns>
        /// <remarks>
        /// Method allows also return drive system without motor system. Thus a axis could be also driven without an axis attached.
        /// DriveSystem.Axis property will be NULL.
        /// </remarks>
        Task<DriveSystem> GetDriveSystemByAxisIdAsync(int axisId);

        /// <summary>
        /// Gets the drive system for requested motor.
        /// It overrides the relevant axis and clutch properties related to inertias, maximum speed etc. 
        /// </summary>
        /// <param name="motorId">The motor id.</param>
        /// <param name="axisId">The axis id.</param>
        /// <returns>Requested drive system.</returns>
        /// <remarks>
        /// Method allows also return drive system without motor system. Thus a axis could be also driven without an axis attached.
        /// DriveSystem.Axis property will be NULL.
        /// </remarks>
        DriveSystem GetDriveSystemByMotorAndAxisId(int motorId, int axisId);

        /// <summary>
        /// Gets the drive system for requested motor.
        /// It overrides the relevant axis and clutch properties related to inertias, maximum speed etc. 
        /// </summary>
        /// <param name="motorId">The motor id.</param>
        /// <param name="axisId">The axis id.</param>
        /// <returns>Requested drive system.</returns>
        /// <remarks>
        /// Method allows also return drive system without motor system. Thus a axis could be also driven without an axis attached.
        /// DriveSystem.Axis property will be NULL.
        /// </remarks>
        Task<DriveSystem> GetDriveSystemByMotorAndAxisIdAsync(int motorId, int axisId);

        #endregion Asynchronous operations
    }
}
