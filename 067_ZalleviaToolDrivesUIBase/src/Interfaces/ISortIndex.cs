/*
 * Exposes one read-only signed 64-bit sort key that implementing objects provide.
 */
namespace Zallevia.Tool.Drives.UIBase.Interfaces
{
    public interface ISortIndex
    {
        long SortIndex { get; }
    }
}
