/*
 * Read-only torque set message exposing TargetM and LimitV plus the same stroke-limit flag and
 * bounds as the velocity set message.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    public interface IStartTorqueSetMessage : IMessage
    {
        float TargetM { get; }
        float LimitV { get; }
        bool LimitStrokeActive { get; }
        long LimitStrokeNegative { get; }
        long LimitStrokePositive { get; }
    }
}
