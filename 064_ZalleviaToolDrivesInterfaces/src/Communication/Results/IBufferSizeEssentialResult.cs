/*
 * Extends the essential result (return code, error message) with a read-only buffer size.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication.Results
{
    public interface IBufferSizeEssentialResult : IEssentialResult
    {
        uint BufferSize { get; }
    }
}
