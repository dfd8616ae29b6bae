/*
 * Shows the watch list as a ListCollectionView of ValueSignalWrapper items built from the
 * watch-list manager's SelectedSignals, and offers commands to add (through a wizard), edit,
 * remove, apply, cancel, reset to defaults and reset zoom. Initialize, or ResumeAsync after
 * SuspendAsync, builds the view first and then the commands. SuspendAsync leaves edit mode and
 * nulls the view and every command except ResetZoomCommand. Entering edit mode snapshots
 * SelectedSignals so Cancel can write them back, while Delete, Apply and Drop push the current
 * wrapper order to the manager. A WatchListSignalsChanged message rebuilds the view and refreshes
 * all bindings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Zallevia.Commissioning.DataModel.Modules.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.WatchList;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.WatchList.DragAndDrop;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.WatchList.Wizards;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.Telemetry;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces.ParameterWrapperHandling;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using GongSolutions.Wpf.DragDrop;
// ReSharper disable SuggestVarOrType_SimpleTypes

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.WatchList
{
    /// <summary>
    ///  The viewmodel for the Watchlist control.
    /// </summary>
    public class WatchListControlViewModel : ViewModelBase, IDropTarget, INeedWatchListManager, INeedTelemetryProvider, INeedParameterWrapperManager, INeedDataModelManager, ISuspendableViewModel, INeedMessenger, INeedInitialization
    {
        #region Fields

        /// <summary>
        /// Null while suspended, before the first build, or when the manager or its SelectedSignals
        /// is unavailable, so each user of it checks for null.
        /// </summary>
        private ListCollectionView _valueSignalWrappers;
        private IWizard _wizard;

        private RelayCommand _addNewParameterCommand;
        private RelayCommand _enterEditModeCommand;
        private RelayCommand _deleteFromWatchCommand;
        private RelayCommand _applyCommand;
        private RelayCommand _cancelCommand;
        private RelayCommand _resetToDefaultCommand;

        /// <summary>
        /// Zoom percentage. 100 is the default and maps to a 12-point font through
        /// ComputeValueFontSize.
        /// </summary>
        private int _valueZoomFactor;
        private bool _isInEditMode;

        /// <summary>
        /// Copy of SelectedSignals taken on entering edit mode. Cancel writes it back. Apply leaves
        /// it in place, and the next SetEditMode overwrites it.
        /// </summary>
        private List<IValueSignal> _parameterAddressesEditModeBackup;

        private RelayCommand _resetZoomCommand;
        /// <summary>
        /// The delegate is invoked on every access, so the current manager is looked up each time.
        /// A null delegate or a null result turns the dependent step into a no-op.
        /// </summary>
        private Func<IWatchListManager> _watchListManager;
        private bool _isSuspended;
        private bool _isInitialized;
        private IMessenger _messenger;
        private bool _showHeaders;

        /// <summary>
        /// Constants
        /// </summary>
        private const string LiveParametersKey = "LiveParameters";

        #endregion Fields

        /// <summary>
        /// Commands and the view are not created here. They stay null until Initialize or
        /// ResumeAsync runs.
        /// </summary>
        public  WatchListControlViewModel()
        {
            ValueZoomFactor = 100;

            DropHandler = new WatchListItemDropHandler();
        }

        #region Properties

        private WatchListItemDropHandler DropHandler { get; }

        /// <inheritdoc />
        public Func<ITelemetryProvider> TelemetryProvider { get; set; }

        /// <inheritdoc />
        public Func<IDataModelManager> DataModelManager { get; set; }

        /// <inheritdoc />
        public Func<IParameterWrapperManager> ParameterWrapperManager { get; set; }

        /// <inheritdoc />
        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                // The handler is deregistered from the old messenger before it is registered on
                // the new one, so swapping messengers does not leave it subscribed to both.
                if (Equals(value, _messenger)) return;
                DeregisterMessenger(_messenger);
                _messenger = value;
                RegisterMessenger(_messenger);
                OnPropertyChanged();
            }
        }

        public ListCollectionView ValueSignalWrappers
        {
            get
            {
                return _valueSignalWrappers; 
            }
            private set
            {
                if (Equals(value, _valueSignalWrappers)) return;
                _valueSignalWrappers = value;
                OnPropertyChanged();
                // The item count can differ after a rebuild, so the maximum flag and the Add
                // command's CanExecute are refreshed together with the view.
                OnPropertyChanged(nameof(IsMaxAmountOfItemsReached));
                AddNewParameterCommand?.InvalidateCanExecuteAsync();
            }
        }

        /// <summary>
        /// Yields false when the manager delegate or the manager is null, which keeps adding
        /// enabled.
        /// </summary>
        public bool IsMaxAmountOfItemsReached => WatchListManager?.Invoke()?.IsMaxReached ?? default;

        /// <summary>
        /// Null when no manager is available.
        /// </summary>
        public IEnumerable<IAddress> BitFormatAddresses => WatchListManager?.Invoke()?.BitFormatValuesAddresses;

        public RelayCommand AddNewParameterCommand
        {
            get => _addNewParameterCommand;
            private set
            {
                if (Equals(value, _addNewParameterCommand)) return;
                _addNewParameterCommand = value;
                OnPropertyChanged(nameof(AddNewParameterCommand));
            }
        }

        public RelayCommand EnterEditModeCommand
        {
            get => _enterEditModeCommand;
            private set
            {
                if (Equals(value, _enterEditModeCommand)) return;
                _enterEditModeCommand = value;
                OnPropertyChanged(nameof(EnterEditModeCommand));
            }
        }

        public RelayCommand ResetToDefaultCommand
        {
            get => _resetToDefaultCommand;
            private set
            {
                if (Equals(value, _resetToDefaultCommand)) return;
                _resetToDefaultCommand = value;
                OnPropertyChanged(nameof(ResetToDefaultCommand));
            }
        }

        public RelayCommand DeleteFromWatchCommand
        {
            get => _deleteFromWatchCommand;
            private set
            {
                if (Equals(value, _deleteFromWatchCommand)) return;
                _deleteFromWatchCommand = value;
                OnPropertyChanged(nameof(DeleteFromWatchCommand));
            }
        }

        public RelayCommand ApplyCommand
        {
            get => _applyCommand;
            private set
            {
                if (Equals(value, _applyCommand)) return;
                _applyCommand = value;
                OnPropertyChanged(nameof(ApplyCommand));
            }
        }

        public RelayCommand CancelCommand
        {
            get => _cancelCommand;
            private set
            {
                if (Equals(value, _cancelCommand)) return;
                _cancelCommand = value;
                OnPropertyChanged(nameof(CancelCommand));
            }
        }

        public RelayCommand ResetZoomCommand
        {
            get => _resetZoomCommand;
            private set
            {
                if (Equals(value, _resetZoomCommand)) return;
                _resetZoomCommand = value;
                OnPropertyChanged(nameof(ResetZoomCommand));
            }
        }

        public IWizard Wizard
        {
            get => _wizard;
            private set
            {
                if (Equals(value, _wizard)) return;
                _wizard = value;
                OnPropertyChanged();
            }
        }

        public int ValueZoomFactor
        {
            get => _valueZoomFactor;
            set
            {
                if (_valueZoomFactor == value)
                {
                    return;
                }

                _valueZoomFactor = value;
                OnPropertyChanged();

                // also set the font size
                OnPropertyChanged(nameof(ValueFontSize));
            }
        }

        public int ValueFontSize => ComputeValueFontSize();

        public bool IsInEditMode
        {
            get => _isInEditMode;
            private set
            {
                if (_isInEditMode == value)
                {
                    return;
                }

                _isInEditMode = value;
                OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public Func<IWatchListManager> WatchListManager
        {
            get => _watchListManager;
            set
            {
                if (Equals(value, _watchListManager))
                {
                    return;
                }

                _watchListManager = value;
                OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public bool IsInitialized
        {
            get => _isInitialized;
            private set
            {
                if (value == _isInitialized)
                {
                    return;
                }

                _isInitialized = value;
                OnPropertyChanged();
            }
        }

        public bool IsSuspended
        {
            get => _isSuspended;
            private set
            {
                if (value == _isSuspended)
                {
                    return;
                }

                _isSuspended = value;
                OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public Task SuspendAsync()
        {
            // A repeated suspend does nothing.
            if (IsSuspended)
            {
                return Task.CompletedTask;
            }

            IsSuspended = true;

            // Leaves edit mode without restoring the backup, so edits already pushed to the
            // manager during editing, such as deletions, remain.
            ResetEditMode();
            // Bindings to the view and to these commands receive null while suspended.
            // ResetZoomCommand is not cleared.
            ValueSignalWrappers = default;
            AddNewParameterCommand = default;
            EnterEditModeCommand = default;
            ResetToDefaultCommand = default;
            DeleteFromWatchCommand = default;
            ApplyCommand = default;
            CancelCommand = default;

            return Task.CompletedTask;
        }

        /// <inheritdoc />
        public Task ResumeAsync()
        {
            // Resuming when not suspended does nothing.
            if (!IsSuspended)
            {
                return Task.CompletedTask;
            }

            IsSuspended = false;
            // The view is rebuilt before the commands exist, so the Add-command invalidation
            // inside the ValueSignalWrappers setter is skipped. InitCommands performs it at its
            // end instead.
            UpdateParameterWrappers();
            InitCommands();
            OnPropertyChanged(nameof(IsInEditMode));

            return Task.CompletedTask;
        }

        /// <summary>
        ///     Init the Watchlist commands
        /// </summary>
        private void InitCommands()
        {
            AddNewParameterCommand = new RelayCommand(x =>
            {
                // Setting Wizard to null first raises a change for removing the old wizard before
                // the new instance is assigned and shown.
                Wizard = null;
                Wizard = new WatchListWizard(WatchListManager?.Invoke(), TelemetryProvider?.Invoke());
                Wizard.ShowWizard = true;

                TelemetryProvider?.Invoke()?.TrackEvent("Watchlist_AddParameter");
            },
            () => !IsMaxAmountOfItemsReached);

            EnterEditModeCommand = new RelayCommand(x =>
            {
                SetEditMode();

                EnterEditModeCommand?.InvalidateCanExecuteAsync();
                ResetToDefaultCommand?.InvalidateCanExecuteAsync();

                TelemetryProvider?.Invoke()?.TrackEvent("Watchlist_Edit");
            },
            () => !IsInEditMode);

            ResetToDefaultCommand = new RelayCommand(x =>
                {
                    // Neither rebuilds the view nor leaves edit mode here. Edit mode stays on and
                    // the backup is unchanged, so a later Cancel still restores the pre-edit
                    // signals.
                    WatchListManager?.Invoke()?.ResetWatchedParametersToDefault();

                    EnterEditModeCommand?.InvalidateCanExecuteAsync();
                    ResetToDefaultCommand?.InvalidateCanExecuteAsync();
                    OnPropertyChanged(nameof(IsInEditMode));

                    TelemetryProvider?.Invoke()?.TrackEvent("Watchlist_Reset");
                },
                () => IsInEditMode);

            DeleteFromWatchCommand = new RelayCommand(
                    o =>
                    {
                        // A non-wrapper parameter or a missing view makes the command do nothing.
                        if (ValueSignalWrappers == default)
                        {
                            return;
                        }

                        if (!(o is ValueSignalWrapper parameter))
                        {
                            return;
                        }

                        // Removes the item from the list behind the view. The remaining items, in
                        // the view's current display order, are then sent to the manager.
                        ValueSignalWrappers.Remove(parameter);

                        var valueSignals = ValueSignalWrappers.OfType<ValueSignalWrapper>().Select(x => x.Signal).ToList();

                        WatchListManager?.Invoke()?.UpdateWatchedSignals(valueSignals);

                        // Rebuilds the view so the remaining wrappers get consecutive indexes
                        // again, then refreshes the commands.
                        WatchListParametersChangedMethod(this, default);

                        TelemetryProvider?.Invoke()?.TrackEvent("Watchlist_Remove", new Dictionary<string, string>
                        {
                            {"Remove Parameter", parameter.AddressString}
                        });
                    },
                    () => true);

            ApplyCommand = new RelayCommand(
                o =>
                {
                    string toDebugString;

                    if (ValueSignalWrappers != default)
                    {
                        // Writes the view's display order, which may be grouped and sorted, as the
                        // manager's watched signals.
                        var valueSignals = ValueSignalWrappers.OfType<ValueSignalWrapper>().Select(x => x.Signal).ToList();

                        WatchListManager?.Invoke()?.UpdateWatchedSignals(valueSignals);

                        toDebugString = string.Join(", ", valueSignals.Select(wrapper => wrapper.ToString()));
                    }
                    else
                    {
                        // Telemetry records this text when no view exists, and nothing is sent to
                        // the manager.
                        toDebugString = "Internal error: ValueSignalWrappers is null.";
                    }

                    // Leaves edit mode without restoring, so what was just written is kept.
                    ResetEditMode();
                    OnPropertyChanged(nameof(IsInEditMode));

                    // box states are now disabled after writing parameters
                    AddNewParameterCommand?.InvalidateCanExecuteAsync();

                    EnterEditModeCommand?.InvalidateCanExecuteAsync();
                    DeleteFromWatchCommand?.InvalidateCanExecuteAsync();

                    TelemetryProvider?.Invoke()?.TrackEvent("Watchlist_Apply", new Dictionary<string, string>
                    {
                        {"Watchlist Parameters", toDebugString}
                    });
                },
                () => true);

            CancelCommand = new RelayCommand(
                x =>
                {
                    // Restoring writes the edit-mode snapshot back to the manager and rebuilds the
                    // view before edit mode is cleared.
                    ResetEditMode(true);
                    OnPropertyChanged(nameof(IsInEditMode));

                    // box states are now disabled after writing parameters
                    AddNewParameterCommand?.InvalidateCanExecuteAsync();

                    EnterEditModeCommand?.InvalidateCanExecuteAsync();
                    DeleteFromWatchCommand?.InvalidateCanExecuteAsync();

                    TelemetryProvider?.Invoke()?.TrackEvent("Watchlist_Cancel");
                },
                () => true);

            // Zoom 100 gives a font size of 12.
            ResetZoomCommand = new RelayCommand(x => { ValueZoomFactor = 100; }, () => true);

            //
            // Invalidate the `CanExecute` Status of all dependent Commands
            //

            AddNewParameterCommand?.InvalidateCanExecuteAsync();

            EnterEditModeCommand?.InvalidateCanExecuteAsync();

            DeleteFromWatchCommand?.InvalidateCanExecuteAsync();
        }

        /// <summary>
        /// Updates the ListCollectionView 
        /// </summary>
        private void UpdateParameterWrappers()
        {
            // Each selected signal is wrapped together with its data model's position from
            // DataModelManager, or -1 when that manager is unavailable. The whole list is null
            // when the watch-list manager or SelectedSignals is null.
            var valueSignals = WatchListManager?.Invoke()?.SelectedSignals?.Select(x => new ValueSignalWrapper(x, DataModelManager?.Invoke()?.IndexOf(x.DataModel) ?? -1)).ToList();

            if (valueSignals == default)
            {
                ValueSignalWrappers = default;
                return;
            }

            // Indexes first follow the manager's order. For example, three signals get 0, 1 and 2.
            var localIndex = 0;

            foreach (var valueSignalWrapper in valueSignals)
            {
                valueSignalWrapper.Index = localIndex++;
            }

            var collectionView = new ListCollectionView(valueSignals);

            if (ShowHeaders)
            {
                // Groups by Header and sorts by the wrappers themselves, since an empty property
                // path uses each item's own comparison.
                collectionView.GroupDescriptions.Add(new PropertyGroupDescription(nameof(ValueSignalWrapper.Header)));
                collectionView.SortDescriptions.Add(new SortDescription(string.Empty, ListSortDirection.Ascending));

                // Indexes are reassigned in the view's grouped and sorted enumeration order, so
                // Index matches the displayed position.
                var groupWiseIndex = 0;

                foreach (var item in collectionView)
                {
                    if (item is ValueSignalWrapper wrapper)
                    {
                        wrapper.Index = groupWiseIndex++;
                    }
                }
            }
            else
            {
                // Without headers the view keeps the manager's order through Index.
                collectionView.SortDescriptions.Add(new SortDescription(nameof(ValueSignalWrapper.Index), ListSortDirection.Ascending));
            }

            ValueSignalWrappers = collectionView;
        }

        public bool ShowHeaders
        {
            get => _showHeaders;
            set
            {
                if (value == _showHeaders)
                {
                    return;
                }

                _showHeaders = value;
                // Switching headers rebuilds the view with the other grouping and sorting.
                UpdateParameterWrappers();
                OnPropertyChanged();
            }
        }

        protected virtual void RegisterMessenger(IMessenger messenger)
        {
            // The same method reference is used in both Register and Deregister so the pair
            // matches.
            messenger?.Register<MessageArgs>(LogicModulesDataModelMessageTypeDefines.WatchListSignalsChanged, WatchListParametersChangedMethod);
        }

        protected virtual void DeregisterMessenger(IMessenger messenger)
        {
            messenger?.Deregister<MessageArgs>(LogicModulesDataModelMessageTypeDefines.WatchListSignalsChanged, WatchListParametersChangedMethod);
        }

        private void WatchListParametersChangedMethod(object sender, MessageArgs args)
        {
            // Every signal change rebuilds the view from the manager, discarding any unsaved index
            // changes.
            UpdateParameterWrappers();

            // box states are now disabled after writing parameters
            AddNewParameterCommand?.InvalidateCanExecuteAsync();

            EnterEditModeCommand?.InvalidateCanExecuteAsync();
            ResetToDefaultCommand?.InvalidateCanExecuteAsync();

            // An empty property name marks all properties as changed, so bindings also re-read
            // IsMaxAmountOfItemsReached and BitFormatAddresses.
            OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// Linear map from zoom 100..300 to font 12..36 using integer division, which truncates.
        /// Zoom 150 gives 50*24/200 = 6, so 18. Zoom 175 gives 9, so 21. Values are not clamped:
        /// zoom 50 gives 6 and zoom 0 gives 0.
        /// </summary>
        private int ComputeValueFontSize()
        {
            return ((ValueZoomFactor - 100) * (36 - 12) / (300 - 100)) + 12;
        }

        private void SetEditMode()
        {
            // starting the edit mode
            IsInEditMode = true;

            // enable applying backup in case of cancel
            _parameterAddressesEditModeBackup = WatchListManager?.Invoke()?.SelectedSignals?.ToList();
        }

        /// <summary>
        /// Leaves the edit mode, optionally restoring the backup.
        /// </summary>
        /// <param name="restore">Restore configurations</param>
        private void ResetEditMode(bool restore = false)
        {
            if (restore)
            {
                // Restore those infos again ...
                var backupSignals = _parameterAddressesEditModeBackup?.ToList();

                WatchListManager?.Invoke()?.UpdateWatchedSignals(backupSignals);

                // Rebuilds the view from the restored signals before edit mode is switched off.
                WatchListParametersChangedMethod(this, default);
            }

            IsInEditMode = false;
        }

        #endregion

        #region Drag and Drop
        /// <summary>
        /// On drag enter on target
        /// </summary>
        /// <param name="dropInfo"></param>
        public void DragEnter(IDropInfo dropInfo)
        {
        }

        /// <summary>
        /// On drag over on target
        /// </summary>
        /// <param name="dropInfo"></param>
        public void DragOver(IDropInfo dropInfo)
        {
            DropHandler?.DragOver(dropInfo);
        }

        /// <summary>
        /// On drop leaving from target
        /// </summary>
        /// <param name="dropInfo"></param>
        public void DragLeave(IDropInfo dropInfo)
        {
        }

        /// <summary>
        /// On drop over target
        /// </summary>
        /// <param name="dropInfo"></param>
        public void Drop(IDropInfo dropInfo)
        {
            // The drop handler acts on the drop first. Then, for a dragged wrapper, the indexes
            // are shifted to open the insert position.
            DropHandler?.Drop(dropInfo);

            if (dropInfo.Data is ValueSignalWrapper valueSignalWrapper)
            {
                UpdateIndex(dropInfo.InsertIndex, valueSignalWrapper);
            }

            // Sends the wrappers to the manager ordered by their own comparison. When no view
            // exists, null is passed.
            WatchListManager?.Invoke()?.UpdateWatchedSignals(ValueSignalWrappers?.OfType<ValueSignalWrapper>()
                .OrderBy(x => x)
                .Select(x => x.Signal));
        }

        /// <summary>
        /// Update the index properties accordingly
        /// </summary>
        /// <param name="newIndex">new index</param>
        /// <param name="valueSignalWrapper">current value signal wrapper</param>
        private void UpdateIndex(int newIndex, ValueSignalWrapper valueSignalWrapper)
        {
            // Recursive shift: whichever wrapper holds newIndex is first moved to newIndex+1,
            // which in turn moves its occupant, until no wrapper holds the target. Only then does
            // the dragged item take newIndex. Example with A=0, B=1, C=2 and C dropped at 0: A
            // moves to 1, B to 2, C briefly to 3, then C takes 0, giving C=0, A=1, B=2. Recursion
            // depth can reach the item count.
            if (valueSignalWrapper != default)
            {
                // Despite its name, this is the next higher slot that the current occupant is
                // pushed into.
                var oldIndex = newIndex + 1;

                var wrapper = ValueSignalWrappers?.OfType<ValueSignalWrapper>().FirstOrDefault(x => x.Index == newIndex);

                UpdateIndex(oldIndex, wrapper);

                valueSignalWrapper.Index = newIndex;
            }
        }
        #endregion
        #region InitializeDispose

        /// <inheritdoc />
        public void Initialize()
        {

            // Runs once. A later call after SuspendAsync still returns here, so ResumeAsync is the
            // way back.
            if (IsInitialized)
            {
                return;
            }

            // The view is built before the commands, matching ResumeAsync, and InitCommands then
            // refreshes CanExecute against that view.
            UpdateParameterWrappers();
            InitCommands();
            OnPropertyChanged(nameof(IsInEditMode));

            IsInitialized = true;
            IsSuspended = false;

        }

        #endregion

    }
}
