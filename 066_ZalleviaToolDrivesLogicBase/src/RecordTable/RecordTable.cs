/*
 * Keeps a list of record-set objects in step with a device table stored as nine parallel per-row
 * parameter lists (record type, record index and seven record fields), plus a description
 * dictionary and the active index and state parameters. Initialise runs on each DataModelLoaded
 * message. It collects the lists from Logic, checks that they line up to derive MaxCount, and
 * builds a RecordSet for each row whose type differs from its default. ApplyRecordSet writes sets
 * into rows, and parameter changes rebuild sets through CreateRecordSet. Three flags keep these
 * two directions from feeding back, and SuspendEventing holds back the change events.
 */
using System;
using Zallevia.Tool.Common;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Tool.Drives.CommonLibBase.Exceptions;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.RecordTable;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.LogicBase.RecordTable
{
    /// <summary>
    ///     The RecordTable is the data representation for a record table of the device.
    /// </summary>
    public abstract class RecordTable : IDisposable, IRecordTable, INotifyPropertyChanged, IRecordTableNotifier
    {
        /// <summary>
        ///     The record set list.
        /// </summary>
        private readonly IList<IRecordSet> _recordSetList;

        /// <summary>
        ///     The messenger to register to receive events.
        /// </summary>
        private IMessenger _messenger;

        /// <summary>
        ///     The maximum count of record sets.
        /// </summary>
        private ushort _maxCount;

        /// <summary>
        ///     The active Record Set index list.
        /// </summary>
        private IToolParameter _activeRecordSetIndex;

        /// <summary>
        ///     The Record field 7 list.
        /// </summary>
        private List<IToolParameter> _recordField7List;

        /// <summary>
        ///     The Record field 6 list.
        /// </summary>
        private List<IToolParameter> _recordField6List;

        /// <summary>
        ///     The Record field 5 list.
        /// </summary>
        private List<IToolParameter> _recordField5List;

        /// <summary>
        ///     The Record field 4 list.
        /// </summary>
        private List<IToolParameter> _recordField4List;

        /// <summary>
        ///     The Record field 3 list.
        /// </summary>
        private List<IToolParameter> _recordField3List;

        /// <summary>
        ///     The Record field2 list.
        /// </summary>
        private List<IToolParameter> _recordField2List;

        /// <summary>
        ///     The Record field 1 list.
        /// </summary>
        private List<IToolParameter> _recordField1List;

        /// <summary>
        ///     The Record index list.
        /// </summary>
        private List<IToolParameter> _recordIndexList;

        /// <summary>
        ///     The Record Type list.
        /// </summary>
        private List<IToolParameter> _recordTypeList;

        /// <summary>
        /// Holds the outcome of the last Initialise and of list registration.
        /// RegisterIToolParameterList overwrites it only while it is still NoError, so the first
        /// registration problem is kept unless Initialise later sets ListsHaveDifferentCount or
        /// AllRowsBroken.
        /// </summary>
        private RecordTableErrorType _recordTableErrorType;

        /// <summary>
        ///     field <see cref="_internalRecordSetCreation" />
        /// </summary>
        /// <value>Indication if the record set was created internally.</value>
        private bool _internalRecordSetCreation;

        /// <summary>
        ///     The Active Record Set state parameter was changed.
        /// </summary>
        private IToolParameter _activeRecordSetState;

        /// <summary>
        ///     The record set description list head.
        /// </summary>
        private IToolValue _recordSetDescriptionListHead;

        /// <summary>
        /// The is creating record set.
        /// </summary>
        private bool _isCreatingRecordSet;

        /// <summary>
        /// The eventing disabled.
        /// </summary>
        private bool _eventingDisabled;

        /// <summary>
        ///     Gets the motion status entries that mark a finished record set.
        /// </summary>
        protected abstract IEnumerable<EnumEntry> MMMotionStatusFinishedList { get; }

        /// <summary>
        ///     Sets additional default values to a new record set.
        /// </summary>
        /// <param name="recordSet">The record set.</param>
        protected abstract void SetAdditionalDefaults(RecordSet recordSet);

        /// <summary>
        ///     Gets the address of the first record type array element.
        /// </summary>
        protected abstract ParameterAddress RecordTypeFirstArrayElementParameterAddress { get; }

        /// <summary>
        ///     Gets the address of the first record index array element.
        /// </summary>
        protected abstract ParameterAddress RecordIndexFirstArrayElementParameterAddress { get; }

        /// <summary>
        ///     Gets the address of the first record field 1 array element.
        /// </summary>
        protected abstract ParameterAddress RecordFiled1FirstArrayElementParameterAddress { get; }

        /// <summary>
        ///     Gets the address of the first record field 2 array element.
        /// </summary>
        protected abstract ParameterAddress RecordFiled2FirstArrayElementParameterAddress { get; }

        /// <summary>
        ///     Gets the address of the first record field 3 array element.
        /// </summary>
        protected abstract ParameterAddress RecordFiled3FirstArrayElementParameterAddress { get; }

        /// <summary>
        ///     Gets the address of the first record field 4 array element.
        /// </summary>
        protected abstract ParameterAddress RecordFiled4FirstArrayElementParameterAddress { get; }

        /// <summary>
        ///     Gets the address of the first record field 5 array element.
        /// </summary>
        protected abstract ParameterAddress RecordFiled5FirstArrayElementParameterAddress { get; }

        /// <summary>
        ///     Gets the address of the first record field 6 array element.
        /// </summary>
        protected abstract ParameterAddress RecordFiled6FirstArrayElementParameterAddress { get; }

        /// <summary>
        ///     Gets the address of the first record field 7 array element.
        /// </summary>
        protected abstract ParameterAddress RecordFiled7FirstArrayElementParameterAddress { get; }

        /// <summary>
        ///     Gets the address of the record set description dictionary.
        /// </summary>
        protected abstract InternalParameterAddress RecordSetDescriptionDictionaryAddress { get; }

        /// <summary>
        ///     Gets the address of the active record set index parameter.
        /// </summary>
        protected abstract ParameterAddress ActiveRecordSetIndexParameterAddress { get; }

        /// <summary>
        ///     Gets the address of the active record set state parameter.
        /// </summary>
        protected abstract ParameterAddress ActiveRecordSetStateParameterAddress { get; }

        /// <summary>
        ///     Initializes a new instance of the <see cref="RecordTable" /> class.
        /// </summary>
        public RecordTable()
        {
            // The field is readonly, so the list is never replaced; Initialise,
            // AddOrUpdateRecordSet and RemoveRecordSet change its contents in place, and every
            // wrapper returned by RecordSetList views the current sets.
            this._recordSetList = new List<IRecordSet>();
        }

        /// <inheritdoc />
        public event EventHandler IsActiveRecordSetRunningChanged;

        /// <inheritdoc />
        public event PropertyChangedEventHandler PropertyChanged;

        /// <inheritdoc />
        public event EventHandler RecordSetListChanged;

        /// <inheritdoc />
        public IToolParameter ActiveRecordSetIndex
        {
            get => this._activeRecordSetIndex;
            set
            {
                // The previous parameter is unhooked before it is replaced, so the table stops
                // reacting to a parameter it no longer tracks. Assigning the same instance again
                // removes and re-adds the handler, leaving one subscription.
                if (this._activeRecordSetIndex != null)
                {
                    this._activeRecordSetIndex.PropertyChanged -= this.ActiveRecordSetIndexOnPropertyChanged;
                }

                this._activeRecordSetIndex = value;
                if (this._activeRecordSetIndex != null)
                {
                    this._activeRecordSetIndex.PropertyChanged += this.ActiveRecordSetIndexOnPropertyChanged;
                }

                // The active flags are recomputed against the new index parameter before listeners
                // are notified. With an empty record set list, as during Initialise, this changes
                // nothing.
                this.SetActiveRecordSet();
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        ///     field <see cref="ActiveRecordSetIndexOnPropertyChanged" />
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="propertyChangedEventArgs">The <see cref="PropertyChangedEventArgs" />.</param>
        private void ActiveRecordSetIndexOnPropertyChanged(
            object sender,
            PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only an ObjectValue change of the index parameter re-evaluates the active set. An
            // empty property name, which OnAnyPropertyChanged does accept, is ignored here.
            if (propertyChangedEventArgs.PropertyName == "ObjectValue")
            {
                this.SetActiveRecordSet();
            }
        }

        /// <inheritdoc />
        public IToolParameter ActiveRecordSetState
        {
            get => this._activeRecordSetState;
            set
            {
                if (this._activeRecordSetState != null)
                {
                    // Same rewiring as for ActiveRecordSetIndex: the old state parameter loses
                    // this handler before the new one gains it.
                    this._activeRecordSetState.PropertyChanged -= this.ActiveRecordSetStateOnPropertyChanged;
                }

                this._activeRecordSetState = value;
                if (this._activeRecordSetState != null)
                {
                    this._activeRecordSetState.PropertyChanged += this.ActiveRecordSetStateOnPropertyChanged;
                }

                // A new state parameter can change IsActiveRecordSetRunning, so the
                // IsActiveRecordSet flags are recomputed here.
                this.SetActiveRecordSet();
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        ///     field <see cref="ActiveRecordSetStateOnPropertyChanged" />
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="propertyChangedEventArgs">The <see cref="PropertyChangedEventArgs" />.</param>
        private void ActiveRecordSetStateOnPropertyChanged(
            object sender,
            PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Listeners of IsActiveRecordSetRunningChanged are told first and the flags are
            // updated afterwards, so those handlers still see the IsActiveRecordSet flags from
            // before the state change.
            if (propertyChangedEventArgs.PropertyName == "ObjectValue")
            {
                this.OnIsActiveRecordSetRunningChanged();
                this.SetActiveRecordSet();
            }
        }

        /// <inheritdoc />
        public bool IsActiveRecordSetRunning
        {
            // Running means the state parameter's current enum entry is not in the derived class's
            // finished list; a null list gives false. Example: if the finished list holds two
            // entries and the state reads a third entry, the active set counts as running.
            get => this.MMMotionStatusFinishedList != null &&
                   !this.MMMotionStatusFinishedList.Contains(this.ActiveRecordSetState.GetAs<EnumEntry>());
        }

        /// <summary>
        ///     Marks the record set selected by the active record set index as active while it is running.
        /// </summary>
        private void SetActiveRecordSet()
        {
            if (this.RecordSetList == null)
            {
                return;
            }

            // A copy is iterated, so setting IsActiveRecordSet cannot disturb the enumeration even
            // if a handler adds or removes record sets.
            var list = this.RecordSetList.ToList();
            foreach (var recordSet in list)
            {
                // Sets whose user index equals the active index are flagged only while the state
                // counts as running; every other set is reset to false. Because user indexes can
                // be duplicated, more than one set can be flagged at once. Example: active index 3
                // with a running state flags the set(s) with index 3; once the state reaches a
                // finished entry, all are cleared.
                if (recordSet.RecordIndexContainer.GetAs<uint>() == this.ActiveRecordSetIndex.GetAs<uint>() &&
                    this.IsActiveRecordSetRunning)
                {
                    recordSet.IsActiveRecordSet = true;
                }
                else
                {
                    recordSet.IsActiveRecordSet = false;
                }
            }
        }

        /// <inheritdoc />
        public IReadOnlyList<IRecordSet> RecordSetList => new System.Collections.ObjectModel.ReadOnlyCollection<IRecordSet>(this._recordSetList);

        /// <inheritdoc />
        public IMessenger Messenger
        {
            get => this._messenger;
            set
            {
                // Swapping the messenger moves the DataModelLoaded subscription from the old
                // messenger to the new one, so Initialise runs on loads announced by the current
                // messenger; setting null, as Dispose does, just unsubscribes.
                this._messenger?.Deregister<MessageArgs>(
                    MessageTypeDefines.DataModelLoaded,
                    this.DataModelLoadedMethod);
                this._messenger = value;
                this._messenger?.Register<MessageArgs>(
                    MessageTypeDefines.DataModelLoaded,
                    this.DataModelLoadedMethod);
            }
        }

        /// <inheritdoc />
        public ITransitionTable TransitionTable { get; set; }

        /// <inheritdoc />
        public ILogic Logic { get; set; }

        /// <inheritdoc />
        public IParameterInfo RecordTypeParameterInfo =>
            this.RecordTypeList?.FirstOrDefault()?.ParameterInfo;

        /// <inheritdoc />
        public IParameterInfo RecordIndexParameterInfo =>
            this.RecordIndexList?.FirstOrDefault()?.ParameterInfo;

        /// <inheritdoc />
        public IInternalParameterInfo RecordDescriptionParameterInfo =>
            (this.RecordSetDescriptionListHead?.ObjectValue as IDictionaryListHead)?.InternalValueParameterInfo;

        /// <inheritdoc />
        public ushort MaxCount
        {
            get => this._maxCount;
            set
            {
                // MaxCount bounds the row ids that AddOrUpdateRecordSet accepts; Initialise
                // derives it from the leading rows that pass its consistency checks.
                this._maxCount = value;
                this.OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public List<IToolParameter> RecordField7List
        {
            get => this._recordField7List;
            set
            {
                // Each row-list setter moves the OnAnyPropertyChanged subscription from the old
                // parameters to the new ones, so edits made directly in the data model rebuild the
                // affected record set; registering can also set RecordTableErrorType.
                this.DeregisterIToolParameterList(this._recordField7List, this.OnAnyPropertyChanged);
                this._recordField7List = value;
                this.RegisterIToolParameterList(this._recordField7List, this.OnAnyPropertyChanged);
                this.OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public List<IToolParameter> RecordField6List
        {
            get => this._recordField6List;
            set
            {
                this.DeregisterIToolParameterList(this._recordField6List, this.OnAnyPropertyChanged);
                this._recordField6List = value;
                this.RegisterIToolParameterList(this._recordField6List, this.OnAnyPropertyChanged);
                this.OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public List<IToolParameter> RecordField5List
        {
            get => this._recordField5List;
            set
            {
                this.DeregisterIToolParameterList(this._recordField5List, this.OnAnyPropertyChanged);
                this._recordField5List = value;
                this.RegisterIToolParameterList(this._recordField5List, this.OnAnyPropertyChanged);
                this.OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public List<IToolParameter> RecordField4List
        {
            get => this._recordField4List;
            set
            {
                this.DeregisterIToolParameterList(this._recordField4List, this.OnAnyPropertyChanged);
                this._recordField4List = value;
                this.RegisterIToolParameterList(this._recordField4List, this.OnAnyPropertyChanged);
                this.OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public List<IToolParameter> RecordField3List
        {
            get => this._recordField3List;
            set
            {
                this.DeregisterIToolParameterList(this._recordField3List, this.OnAnyPropertyChanged);
                this._recordField3List = value;
                this.RegisterIToolParameterList(this._recordField3List, this.OnAnyPropertyChanged);
                this.OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public List<IToolParameter> RecordField2List
        {
            get => this._recordField2List;
            set
            {
                this.DeregisterIToolParameterList(this._recordField2List, this.OnAnyPropertyChanged);
                this._recordField2List = value;
                this.RegisterIToolParameterList(this._recordField2List, this.OnAnyPropertyChanged);
                this.OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public List<IToolParameter> RecordField1List
        {
            get => this._recordField1List;
            set
            {
                this.DeregisterIToolParameterList(this._recordField1List, this.OnAnyPropertyChanged);
                this._recordField1List = value;
                this.RegisterIToolParameterList(this._recordField1List, this.OnAnyPropertyChanged);
                this.OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public List<IToolParameter> RecordIndexList
        {
            get => this._recordIndexList;
            set
            {
                // Holds each row's user index, which ApplyRecordSet copies from the set's
                // RecordIndexContainer and CreateRecordSet copies back.
                this.DeregisterIToolParameterList(this._recordIndexList, this.OnAnyPropertyChanged);
                this._recordIndexList = value;
                this.RegisterIToolParameterList(this._recordIndexList, this.OnAnyPropertyChanged);
                this.OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public List<IToolParameter> RecordTypeList
        {
            get => this._recordTypeList;
            set
            {
                // The record type list is the reference list: its count and ListIndexer values
                // drive MaxCount in Initialise, and a row counts as free when its value equals its
                // default.
                this.DeregisterIToolParameterList(this._recordTypeList, this.OnAnyPropertyChanged);
                this._recordTypeList = value;
                this.RegisterIToolParameterList(this._recordTypeList, this.OnAnyPropertyChanged);
                this.OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public RecordTableErrorType RecordTableErrorType
        {
            get => this._recordTableErrorType;
            private set
            {
                // Every assignment is announced through PropertyChanged, including the reset to
                // NoError at the start of Initialise.
                this._recordTableErrorType = value;
                this.OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public EnumDefinition RecordSetTypeEnumDefinition => this.RecordTypeParameterInfo.DataTypeDefinition as EnumDefinition;

        /// <summary>
        ///     field &lt;<see cref="IsDataModelOperation" />&gt;
        /// </summary>
        /// <value>
        ///     Indication if the method is used to update the data model.
        /// </value>
        private bool IsDataModelOperation { get; set; }

        /// <inheritdoc />
        public void TagDuplicateRecordSetIndexes()
        {
            // Each set is compared against all sets, so the work grows with the square of the
            // number of record sets.
            if (this._recordSetList != null)
            {
                var list = this._recordSetList;
                foreach (var currentRecordSet in list)
                {
                    // The count includes the current set itself, so a unique index gives 1 and
                    // only counts above 1 mark a duplicate. Example: indexes 3, 5, 3 flag the
                    // first and third set and clear the flag on the second.
                    var matchesCount = list.Count(
                        innerRecordSet => Equals(
                            innerRecordSet.RecordIndexContainer.ObjectValue,
                            currentRecordSet.RecordIndexContainer.ObjectValue));

                    // Only concrete RecordSet instances carry the duplicate flag; other IRecordSet
                    // implementations take part in the counting but are not marked.
                    if (currentRecordSet is RecordSet recordSet)
                    {
                        recordSet.IsRecordSetIdDuplicate = (matchesCount > 1);
                    }
                }
            }
        }

        /// <inheritdoc />
        public bool IsRecordSetDuplicate(int index, uint? recordTableId)
        {
            // Without a row id the next free row is used as the row to exclude; if no row is free
            // the id stays null and no set is excluded.
            if (!recordTableId.HasValue)
            {
                recordTableId = this.GetNextFreeDataRowId();
            }

            // Counts sets on other rows whose user index, read as int, equals index. Example: sets
            // on rows 0 and 2 both hold index 4, so IsRecordSetDuplicate(4, 0) is true because of
            // row 2; if row 2 alone holds 4, IsRecordSetDuplicate(4, 2) is false.
            return this._recordSetList
                       ?.Where(x => x.RecordTableId != recordTableId)
                       .Count(recordSet => Equals(recordSet.RecordIndexContainer.GetAs<int>(), index)) > 0;
        }

        /// <summary>
        ///     The add or update record set.
        /// </summary>
        /// <param name="newRecordSet">The record set to be added or updated.</param>
        /// <returns>Is true if the save record set was accepted.</returns>
        public bool AddOrUpdateRecordSet(IRecordSet newRecordSet)
        {
            // A null set or a row id at or above MaxCount is refused with false and the table is
            // left untouched. Example: with MaxCount 10, a set for row 12 is rejected.
            if (newRecordSet != null && newRecordSet.RecordTableId < this.MaxCount)
            {
                // A set already stored for the same row id is taken out first, so adding replaces
                // the set of that row rather than storing a second one.
                var oldRecordSet = this._recordSetList.FirstOrDefault(x => x?.RecordTableId == newRecordSet.RecordTableId);
                if (oldRecordSet != null)
                {
                    this._recordSetList.Remove(oldRecordSet);
                }

                // A record type equal to the default of the first type parameter marks an empty
                // row: the set is stored only when its type differs, otherwise the row is cleared
                // below.
                if (!Equals(newRecordSet.RecordTypeEnumEntry, this.RecordTypeList?.FirstOrDefault()?.ObjectDefault))
                {
                    this._recordSetList.Add(newRecordSet);

                    // When the set was rebuilt from a data model change in OnAnyPropertyChanged,
                    // the row already holds these values, so the transition update and the
                    // write-back are skipped.
                    if (this._internalRecordSetCreation == false)
                    {
                        if (oldRecordSet != null)
                        {
                            // If the user index changed, the set's Transitions receive the new
                            // value as TransitionIndex and its TargetTransitions as
                            // TransitionNextIndex, and each is stored again in the transition
                            // table. Example: index 4 changed to 7 turns a transition with index 4
                            // and next index 9 into 7 and 9, and one with next index 4 into next
                            // index 7.
                            var oldIndex = oldRecordSet.RecordIndexContainer.GetAs<uint>();
                            var newIndex = newRecordSet.RecordIndexContainer.GetAs<uint>();

                            // Update the record indexes of the transitions
                            if (oldIndex != newIndex)
                            {
                                // Copies of the transition lists are iterated, so updates made
                                // through AddOrUpdateTransition cannot invalidate the enumeration.
                                foreach (var transition in oldRecordSet.Transitions.ToList())
                                {
                                    transition.TransitionIndexContainer.SetAs(newIndex);
                                    this.TransitionTable?.AddOrUpdateTransition(transition);
                                }

                                foreach (var transition in oldRecordSet.TargetTransitions.ToList())
                                {
                                    transition.TransitionNextIndexContainer.SetAs(newIndex);
                                    this.TransitionTable?.AddOrUpdateTransition(transition);
                                }
                            }
                        }

                        // Writes the set's values into its row of the data model; ApplyRecordSet
                        // raises IsDataModelOperation so those writes do not come back as a
                        // rebuild.
                        this.ApplyRecordSet(newRecordSet);
                    }

                    // Registering this table as notifier lets later edits made on the set reach
                    // NotifyRecordSetChanged.
                    newRecordSet.RecordTableNotifier = this;
                }
                else
                {
                    // An empty-type set resets the previous set's row to defaults and drops its
                    // description; with no previous set on the row, ClearRecordSet returns at
                    // once.
                    this.ClearRecordSet(oldRecordSet);
                }

                // Events fire when the list really changed, that is when a set was replaced,
                // removed or added. Submitting an empty-type set for a row that held nothing still
                // returns true but raises nothing.
                if (oldRecordSet != null ||
                    !Equals(newRecordSet.RecordTypeEnumEntry, this.RecordTypeList?.FirstOrDefault()?.ObjectDefault))
                {
                    this.OnRecordSetListChanged();
                    this.SetActiveRecordSet();
                    this.OnIsActiveRecordSetRunningChanged();
                    this.OnPropertyChanged(nameof(this.RecordSetList));
                }

                return true;
            }

            return false;
        }

        /// <summary>
        ///     The remove record set.
        /// </summary>
        /// <param name="recordSetToRemove">The record set to remove.</param>
        /// <returns>Is true if the record set was removed.</returns>
        public bool RemoveRecordSet(IRecordSet recordSetToRemove)
        {
            if (recordSetToRemove == null)
            {
                return false;
            }

            // The stored set is matched by RecordTableId, not by reference, so any set carrying
            // the same row id identifies it.
            var oldRecordSet = this._recordSetList.FirstOrDefault(x => x?.RecordTableId == recordSetToRemove.RecordTableId);
            if (oldRecordSet != null)
            {
                var oldTransitions = oldRecordSet.Transitions?.ToList();
                // Counts the sets that share the removed set's user index, the removed set itself
                // included.
                var oldTransitonsWHavingThisIndex = this._recordSetList.Where(
                    x => x.RecordIndexContainer.GetAs<uint>() == oldRecordSet.RecordIndexContainer.GetAs<uint>());
                // Transitions are deleted only when the removed set is the last one with its user
                // index. Example: with two sets holding index 5, removing one keeps the
                // transitions; removing the remaining one then deletes them.
                if (oldTransitions != null && oldTransitonsWHavingThisIndex.Count() <= 1)
                {
                    foreach (var oldTransition in oldTransitions)
                    {
                        // Deletion goes through the TransitionTable reached via Logic, while index
                        // changes in AddOrUpdateRecordSet use the TransitionTable property.
                        this.Logic?.TransitionTable?.RemoveTransition(oldTransition);
                    }
                }

                this._recordSetList.Remove(oldRecordSet);
                // After the set leaves the list its row is reset to defaults and its notifier
                // detached, so later edits of the removed set no longer reach the data model.
                this.ClearRecordSet(oldRecordSet);
                this.OnRecordSetListChanged();
                this.OnPropertyChanged(nameof(this.RecordSetList));
                return true;
            }

            return false;
        }

        /// <summary>
        ///     The get next record set user index.
        /// </summary>
        /// <returns>Is the next free record set user index.</returns>
        public uint GetNextRecordSetUserIndex()
        {
            // User indexes start at 1 for an empty table; otherwise the next one is one above the
            // current highest. Example: indexes 2, 7 and 4 give 8. Gaps below the highest index
            // are not reused.
            uint nextFreeUserIndex = 1;
            // Max over nullable values skips sets without an index container and returns null when
            // there are none, which keeps the starting value of 1.
            var maxIndex = this.RecordSetList.Max(x => x?.RecordIndexContainer?.GetAs<uint>());

            if (maxIndex.HasValue)
            {
                nextFreeUserIndex = maxIndex.Value + 1;
            }

            return nextFreeUserIndex;
        }

        /// <inheritdoc />
        public IRecordSet CreateNewRecordSet(EnumEntry recordTypEnumEntry, int? nutzerIndex = null, uint? dataRowId = null)
        {
            // Without an explicit row the first free row is used; when no row is free no set can
            // be created and null is returned.
            if (!dataRowId.HasValue)
            {
                dataRowId = this.GetNextFreeDataRowId();
            }

            if (dataRowId == null)
            {
                return null;
            }

            var userUnitConverter = this.Logic?.CreateUserUnitConverter();

            var newRecordSet = new RecordSet(
                this.Logic,
                recordTypEnumEntry,
                dataRowId.Value,
                this.RecordIndexParameterInfo,
                this.RecordDescriptionParameterInfo,
                userUnitConverter,
                this.TransitionTable);

            // The index container gets an additional minimum of 1 and maximum of 250, then the
            // given nutzerIndex; a null or zero nutzerIndex falls back to the next free user
            // index.
            if (newRecordSet.RecordIndexContainer != null)
            {
                newRecordSet.RecordIndexContainer.SetAdditionalMinimumAs(1);
                newRecordSet.RecordIndexContainer.SetAdditionalMaximumAs(250);
                if (nutzerIndex != null && nutzerIndex != 0)
                {
                    newRecordSet.RecordIndexContainer.SetAs<int>(nutzerIndex.Value);
                }
                else
                {
                    newRecordSet.RecordIndexContainer.SetAs(this.GetNextRecordSetUserIndex());
                }
            }

            // The derived class adds its own defaults last, once type, row and index are in place.
            // The new set is returned without being added to the table; AddOrUpdateRecordSet
            // stores it.
            this.SetAdditionalDefaults(newRecordSet);
            return newRecordSet;
        }

        private uint? GetNextFreeDataRowId()
        {
            uint? nextFreeDataRowId = null;
            for (var i = 0; i < this.RecordTypeList.Count; i++)
            {
                // A row is free when its type value equals its type default. Example: types A,
                // default, B give row 1; when no row holds its default the result is null. The row
                // found may lie at or beyond MaxCount, and AddOrUpdateRecordSet then refuses a set
                // for it.
                if (Equals(this.RecordTypeList[i].ObjectValue, this.RecordTypeList[i].ObjectDefault))
                {
                    nextFreeDataRowId = (uint)i;
                    break;
                }
            }

            return nextFreeDataRowId;
        }

        /// <inheritdoc />
        public IRecordSet GetCopyOfRecordSet(uint i)
        {
            // Looks the set up by row id and returns its Clone result, or null when no set
            // occupies that row.
            var recordSetToCopy = this.RecordSetList?.FirstOrDefault(x => x?.RecordTableId == i);
            return recordSetToCopy?.Clone();
        }

        /// <inheritdoc />
        public void Dispose()
        {
            // Assigning null through the property setters unsubscribes the messenger handler and
            // the row-parameter handlers, and raises PropertyChanged for each property.
            this.Messenger = null;
            this.RecordField1List = null;
            this.RecordField2List = null;
            this.RecordField3List = null;
            this.RecordField4List = null;
            this.RecordField5List = null;
            this.RecordField6List = null;
            this.RecordField7List = null;
            this.RecordIndexList = null;
            this.RecordTypeList = null;
            // The active index and state parameters are unhooked directly instead of through their
            // setters, so the fields keep their references and SetActiveRecordSet is not rerun.
            if (this._activeRecordSetIndex != null)
            {
                this._activeRecordSetIndex.PropertyChanged -= this.ActiveRecordSetIndexOnPropertyChanged;
            }

            if (this._activeRecordSetState != null)
            {
                this._activeRecordSetState.PropertyChanged -= this.ActiveRecordSetStateOnPropertyChanged;
            }

            // Clearing the description head unsubscribes from its dictionary change event. The
            // record set list itself is left as it is.
            this.RecordSetDescriptionListHead = null;
            this.Logic = null;
        }

        /// <inheritdoc />
        public void NotifyRecordSetChanged(IRecordSet recordSet)
        {
            // Called by a record set whose notifier is this table, so edits made on the set are
            // written back into its row.
            this.ApplyRecordSet(recordSet);
        }

        /// <summary>
        ///     The create record set.
        /// </summary>
        /// <param name="i">
        ///     The i.
        /// </param>
        /// <returns>
        ///     The <see cref="IRecordSet" />.
        /// </returns>
        private IRecordSet CreateRecordSet(int i)
        {
            // While this flag is set, OnAnyPropertyChanged ignores change events raised by the row
            // parameters touched below, such as any raised when their union type is switched.
            this._isCreatingRecordSet = true;
            IRecordSet newRecordSet = null;
            try
            {
                // Starts from a set built for row i with the row's type, its flags, row id i and a
                // provisional next user index.
                newRecordSet = this.CreateNewRecordSet(i);
                if (newRecordSet.RecordIndexContainer != null)
                {
                    // The provisional user index is replaced by the value stored in the row, so a
                    // rebuilt set keeps the index the data model holds.
                    newRecordSet.RecordIndexContainer.ObjectValue = this.RecordIndexList[i].ObjectValue;
                    this.SetIsPartOfFlagsToRecordSet(newRecordSet, this.RecordIndexList[i]);
                }

                // Rows with a non-default type load their description from dictionary item i,
                // which GetDictionaryListItem creates when it does not exist yet.
                if (!Equals(this.RecordTypeList[i].ObjectDefault, newRecordSet.RecordTypeEnumEntry)
                    && newRecordSet.RecordDescriptionContainer != null)
                {
                    newRecordSet.RecordDescriptionContainer.SetValueOf(this.GetDictionaryListItem((uint)i));
                }

                // There are two layouts. With method variable containers, container k maps by
                // position to field k+1 of the row. Without them, fields are resolved through
                // parameter address selectors and association containers.
                if (newRecordSet.MethodVarValueContainerList != null)
                {
                    if (newRecordSet.MethodVarValueContainerList.Count > 0)
                    {
                        // The row parameter's union type is switched to the container's type
                        // before its value is read, so the value is taken in the type the
                        // container expects; at most seven containers are used, one per field
                        // list.
                        this.RecordField1List[i].SelectedUnionDataTypeDefinition =
                            newRecordSet.MethodVarValueContainerList[0]?.DataTypeDefinition;
                        ((ICalculatable)newRecordSet.MethodVarValueContainerList[0]).ObjectValue = this.RecordField1List[i].ObjectValue;
                        this.SetIsPartOfFlagsToRecordSet(newRecordSet, RecordField1List[i]);
                    }

                    if (newRecordSet.MethodVarValueContainerList.Count > 1)
                    {
                        this.RecordField2List[i].SelectedUnionDataTypeDefinition =
                            newRecordSet.MethodVarValueContainerList[1]?.DataTypeDefinition;
                        ((ICalculatable)newRecordSet.MethodVarValueContainerList[1]).ObjectValue = this.RecordField2List[i].ObjectValue;
                        this.SetIsPartOfFlagsToRecordSet(newRecordSet, RecordField2List[i]);
                    }

                    if (newRecordSet.MethodVarValueContainerList.Count > 2)
                    {
                        this.RecordField3List[i].SelectedUnionDataTypeDefinition =
                            newRecordSet.MethodVarValueContainerList[2]?.DataTypeDefinition;
                        ((ICalculatable)newRecordSet.MethodVarValueContainerList[2]).ObjectValue = this.RecordField3List[i].ObjectValue;
                        this.SetIsPartOfFlagsToRecordSet(newRecordSet, RecordField3List[i]);
                    }

                    if (newRecordSet.MethodVarValueContainerList.Count > 3)
                    {
                        this.RecordField4List[i].SelectedUnionDataTypeDefinition =
                            newRecordSet.MethodVarValueContainerList[3]?.DataTypeDefinition;
                        ((ICalculatable)newRecordSet.MethodVarValueContainerList[3]).ObjectValue = this.RecordField4List[i].ObjectValue;
                        this.SetIsPartOfFlagsToRecordSet(newRecordSet, RecordField4List[i]);
                    }

                    if (newRecordSet.MethodVarValueContainerList.Count > 4)
                    {
                        this.RecordField5List[i].SelectedUnionDataTypeDefinition =
                            newRecordSet.MethodVarValueContainerList[4]?.DataTypeDefinition;
                        ((ICalculatable)newRecordSet.MethodVarValueContainerList[4]).ObjectValue = this.RecordField5List[i].ObjectValue;
                        this.SetIsPartOfFlagsToRecordSet(newRecordSet, RecordField5List[i]);
                    }

                    if (newRecordSet.MethodVarValueContainerList.Count > 5)
                    {
                        this.RecordField6List[i].SelectedUnionDataTypeDefinition =
                            newRecordSet.MethodVarValueContainerList[5]?.DataTypeDefinition;
                        ((ICalculatable)newRecordSet.MethodVarValueContainerList[5]).ObjectValue = this.RecordField6List[i].ObjectValue;
                        this.SetIsPartOfFlagsToRecordSet(newRecordSet, RecordField6List[i]);
                    }

                    if (newRecordSet.MethodVarValueContainerList.Count > 6)
                    {
                        this.RecordField7List[i].SelectedUnionDataTypeDefinition =
                            newRecordSet.MethodVarValueContainerList[6]?.DataTypeDefinition;
                        ((ICalculatable)newRecordSet.MethodVarValueContainerList[6]).ObjectValue = this.RecordField7List[i].ObjectValue;
                        this.SetIsPartOfFlagsToRecordSet(newRecordSet, RecordField7List[i]);
                    }
                }
                else
                {
                    // Each selector names four row fields by parameter id, holding the axis, id,
                    // indexer and list indexer of a referenced parameter; those fields are read
                    // and resolved into the selector's SelectedParameter.
                    if (newRecordSet.ParameterAddressSelectorList != null)
                    {
                        foreach (var parameterAddressSelector in newRecordSet.ParameterAddressSelectorList)
                        {
                            if (parameterAddressSelector?.ParameterAddressSelectorInfo != null)
                            {
                                // Lookups search field lists 1 to 7 at row i and give null when no
                                // field has the requested id; if any of the four is null the
                                // selector stays unresolved.
                                var targetParameterAxis = this.GetRecordSetToolParameterByIdAndI(
                                    i,
                                    parameterAddressSelector.ParameterAddressSelectorInfo.AddressAxisId);
                                var targetParameterId = this.GetRecordSetToolParameterByIdAndI(
                                    i,
                                    parameterAddressSelector.ParameterAddressSelectorInfo.AddressId);
                                var targetParameterIndex = this.GetRecordSetToolParameterByIdAndI(
                                    i,
                                    parameterAddressSelector.ParameterAddressSelectorInfo.AddressIndexer);
                                var targetParameterListIndex = this.GetRecordSetToolParameterByIdAndI(
                                    i,
                                    parameterAddressSelector.ParameterAddressSelectorInfo.AddressListIndexer);

                                if (targetParameterAxis != null && targetParameterId != null &&
                                    targetParameterIndex != null && targetParameterListIndex != null)
                                {
                                    // The address fields are unions, so each is first switched to
                                    // the integer type it must hold: ushort for axis, indexer and
                                    // list indexer, uint for the id. A value of another type reads
                                    // as null and then as 0.
                                    targetParameterAxis.SelectedUnionDataTypeDefinition =
                                        targetParameterAxis.UnionDataTypeDefinitions?.FirstOrDefault(
                                            x => x.Type == typeof(ushort));
                                    var axisValue =
                                        targetParameterAxis.ObjectValue as ushort?;
                                    targetParameterId.SelectedUnionDataTypeDefinition =
                                        targetParameterId.UnionDataTypeDefinitions?.FirstOrDefault(
                                            x => x.Type == typeof(uint));
                                    var parameterIdValue =
                                        targetParameterId.ObjectValue as uint?;
                                    targetParameterIndex.SelectedUnionDataTypeDefinition =
                                        targetParameterIndex.UnionDataTypeDefinitions?.FirstOrDefault(
                                            x => x.Type == typeof(ushort));
                                    var indexValue =
                                        targetParameterIndex.ObjectValue as ushort?;
                                    targetParameterListIndex.SelectedUnionDataTypeDefinition =
                                        targetParameterListIndex.UnionDataTypeDefinitions?.FirstOrDefault(
                                            x => x.Type == typeof(ushort));
                                    var listIndexValue =
                                        targetParameterListIndex.ObjectValue as ushort?;
                                    // The four values select the referenced parameter through
                                    // Logic; a null Logic leaves SelectedParameter null.
                                    parameterAddressSelector.SelectedParameter = this.Logic?.GetToolParameter(
                                        axisValue.GetValueOrDefault(),
                                        parameterIdValue.GetValueOrDefault(),
                                        indexValue.GetValueOrDefault(),
                                        listIndexValue.GetValueOrDefault(),
                                        true);
                                }
                            }
                        }
                    }

                    // Association containers are handled after the selectors because a union-typed
                    // container takes its concrete type from the parameter its selector resolved
                    // above.
                    if (newRecordSet.AssociationVarValueContainerList != null)
                    {
                        foreach (var associationVarValueContainer in newRecordSet.AssociationVarValueContainerList)
                        {
                            var dataTypeDefinition = associationVarValueContainer?.DataTypeDefinition;
                            // A union container looks up the selector with the same
                            // ParameterAddressSelectorInfo; if that selector has no resolved
                            // parameter type, the container is skipped and its field is not read.
                            if (dataTypeDefinition is UnionDefinition
                                && newRecordSet.ParameterAddressSelectorList.Count > 0)
                            {
                                var parameterAddressSelector =
                                    newRecordSet?.ParameterAddressSelectorList?.FirstOrDefault<IParameterAddressSelector>(
                                        x => Equals(
                                            x?.ParameterAddressSelectorInfo,
                                            associationVarValueContainer?.ParameterInfo
                                                ?.ParameterAddressSelectorInfo));
                                if (parameterAddressSelector?.SelectedParameter?.DataTypeDefinition == null)
                                {
                                    continue;
                                }

                                dataTypeDefinition =
                                    parameterAddressSelector.SelectedParameter.DataTypeDefinition;
                            }

                            // The container is bound to the first field, in order 1 to 7, whose
                            // parameter id equals its TargetParameterId; a container that matches
                            // no field is left untouched.
                            if (Equals(this.RecordField1List[i]?.ParameterIdentifier?.Id, associationVarValueContainer?.TargetParameterId))
                            {
                                this.RecordField1List[i].SelectedUnionDataTypeDefinition =
                                    dataTypeDefinition;
                                associationVarValueContainer.ObjectValue = this.RecordField1List[i].ObjectValue;
                                this.SetIsPartOfFlagsToRecordSet(newRecordSet, RecordField1List[i]);
                            }
                            else
                            if (Equals(this.RecordField2List[i]?.ParameterIdentifier?.Id, associationVarValueContainer?.TargetParameterId))
                            {
                                this.RecordField2List[i].SelectedUnionDataTypeDefinition =
                                    dataTypeDefinition;
                                associationVarValueContainer.ObjectValue = this.RecordField2List[i].ObjectValue;
                                this.SetIsPartOfFlagsToRecordSet(newRecordSet, RecordField2List[i]);
                            }
                            else if (Equals(
                                this.RecordField3List[i]?.ParameterIdentifier?.Id,
                                associationVarValueContainer?.TargetParameterId))
                            {
                                this.RecordField3List[i].SelectedUnionDataTypeDefinition =
                                    dataTypeDefinition;
                                associationVarValueContainer.ObjectValue = this.RecordField3List[i].ObjectValue;
                                this.SetIsPartOfFlagsToRecordSet(newRecordSet, RecordField3List[i]);
                            }
                            else if (Equals(
                                this.RecordField4List[i]?.ParameterIdentifier?.Id,
                                associationVarValueContainer?.TargetParameterId))
                            {
                                this.RecordField4List[i].SelectedUnionDataTypeDefinition =
                                    dataTypeDefinition;
                                associationVarValueContainer.ObjectValue = this.RecordField4List[i].ObjectValue;
                                this.SetIsPartOfFlagsToRecordSet(newRecordSet, RecordField4List[i]);
                            }
                            else if (Equals(
                                this.RecordField5List[i]?.ParameterIdentifier?.Id,
                                associationVarValueContainer?.TargetParameterId))
                            {
                                this.RecordField5List[i].SelectedUnionDataTypeDefinition =
                                    dataTypeDefinition;
                                associationVarValueContainer.ObjectValue = this.RecordField5List[i].ObjectValue;
                                this.SetIsPartOfFlagsToRecordSet(newRecordSet, RecordField5List[i]);
                            }
                            else if (Equals(
                                this.RecordField6List[i]?.ParameterIdentifier?.Id,
                                associationVarValueContainer?.TargetParameterId))
                            {
                                this.RecordField6List[i].SelectedUnionDataTypeDefinition =
                                    dataTypeDefinition;
                                associationVarValueContainer.ObjectValue = this.RecordField6List[i].ObjectValue;
                                this.SetIsPartOfFlagsToRecordSet(newRecordSet, RecordField6List[i]);
                            }
                            else if (Equals(
                                this.RecordField7List[i]?.ParameterIdentifier?.Id,
                                associationVarValueContainer?.TargetParameterId))
                            {
                                this.RecordField7List[i].SelectedUnionDataTypeDefinition =
                                    dataTypeDefinition;
                                associationVarValueContainer.ObjectValue = this.RecordField7List[i].ObjectValue;
                                this.SetIsPartOfFlagsToRecordSet(newRecordSet, RecordField7List[i]);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // A failure while building is logged through the messenger's logger, and the set
                // built so far is returned; it may be null or only partly filled.
                this.Messenger?.Logger?.Error(
                    ExceptionPlotHelper.GetExceptionPlot(exception));
            }
            finally
            {
                // Cleared in finally so that a failed build does not leave OnAnyPropertyChanged
                // ignoring later changes.
                this._isCreatingRecordSet = false;
            }

            return newRecordSet;
        }

        private IToolParameter GetRecordSetToolParameterByIdAndI(int i, uint parameterId)
        {
            // Checks the fields of row i in order 1 to 7 and returns the first whose parameter id
            // equals parameterId; the count check skips lists too short for row i. Example: if
            // field 3 at row 2 carries the id, RecordField3List[2] is returned even when field 5
            // at row 2 has the same id.
            if (this.RecordField1List.Count-1>=i && this.RecordField1List[i].ParameterIdentifier.Id == parameterId)
            {
                return this.RecordField1List[i];
            }

            if (this.RecordField2List.Count - 1 >= i && this.RecordField2List[i].ParameterIdentifier.Id == parameterId)
            {
                return this.RecordField2List[i];
            }

            if (this.RecordField3List.Count - 1 >= i && this.RecordField3List[i].ParameterIdentifier.Id == parameterId)
            {
                return this.RecordField3List[i];
            }

            if (this.RecordField4List.Count - 1 >= i && this.RecordField4List[i].ParameterIdentifier.Id == parameterId)
            {
                return this.RecordField4List[i];
            }

            if (this.RecordField5List.Count - 1 >= i && this.RecordField5List[i].ParameterIdentifier.Id == parameterId)
            {
                return this.RecordField5List[i];
            }

            if (this.RecordField6List.Count - 1 >= i && this.RecordField6List[i].ParameterIdentifier.Id == parameterId)
            {
                return this.RecordField6List[i];
            }

            if (this.RecordField7List.Count - 1 >= i && this.RecordField7List[i].ParameterIdentifier.Id == parameterId)
            {
                return this.RecordField7List[i];
            }

            return null;
        }

        private void SetIsPartOfFlagsToRecordSet(IRecordSet recordSet, IToolParameter parameter)
        {
            // Flags are only raised here, never cleared, so a set ends up flagged if its type row
            // or any field parameter passed in carries the flag.
            if (parameter.IsOnlyPartOfDefault)
            {
                recordSet.IsOnlyPartOfDefault = true;
            }

            if (parameter.IsNotPartOfDefault)
            {
                recordSet.IsNotPartOfDefault = true;
            }

            if (parameter.IsNotPartOfFirmware)
            {
                recordSet.IsNotPartOfFirmware = true;
            }

            if (parameter.IsNotPartOfOptional)
            {
                recordSet.IsNotPartOfOptional = true;
            }
        }

        /// <inheritdoc />
        public IToolValue GetDictionaryListItem(uint index)
        {
            // The item address is the description dictionary address with the row number appended
            // as text, so row 3 uses appendix "3"; OnAnyPropertyChanged parses that appendix back
            // into the row.
            var dictionaryValue =
                this.Logic?.GetToolValue(this.RecordSetDescriptionDictionaryAddress?.GetInternalParameterAddressWithAppendix(index.ToString()));
            if (dictionaryValue != null)
            {
                return dictionaryValue;
            }
            else
            {
                // When the item does not exist yet, it is added to the dictionary list head under
                // the row number and then looked up a second time.
                this.RecordSetDescriptionListHead?.AddDictionaryItemForDictionaryListHeads(index.ToString());
                return this.Logic?.GetToolValue(
                    this.RecordSetDescriptionDictionaryAddress?.GetInternalParameterAddressWithAppendix(
                        index.ToString()));
            }
        }

        /// <inheritdoc />
        public void RemoveDictionaryListItem(uint index)
        {
            // Drops the description item keyed by the row number; ClearRecordSet calls it when a
            // row is reset.
            this.RecordSetDescriptionListHead?.RemoveDictionaryItemForDictionaryListHeads(index.ToString());
        }

        /// <summary>
        ///     The create new record set.
        /// </summary>
        /// <param name="i">The index.</param>
        /// <returns>The record set at index i.</returns>
        private IRecordSet CreateNewRecordSet(int i)
        {
            // Returns null for a row outside the type list or when the type list is not loaded.
            if (this.RecordTypeList == null || this.RecordTypeList.Count <= i)
            {
                return null;
            }

            var userUnitConverter = this.Logic?.CreateUserUnitConverter();
            // The description info comes from the dictionary list head held in the description
            // head's value; it stays null when no head is loaded.
            IInternalParameterInfo recordDescriptionParameterInfo =
                ((this.RecordSetDescriptionListHead as ICalculatable)?.ObjectValue as IDictionaryListHead)
                ?.InternalValueParameterInfo;

            // The record type is the row's current type value, and a value that is not an
            // EnumEntry gives a null type. The row number doubles as the set's RecordTableId.
            var recordSetToReturn = new RecordSet(
                this.Logic,
                ((this.RecordTypeList[i] as ICalculatable)?.ObjectValue as EnumEntry),
                (uint)i,
                this.RecordIndexList?.FirstOrDefault()?.ParameterInfo,
                recordDescriptionParameterInfo,
                userUnitConverter,
                this.TransitionTable);

            // Starting flags are copied from the type row; SetIsPartOfFlagsToRecordSet may raise
            // further ones from the other parameters of the row.
            recordSetToReturn.IsOnlyPartOfDefault = this.RecordTypeList[i]?.IsOnlyPartOfDefault ?? false;
            recordSetToReturn.IsNotPartOfDefault = this.RecordTypeList[i]?.IsNotPartOfDefault ?? false;
            recordSetToReturn.IsNotPartOfFirmware = this.RecordTypeList[i]?.IsNotPartOfFirmware ?? false;
            recordSetToReturn.IsNotPartOfOptional = this.RecordTypeList[i]?.IsNotPartOfOptional ?? false;

            if (recordSetToReturn.RecordIndexContainer != null)
            {
                recordSetToReturn.RecordIndexContainer.SetAdditionalMinimumAs(1);
                recordSetToReturn.RecordIndexContainer.SetAdditionalMaximumAs(250);
                // The next free user index assigned here is provisional; CreateRecordSet
                // overwrites it with the index stored in the row.
                recordSetToReturn.RecordIndexContainer.SetAs(this.GetNextRecordSetUserIndex());
            }

            // The derived class applies its defaults to the row-bound set as well, before
            // CreateRecordSet copies the row's values over them.
            this.SetAdditionalDefaults(recordSetToReturn);
            return recordSetToReturn;
        }

        /// <summary>
        ///     The clear record set.
        /// </summary>
        /// <param name="recordSetToClear">The record set to clear.</param>
        private void ClearRecordSet(IRecordSet recordSetToClear)
        {
            if (recordSetToClear == null)
            {
                return;
            }

            // Setting IsDataModelOperation makes OnAnyPropertyChanged ignore the change events
            // from the resets below, so clearing does not rebuild the set being cleared.
            this.IsDataModelOperation = true;
            var index = (int)recordSetToClear.RecordTableId;
            // The row is reset only if it exists in the type list. Afterwards its type equals its
            // default, so GetNextFreeDataRowId can hand it out again.
            if (this.RecordTypeList.Count > index)
            {
                this.RecordField1List[index].ObjectValue = this.RecordField1List[index].ObjectDefault;
                this.RecordField2List[index].ObjectValue = this.RecordField2List[index].ObjectDefault;
                this.RecordField3List[index].ObjectValue = this.RecordField3List[index].ObjectDefault;
                this.RecordField4List[index].ObjectValue = this.RecordField4List[index].ObjectDefault;
                this.RecordField5List[index].ObjectValue = this.RecordField5List[index].ObjectDefault;
                this.RecordField6List[index].ObjectValue = this.RecordField6List[index].ObjectDefault;
                this.RecordField7List[index].ObjectValue = this.RecordField7List[index].ObjectDefault;
                this.RecordIndexList[index].ObjectValue = this.RecordIndexList[index].ObjectDefault;
                this.RecordTypeList[index].ObjectValue = this.RecordTypeList[index].ObjectDefault;
                this.RemoveDictionaryListItem((uint)index);
            }

            // The cleared set is already out of the list at this point, so retagging lets a set
            // that shared its index lose the duplicate flag.
            this.TagDuplicateRecordSetIndexes();
            // Detaching the notifier stops the cleared set from writing back through
            // NotifyRecordSetChanged.
            recordSetToClear.RecordTableNotifier = null;
            this.IsDataModelOperation = false;
        }

        /// <summary>
        ///     The apply record set.
        /// </summary>
        /// <param name="recordSetToApply">The record set to be applied.</param>
        private void ApplyRecordSet(IRecordSet recordSetToApply)
        {
            if (recordSetToApply == null)
            {
                return;
            }

            // The table registers itself as notifier first, so later edits of the applied set come
            // back through NotifyRecordSetChanged.
            recordSetToApply.RecordTableNotifier = this;
            // Guards the writes below so that OnAnyPropertyChanged does not rebuild the set from
            // the values being written.
            this.IsDataModelOperation = true;
            var index = (int)recordSetToApply.RecordTableId;
            // Reverse of CreateRecordSet: method containers are written by position into fields 1
            // to 7, with the union type set before the value so the field stores it in the
            // container's type.
            if (recordSetToApply.MethodVarValueContainerList != null)
            {
                if (recordSetToApply.MethodVarValueContainerList.Count > 0)
                {
                    this.RecordField1List[index].SelectedUnionDataTypeDefinition =
                        recordSetToApply.MethodVarValueContainerList[0]?.DataTypeDefinition;
                    this.RecordField1List[index].ObjectValue =
                        ((ICalculatable)recordSetToApply.MethodVarValueContainerList[0]).ObjectValue;
                }

                if (recordSetToApply.MethodVarValueContainerList.Count > 1)
                {
                    this.RecordField2List[index].SelectedUnionDataTypeDefinition =
                        recordSetToApply.MethodVarValueContainerList[1]?.DataTypeDefinition;
                    this.RecordField2List[index].ObjectValue =
                        ((ICalculatable)recordSetToApply.MethodVarValueContainerList[1]).ObjectValue;
                }

                if (recordSetToApply.MethodVarValueContainerList.Count > 2)
                {
                    this.RecordField3List[index].SelectedUnionDataTypeDefinition =
                        recordSetToApply.MethodVarValueContainerList[2]?.DataTypeDefinition;
                    this.RecordField3List[index].ObjectValue =
                        ((ICalculatable)recordSetToApply.MethodVarValueContainerList[2]).ObjectValue;
                }

                if (recordSetToApply.MethodVarValueContainerList.Count > 3)
                {
                    this.RecordField4List[index].SelectedUnionDataTypeDefinition =
                        recordSetToApply.MethodVarValueContainerList[3]?.DataTypeDefinition;
                    this.RecordField4List[index].ObjectValue =
                        ((ICalculatable)recordSetToApply.MethodVarValueContainerList[3]).ObjectValue;
                }

                if (recordSetToApply.MethodVarValueContainerList.Count > 4)
                {
                    this.RecordField5List[index].SelectedUnionDataTypeDefinition =
                        recordSetToApply.MethodVarValueContainerList[4]?.DataTypeDefinition;
                    this.RecordField5List[index].ObjectValue =
                        ((ICalculatable)recordSetToApply.MethodVarValueContainerList[4]).ObjectValue;
                }

                if (recordSetToApply.MethodVarValueContainerList.Count > 5)
                {
                    this.RecordField6List[index].SelectedUnionDataTypeDefinition =
                        recordSetToApply.MethodVarValueContainerList[5]?.DataTypeDefinition;
                    this.RecordField6List[index].ObjectValue =
                        ((ICalculatable)recordSetToApply.MethodVarValueContainerList[5]).ObjectValue;
                }

                if (recordSetToApply.MethodVarValueContainerList.Count > 6)
                {
                    this.RecordField7List[index].SelectedUnionDataTypeDefinition =
                        recordSetToApply.MethodVarValueContainerList[6]?.DataTypeDefinition;
                    this.RecordField7List[index].ObjectValue =
                        ((ICalculatable)recordSetToApply.MethodVarValueContainerList[6]).ObjectValue;
                }
            }
            else
            {
                // When all four fields named by a selector are found, they receive the axis, id,
                // indexer and list indexer of its selected parameter; with no selected parameter
                // each of them receives 0.
                if (recordSetToApply.ParameterAddressSelectorList != null)
                {
                    foreach (var parameterAddressSelector in recordSetToApply.ParameterAddressSelectorList)
                    {
                        if (parameterAddressSelector?.ParameterAddressSelectorInfo != null)
                        {
                            var targetParameterAxis = this.GetRecordSetToolParameterByIdAndI(
                                index,
                                parameterAddressSelector.ParameterAddressSelectorInfo?.AddressAxisId ?? 0);
                            var targetParameterId = this.GetRecordSetToolParameterByIdAndI(
                                index,
                                parameterAddressSelector.ParameterAddressSelectorInfo?.AddressId ?? 0);
                            var targetParameterIndex = this.GetRecordSetToolParameterByIdAndI(
                                index,
                                parameterAddressSelector.ParameterAddressSelectorInfo?.AddressIndexer ?? 0);
                            var targetParameterListIndex = this.GetRecordSetToolParameterByIdAndI(
                                index,
                                parameterAddressSelector.ParameterAddressSelectorInfo?.AddressListIndexer ?? 0);

                            if (targetParameterAxis != null && targetParameterId != null
                                                            && targetParameterIndex != null
                                                            && targetParameterListIndex != null)
                            {
                                // Each address field is switched to its integer type before the
                                // value is stored, matching the types CreateRecordSet reads back.
                                targetParameterAxis.SelectedUnionDataTypeDefinition =
                                    targetParameterAxis.UnionDataTypeDefinitions.FirstOrDefault(
                                        x => x.Type == typeof(ushort));
                                targetParameterAxis.ObjectValue = parameterAddressSelector.SelectedParameter
                                    ?.ParameterIdentifier?.AxisId ?? 0;

                                targetParameterId.SelectedUnionDataTypeDefinition =
                                    targetParameterId.UnionDataTypeDefinitions.FirstOrDefault(
                                        x => x.Type == typeof(uint));
                                targetParameterId.ObjectValue = parameterAddressSelector.SelectedParameter
                                    ?.ParameterIdentifier?.Id ?? (uint)0;

                                targetParameterIndex.SelectedUnionDataTypeDefinition =
                                    targetParameterIndex.UnionDataTypeDefinitions.FirstOrDefault(
                                        x => x.Type == typeof(ushort));
                                targetParameterIndex.ObjectValue = parameterAddressSelector.SelectedParameter
                                    ?.ParameterIdentifier?.Indexer ?? 0;

                                targetParameterListIndex.SelectedUnionDataTypeDefinition =
                                    targetParameterListIndex.UnionDataTypeDefinitions.FirstOrDefault(
                                        x => x.Type == typeof(ushort));
                                targetParameterListIndex.ObjectValue = parameterAddressSelector.SelectedParameter
                                    ?.ParameterIdentifier?.ListIndexer ?? 0;
                            }
                        }
                    }
                }

                // Each association value goes into the first field whose parameter id equals the
                // container's TargetParameterId, using the container's own type and value.
                if (recordSetToApply.AssociationVarValueContainerList != null)
                {
                    foreach (var associationVarValueContainer in recordSetToApply.AssociationVarValueContainerList)
                    {
                        if (associationVarValueContainer != null)
                        {
                            if (Equals(this.RecordField1List[index]?.ParameterIdentifier?.Id, associationVarValueContainer.TargetParameterId))
                            {
                                this.RecordField1List[index].SelectedUnionDataTypeDefinition =
                                    associationVarValueContainer.DataTypeDefinition;
                                this.RecordField1List[index].ObjectValue = associationVarValueContainer.ObjectValue;
                            }
                            else if (Equals(this.RecordField2List[index]?.ParameterIdentifier?.Id, associationVarValueContainer.TargetParameterId))
                            {
                                this.RecordField2List[index].SelectedUnionDataTypeDefinition =
                                    associationVarValueContainer.DataTypeDefinition;
                                this.RecordField2List[index].ObjectValue = associationVarValueContainer.ObjectValue;
                            }
                            else if (Equals(
                                this.RecordField3List[index]?.ParameterIdentifier?.Id,
                                associationVarValueContainer.TargetParameterId))
                            {
                                this.RecordField3List[index].SelectedUnionDataTypeDefinition =
                                    associationVarValueContainer.DataTypeDefinition;
                                this.RecordField3List[index].ObjectValue = associationVarValueContainer.ObjectValue;
                            }
                            else if (Equals(
                                this.RecordField4List[index]?.ParameterIdentifier?.Id,
                                associationVarValueContainer.TargetParameterId))
                            {
                                this.RecordField4List[index].SelectedUnionDataTypeDefinition =
                                    associationVarValueContainer.DataTypeDefinition;
                                this.RecordField4List[index].ObjectValue = associationVarValueContainer.ObjectValue;
                            }
                            else if (Equals(
                                this.RecordField5List[index]?.ParameterIdentifier?.Id,
                                associationVarValueContainer.TargetParameterId))
                            {
                                this.RecordField5List[index].SelectedUnionDataTypeDefinition =
                                    associationVarValueContainer.DataTypeDefinition;
                                this.RecordField5List[index].ObjectValue = associationVarValueContainer.ObjectValue;
                            }
                            else if (Equals(
                                this.RecordField6List[index]?.ParameterIdentifier?.Id,
                                associationVarValueContainer.TargetParameterId))
                            {
                                this.RecordField6List[index].SelectedUnionDataTypeDefinition =
                                    associationVarValueContainer.DataTypeDefinition;
                                this.RecordField6List[index].ObjectValue = associationVarValueContainer.ObjectValue;
                            }
                            else if (Equals(
                                this.RecordField7List[index]?.ParameterIdentifier?.Id,
                                associationVarValueContainer.TargetParameterId))
                            {
                                this.RecordField7List[index].SelectedUnionDataTypeDefinition =
                                    associationVarValueContainer.DataTypeDefinition;
                                this.RecordField7List[index].ObjectValue = associationVarValueContainer.ObjectValue;
                            }
                        }
                    }
                }
            }

            // User index, description and type are written after the fields; the description goes
            // to the row's dictionary item, created there when it does not exist yet.
            if (recordSetToApply.RecordIndexContainer != null)
            {
                this.RecordIndexList[index]
                    .SetValueOf((ICalculatable)recordSetToApply.RecordIndexContainer);
            }

            if (recordSetToApply.RecordDescriptionContainer != null)
            {
                this.GetDictionaryListItem((uint)index)
                    .SetValueOf(recordSetToApply.RecordDescriptionContainer);
            }

            // Writing a non-default type marks the row as occupied, which is what
            // GetNextFreeDataRowId and Initialise test.
            if (recordSetToApply.RecordTypeEnumEntry != null)
            {
                this.RecordTypeList[index].SetAs(recordSetToApply.RecordTypeEnumEntry);
            }

            // Retagging after the write lets a changed user index update the duplicate flags of
            // the other sets.
            this.TagDuplicateRecordSetIndexes();
            this.IsDataModelOperation = false;
        }

        /// <inheritdoc />
        public void Initialise()
        {
            // Old sets are detached before the list is emptied, so they can no longer write into
            // rows of the reloaded data model.
            foreach (var recordSet in this._recordSetList)
            {
                recordSet.RecordTableNotifier = null;
            }

            this._recordSetList.Clear();

            // The first record type element is the probe for whether the data model has a record
            // table at all. Without it, or without Logic, MaxCount becomes 0 and the table is
            // marked AllRowsBroken.
            if ((this.Logic?.GetToolParameter(this.RecordTypeFirstArrayElementParameterAddress, true)) != null)
            {
                // The error state is reset before the lists are assigned, because
                // RegisterIToolParameterList records a problem only while the state is NoError.
                this.RecordTableErrorType = RecordTableErrorType.NoError;
                // Assigning the description head through its setter subscribes to its dictionary's
                // change event.
                this.RecordSetDescriptionListHead = this.Logic.GetToolValue(this.RecordSetDescriptionDictionaryAddress);
                // Assigning the active parameters through their setters subscribes to their
                // changes; the set list is empty here, so no set is flagged yet.
                this.ActiveRecordSetIndex = this.Logic.GetToolParameter(this.ActiveRecordSetIndexParameterAddress, true);
                this.ActiveRecordSetState = this.Logic.GetToolParameter(this.ActiveRecordSetStateParameterAddress, true);
                // If the first type element belongs to an array, the list is every parameter from
                // Logic.GetDataList(true) with that array identifier, ordered by ListIndexer;
                // otherwise it is that single element.
                var recordTypeArrayIdentifier = this.Logic
                    .GetToolParameter(this.RecordTypeFirstArrayElementParameterAddress, true)
                    .ParameterIdentifier.ParameterArrayIdentifier;
                if (recordTypeArrayIdentifier != null)
                {
                    this.RecordTypeList = this.Logic.GetDataList(true)
                        .Where(x => Equals(x.ParameterIdentifier.ParameterArrayIdentifier, recordTypeArrayIdentifier))
                        .OrderBy(x => x.ParameterIdentifier.ListIndexer).ToList();
                }
                else
                {
                    this.RecordTypeList = new List<IToolParameter>
                                              {
                                                  this.Logic.GetToolParameter(
                                                      this.RecordTypeFirstArrayElementParameterAddress,
                                                      true)
                                              };
                }

                var recordIndexArrayIdentifier = this.Logic
                    .GetToolParameter(this.RecordIndexFirstArrayElementParameterAddress, true)
                    .ParameterIdentifier.ParameterArrayIdentifier;
                if (recordIndexArrayIdentifier != null)
                {
                    this.RecordIndexList = this.Logic.GetDataList(true)
                        .Where(x => Equals(x.ParameterIdentifier.ParameterArrayIdentifier, recordIndexArrayIdentifier))
                        .OrderBy(x => x.ParameterIdentifier.ListIndexer).ToList();
                }
                else
                {
                    this.RecordIndexList = new List<IToolParameter>
                                               {
                                                   this.Logic.GetToolParameter(
                                                       this.RecordIndexFirstArrayElementParameterAddress,
                                                       true)
                                               };
                }

                // Index and field lists are gathered the same way, each from its own first-element
                // address supplied by the derived class.
                var recordField1ArrayIdentifier = this.Logic
                    .GetToolParameter(this.RecordFiled1FirstArrayElementParameterAddress, true)
                    .ParameterIdentifier.ParameterArrayIdentifier;
                if (recordField1ArrayIdentifier != null)
                {
                    this.RecordField1List = this.Logic.GetDataList(true)
                        .Where(x => Equals(x.ParameterIdentifier.ParameterArrayIdentifier, recordField1ArrayIdentifier))
                        .OrderBy(x => x.ParameterIdentifier.ListIndexer).ToList();
                }
                else
                {
                    this.RecordField1List = new List<IToolParameter>
                                                {
                                                    this.Logic.GetToolParameter(
                                                        this.RecordFiled1FirstArrayElementParameterAddress,
                                                        true)
                                                };
                }

                var recordField2ArrayIdentifier = this.Logic
                    .GetToolParameter(this.RecordFiled2FirstArrayElementParameterAddress, true)
                    .ParameterIdentifier.ParameterArrayIdentifier;
                if (recordField2ArrayIdentifier != null)
                {
                    this.RecordField2List = this.Logic.GetDataList(true)
                        .Where(x => Equals(x.ParameterIdentifier.ParameterArrayIdentifier, recordField2ArrayIdentifier))
                        .OrderBy(x => x.ParameterIdentifier.ListIndexer).ToList();
                }
                else
                {
                    this.RecordField2List = new List<IToolParameter>
                                                {
                                                    this.Logic.GetToolParameter(
                                                        this.RecordFiled2FirstArrayElementParameterAddress,
                                                        true)
                                                };
                }

                var recordField3ArrayIdentifier = this.Logic
                    .GetToolParameter(this.RecordFiled3FirstArrayElementParameterAddress, true)
                    .ParameterIdentifier.ParameterArrayIdentifier;
                if (recordField3ArrayIdentifier != null)
                {
                    this.RecordField3List = this.Logic.GetDataList(true)
                        .Where(x => Equals(x.ParameterIdentifier.ParameterArrayIdentifier, recordField3ArrayIdentifier))
                        .OrderBy(x => x.ParameterIdentifier.ListIndexer).ToList();
                }
                else
                {
                    this.RecordField3List = new List<IToolParameter>
                                                {
                                                    this.Logic.GetToolParameter(
                                                        this.RecordFiled3FirstArrayElementParameterAddress,
                                                        true)
                                                };
                }

                var recordField4ArrayIdentifier = this.Logic
                    .GetToolParameter(this.RecordFiled4FirstArrayElementParameterAddress, true)
                    .ParameterIdentifier.ParameterArrayIdentifier;
                if (recordField4ArrayIdentifier != null)
                {
                    this.RecordField4List = this.Logic.GetDataList(true)
                        .Where(x => Equals(x.ParameterIdentifier.ParameterArrayIdentifier, recordField4ArrayIdentifier))
                        .OrderBy(x => x.ParameterIdentifier.ListIndexer).ToList();
                }
                else
                {
                    this.RecordField4List = new List<IToolParameter>
                                                {
                                                    this.Logic.GetToolParameter(
                                                        this.RecordFiled4FirstArrayElementParameterAddress,
                                                        true)
                                                };
                }

                var recordField5ArrayIdentifier = this.Logic
                    .GetToolParameter(this.RecordFiled5FirstArrayElementParameterAddress, true)
                    .ParameterIdentifier.ParameterArrayIdentifier;
                if (recordField5ArrayIdentifier != null)
                {
                    this.RecordField5List = this.Logic.GetDataList(true)
                        .Where(x => Equals(x.ParameterIdentifier.ParameterArrayIdentifier, recordField5ArrayIdentifier))
                        .OrderBy(x => x.ParameterIdentifier.ListIndexer).ToList();
                }
                else
                {
                    this.RecordField5List = new List<IToolParameter>
                                                {
                                                    this.Logic.GetToolParameter(
                                                        this.RecordFiled5FirstArrayElementParameterAddress,
                                                        true)
                                                };
                }

                var recordField6ArrayIdentifier = this.Logic
                    .GetToolParameter(this.RecordFiled6FirstArrayElementParameterAddress, true)
                    .ParameterIdentifier.ParameterArrayIdentifier;
                if (recordField6ArrayIdentifier != null)
                {
                    this.RecordField6List = this.Logic.GetDataList(true)
                        .Where(x => Equals(x.ParameterIdentifier.ParameterArrayIdentifier, recordField6ArrayIdentifier))
                        .OrderBy(x => x.ParameterIdentifier.ListIndexer).ToList();
                }
                else
                {
                    this.RecordField6List = new List<IToolParameter>
                                                {
                                                    this.Logic.GetToolParameter(
                                                        this.RecordFiled6FirstArrayElementParameterAddress,
                                                        true)
                                                };
                }

                var recordField7ArrayIdentifier = this.Logic
                    .GetToolParameter(this.RecordFiled7FirstArrayElementParameterAddress, true)
                    .ParameterIdentifier.ParameterArrayIdentifier;
                if (recordField7ArrayIdentifier != null)
                {
                    this.RecordField7List = this.Logic.GetDataList(true)
                        .Where(x => Equals(x.ParameterIdentifier.ParameterArrayIdentifier, recordField7ArrayIdentifier))
                        .OrderBy(x => x.ParameterIdentifier.ListIndexer).ToList();
                }
                else
                {
                    this.RecordField7List = new List<IToolParameter>
                                                {
                                                    this.Logic.GetToolParameter(
                                                        this.RecordFiled7FirstArrayElementParameterAddress,
                                                        true)
                                                };
                }

                // All nine lists must have the same length so that position i means the same row
                // in each. Otherwise the table is marked ListsHaveDifferentCount and Initialise
                // returns without building sets or raising the list events.
                if (this.RecordTypeList.Count != this.RecordIndexList.Count
                    || this.RecordTypeList.Count != this.RecordField1List.Count
                    || this.RecordTypeList.Count != this.RecordField2List.Count
                    || this.RecordTypeList.Count != this.RecordField3List.Count
                    || this.RecordTypeList.Count != this.RecordField4List.Count
                    || this.RecordTypeList.Count != this.RecordField5List.Count
                    || this.RecordTypeList.Count != this.RecordField6List.Count
                    || this.RecordTypeList.Count != this.RecordField7List.Count)
                {
                    this.RecordTableErrorType = RecordTableErrorType.ListsHaveDifferentCount;
                    return;
                }

                // MaxCount is the length of the leading run of consistent rows. A row is
                // consistent when its type parameter's ListIndexer equals its position and none of
                // its nine parameters is flagged IsNotPartOfFirmware or IsNotPartOfOptional. The
                // first row that fails ends the run.
                ushort lastIndex = 0;

                for (var index = 0; index < this.RecordTypeList.Count; index++)
                {
                    // Example: with 10 rows where field 3 of row 6 is flagged IsNotPartOfFirmware,
                    // the loop stops at 6 and MaxCount becomes 6, leaving rows 0 to 5 usable. Type
                    // ListIndexers 0, 1, 3 stop it at position 2.
                    if (this.RecordTypeList[index].ParameterIdentifier.ListIndexer != index
                        || this.RecordTypeList[index].IsNotPartOfFirmware
                        || this.RecordTypeList[index].IsNotPartOfOptional
                        || this.RecordIndexList[index].IsNotPartOfFirmware
                        || this.RecordIndexList[index].IsNotPartOfOptional
                        || this.RecordField1List[index].IsNotPartOfFirmware
                        || this.RecordField1List[index].IsNotPartOfOptional
                        || this.RecordField2List[index].IsNotPartOfFirmware
                        || this.RecordField2List[index].IsNotPartOfOptional
                        || this.RecordField3List[index].IsNotPartOfFirmware
                        || this.RecordField3List[index].IsNotPartOfOptional
                        || this.RecordField4List[index].IsNotPartOfFirmware
                        || this.RecordField4List[index].IsNotPartOfOptional
                        || this.RecordField5List[index].IsNotPartOfFirmware
                        || this.RecordField5List[index].IsNotPartOfOptional
                        || this.RecordField6List[index].IsNotPartOfFirmware
                        || this.RecordField6List[index].IsNotPartOfOptional
                        || this.RecordField7List[index].IsNotPartOfFirmware
                        || this.RecordField7List[index].IsNotPartOfOptional)
                    {
                        break;
                    }

                    // lastIndex counts rows, so it stays one past the last good row position.
                    lastIndex = (ushort)(index + 1);
                }

                this.MaxCount = lastIndex;

                // When no row is usable, AllRowsBroken replaces any error recorded during
                // registration.
                if (this.MaxCount == 0)
                {
                    this.RecordTableErrorType = RecordTableErrorType.AllRowsBroken;
                }

                // Record sets are built for every row whose type differs from its default,
                // including rows at or past MaxCount.
                for (var i = 0; this.RecordTypeList.Count > i; i++)
                {
                    if (!Equals(
                            (this.RecordTypeList[i] as ICalculatable)?.ObjectValue,
                            (this.RecordTypeList[i] as ICalculatable)?.ObjectDefault))
                    {
                        // The set read from the row is attached to the table and added directly,
                        // not through AddOrUpdateRecordSet, so nothing is written back into the
                        // data model.
                        var recordSet = this.CreateRecordSet(i);
                        recordSet.RecordTableNotifier = this;
                        this._recordSetList.Add(recordSet);
                    }
                }
            }
            else
            {
                // Without a record table in the data model, no rows are usable and no sets are
                // built.
                this.MaxCount = 0;
                this.RecordTableErrorType = RecordTableErrorType.AllRowsBroken;
            }

            // The list events are raised once after the rebuild, except on the different-count
            // early return above.
            this.OnRecordSetListChanged();
            this.OnPropertyChanged(nameof(RecordSetList));
        }

        /// <inheritdoc />
        public IToolValue RecordSetDescriptionListHead
        {
            get => this._recordSetDescriptionListHead;
            set
            {
                // The table listens to the change container of the dictionary list head inside the
                // value, not to the value itself. The handler moves from the old container to the
                // new one, on each side only when that container exists.
                if ((((this._recordSetDescriptionListHead as ICalculatable)?.ObjectValue as IDictionaryListHead))?
                    .DictionaryValueChangedContainer != null)
                {
                    
                     ((this._recordSetDescriptionListHead as ICalculatable)?.ObjectValue as IDictionaryListHead).DictionaryValueChangedContainer.Event -=
                        this.RecordSetDescriptionDictionaryValueChanged;
                }

                this._recordSetDescriptionListHead = value;

                if ((((this._recordSetDescriptionListHead as ICalculatable)?.ObjectValue as IDictionaryListHead))?
                    .DictionaryValueChangedContainer != null)
                {
                    ((this._recordSetDescriptionListHead as ICalculatable)?.ObjectValue as IDictionaryListHead).DictionaryValueChangedContainer.Event += this.RecordSetDescriptionDictionaryValueChanged;
                }

                this.OnPropertyChanged();
            }
        }

        /// <summary>
        ///     field &lt;<see cref="RecordSetDescriptionDictionaryValueChanged" />&gt;
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="dictionaryItemChangedEventArgs">The <see cref="DictionaryItemChangedEventArgs" />.</param>
        private void RecordSetDescriptionDictionaryValueChanged(
            object sender,
            DictionaryItemChangedEventArgs dictionaryItemChangedEventArgs)
        {
            // Only value changes are forwarded, signalled by ObjectValue or an empty property
            // name. The changed item is fetched by its address and passed as sender, so
            // OnAnyPropertyChanged can read the row from its appendix.
            if (Equals(
                    dictionaryItemChangedEventArgs?.PropertyName,
                    string.Empty) || Equals(dictionaryItemChangedEventArgs?.PropertyName, "ObjectValue"))
            {
                this.OnAnyPropertyChanged(
                    this.Logic?.GetToolValue(
                        dictionaryItemChangedEventArgs?.InternalParameterAddress),
                    new PropertyChangedEventArgs(dictionaryItemChangedEventArgs?.PropertyName));
            }
        }

        /// <summary>
        ///     field &lt;<see cref="OnAnyPropertyChanged" />&gt;
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="propertyChangedEventArgs">The <see cref="PropertyChangedEventArgs" />.</param>
        private void OnAnyPropertyChanged(
            object sender,
            PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Writes made by ApplyRecordSet and ClearRecordSet come back here; returning early
            // stops them from rebuilding the set being written.
            if (this.IsDataModelOperation)
            {
                return;
            }

            // A row parameter change rebuilds the record set of the row given by the parameter's
            // ListIndexer; _isCreatingRecordSet keeps CreateRecordSet's own writes out of this
            // path.
            if (sender is IToolParameter toolParameter && this._isCreatingRecordSet == false)
            {
                if (Equals(propertyChangedEventArgs?.PropertyName, string.Empty)
                    || Equals(propertyChangedEventArgs?.PropertyName, "ObjectValue"))
                {
                    var index = toolParameter.ParameterIdentifier.ListIndexer;
                    // This flag tells AddOrUpdateRecordSet that the set came from the data model,
                    // so it is stored without write-back or transition changes. For a row below
                    // MaxCount whose type is now default, the stored set is removed and the row
                    // cleared instead.
                    this._internalRecordSetCreation = true;
                    this.AddOrUpdateRecordSet(this.CreateRecordSet(index));
                    this._internalRecordSetCreation = false;
                    this.TagDuplicateRecordSetIndexes();
                    // Returning here keeps a sender that is both a parameter and a value from
                    // being processed twice.
                    return;
                }
            }

            if (sender is IToolValue toolValue && this._isCreatingRecordSet == false)
            {
                if (Equals(propertyChangedEventArgs?.PropertyName, string.Empty)
                    || Equals(propertyChangedEventArgs?.PropertyName, "ObjectValue"))
                {
                    // Description items carry the row number as address appendix. Example:
                    // appendix "4" rebuilds row 4, while a non-numeric appendix is ignored.
                    if (int.TryParse(toolValue.InternalParameterAddress.Appendix, out var index))
                    {
                        this._internalRecordSetCreation = true;
                        this.AddOrUpdateRecordSet(this.CreateRecordSet(index));
                        this._internalRecordSetCreation = false;
                        this.TagDuplicateRecordSetIndexes();
                    }
                }
            }
        }

        /// <summary>
        ///     De registers the property changed notification.
        /// </summary>
        /// <param name="toolParameterList">The tool parameter list.</param>
        /// <param name="method">The property changed method.</param>
        private void DeregisterIToolParameterList(
            List<IToolParameter> toolParameterList,
            PropertyChangedEventHandler method)
        {
            // Null lists, null handlers and null entries are skipped, so a list can be replaced
            // with null or by a list containing null entries.
            if (toolParameterList != null && method != null)
            {
                foreach (var toolParameter in toolParameterList)
                {
                    if (toolParameter != null)
                    {
                        toolParameter.PropertyChanged -= method;
                    }
                }
            }
        }

        /// <summary>
        ///     Registers the property changed notification.
        /// </summary>
        /// <param name="toolParameterList">The tool parameter list.</param>
        /// <param name="method">The property changed method.</param>
        private void RegisterIToolParameterList(
            List<IToolParameter> toolParameterList,
            PropertyChangedEventHandler method)
        {
            if (toolParameterList != null && method != null)
            {
                foreach (var toolParameter in toolParameterList)
                {
                    if (toolParameter != null)
                    {
                        toolParameter.PropertyChanged += method;
                        // A parameter flagged IsOnlyPartOfDefault, or a null entry, records
                        // IOnlyPartOfDefaultParameterFound, but only if no other error is set yet;
                        // registration continues for the remaining entries.
                        if (toolParameter.IsOnlyPartOfDefault
                            && this.RecordTableErrorType == RecordTableErrorType.NoError)
                        {
                            this.RecordTableErrorType = RecordTableErrorType.IOnlyPartOfDefaultParameterFound;
                        }
                    }
                    else if (this.RecordTableErrorType == RecordTableErrorType.NoError)
                    {
                        this.RecordTableErrorType = RecordTableErrorType.IOnlyPartOfDefaultParameterFound;
                    }
                }
            }
        }

        /// <summary>
        ///     The data model was loaded. Perform the Initialization method.
        /// </summary>
        /// <param name="messageArgs">The <see cref="MessageArgs" />.</param>
        private void DataModelLoadedMethod(MessageArgs messageArgs)
        {
            // Each DataModelLoaded message reloads the whole table from the current data model.
            this.Initialise();
        }

        /// <summary>
        ///     The on property changed.
        /// </summary>
        /// <param name="propertyName">The property name.</param>
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // While eventing is suspended notifications are dropped, not queued; ResumeEventing
            // makes up for them with one round of events.
            if (!this._eventingDisabled)
            {
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        ///     The on record set list changed.
        /// </summary>
        private void OnRecordSetListChanged()
        {
            if (!this._eventingDisabled)
            {
                this.RecordSetListChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        ///     field &lt;<see cref="OnIsActiveRecordSetRunningChanged" />&gt;
        /// </summary>
        private void OnIsActiveRecordSetRunningChanged()
        {
            if (!this._eventingDisabled)
            {
                this.IsActiveRecordSetRunningChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <inheritdoc />
        public void SuspendEventing()
        {
            // Suspension covers PropertyChanged, RecordSetListChanged and
            // IsActiveRecordSetRunningChanged; calling it twice has the same effect as once.
            this._eventingDisabled = true;
        }

        /// <inheritdoc />
        public void ResumeEventing()
        {
            // Resuming when not suspended raises nothing.
            if (!this._eventingDisabled)
            {
                return;
            }

            this._eventingDisabled = false;

            // One event of each kind is raised; the empty property name tells PropertyChanged
            // listeners that all properties may have changed.
            this.OnIsActiveRecordSetRunningChanged();
            this.OnRecordSetListChanged();
            this.OnPropertyChanged(string.Empty);
        }

        /// <inheritdoc />
        public IEnumerable<IToolParameter> GetAllToolParameters()
        {
            // Collects index, type and field lists 1 to 7 in that order, then the active index and
            // state parameters, skipping any not loaded. The result is a new list, so changing it
            // does not affect the table.
            var toolParameterList = new List<IToolParameter>();
            if (this.RecordIndexList != null)
            {
                toolParameterList.AddRange(this.RecordIndexList);
            }

            if (this.RecordTypeList != null)
            {
                toolParameterList.AddRange(this.RecordTypeList);
            }

            if (this.RecordField1List != null)
            {
                toolParameterList.AddRange(this.RecordField1List);
            }

            if (this.RecordField2List != null)
            {
                toolParameterList.AddRange(this.RecordField2List);
            }

            if (this.RecordField3List != null)
            {
                toolParameterList.AddRange(this.RecordField3List);
            }

            if (this.RecordField4List != null)
            {
                toolParameterList.AddRange(this.RecordField4List);
            }

            if (this.RecordField5List != null)
            {
                toolParameterList.AddRange(this.RecordField5List);
            }

            if (this.RecordField6List != null)
            {
                toolParameterList.AddRange(this.RecordField6List);
            }

            if (this.RecordField7List != null)
            {
                toolParameterList.AddRange(this.RecordField7List);
            }

            if (this.ActiveRecordSetIndex != null)
            {
                toolParameterList.Add(this.ActiveRecordSetIndex);
            }

            if (this.ActiveRecordSetState != null)
            {
                toolParameterList.Add(this.ActiveRecordSetState);
            }

            return toolParameterList;
        }
    }
}
