/*
 * Caches component data added as plain objects and read back by type. It checks mounting kits
 * against a motor, axis and gear, and returns component images as bytes by id.
 */
using Zallevia.Drives.Configuration.Contract;
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.Interfaces.UserInterface
{
    public interface IComponentCache
    {
        IEnumerable<T> Retrieve<T>();

        void AddToCache(object store);

        IEnumerable<int> GetCompatibleMountingKitIds(IMotor m, IAxis a, IGear g);
        bool? IsMountingKitCompatible(IMotor m, IAxis a, IGear g, IMountingKit mk);
        byte[] GetServoDriveImage(int id);
        byte[] GetMotorImage(int id);
        byte[] GetGearImage(int id);
        byte[] GetAxisImage(int id);
        byte[] GetMountingKitImage(int id);
    }
}
