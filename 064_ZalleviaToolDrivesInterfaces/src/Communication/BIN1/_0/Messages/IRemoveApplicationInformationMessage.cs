/*
 * Message contract for RemoveApplicationInformation, exposing the request and response slot
 * indexes read-only.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    public interface IRemoveApplicationInformationMessage : IMessage
    {
        ushort RequestSlotIndex { get; }
        ushort ResponseSlotIndex { get; }
    }
}
