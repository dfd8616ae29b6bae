/*
 * Numbers motor kinds explicitly; the zero member is what a default MotorType holds.
 */
namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
  public enum MotorType
  {
    Unkown = 0,
    Stepper = 1,
    Servo = 2,
    BrushedDC = 3,
    Linear = 4,
    CommutedDC = 5,
    CommutedMaxonDC = 6
  }
}
