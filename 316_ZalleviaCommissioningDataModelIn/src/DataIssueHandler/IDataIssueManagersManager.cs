using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using System;
using System.Collections.Generic;

namespace Zallevia.Commissioning.DataModel.Interfaces.DataIssueHandler
{
    /// <summary>
    /// Holds one IDataIssueManager per data model. It is kept in step through the data model
    /// manager and the messenger.
    /// </summary>
    public interface IDataIssueManagersManager : IDisposable,
                                                 INeedDataModelManager,
                                                 INeedMessenger,
                                                 INeedInitialization
    {
        /// <summary>
        /// Provides a read only list of all current DataIssueManagers in use.
        /// </summary>
        IEnumerable<IDataIssueManager> DataIssueManagers { get; }
    }
}
