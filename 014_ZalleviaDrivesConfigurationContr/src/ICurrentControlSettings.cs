namespace Zallevia.Drives.Configuration.Contract
{
    /// <summary>
    /// Defines the interface for current control settings.
    /// </summary>
    public interface ICurrentControlSettings
    {
        /// <summary>
        /// Gets the proportional gain for current controller.
        /// </summary>
        double Gain { get; }

        /// <summary>
        /// Gets the integration time of current controller.
        /// </summary>
        double Time { get; }
    }
}
