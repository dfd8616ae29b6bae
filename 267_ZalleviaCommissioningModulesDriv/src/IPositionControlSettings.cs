namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
  public interface IPositionControlSettings
  {
    /// <summary>
    /// Gain factor of position controller [m/s/m]
    /// </summary>
    double Gain { get; }
    /// <summary>
    /// Maximum correction velocity of position controller [m/s]
    /// </summary>
    double MaximumCorrectionVelocity { get; }
    /// <summary>
    /// Dead range of position controller [m]
    /// </summary>
    double DeadRange { get; }

  }
}
