namespace Zallevia.Plugin.CPX_AP.Interfaces.Common
{
    /// <summary>
    /// This enum describes the operating mode of the current plugin. 
    /// </summary>
    public enum OperatingMode
    {
        /// <summary>
        /// No operation mode detected.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// AP-Master mode.
        /// <para>
        /// In this mode, the AP system can read/write data from/to the master device and slaves are automatically added to a network. For
        /// every added channel, an IO item representing this channel will be added to the IO mapping table of the network.
        /// </para>
        /// </summary>
        APMaster = 1,

        /// <summary>
        /// AP-Slave mode.
        /// <para>In this mode, the AP system can read/write data from/to the connected master and IO items are represented
        /// as network variables of the slave in the device area of the project tree.</para>
        /// </summary>
        APSlave = 2,
    }
}
