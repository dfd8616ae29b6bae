/*
 * Extension helpers for observable module collections. Copy builds a new
 * ObservableCollection<IModule> that holds a new Module constructed from each source item.
 * ClampIndex pins an index into the collection's index range.
 */
using System.Collections.ObjectModel;
using Zallevia.Plugin.UI.Controls.Interfaces;

namespace Zallevia.Plugin.UI.Controls.Terminal
{
    public static class ModuleCollectionExtensions
    {
        public static ObservableCollection<IModule> Copy<TModule>(this ObservableCollection<TModule> source)
            where TModule : IModule
        {
            var result = new ObservableCollection<IModule>();

            foreach (var item in source)
            {
                result.Add(new Module(item));
            }

            return result;
        }

        /// <summary>
        /// With three modules, -2 gives 0 and 5 gives 2; on an empty collection any non-negative
        /// index gives -1.
        /// </summary>
        public static int ClampIndex<TModule>(this ObservableCollection<TModule> modules, int index)
            where TModule : IModule
        {
            if (index < 0)
            {
                return 0;
            }

            if (index > modules.Count - 1)
            {
                return modules.Count - 1;
            }

            return index;
        }
    }
}
