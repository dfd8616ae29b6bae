namespace Zallevia.Drives.Configuration.Contract
{
    /// <summary>
    /// Represents the possible drive setups that are supported.
    /// </summary>
    public enum AxisSetup
    {
        /// <summary>
        /// e.g. guide axis and electric cylinder
        /// </summary>
        Standard,

        /// <summary>
        /// Guide axis with electric cylinder including gearing
        /// Only for ICDP26 default motor in case of Synchronous it can support gearbox
        /// </summary>
        Guided,

        /// <summary>
        /// Two EPCO, with or without guide axis
        /// </summary>
        Synchronized
    }
}
