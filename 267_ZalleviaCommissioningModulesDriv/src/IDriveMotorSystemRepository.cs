using System.Collections.Generic;

namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    public interface IDriveMotorSystemRepository
    {
        /// <summary>
        /// Gets the drive motor systems.
        /// </summary>
        /// <returns>A list with drive motor systems.</returns>
        List<IDriveMotorSystem> GetDriveMotorSystems();

        /// <summary>
        /// Gets the DriveMotorSystemImage by image id to use for OMS
        /// This method should by used instead of GetcDriveMotorSystemImageByIdentificationId(uint identificationId) for OMS
        /// </summary>
        /// <param name="driveMotorSystemImageId"></param>
        byte[] GetcDriveMotorSystemImageByImageId(int driveMotorSystemImageId);
    }
}
