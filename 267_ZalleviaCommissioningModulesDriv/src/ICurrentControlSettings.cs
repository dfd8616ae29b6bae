namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    public interface ICurrentControlSettings
    {
        /// <summary>
        /// Gets the gain.
        /// </summary>
        /// <value>
        /// The gain.
        /// </value>
        double Gain { get; }

        /// <summary>
        /// Gets the time.
        /// </summary>
        /// <value>
        /// The time.
        /// </value>
        double Time { get; }
    }
}
