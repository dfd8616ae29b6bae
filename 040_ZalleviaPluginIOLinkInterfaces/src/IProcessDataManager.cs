using System.Collections.Generic;
using Zallevia.Plugin.IOLink.Interfaces.ProcessData;

namespace Zallevia.Plugin.IOLink.Interfaces
{
    /// <summary>
    /// A process data manager.
    /// </summary>
    public interface IProcessDataManager
    {
        /// <summary>
        /// Gets all process data instances.
        /// </summary>
        IReadOnlyCollection<IProcessDataInstance> ProcessDataInstances { get; }

        /// <summary>
        /// Gets the selected process data instance.
        /// </summary>
        IProcessDataInstance SelectedProcessDataInstance { get; }
    }
}
