/*
 * Declares a single Stop method that reports its outcome as a bool.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication
{
    public interface IStoppable
    {
        bool Stop();
    }
}
