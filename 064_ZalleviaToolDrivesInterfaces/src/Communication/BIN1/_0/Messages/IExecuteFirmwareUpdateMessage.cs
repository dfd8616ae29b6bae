namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    /// <summary>
    /// Slot is sent in the request; AnswerSlot holds the slot the device reports back, which lets
    /// the two be compared.
    /// </summary>
    public interface IExecuteFirmwareUpdateMessage : IMessage
    {
        /// <summary>
        ///     The slot identifier of the update
        /// </summary>
        ushort Slot { get; set; }
        /// <summary>
        ///     The answer slot identifier of the update
        /// </summary>
        ushort AnswerSlot { get; set; }
    }
}
