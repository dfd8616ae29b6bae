/*
 * Message contract for StartPositionSetAsync; its seven read-only properties match that method's
 * arguments in order and type.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    public interface IStartPositionSetMessage : IMessage
    {
        uint BaseX { get; }
        long TargetX { get; }
        float TargetV { get; }
        float LimitV { get; }
        float LimitA { get; }
        float LimitD { get; }
        float LimitJ { get; }
    }
}
