using System;
using System.Collections.Generic;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.Interfaces.Logic.ClosedLoopTable
{
    /// <summary>
    /// Owns the list of closed-loop sets. Initialise must run before any apply call, because the
    /// logic and messenger are passed in there.
    /// </summary>
    public interface IClosedLoopTable
    {
        void Initialise(ILogic logic, IMessenger messenger);

        #region Events

        /// <summary>
        /// Raised when the contents of ClosedLoopSetList change. Listeners should read the list
        /// again instead of keeping an old reference.
        /// </summary>
        event EventHandler ClosedLoopListChanged;

        #endregion

        IReadOnlyList<IClosedLoopSet> ClosedLoopSetList { get; }

        #region Service
        /// <summary>
        /// Applies every set, where ApplyClosedLoopSet applies a single one.
        /// </summary>
        void ApplyAllClosedLoopSets();
        void ApplyClosedLoopSet(IClosedLoopSet closedLoopSetToApply);

        /// <summary>
        /// Calculates the parameter for a given closed loop set and applies them to the work parameter set
        /// </summary>
        void ApplyClosedLoopSetToActiveParameters(IClosedLoopSet closedLoopSetToApply);

        /// <summary>
        /// Calculates the kpp, kpv, kiv based on the active parameter for a single closed loop set
        /// </summary>
        void ApplyActiveParametersToClosedLoopSet(IClosedLoopSet closedLoopSet);

        /// <summary>
        /// Gets every single tool parameter from every single closed loop list entry.
        /// </summary>
        IEnumerable<IToolParameter> GetAllToolParameters();

        
        #endregion
    }
}
