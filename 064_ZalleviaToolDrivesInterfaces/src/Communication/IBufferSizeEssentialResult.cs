/*
 * Extends the essential result with a read-only unsigned buffer size, reported beside the return
 * code.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication
{
    public interface IBufferSizeEssentialResult : IEssentialResult
    {
        #region Public Properties

        uint BufferSize { get; }

        #endregion Public Properties
    }
}
