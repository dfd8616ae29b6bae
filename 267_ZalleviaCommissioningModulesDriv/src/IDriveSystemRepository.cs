using System.Threading.Tasks;

namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    /// <summary>
    /// Provides methods to retrieve drive system information.
    /// </summary>
    public interface IDriveSystemRepository
    {
        /// <summary>
        /// Tries to find the drive system by the motor id.
        /// </summary>
        DriveSystem GetDriveSystemByMotorId(int motorId);
        /// <summary>
        /// Tries to find the drive system by the motor id asynchronously.
        /// </summary>
        Task<DriveSystem> GetDriveSystemByMotorIdAsync(int motorId);

        /// <summary>
        /// Tries to find the drive system by the axis id.
        /// </summary>
        DriveSystem GetDriveSystemByAxisId(int axisId);
        /// <summary>
        /// Tries to find the drive system by the axis id asynchronously.
        /// </summary>
        Task<DriveSystem> GetDriveSystemByAxisIdAsync(int axisId);

        /// <summary>
        /// Tries to find the drive system by the motor and axis id.
        /// </summary>
        DriveSystem GetDriveSystemByMotorAndAxisId(int motorId, int axisId);
        /// <summary>
        /// Tries to find the drive system by the motor and axis id asynchronously.
        /// </summary>
        Task<DriveSystem> GetDriveSystemByMotorAndAxisIdAsync(int motorId, int axisId);
    }
}
