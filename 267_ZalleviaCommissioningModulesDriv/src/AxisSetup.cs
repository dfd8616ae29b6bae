namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    /// <summary>
    /// Represents the mechanical setup of an axis.
    /// </summary>
    public enum AxisSetup
    {
        /// <summary>
        /// Standard mechanical setup.
        /// </summary>
        Standard,

        /// <summary>
        /// Axis with a guidance.
        /// </summary>
        Guided,

        /// <summary>
        /// Cylinder with synchronized drive movement.
        /// </summary>
        Synchronized,
    }
}
