/*
 * Message contract for RequestJogAsync, exposing the jog direction as a read-only value.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    public interface IStartJogMessage : IMessage
    {
        uint Direction { get; }
    }
}
