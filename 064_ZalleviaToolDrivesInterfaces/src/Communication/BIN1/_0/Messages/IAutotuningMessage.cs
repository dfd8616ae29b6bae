/*
 * Message contract for AutotuningAsync, exposing the requested autotuning mode as a read-only
 * value.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    public interface IAutotuningMessage : IMessage
    {
        uint AutotuningMode { get;  }
    }
}
