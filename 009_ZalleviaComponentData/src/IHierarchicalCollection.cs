using Zallevia.ComponentData.Contract;

namespace Zallevia.ComponentData
{
    /// <summary>
    /// The collection an item belongs to (<see cref="Item{TContract,TData}.ParentCollection"/>): its owner
    /// and the item's position in it.
    /// </summary>
    public interface IHierarchicalCollection
    {
        IItemBase Parent { get; }

        int IndexOf(IItemBase item);
    }
}
