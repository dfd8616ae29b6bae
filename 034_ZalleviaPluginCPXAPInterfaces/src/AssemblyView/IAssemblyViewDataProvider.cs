/*
 * Supplies the assembly view: a component name, an asynchronously loaded assembly list, entry
 * filtering by a filter string, and a topology-change event.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zallevia.Plugin.CPX_AP.Interfaces.AssemblyView
{
    public interface IAssemblyViewDataProvider
    {
        string ComponentName();
        Task<IEnumerable<IAssemblyData>> GetAssemblyListAsync();

        IEnumerable<IAssemblyEntry> FilterAssemblyEntries(IEnumerable<IAssemblyEntry> entries, string filter);

        event System.EventHandler TopologyChangeHandler;
    }
}
