using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.DataIssueHandler;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Modules.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Modules;
using Zallevia.Commissioning.Common.Interfaces.Messenger;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.ClosedLoopTable
{
    /// <summary>
    /// Interface for <c>ClosedLoopTableManager</c>.
    /// </summary>
    [SuppressMessage("Usage", "DM0001:Interfaces and components are untested", Justification = "Reviewed. Suppression is OK here.")]
    public interface IClosedLoopTableManager : IManager, IGetAllParameters, IParameterRelatedManager, INotifyPropertyChanged, INeedDataModels, INeedMessenger, IDisablable, INeedInitialization, INeedDataIssueManagers
    {
        /// <summary>
        /// Event notifies when there is a plural change inside of the list.
        /// </summary>
        event EventHandler ClosedLoopListChanged;

        /// <summary>
        /// Gets or sets a value indicating whether the ClosedLoop is for a linear or a rotary axis.
        /// </summary>
        bool IsAxisLinear { get; set; }

        /// <summary>
        /// Gets the list of closed loop sets.
        /// </summary>
        IReadOnlyList<IClosedLoopSet> ClosedLoopSetList { get; }

        /// <summary>
        /// Gets the type name of the closed loop set.
        /// </summary>
        ClosedLoopTableErrorType ClosedLoopTableErrorType { get; }

        /// <summary>
        /// Adds or updates a new closed loop set to or from this instance.
        /// </summary>
        /// <param name="newClosedLoopSet">The new closed loop set.</param>
        /// <returns><c>True</c> when set was added, <c>False</c> when set was already part of this instance.</returns>
        bool AddOrUpdateClosedLoopSet(IClosedLoopSet newClosedLoopSet);

        /// <summary>
        /// Method to apply a closed loop set to related parameters.
        /// </summary>
        /// <param name="closedLoopSetToApply">The closed loop set which has to be applied.</param>
        void ApplyClosedLoopSetToActiveParameters(IClosedLoopSet closedLoopSetToApply);

        /// <summary>
        /// Method to apply active parameters to a closed loop set.
        /// </summary>
        /// <param name="closedLoopSet">The closed loop set with active parameters that should be applied to a closed loop set.</param>
        void ApplyActiveParametersToClosedLoopSet(IClosedLoopSet closedLoopSet);

        /// <summary>
        /// Gets the current active set parameters.
        /// </summary>
        /// <returns>The current active set parameters.</returns>
        [Obsolete("User GetActiveSetParameters() instead.")]
        IEnumerable<IParameter> GetActiveSetDeviceParameters();

        /// <summary>
        /// Gets the current active set parameters.
        /// </summary>
        /// <returns>The current active set parameters.</returns>
        IEnumerable<IParameter> GetActiveSetParameters();
    }
}
