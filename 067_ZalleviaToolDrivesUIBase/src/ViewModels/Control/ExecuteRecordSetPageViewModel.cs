/*
 * Keeps a WPF page's sorted table of record sets in step with the record table supplied by the
 * page's logic object, and reports whether record sets may be processed. Assigning RecordTable
 * moves the RecordSetListChanged subscription to the new table and rebuilds the bound collection
 * at once: old RecordSetWrapper items are disposed and a new wrapper is made for each record set.
 * Items that are not wrappers are carried over unchanged. Resume and device-model changes load the
 * table from the logic object, and suspend clears it. The online flag, messenger notices and
 * collection changes only raise property-changed events, so bound views re-read the computed
 * properties.
 */
using Zallevia.ClosedLoopSimulation.Interfaces;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.RecordTable;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Data;
using System.Windows.Input;
using Zallevia.Tool.Drives.Interfaces.ExtendedInterfaces.XMLConstants;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Control
{
    /// <summary>
    /// <see cref="BasePageViewModel"/> for record set tables
    /// </summary>
    public abstract class ExecuteRecordSetPageViewModel : BasePageViewModel
    {
        #region Fields

        /// <summary>
        /// Sorted view over the bound collection; it is replaced whenever the collection is
        /// replaced.
        /// </summary>
        private ListCollectionView _recordTableObservableCollectionListView;
        /// <summary>
        /// Mixed rows shown in the table, both RecordSetWrapper items and any other objects; only
        /// the wrappers are rebuilt when the record set list changes.
        /// </summary>
        private ObservableCollection<object> _recordTableObservableCollection;
        private IRecordTable _recordTable;
        /// <summary>
        /// Wrappers for the current table's record sets, kept so they can be disposed on the next
        /// rebuild.
        /// </summary>
        private List<RecordSetWrapper> _recordSetWrapperList;
        /// <summary>
        /// Set only by OnlineStateChanged and false until then, so processing stays disabled until
        /// the page is reported online.
        /// </summary>
        private bool _onlineState;

        #endregion //Fields

        #region Properties

        /// <summary>
        /// Abstract property that returns the <see cref="LinkItem"/> for this record set page
        /// </summary>
        /// <remarks>This is reqired because only the parent of this class can know what's the correct link item for this RecordSetTable page</remarks>
        public abstract LinkItem RecordTablePageLinkItem { get;}

        /// <summary>
        /// Message text that is displayed if the <see cref="RecordTable"/> is empty
        /// </summary>
        public Object IsTableEmptyText => Translation.ExecuteRecordSetPageViewModelRecordTableEmptyText;

        /// <summary>
        /// Gets or sets the record table that this model is showing
        /// </summary>
        public IRecordTable RecordTable
        {
            get { return _recordTable; }
            set
            {
                // Order matters: CleanupRecordSets reads RecordTable while it still holds the old
                // table, so it detaches from the old table before the field changes; after the
                // assignment, InitRecordSets attaches to the new one.
                CleanupRecordSets();
                _recordTable = value;
                InitRecordSets();
                // Rebuilds the rows synchronously for the new table, and for null this only drops
                // and disposes the existing wrappers.
                OnRecordTableRecordSetListChanged(this, EventArgs.Empty);
                OnPropertyChanged(nameof(IsRecordSetProcessingEnabled));
            }
        }

        /// <summary>
        /// Is <c>true</c> if there's no record set to process or <c>false</c> if this table contains at least one record set
        /// </summary>
        public bool IsTableEmpty
        {
            get
            {
                // A collection that has not been created yet counts as empty.
                var empty = true;
                if (RecordTableObservableCollection != null)
                {
                    // Counts every row, including rows that are not wrappers, so the table is not
                    // empty while such rows remain.
                    empty = RecordTableObservableCollection.Count <= 0;
                }

                return empty;
            }
        }

        /// <summary>
        /// Gets a value indicating in which states it is legal to process record sets
        /// <para/>This means the device is online and has power stage and master control
        /// </summary>
        public bool IsRecordSetProcessingEnabled
        {
            get
            {
                // No logic object means no connection to ask, so processing is disabled.
                if ((LogicRequestDelegate?.Invoke() == null))
                {
                    return false;
                }
                // Both flags are read live from the connection handler on each get, so a missing
                // handler gives null, HasValue is false, and the result is false.
                var hasMasterControl = LogicRequestDelegate?.Invoke()?.ConnectionHandler?.HasMasterControl;
                var hasPowerstage = LogicRequestDelegate?.Invoke()?.ConnectionHandler?.HasPowerstage;
                // True only when the page is online and the handler reports both master control
                // and power stage; any false or unknown value disables processing.
                return (hasMasterControl.HasValue && hasPowerstage.HasValue && (_onlineState && hasMasterControl.Value && hasPowerstage.Value));
            }
        }

        /// <summary>
        /// Table with records for display in the gui
        /// </summary>
        /// <remarks>Can hold heterogen data e.g. synchron rows together with normal rows</remarks>
        public ObservableCollection<Object> RecordTableObservableCollection
        {
            get { return _recordTableObservableCollection; }
            set
            {
                // Detaches from the old collection so a replaced collection no longer raises
                // IsTableEmpty notifications for this view model.
                if (_recordTableObservableCollection != null)
                {
                    _recordTableObservableCollection.CollectionChanged -= RecordTableObservableCollectionOnCollectionChanged;
                }

                _recordTableObservableCollection = value;

                if (_recordTableObservableCollection != null)
                {
                    _recordTableObservableCollection.CollectionChanged += RecordTableObservableCollectionOnCollectionChanged;
                }

                if (_recordTableObservableCollection != null)
                {
                    // The view is built later on the dispatcher, so just after the setter returns
                    // the old view may still be bound; if ApplicationDispatcher.Current is null,
                    // no new view is made.
                    ApplicationDispatcher.Current?.InvokeAsync(() =>
                    {
                        RecordTableObservableCollectionListView = new ListCollectionView(_recordTableObservableCollection);
                        // Display order comes from each item's SortIndex property in ascending
                        // order, not from the order of insertion into the collection.
                        RecordTableObservableCollectionListView.SortDescriptions?.Add(new System.ComponentModel.SortDescription("SortIndex", System.ComponentModel.ListSortDirection.Ascending)); // This is the sort definition!
                    });
                }
                else
                {
                    RecordTableObservableCollectionListView = null;
                }

                OnPropertyChanged(nameof(IsTableEmpty));
                OnPropertyChanged(nameof(RecordTableObservableCollection));
            }
        }

        /// <summary>
        /// Table with records for display in the gui
        /// </summary>
        /// <remarks>Is of type <see cref="ListCollectionView"/> for sorted output of records</remarks>
        public ListCollectionView RecordTableObservableCollectionListView
        {
            get { return _recordTableObservableCollectionListView; }
            set
            {
                _recordTableObservableCollectionListView = value;
                OnPropertyChanged(nameof(RecordTableObservableCollectionListView));
            }
        }

        #endregion //Properties

        #region Implementation of BasePageViewModel

        /// <inheritdoc/>
        protected override void InternalDataModelChanged()
        {
            // not needed
        }

        /// <inheritdoc/>
        protected override void DeviceDataModelChanged()
        {
            // A delegate that returns null leaves the record table unset here, because the call
            // is followed by ?.RecordTable.
            RecordTable = LogicRequestDelegate?.Invoke()?.RecordTable;
        }

        /// <inheritdoc/>
        protected override void ActiveRoleChanged()
        {
        }

        /// <inheritdoc/>
        protected override void ResumeAsync()
        {
            // On resume, reloads the table from the current logic object, which re-subscribes and
            // rebuilds the wrappers.
            RecordTable = LogicRequestDelegate?.Invoke()?.RecordTable;
        }

        /// <inheritdoc/>
        protected override void SuspendAsync()
        {
            // On suspend, detaches from the table and disposes every wrapper, so a suspended page
            // holds no record set wrappers.
            RecordTable = null;
        }

        /// <inheritdoc/>
        protected override void PreInitialiseViewModel()
        {
        }

        /// <inheritdoc/>
        protected override void InitialiseViewModel()
        {
            // Must run before any rebuild, because OnRecordTableRecordSetListChanged filters this
            // collection.
            RecordTableObservableCollection = new ObservableCollection<Object>();
        }

        /// <inheritdoc/>
        protected override void OnTranslationContainerChanged()
        {
        }

        /// <inheritdoc/>
        protected override void ConfigurationIsValidChanged()
        {
        }

        /// <inheritdoc/>
        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string @group)
        {
        }

        /// <inheritdoc/>
        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        /// <inheritdoc/>
        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        /// <inheritdoc/>
        protected override void OnlineStateChanged(bool onlineState)
        {
            // Online state is only delivered through this override, unlike master control and
            // power stage, so it is stored for the IsRecordSetProcessingEnabled getter.
            _onlineState = onlineState;
            OnPropertyChanged(nameof(IsRecordSetProcessingEnabled));
        }

        /// <inheritdoc/>
        public override void PublishAction(ModifierKeys modifierKeys, Key dataKey)
        {
        }

        /// <inheritdoc />
        protected override void RegisterMessenger()
        {
            base.RegisterMessenger();
            // The handlers ignore the message payload and only trigger a re-read of the connection
            // handler; each registration is matched by a deregistration with the same type and
            // handler.
            Messenger?.Register<BoolMessageArgs>(MessageTypeDefines.HasPowerstageChanged, UpdatePowerStageState);
            Messenger?.Register<BoolMessageArgs>(MessageTypeDefines.HasMasterControlChanged, UpdateMasterControlState);
        }

        /// <inheritdoc />
        protected override void DeregisterMessenger()
        {
            base.DeregisterMessenger();
            Messenger?.Deregister<BoolMessageArgs>(MessageTypeDefines.HasPowerstageChanged, UpdatePowerStageState);
            Messenger?.Deregister<BoolMessageArgs>(MessageTypeDefines.HasMasterControlChanged, UpdateMasterControlState);
        }

        #endregion //Implementation of BasePageViewModel

        #region Event handler

        #region RecordTable

        private void CleanupRecordSets()
        {
            if (RecordTable == null)
            {
                return;
            }
            RecordTable.RecordSetListChanged -= OnRecordTableRecordSetListChanged;
        }

        private void InitRecordSets()
        {
            if (RecordTable == null)
            {
                return;
            }
            RecordTable.RecordSetListChanged += OnRecordTableRecordSetListChanged;
        }

        private void OnRecordTableRecordSetListChanged(object sender, EventArgs eventArgs)
        {
            // Starts the new collection from the current rows minus all previous wrappers, so rows
            // of any other type survive the rebuild.
            var newObservableCollection = new ObservableCollection<Object>(RecordTableObservableCollection.Where(x => !(x is RecordSetWrapper)));
            if (_recordSetWrapperList != null)
            {
                foreach (var recordSetWrapper in _recordSetWrapperList)
                {
                    // Old wrappers are disposed before new ones are made, so each record set has
                    // one live wrapper.
                    recordSetWrapper?.Dispose();
                }
            }

            _recordSetWrapperList = new List<RecordSetWrapper>();
            if (RecordTable?.RecordSetList != null)
            {
                foreach (var recordSet in RecordTable?.RecordSetList)
                {
                    // Every wrapper receives the same list instance while it is still being
                    // filled, so earlier wrappers end up holding a list that also contains the
                    // later ones.
                    var recordSetWrapper = new RecordSetWrapper(LogicRequestDelegate?.Invoke(), Messenger, _recordSetWrapperList, recordSet, TranslationContainer);
                    _recordSetWrapperList.Add(recordSetWrapper);
                    // Inserts each wrapper just before the last kept row: with kept rows [A, B],
                    // the first wrapper goes to index 1, giving [A, W1, B], and the next to index
                    // 2, giving [A, W1, W2, B]; with no kept rows, the index is 0.
                    newObservableCollection.Insert(Math.Max(0, newObservableCollection.Count - 1), recordSetWrapper);
                }
            }

            // Replaces the collection through the setter rather than editing it in place, which
            // moves the CollectionChanged subscription and schedules a new sorted view.
            RecordTableObservableCollection = newObservableCollection;
            OnPropertyChanged(nameof(RecordTableObservableCollection));
            OnPropertyChanged(nameof(IsTableEmpty));
        }

        #endregion //RecordTable

        #region RecordTableObservableCollection

        /// <summary>
        /// Any add, remove or reset on the bound collection re-raises IsTableEmpty.
        /// </summary>
        private void RecordTableObservableCollectionOnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            OnPropertyChanged(nameof(IsTableEmpty));
        }

        #endregion //RecordTableObservableCollection

        #region Messenger

        private void UpdatePowerStageState(BoolMessageArgs obj)
        {
            OnPropertyChanged(nameof(IsRecordSetProcessingEnabled));
        }

        private void UpdateMasterControlState(BoolMessageArgs obj)
        {
            OnPropertyChanged(nameof(IsRecordSetProcessingEnabled));
        }

        #endregion //Messenger

        #endregion //Event handler

        #region Fast update
        /// <inheritdoc />
        protected override IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses()
        {
            // Returns null to request no fast-update parameters beyond those of the base page.
            return null;
        }
        #endregion //Fast update

        #region Urgent update
        /// <inheritdoc />
        protected override IEnumerable<ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses()
        {
            // Returns null to request no urgent-update parameters beyond those of the base page.
            return null;
        }
        #endregion //Urgent update
    }
}
