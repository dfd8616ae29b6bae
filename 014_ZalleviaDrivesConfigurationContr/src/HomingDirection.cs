namespace Zallevia.Drives.Configuration.Contract
{
    /// <summary>
    /// Represents the homing direction.
    /// </summary>
    public enum HomingDirection
    {
        /// <summary>
        /// Positive homing direction.
        /// </summary>
        Positive,

        /// <summary>
        /// Negative homing direction.
        /// </summary>
        Negative
    }
}
