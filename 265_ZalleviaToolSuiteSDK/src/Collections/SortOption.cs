/*
 * Sort direction for CollectionView; None, the zero value, keeps source order.
 */
namespace Zallevia.ToolSuite.SDK.Collections
{
    public enum SortOption
    {
        None,
        Ascending,
        Descending
    }
}
