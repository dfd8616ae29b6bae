using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Zallevia.Tool.Drives.Interfaces.Logic.RecordTable
{
    /// <summary>
    /// Contract for the record table: the list of record sets, its error state and the active set
    /// parameter.
    /// </summary>
    public interface IRecordTable : INotifyPropertyChanged, IDisposable
    {
        event EventHandler RecordSetListChanged;
        event EventHandler IsActiveRecordSetRunningChanged;

        IParameterInfo RecordTypeParameterInfo { get; }
        IParameterInfo RecordIndexParameterInfo { get; }
        IInternalParameterInfo RecordDescriptionParameterInfo { get; }
        ushort MaxCount { get; }
        IReadOnlyList<IRecordSet> RecordSetList { get; }
        RecordTableErrorType RecordTableErrorType { get; }
        EnumDefinition RecordSetTypeEnumDefinition { get; }

        /// <summary>
        /// Marks every record set whose configured index is used more than once, which drives
        /// IsRecordSetIdDuplicate.
        /// </summary>
        void TagDuplicateRecordSetIndexes();

        /// <summary>
        /// Checks if a configured index of a record is used twice.
        /// </summary>
        /// <param name="index">The index the be checked.</param>
        /// <param name="recordTableId">The recordTabaleId of the recordSet the index or the index itself belongs to.</param>
        bool IsRecordSetDuplicate(int index, uint? recordTableId);

        /// <summary>
        /// Represents the backend parameter "ActiveRecordSetIndex".
        /// </summary>
        IToolParameter ActiveRecordSetIndex { get; }

        /// <summary>
        /// Attention:
        /// Only depends on the firmware state, that is updated by reading toolParameter ActiveRecordSerIndex from the device!
        /// </summary>
        bool IsActiveRecordSetRunning { get; }

        /// <summary>
        /// Returns a bool to report whether the table accepted the set.
        /// </summary>
        bool AddOrUpdateRecordSet(IRecordSet newRecordSet);
        /// <summary>
        /// A null userIndex or dataRowId leaves the choice of value to the implementation.
        /// </summary>
        IRecordSet CreateNewRecordSet(EnumEntry recordTypEnumEntry, int? userIndex = null, uint? dataRowId = null);

        /// <summary>
        /// Creates a copy with different RecordTableId.
        /// The copy is NOT the ActiveRecordSet.
        /// </summary>
        IRecordSet GetCopyOfRecordSet(uint i);

        bool RemoveRecordSet(IRecordSet recordSetToRemove);

        uint GetNextRecordSetUserIndex();

        void Initialise();
        /// <summary>
        /// SuspendEventing and ResumeEventing wrap bulk changes so that list change events are not
        /// raised for every single step.
        /// </summary>
        void SuspendEventing();
        void ResumeEventing();

        /// <summary>
        /// All tool parameters behind the table, for reading or writing it as a whole.
        /// </summary>
        IEnumerable<IToolParameter> GetAllToolParameters();
    }
}
