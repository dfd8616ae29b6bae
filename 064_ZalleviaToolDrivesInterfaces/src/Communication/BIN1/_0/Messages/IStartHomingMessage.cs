/*
 * Message contract for RequestHomingAsync, exposing the homing method as a read-only int.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    public interface IStartHomingMessage : IMessage
    {
        int Method { get; }
    }
}
