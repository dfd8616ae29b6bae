/*
 * Message contract shared by RequestBrakeAsync and RequestHoldingBrakeAsync, exposing brake
 * selector and command read-only.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    public interface IBrakeMessage : IMessage
    {
        uint BrakeSelector { get; }
        uint BrakeCommand { get; }
    }
}
