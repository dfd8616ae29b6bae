/*
 * Exposes read-only velocity controller parameters: actual-velocity filter, gain and time
 * constant.
 */
namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
  public interface IVelocityControlSettings
  {
    double ActualVelocityFilter { get; }     
    double Gain { get; }
    double TimeConstant { get; }

  }
}
