/*
 * Read-only actual velocity filter, gain and time constant values.
 */
namespace Zallevia.Drives.Configuration.Contract
{
	public interface IVelocityControlSettings
	{
		double ActualVelocityFilter { get; }
		double Gain { get; }
		double TimeConstant { get; }
	}
}
