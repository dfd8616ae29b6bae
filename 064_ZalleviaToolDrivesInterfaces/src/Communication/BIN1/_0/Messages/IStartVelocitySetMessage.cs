/*
 * Message contract for StartVelocitySetAsync; its seven read-only properties match that method's
 * arguments in order and type.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    public interface IStartVelocitySetMessage : IMessage
    {
        float TargetV { get; }
        float LimitA { get; }
        float LimitD { get; }
        float LimitJ { get; }
        bool LimitStrokeActive { get; }
        long LimitStrokeNegative { get; }
        long LimitStrokePositive { get; }
    }
}
