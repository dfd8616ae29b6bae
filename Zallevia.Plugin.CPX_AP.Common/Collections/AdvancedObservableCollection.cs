// The observable collection of the CPX-AP plug-in (device list, assembly lists, parameter groups).
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Zallevia.Plugin.CPX_AP.Common.Collections
{
    /// <summary>
    /// Observable collection that can also replace an item at a position, raising one Replace notification.
    /// </summary>
    public class AdvancedObservableCollection<T> : ObservableCollection<T>
    {
        public AdvancedObservableCollection()
        {
        }

        public AdvancedObservableCollection(IEnumerable<T> items)
            : base(items)
        {
        }

        /// <summary>Appends <paramref name="items"/> in their order.</summary>
        public void Add(IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }

        /// <summary>Replaces the item at <paramref name="index"/> with <paramref name="item"/>.</summary>
        public void Replace(int index, T item)
        {
            SetItem(index, item);
        }
    }
}
