namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
    /// <summary>
    /// Represents one mass limit row item in mass limits table.
    /// </summary>
    public  interface IMassLimitsItem
    {
        /// <summary>
        /// Gets the diameter.
        /// </summary>
        /// <value>
        /// The diameter.
        /// </value>
        double Diameter { get; }

        /// <summary>
        /// Gets the min low.
        /// </summary>
        /// <value>
        /// The min low.
        /// </value>
        double MinLow { get; }

        /// <summary>
        /// Gets the min ok.
        /// </summary>
        /// <value>
        /// The min ok.
        /// </value>
        double MinOk { get; }

        /// <summary>
        /// Gets the max ok.
        /// </summary>
        /// <value>
        /// The max ok.
        /// </value>
        double MaxOk { get; }

        /// <summary>
        /// Gets the max high.
        /// </summary>
        /// <value>
        /// The max high.
        /// </value>
        double MaxHigh { get; }
    }
}
