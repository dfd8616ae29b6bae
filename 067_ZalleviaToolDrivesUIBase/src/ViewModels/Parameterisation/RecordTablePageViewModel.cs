/*
 * Presents a drive's record table as one collection holding a wrapper per record set followed by
 * an add row, and keeps it in step with the logic model. InitRecordSetContext creates the add row
 * and then assigns RecordTable, whose setter moves the RecordSetListChanged subscription to the
 * new table and rebuilds at once. Each rebuild derives page validity from the record and
 * transition table error types, disposes the old wrappers, inserts new ones ahead of the add row
 * and refreshes the can-execute flags. Rebuilds are skipped while the data model is changing and
 * rerun when the messenger reports the change has ended.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.RecordTable;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
    /// <summary>
    /// ViewModel to handel record tables.
    /// </summary>
    [NeedsWorkingLogicModules(LogicModule.RecordTable, LogicModule.RecordTransitionTable)]
    public abstract class RecordTablePageViewModel : ParameterisationPageViewModel
    {
        /// <summary>
        /// Id of the clicked dialog button that DeleteAllRecordSets treats as confirmation; any
        /// other button leaves the record sets untouched.
        /// </summary>
        private const int DialogButtonIdYes = 4;

        /// <summary>
        /// Items shown by the page, the add row plus the current wrappers; each rebuild assigns a
        /// new collection rather than editing this one.
        /// </summary>
        private ObservableCollection<object> _recordTableObservableCollection;
        private IRecordTable _recordTable;
        private ListCollectionView _recordTableObservableCollectionListView;
        /// <summary>
        /// Wrappers from the latest rebuild; disposed and replaced by a new list on the next one,
        /// and passed to every wrapper created for it.
        /// </summary>
        private List<RecordSetWrapper> _recordSetWrapperList;

        public RecordTablePageViewModel()
        {
            PageStateDisplay = PageState.ExtendMode;
            // The can-execute rule reads ParametersWritable and IsTableEmpty, so the command is
            // invalidated after each rebuild and configuration change.
            DeleteAllRelayCommand = new RelayCommand(DeleteAll, CanExecuteDelete);
        }

        public bool IsDataModelChanging
        {
            get
            {
                bool result = false;
                // The reply callback writes result, which is returned right after SendRequest, so
                // it reflects the answer only if the callback runs during the call; with no
                // messenger the page assumes no change is in progress.
                Messenger?.SendRequest<bool>(
                    MessageTypeDefines.IsDataModelChangingRequest,
                    new RequestMessageArgs<bool>(b => { result = b; }, "IsDataModelChangingRequest"),
                    nameof(IsDataModelChanging));
                return result;
            }
        }

        public RelayCommand DeleteAllRelayCommand { get; }

        public ObservableCollection<object> RecordTableObservableCollection
        {
            get => _recordTableObservableCollection;
            set
            {
                // Unhooking the old collection first stops a replaced collection from still
                // raising IsTableEmpty and RecordTableEnabled updates.
                if (_recordTableObservableCollection != null) {
                    _recordTableObservableCollection.CollectionChanged -= RecordTableObservableCollectionOnCollectionChanged;
                }

                _recordTableObservableCollection = value;

                if (_recordTableObservableCollection != null) {
                    _recordTableObservableCollection.CollectionChanged += RecordTableObservableCollectionOnCollectionChanged;
                }

                if (_recordTableObservableCollection != null) {
                    // The sorted view is built through the application dispatcher, so it may be
                    // set only after the setter returns; a null collection clears the view at
                    // once.
                    ApplicationDispatcher.Current?.InvokeAsync(() => {
                        RecordTableObservableCollectionListView = new ListCollectionView(_recordTableObservableCollection);
                        // Display order follows each item's SortIndex, not its position in the
                        // collection.
                        RecordTableObservableCollectionListView.SortDescriptions?.Add(new SortDescription("SortIndex", ListSortDirection.Ascending));
                    });
                } else {
                    RecordTableObservableCollectionListView = null;
                }

                OnPropertyChanged(nameof(IsTableEmpty));
                OnPropertyChanged(nameof(RecordTableEnabled));
                OnPropertyChanged();
            }
        }

        public ListCollectionView RecordTableObservableCollectionListView
        {
            get => _recordTableObservableCollectionListView;

            set
            {
                _recordTableObservableCollectionListView = value;
                OnPropertyChanged();
            }
        }

        public bool IsTableEmpty
        {
            get
            {
                // Counting one item as empty leaves room for the add row; e.g. the add row plus
                // two wrappers gives 3, so the table is not empty. A missing collection also
                // counts as empty.
                bool result = true;
                if (RecordTableObservableCollection != null) {
                    result = RecordTableObservableCollection.Count <= 1;
                }

                return result;
            }
        }

        public bool RecordTableEnabled
        {
            get
            {
                // A null table or transition table counts as enabled; only a reported
                // MissingDependencyLogic on either one disables the table.
                if ((RecordTable?.RecordTableErrorType != RecordTableErrorType.MissingDependencyLogic) &&
                    (LogicRequestDelegate?.Invoke()?.TransitionTable?.TransitionTableErrorType !=
                     TransitionTableErrorType.MissingDependencyLogic)) {
                    return true;
                } else {
                    return false;
                }
            }
        }

        public object IsTableEmptyText => Translation.RecordTablePageViewModelTableEmptyText;

        /// <summary>
        /// Null until InitRecordSetContext runs; rebuilds and configuration checks skip it while
        /// null.
        /// </summary>
        private RecordTableAddRowData RtAddRowDataElement { get; set; }

        protected override void DeviceDataModelChanged()
        {
            // A new device data model means new logic objects, so the add row and wrappers are
            // built again.
            InitRecordSetContext();
        }

        protected override void InternalDataModelChanged()
        {
        }

        protected override void ActiveRoleChanged()
        {
        }

        protected override void ResumeAsync()
        {
            // Rebuilding first ensures the flags refreshed next belong to the new wrappers.
            InitRecordSetContext();
            UpdateConfigurationIsValidState();
        }

        private void UpdateConfigurationIsValidState()
        {
            if (RtAddRowDataElement != null) {
                // The add row can only add while a table is set, parameters are writable and the
                // table is below MaxCount; e.g. MaxCount 8 with 8 record sets disables it.
                RtAddRowDataElement.CanExecute = (RecordTable != null) && ParametersWritable && RecordTable.RecordSetList.Count < RecordTable.MaxCount;
            }

            _recordSetWrapperList?.ForEach(item => // update/'repair' entries that have changed as the suspend may have caused a false condition state
            {
                item.UpdateCanExecuteFlag(ParametersWritable);
            });

            _recordSetWrapperList?.ForEach(item => // update/'repair' entries that have changed as the suspend may have caused a false condition state
            {
                item.UpdateCanAddTransitionFlag(item, EventArgs.Empty);
            });

            DeleteAllRelayCommand.InvalidateCanExecute();
        }

        protected override void SuspendAsync()
        {
            // Assigning null unhooks the old table through the setter; the rebuild it triggers
            // then disposes the wrappers and keeps only the add row, unless a data model change is
            // in progress.
            RecordTable = null;
        }

        protected override void OnlineStateChanged(bool onlineState)
        {
        }

        protected override void DeregisterMessenger()
        {
            // Undoes RegisterMessenger in reverse order: this handler goes before the base
            // deregisters.
            Messenger?.Deregister<BoolMessageArgs>(MessageTypeDefines.IsDataModelChangingChanged, IsDataModelChangingChangedMethod);
            base.DeregisterMessenger();
        }

        protected override void RegisterMessenger()
        {
            base.RegisterMessenger();
            // Runs after the base registers; InitRecordSetContext does nothing while Messenger or
            // LogicRequestDelegate is null.
            InitRecordSetContext();

            Messenger?.Register<BoolMessageArgs>(MessageTypeDefines.IsDataModelChangingChanged, IsDataModelChangingChangedMethod, nameof(RegisterMessenger));
        }


        protected override void ConfigurationIsValidChanged()
        {
            base.ConfigurationIsValidChanged();
            UpdateConfigurationIsValidState();
        }

        private void IsDataModelChangingChangedMethod(BoolMessageArgs boolMessageArgs)
        {
            // Rebuilds skipped during the change are caught up once it ends; a true value only
            // refreshes IsDataModelChanging.
            if (!boolMessageArgs.Value) {
                OnRecordTableRecordSetListChanged(this, EventArgs.Empty);
            }

            OnPropertyChanged(nameof(IsDataModelChanging));
        }

        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        private void InitRecordSetContext()
        {
            // Without both dependencies the existing collection and table are left as they are.
            if (LogicRequestDelegate == null || Messenger == null) {
                return;
            }

            ObservableCollection<object> tmpCollection = new ObservableCollection<object>();

            // Create a new RecordTableAddRowData object. This will be part of the ObserableCollection<object> RecordTableObservableCollection
            // and is the UI element to create new RecordSets.
            RtAddRowDataElement = new RecordTableAddRowData(LogicRequestDelegate?.Invoke(), Messenger, TranslationContainer);
            tmpCollection.Add(RtAddRowDataElement);
            // The collection is set before the table, so the rebuild started by the RecordTable
            // setter finds the add row and keeps it.
            RecordTableObservableCollection = tmpCollection;
            RecordTable = LogicRequestDelegate?.Invoke()?.RecordTable;
        }

        public IRecordTable RecordTable
        {
            get => _recordTable;
            set
            {
                // Unhooking before replacing prevents a double subscription when the same table is
                // assigned again, and stops a dropped table from triggering rebuilds.
                CleanupRecordSets();
                _recordTable = value;
                InitRecordSets();
                // The rebuild runs on every assignment, including null.
                OnRecordTableRecordSetListChanged(this, EventArgs.Empty);
            }
        }

        private void CleanupRecordSets()
        {
            if (RecordTable == null) {
                return;
            }

            RecordTable.RecordSetListChanged -= OnRecordTableRecordSetListChanged;
        }

        private void InitRecordSets()
        {
            if (RecordTable == null) {
                return;
            }

            RecordTable.RecordSetListChanged += OnRecordTableRecordSetListChanged;
        }

        private void OnRecordTableRecordSetListChanged(object sender, EventArgs eventArgs)
        {
            // While the data model changes the page keeps its previous state;
            // IsDataModelChangingChangedMethod reruns this when the change ends.
            if (IsDataModelChanging) {
                return;
            }

            // Checks run in order: inconsistent record sets, then inconsistent transitions, then
            // any error type other than None or MissingDependencyLogic on either table, each with
            // its own message; MissingDependencyLogic alone leaves the page valid and disables the
            // table through RecordTableEnabled instead.
            if (RecordTable?.RecordTableErrorType == RecordTableErrorType.RecordSetsInconsistent) {
                SetPageValid(false, Translation.RecordTablePageViewModelPageDisabledText,
                    Translation.RecordTablePageViewModelInconsistentRecordSetText);
            } else if (LogicRequestDelegate?.Invoke()?.TransitionTable?.TransitionTableErrorType ==
                       TransitionTableErrorType.RecordTransitionsInconsistent) {
                SetPageValid(false, Translation.RecordTablePageViewModelPageDisabledText,
                    Translation.RecordTablePageViewModelInconsistentRecordTransitionText);
            } else if (!object.Equals(RecordTable?.RecordTableErrorType, RecordTableErrorType.None) &&
                       !object.Equals(RecordTable?.RecordTableErrorType, RecordTableErrorType.MissingDependencyLogic)
                       || !object.Equals(LogicRequestDelegate?.Invoke()?.TransitionTable?.TransitionTableErrorType,
                           TransitionTableErrorType.None) && !object.Equals(
                           LogicRequestDelegate?.Invoke()?.TransitionTable?.TransitionTableErrorType,
                           TransitionTableErrorType.MissingDependencyLogic)) {
                SetPageValid(false, Translation.RecordTablePageViewModelPageDisabledText,
                    Translation.RecordTablePageViewModelIncompatibleFirmwareText);
            } else {
                SetPageValid(true, null, null);
            }

            // The add row is only updated once InitRecordSetContext has created it.
            if (RtAddRowDataElement != null) {
                // Same rule as in UpdateConfigurationIsValidState, recomputed because the record
                // set count may have changed.
                RtAddRowDataElement.CanExecute = (RecordTable != null) && ParametersWritable && RecordTable.RecordSetList.Count < RecordTable.MaxCount;
            }
            // Copies every item except the old wrappers, which keeps the add row, into a fresh
            // collection; a null collection gives an empty start.
            ObservableCollection<object> tmpCollection = new ObservableCollection<object>((RecordTableObservableCollection ?? new ObservableCollection<object>()).Where(x => !(x is RecordSetWrapper)));

            // under/over doesn't matter here - as the list is modified to achieve correct user display.

            if (_recordSetWrapperList != null) {
                // Each rebuild creates new wrappers, so the old ones are disposed before the list
                // is dropped.
                foreach (RecordSetWrapper brs in _recordSetWrapperList) {
                    brs?.Dispose();
                }
            }

            _recordSetWrapperList = new List<RecordSetWrapper>();

            if (RecordTable?.RecordSetList != null) {
                foreach (IRecordSet rs in RecordTable?.RecordSetList) {
                    RecordSetWrapper rsc = new RecordSetWrapper(LogicRequestDelegate?.Invoke(), Messenger,
                        _recordSetWrapperList, rs, TranslationContainer);
                    _recordSetWrapperList.Add(rsc);
                    // Inserting before the last item keeps the add row at the end: with only the
                    // add row, Count 1 gives index 0; for the next wrapper, Count 2 gives index 1,
                    // after the first wrapper. On an empty start the index is clamped to 0.
                    tmpCollection.Insert(Math.Max(0, (tmpCollection.Count - 1)), rsc);
                }
            }

            // Going through the setter moves the CollectionChanged hook and rebuilds the sorted
            // view.
            RecordTableObservableCollection = tmpCollection;
            OnPropertyChanged(nameof(RecordTableObservableCollection));
            OnPropertyChanged(nameof(IsTableEmpty));
            OnPropertyChanged(nameof(RecordTableEnabled));

            _recordSetWrapperList?.ForEach(item => // update/'repair' entries that have changed as the suspend may have caused a false condition state
            {
                item.UpdateCanExecuteFlag(ParametersWritable);
            });

            _recordSetWrapperList?.ForEach(item => // update/'repair' entries that have changed as the suspend may have caused a false condition state
            {
                item.UpdateCanAddTransitionFlag(item, EventArgs.Empty);
            });

            // Delete-all availability depends on the new item count and on ParametersWritable.
            DeleteAllRelayCommand.InvalidateCanExecute();
        }

        private void RecordTableObservableCollectionOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            OnPropertyChanged(nameof(IsTableEmpty));
            OnPropertyChanged(nameof(RecordTableEnabled));
        }

        private void DeleteAll(object obj)
        {
            // The deletion itself happens in DeleteAllRecordSets, which the dialog calls with the
            // chosen button.
            Messenger.SendRequest(
                MessageTypeDefines.ShowMessageBoxDialog,
                new RequestMessageBoxMessageArgs(
                    Translation.RecordTablePageViewModelDeleteAllRecordSetsText,
                    Translation.RecordTablePageViewModelDeleteAllRecordSetsQuestionText,
                    memberName: "Delete all record sets request",
                    dialogIcon: DialogIcon.Question,
                    buttons: DialogButtons.YesNo,
                    action: DeleteAllRecordSets),
                nameof(DeleteAll));
        }

        private void DeleteAllRecordSets(DialogButton dialogButton)
        {
            if (dialogButton.Id == DialogButtonIdYes && _recordSetWrapperList != null) // Delete RecordSet
            {
                // Indexes count down and the field is read on each pass: if a removal raises
                // RecordSetListChanged at once, the rebuild replaces the list with a shorter one,
                // and counting down still reaches each remaining wrapper, e.g. three wrappers
                // visit 2, 1, 0.
                for (int i = _recordSetWrapperList.Count - 1; i >= 0; i--) {
                    RecordSetWrapper rsw = _recordSetWrapperList[i];
                    // Removal goes through the record table fetched from the logic, not through
                    // the RecordTable property.
                    LogicRequestDelegate?.Invoke()?.RecordTable?.RemoveRecordSet(rsw?.RecordSet);
                }
            }
        }

        private bool CanExecuteDelete()
        {
            // Enabled only with writable parameters and at least one record set beyond the add
            // row.
            return ParametersWritable && !IsTableEmpty;
        }
    }
}
