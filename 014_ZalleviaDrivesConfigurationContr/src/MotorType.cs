/*
 * Kinds of motor; Unkown is listed first, so it is the default zero value.
 */
namespace Zallevia.Drives.Configuration.Contract
{
	public enum MotorType
	{
		Unkown,
		Stepper,
		Servo,
		BrushedDC,
		Linear,
		CommutedDC,
		CommutedMaxonDC

	}
}
