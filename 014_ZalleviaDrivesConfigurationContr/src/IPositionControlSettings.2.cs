namespace Zallevia.Drives.Configuration.Contract
{
	public interface IPositionControlSettings
	{
		double Gain { get; }
		double MaximumCorrectionVelocity { get; }
		double DeadRange { get; }
	}
}
