namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    /// <summary>
    /// Represents a message that saves the EEPROM parameter set in the device.
    /// </summary>
    public interface ISaveEEPROMParameterSetMessage : IMessage
    {
        /// <summary>
        /// The axis that should be modified, default is 0.
        /// </summary>
        /// <value>The axis.</value>
        /// <remarks>
        /// Sum of axes has to be 1.
        /// </remarks>
        ushort Axis { get; set; }

        /// <summary>
        /// The memory identifier, default is 1.
        /// </summary>
        /// <value>The memory identifier.</value>
        /// <remarks>
        /// DO NOT use this parameter.
        /// </remarks>
        ushort MemoryId { get; set; }

        /// <summary>
        /// The memory instance, default is 1.
        /// </summary>
        /// <value>The memory instance.</value>
        /// <remarks>
        /// DO NOT use this parameter.
        /// </remarks>
        ushort MemoryInstance { get; set; }
    }
}
