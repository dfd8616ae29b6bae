/*
 * Message contract for GetConnectionIdMessageAsync, exposing the connection id as a read-only
 * value.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    public interface IGetConnectionIdMessage : IMessage
    {
        uint ConnectionId { get; }
    }
}
