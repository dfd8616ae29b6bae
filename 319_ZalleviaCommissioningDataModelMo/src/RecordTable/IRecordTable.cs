using System;
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Modules.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSet;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.RecordTable
{
    /// <summary>
    /// Holds the record sets of one drive, at most MaxCount of them; user indexes should stay
    /// unique, which TagDuplicateRecordSetIndexes and IsRecordSetDuplicate check.
    /// </summary>
    public interface IRecordTable : IGetAllParameters, IParameterRelatedManager, INotifyPropertyChanged, IDisablable, IDisposable, IRecordTableNotifier, INeedDataModels, INeedMessenger, INeedInitialization
    {
        /// <summary>
        /// Occurs when RecordSetList has changed.
        /// </summary>
        event EventHandler RecordSetListChanged;

        /// <summary>
        /// Occurs when IsActiveRecordSetRunning has changed.
        /// </summary>
        event EventHandler IsActiveRecordSetRunningChanged;

        /// <summary>
        /// Maximum number of record sets.
        /// </summary>
        /// <value>
        /// The maximum count.
        /// </value>
        ushort MaxCount { get; }

        /// <summary>
        /// Gets the record set list.
        /// </summary>
        /// <value>
        /// The record set list.
        /// </value>
        IReadOnlyList<IRecordSet> RecordSetList { get; }

        /// <summary>
        /// Gets the record table error type.
        /// </summary>
        /// <value>
        /// The record table error type.
        /// </value>
        RecordTableErrorType RecordTableErrorType { get; }

        /// <summary>
        /// Gets the index of the active record set.
        /// If returned value is null then there is no active record set
        /// </summary>
        uint? ActiveRecordSetIndex { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is active record set running.
        /// </summary>
        bool IsActiveRecordSetRunning { get; }

        /// <summary>
        /// Tags all duplicated record set ids
        /// </summary>
        void TagDuplicateRecordSetIndexes();

        /// <summary>
        /// Gets the record index parameter definition.
        /// </summary>
        /// <value>
        /// The record index parameter definition.
        /// </value>
        IParameterDefinition RecordIndexParameterDefinition { get; }

        /// <summary>
        /// Gets the record description parameter definition.
        /// </summary>
        /// <value>
        /// The record description parameter definition.
        /// </value>
        IParameterDefinition RecordDescriptionParameterDefinition { get; }

        /// <summary>
        /// Gets the record comment parameter definition.
        /// </summary>
        /// <value>
        /// The record comment parameter definition.
        /// </value>
        IParameterDefinition RecordCommentParameterDefinition { get; }

        /// <summary>
        /// Determines whether [is record set index duplicate] [the specified index].
        /// </summary>
        /// <param name="index">The record set index.</param>
        /// <param name="recordTableId">The record index.</param>
        bool IsRecordSetDuplicate(int index, int? recordTableId);

        /// <summary>
        /// Creates the new record set.
        /// </summary>
        /// <param name="recordSetDefinition">The record set definition.</param>
        /// <param name="recordSetDefinitionFallbackEnumEntry">The record set definition fallback enum entry.</param>
        /// <param name="userIndex">Index of the user.</param>
        /// <param name="recordTableId">The record index.</param>
        IRecordSet CreateNewRecordSet(IRecordSetDefinition recordSetDefinition, EnumEntry recordSetDefinitionFallbackEnumEntry, int? userIndex = null, int? recordTableId = null);

        /// <summary>
        /// Creates a copy of record set.
        /// </summary>
        /// <param name="recordTableId">The record index.</param>
        IRecordSet GetCopyOfRecordSet(int recordTableId);

        /// <summary>
        /// Creates a copy of record set and updates RecordTableId property.
        /// </summary>
        /// <param name="recordTableId">The record index.</param>
        /// <param name="newRecordTableId">The new record identifier.</param>
        IRecordSet GetCopyOfRecordSet(int recordTableId, int? newRecordTableId);

        /// <summary>
        /// Adds the or update record set.
        /// </summary>
        /// <param name="newRecordSet">The new record set.</param>
        int AddOrUpdateRecordSet(IRecordSet newRecordSet);

        /// <summary>
        /// Removes the record set.
        /// </summary>
        /// <param name="recordSetToRemove">The record set to remove.</param>
        bool RemoveRecordSet(IRecordSet recordSetToRemove);

        /// <summary>
        /// Removes the record set.
        /// </summary>
        /// <param name="recordTableId">The record index.</param>
        bool RemoveRecordSet(int recordTableId);

        /// <summary>
        /// Gets an unused next UserIndex to be used when creating new RecordSets.
        /// </summary>
        /// <returns>0 for empty recordSetList. Lowest not used RecordSet UserIndex in recordSetList or the Max usable +1 if all fit.</returns>
        uint GetNextRecordSetUserIndex();

        /// <summary>
        /// Suspends the notifications from being sent to anybody until ResumeNotifications is called
        /// The changes are applied directly and the PropertyChanged Notifications are only send at the time ResumeNotifications is called
        /// </summary>
        void SuspendNotifications();

        /// <summary>
        /// Triggers the buffered event and resumes the processing of notifications
        /// </summary>
        void ResumeNotifications();

        /// <summary>
        /// Pastes the record set.
        /// </summary>
        /// <param name="newRecordSet">The new record set.</param>
        void PasteRecordSetFromClipboard(IRecordSet newRecordSet);

        /// <summary>
        /// Counts the record index value.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="recordTableIdToIgnore">The record index to ignore.</param>
        /// <returns></returns>
        int CountRecordIndexValue(int index, int? recordTableIdToIgnore);

        /// <summary>
        /// Deletes all record sets.
        /// </summary>
        void DeleteAllRecordSets();
    }
}
