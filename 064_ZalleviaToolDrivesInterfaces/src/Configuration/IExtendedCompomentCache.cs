/*
 * Cache contract for component compatibility and images: it lists the compatible mounting kit ids
 * for a motor, axis and gear, checks one kit with a nullable result, and returns images by int id.
 */
namespace Zallevia.Tool.Drives.Interfaces.Configuration
{
    using System.Collections.Generic;

    using Zallevia.Drives.Configuration.Contract;

    public interface IExtendedCompomentCache
    {
        IEnumerable<int> GetCompatibleMountingKitIds(IMotor m, IAxis a, IGear g);
        bool? IsMountingKitCompatible(IMotor m, IAxis a, IGear g, IMountingKit mk);
        byte[] GetServoDriveImage(int id);
        byte[] GetMotorImage(int id);
        byte[] GetGearImage(int id);
        byte[] GetAxisImage(int id);
        byte[] GetMountingKitImage(int id);
    }
}
