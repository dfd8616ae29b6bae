using System;
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Modules.Interfaces;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.CamTable
{
    /// <summary>
    /// Interface for either <c>ICamTable</c> and <c>IActiveCamTable</c>
    /// </summary>
    public interface ICamTable : IGetAllParameters, IParameterRelatedManager, ICamTableNotifier, ISwitchingConditionInformationProvider, ICamSetDefinitionProvider, INotifyPropertyChanged, IDisposable, IDisablable, INeedDataModels, INeedMessenger, INeedInitialization
    {
        /// <summary>
        /// Event notifies when there is a plural change inside of the list.
        /// </summary>
        event EventHandler ConfigCamSetListChanged;

        /// <summary>
        /// Event notifies when there is a plural change inside of the list.
        /// </summary>
        event EventHandler ActiveCamSetListChanged;

        /// <summary>
        /// Gets the maximum count of cam sets allowed.
        /// </summary>
        ushort MaxCount { get; }

        /// <summary>
        /// Gets the list of config cam sets.
        /// </summary>
        IReadOnlyList<IConfigCamSet> ConfigCamSetList { get; }

        /// <summary>
        /// Gets the list of active cam sets.
        /// </summary>
        IReadOnlyList<IActiveCamSet> ActiveCamSetList { get; }

        /// <summary>
        /// Gets the type name of the cam set.
        /// </summary>
        CamTableErrorType CamTableErrorType { get; }

        /// <summary>
        /// Adds or updates a new cam set to or from this instance.
        /// </summary>
        /// <param name="newConfigCamSet">The new cam set.</param>
        /// <returns><c>True</c> when set was added, <c>False</c> when set was already part of this instance.</returns>
        bool AddOrUpdateConfigCamSet(IConfigCamSet newConfigCamSet);

        /// <summary>
        /// Adds or updates a new cam set to or from this instance.
        /// </summary>
        /// <param name="newActiveCamSet">The new cam set.</param>
        /// <returns><c>True</c> when set was added, <c>False</c> when set was already part of this instance.</returns>
        bool AddOrUpdateActiveCamSet(IActiveCamSet newActiveCamSet);

        /// <summary>
        /// Creates a new config cam set with the given characteristics.
        /// </summary>
        /// <param name="characteristicsEnumEntry">The characteristics of the new cam set.</param>
        /// <param name="dataRowId">The dataRowId of the new cam set.</param>
        /// <returns>A new cam set with the given characteristics.</returns>
        IConfigCamSet CreateNewConfigCamSet(EnumEntry characteristicsEnumEntry, ushort? dataRowId = null);

        /// <summary>
        /// Gets a copy of the config camSet with the specified dataRowId - if an activeCamSet with the same characteristics and RowId exists.
        /// </summary>
        /// <param name="dataRowId">The dataRowId of the new cam set.</param>
        /// <returns>A copy of the config camSet with the specified dataRowId - if an activeCamSet with the same characteristics and RowId exists.</returns>
        IConfigCamSet GetCopyOfConfigCamSet(ushort dataRowId);

        /// <summary>
        /// Removes the cam set only from the configurable cam set list.
        /// </summary>
        /// <param name="configCamSetToRemove">The cam set to be removed.</param>
        /// <returns><c>True</c> when the cam set was removed, otherwise <c>False</c>.</returns>
        bool RemoveConfigCamSet(IConfigCamSet configCamSetToRemove);

        /// <summary>
        /// Removes the cam set only from the requested cam set list.
        /// </summary>
        /// <param name="activeCamSetToRemove">The cam set to be removed.</param>
        /// <returns><c>True</c> when the cam set was removed, otherwise <c>False</c>.</returns>
        bool RemoveActiveCamSet(IActiveCamSet activeCamSetToRemove);

        /// <summary>
        /// Suspends cam table notifications.
        /// </summary>
        void SuspendNotifications();

        /// <summary>
        /// Resumes cam table notifications.
        /// </summary>
        void ResumeNotifications();

        /// <summary>
        /// Gets the enum entries of the enumeration CamCharacteristics.
        /// </summary>
        IEnumerable<EnumEntry> GetCamCharacteristicsInformation();
    }
}
