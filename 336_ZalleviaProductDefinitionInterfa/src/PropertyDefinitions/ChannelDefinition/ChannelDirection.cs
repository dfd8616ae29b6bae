namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition
{
    /// <summary>
    ///     Part of the <see cref="IChannelDefinition" /> and defines the allowed transmission direction.
    /// </summary>
    public enum ChannelDirection
    {
        /// <summary>
        ///     Inputs from field bus device to the application.
        /// </summary>
        In,

        /// <summary>
        ///     Outputs from application to the field bus device.
        /// </summary>
        Out,

        /// <summary>
        ///     Supports both transmission directions.
        /// </summary>
        InOut,

        /// <summary>
        ///     Diagnosis channels (the CPX-AP export counts them apart); the device descriptions read here define none.
        /// </summary>
        Diag
    }
}
