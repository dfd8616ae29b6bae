namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.Validation
{
    /// <summary>
    /// Info about terminal configuration change
    /// </summary>
    public enum TerminalConfigurationChangeInformation
    {
        /// <summary>
        /// No specific information
        /// </summary>
        None,

        /// <summary>
        /// Device placement is incompatible
        /// </summary>
        DevicePlacementIncompatible,

        /// <summary>
        /// More than one master typed device within one terminal
        /// </summary>
        MultipleMasterDevicesInTerminal,

        /// <summary>
        /// More than one master typed device within one AP system
        /// </summary>
        MultipleMasterDevicesInApSystem,

        /// <summary>
        /// No device within the terminal
        /// </summary>
        NoDeviceInTerminal,
    }
}
