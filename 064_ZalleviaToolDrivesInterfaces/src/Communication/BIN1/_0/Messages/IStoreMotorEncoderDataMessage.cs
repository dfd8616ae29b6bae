/*
 * Message contract for StoreMotorEncoderData, holding a settable path and answer slot.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    public interface IStoreMotorEncoderDataMessage : IMessage
    {
        string Path { get; set; }
        ushort AnswerSlot { get; set; }
    }
}
