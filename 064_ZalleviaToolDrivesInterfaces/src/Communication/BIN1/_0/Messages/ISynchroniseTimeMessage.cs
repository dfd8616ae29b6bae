/*
 * Message contract for SynchroniseTimeAsync, exposing a read-only long Time value.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    public interface ISynchroniseTimeMessage : IMessage
    {
        long Time { get;  }
    }
}
