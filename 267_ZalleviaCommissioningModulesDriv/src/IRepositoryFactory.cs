/*
 * Hands out repositories for controllers, motors, gears, axes, drive systems and mounting kits
 * through one disposable factory, with a settable DeveloperMode flag alongside.
 */
using System;

namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
  public interface IRepositoryFactory : IDisposable
  {
    bool DeveloperMode { get; set; }
    IControllerRepository GetControllerRepository();
    IMotorRepository GetMotorRepository();
    IGearRepository GetGearRepository();
    IAxisRepository GetAxisRepository();
    IDriveSystemRepository GetDriveSystemRepository();
    IMountingKitRepository GetMountingKitRepository();
  }
}
