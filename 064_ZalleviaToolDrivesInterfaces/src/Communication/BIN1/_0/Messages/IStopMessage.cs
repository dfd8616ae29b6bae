/*
 * Message contract for RequestStopAsync, exposing LimitD and LimitJ as read-only values.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    public interface IStopMessage : IMessage
    {
        float LimitD { get; }
        float LimitJ { get; }
    }
}
