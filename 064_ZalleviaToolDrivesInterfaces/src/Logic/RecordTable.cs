using System;
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    /// <summary>
    /// Overall validity state of a record table.
    /// </summary>
    public enum RecordTableErrorType
    {
        /// <summary> Record table has no errors </summary>
        None,

        /// <summary> Record table has the wrong amount of record sets</summary>
        DataSetElementsCountNotEqual,

        /// <summary> Record table has no valid record set </summary>
        NoRecordSetAvailable,

        /// <summary> Something is wrong with the parameters</summary>
        RecordSetParametersMissing
    }

    /// <summary> A view on the whole record table that shall be exchanged with the device.
    /// The goal is to have a coherent view and not the CMMT-AS specific parameter loader approach (one slot at once) </summary>
    public interface IRecordTable
    {
        #region Public Events

        event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised when records are added or removed; it is held back between SuspendEventing and
        /// ResumeEventing.
        /// </summary>
        event EventHandler RecordSetListChanged;

        event EventHandler IsActiveRecordSetRunningChanged;

        #endregion Public Events
        #region Public Properties
        //Info from Xml

        /// <summary> Parameter Info encapsulates the CMMT-AS Epos Object 0x2301, subindex 3</summary>
        IParameterInfo RecordTypeParameterInfo { get; }

        /// <summary> Parameter Info encapsulates the CMMT-AS Epos Object 0x2301, subindex 1</summary>
        IParameterInfo RecordIndexParameterInfo { get; }

        /// <summary>
        /// Describes the record description parameter, which is internal to the tool.
        /// </summary>
        IInternalParameterInfo RecordDescriptionParameterInfo { get; }

        /// <summary>
        /// Upper limit on the number of records the table may hold.
        /// </summary>
        ushort MaxCount { get; }

        IReadOnlyList<IRecordSet> RecordSetList { get; }

        /// <summary>
        /// Check this before sending the table to the device.
        /// </summary>
        RecordTableErrorType RecordTableErrorType { get; }
        EnumDefinition RecordSetTypeEnumDefinition { get; }

        #endregion
        /// <summary>
        /// Sets IsRecordSetIdDuplicate on records that share an index.
        /// </summary>
        void TagDuplicateRecordSetIndexes();
        /// <summary>
        /// Checks whether the index is used more than once, optionally only within one table id.
        /// </summary>
        bool IsRecordSetDuplicate(int index, uint? recordTableId);

        #region Signals, as it is shared with the Device

        /// <summary> Parameter that points to the actual recordset that is being executed.</summary>
        IToolParameter ActiveRecordSetIndex { get; }

        /// <summary>
        /// Shared with the device, so its value follows the device state.
        /// </summary>
        bool IsActiveRecordSetRunning { get; }

        #endregion Signals, as it is shared with the Device
        #region Local functions

        /// <summary>
        /// Replaces a record that matches, otherwise adds it; the bool reports whether the call
        /// took effect.
        /// </summary>
        bool AddOrUpdateRecordSet(IRecordSet newRecordSet);

        /// <summary>Creates a new, empty recordset of the given enum type </summary>
        IRecordSet CreateNewRecordSet(EnumEntry recordTypEnumEntry, int? userIndex = null, uint? dataRowId = null);

        /// <summary>
        /// Returns a copy, so changes to it do not touch the table until passed to
        /// AddOrUpdateRecordSet.
        /// </summary>
        IRecordSet GetCopyOfRecordSet(uint i);

        /// <summary> Removes a record set </summary>
        bool RemoveRecordSet(IRecordSet recordSetToRemove);

        /// <summary>
        /// Index to give the next record that is created.
        /// </summary>
        uint GetNextRecordSetUserIndex();

        /// <summary>
        /// Builds the table.
        /// </summary>
        void Initialise();
        #endregion

        #region Suspend/Resume Eventing

        /// <summary>
        /// When adding a lot parameters, eventing needs to be supressed -> SuppressEventing()
        /// When done - Resume Eventing
        /// </summary>
        void SuspendEventing();

        /// <summary>
        /// private event RecordSetChangedEventArgs RecordSetChangedEventArgs... event triggers a restart of the Recordtable window...
        /// constructing the treeview again..
        /// </summary>
        void ResumeEventing();

        #endregion Suspend/Resume Eventing
    }

    /// <summary>
    /// Callback through which a record reports its own changes back to its table.
    /// </summary>
    public interface IRecordTableNotifier
    {
        /// <summary>
        /// Called by a record when it has changed.
        /// </summary>
        void NotifyRecordSetChanged(IRecordSet recordSet);
    }
}
