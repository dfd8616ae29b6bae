namespace Zallevia.Engp.Methods.AP
{
    /// <summary>
    /// Enumeration to represent the different states of the AP system. 
    /// If no META data is available, then the state is determined by the reply according to Standard 
    /// </summary>
    public enum ApSystemState : ushort
    {
        /// <summary>
        /// Represents state which is Undefined(0)
        /// </summary>
        Undefined = 0,

        /// <summary>
        ///     Represents state Initializing(1)
        /// </summary>
        /// <example>System Initialization</example>
        Initialization = 1,

        /// <summary>
        ///     Represents state Configuration(2)
        /// </summary>
        /// <example>Changing Configuration</example>
        Configuration = 2,

        /// <summary>
        ///     Represents state Operation(3)
        /// </summary>
        /// <example>During Operation</example>
        Operation = 3,

        /// <summary>
        ///     Represents state Firmware Update(4)
        /// </summary>
        /// <example>Firmware Update</example>
        FirmwareUpdate = 4,

        /// <summary>
        ///     Represents state Emergency(5)
        /// </summary>
        /// <example>Emergency state</example>
        Emergency = 5
    }
}
