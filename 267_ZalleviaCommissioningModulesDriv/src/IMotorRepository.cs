using System.Collections.Generic;

namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    public interface IMotorRepository
    {
        /// <summary>
        /// Gets the motor families.
        /// </summary>
        /// <returns></returns>
        IList<IDeviceFamily> GetMotorFamilies();

        /// <summary>
        /// Gets the motors.
        /// The returned motors aren't a complete list. the corresponding controller
        /// can be handled for ECS and for CDPX. So the motors will be offered to customers with a valid controller inside of identCode.
        /// </summary>
        /// <param name="motorFamily">The motor family.</param>
        /// <param name="excludeUserDefinedMotors">if set to <c>true</c> exclude user defined motors.</param>
        /// <returns></returns>
        IList<IMotor> GetMotors(string motorFamily, bool excludeUserDefinedMotors = false);

        /// <summary>
        /// Gets the MotorImage by image id to use for OMS
        /// This method should by used instead of GetMotorImageById(uint unitAId) for OMS
        /// </summary>
        /// <param name="motorImageId"></param>
        /// <returns></returns>
        byte[] GetMotorImageByImageId(int motorImageId);
    }
}
