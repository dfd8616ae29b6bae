namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    /// <summary>
    /// Closes a file read that was opened by the start message. FileTypeIndex and Slot should match
    /// those of the start and block messages.
    /// </summary>
    public interface IReadFileEndUnifiedMessage : IMessage
    {
        /// <summary>
        /// Key for the header text of this message.
        /// </summary>
        string HeaderKey { get; }
        /// <summary>
        /// Log form of the header key.
        /// </summary>
        string HeaderLogKey { get; }
        /// <summary>
        /// The specific type of file.
        /// </summary>
        /// <remarks>
        /// Specified as an index value implicitly evaluateable by the respective XML Instance Description.
        /// </remarks>
        ushort FileTypeIndex { get; set; }
        /// <summary>
        /// The targeted (fix compound) "instance" ("component") of the device.
        /// </summary>
        /// <remarks>
        /// Depending on the definition of the MethodModel, it may also be named "axis", but is actually specifying an entity.
        /// </remarks>
        ushort Slot { get; set; }
    }
}
