/*
 * Message contract for RequestSetClosedLoopSetAsync, exposing the set id and transition time
 * read-only.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    public interface ISetClosedLoopSetMessage : IMessage
    {
        uint Id { get; }
        float TransitionTime { get; }
    }
}
