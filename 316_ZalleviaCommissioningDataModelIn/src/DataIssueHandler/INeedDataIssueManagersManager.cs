using System;

namespace Zallevia.Commissioning.DataModel.Interfaces.DataIssueHandler
{
    /// <summary>
    /// Given as a factory so the manager can be resolved late, after wiring.
    /// </summary>
    public interface INeedDataIssueManagersManager
    {
        /// <summary>
        /// The DataIssueManagersManager which receives the event first.
        /// </summary>
        Func<IDataIssueManagersManager> DataIssueManagersManager { get; set; }
    }
}
