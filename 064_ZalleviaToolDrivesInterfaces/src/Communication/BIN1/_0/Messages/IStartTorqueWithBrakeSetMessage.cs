/*
 * Torque set variant that replaces the stroke-limit flag and bounds with a brake selector.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    public interface IStartTorqueWithBrakeSetMessage : IMessage
    {
        float TargetM { get; }
        float LimitV { get; }
        uint BrakeSelector { get; }
    }
}
