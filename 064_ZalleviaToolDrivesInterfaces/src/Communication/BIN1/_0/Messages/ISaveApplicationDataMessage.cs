/*
 * Message contract for SaveApplicationToolFileDataAsync, holding a settable slot and answer slot.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    public interface ISaveApplicationDataMessage : IMessage
    {
        ushort Slot { get; set; }
        ushort AnswerSlot { get; set; }
    }
}
