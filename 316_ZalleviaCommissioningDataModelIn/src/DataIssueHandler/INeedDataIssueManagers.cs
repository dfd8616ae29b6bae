using System;
using System.Collections.Generic;

namespace Zallevia.Commissioning.DataModel.Interfaces.DataIssueHandler
{
    /// <summary>
    /// Given as a factory, so the current set of managers is read each time it is called.
    /// </summary>
    public interface INeedDataIssueManagers
    {
        /// <summary>
        /// All data issue managers for each data model.
        /// </summary>
        Func<IEnumerable<IDataIssueManager>> DataIssueManagers { get; set; }
    }
}
