/*
 * A device that pairs a motor with its integrated controller; both are read-only.
 */
namespace Zallevia.Drives.Configuration.Contract
{
	public interface IMotorController : IDevice
	{
		IController IntegratedController { get; }
		IMotor Motor { get; }
	}
}
