namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    public interface IMaximumCurrentCharacteristic : ICharacteristic
    {
        /// <summary>
        /// Gets or sets the current^2 time.
        /// </summary>
        /// <value>The current^2 time.</value>
        double CurrentSquaredTimesTime { get; set; }
    }
}
