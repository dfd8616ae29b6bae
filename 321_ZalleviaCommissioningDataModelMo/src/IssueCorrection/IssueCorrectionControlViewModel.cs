/*
 * Shows a checkable list of parameter issue corrections produced by an issue correction manager,
 * and sends the checked ones back to be applied. InitContent asks the IssueCorrectionManager
 * delegate for corrections and wraps each one. Assigning the wrapper collection subscribes to each
 * wrapper's check changes and rebuilds the ListCollectionView on the UI dispatcher. Those check
 * changes recompute the tri-state AreAllSelected and CheckedCount, while setting AreAllSelected
 * pushes a value down to every enabled wrapper. Update, Apply, SuspendAsync and ResumeAsync
 * dispose and rebuild content under one lock, and Initialize must run first because it creates the
 * commands that the IsInUpdate setter dereferences.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Data;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.DataModel.Interfaces.DataIssueHandler;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.IssueCorrection;
using Zallevia.Commissioning.DataModel.UI.WPF.ExternalSourceResolver;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.Parameter.ViewModels;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.UI.WPF.Controls;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.Interfaces;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.IssueCorrection
{
    public class IssueCorrectionControlViewModel : ViewModelBase, INeedDataIssueManagers, INeedIssueCorrectionManager, ISuspendableViewModel, INeedInitialization
    {
        /// <summary>
        /// Serializes Update, Apply, SuspendAsync and ResumeAsync, so content is never disposed and
        /// rebuilt by two of them at once.
        /// </summary>
        private readonly object _updateLock = new object();

        private bool? _areAllSelected;
        private int _checkedCount;
        private IEnumerable<ParameterIssueCorrectionWrapper?>? _parametersWithIssueWrappers;

        /// <summary>
        /// Each wrapper's check change calls back into the AreAllSelected setter, and this flag
        /// makes that call return early, so the bulk push is not overwritten halfway through the
        /// loop.
        /// </summary>
        private bool _isInAllSelectedListApply = false;

        /// <summary>
        /// Rejects overlapping Update and Apply runs and feeds both commands' CanExecute
        /// predicates.
        /// </summary>
        private bool _isInUpdate;

        private ListCollectionView? _itemsListCollectionView;
        public event EventHandler? Applied;

        private Func<IEnumerable<IDataIssueManager>?>? _dataIssueManagers;

        /// <summary>
        /// The delegate is invoked on every use, so the current manager is fetched each time
        /// content is generated or applied; a null delegate or a null result yields no content, and
        /// Apply then sends nothing.
        /// </summary>
        public Func<IIssueCorrectionManager?>? IssueCorrectionManager { get; set; }

        private bool _isSuspended;

        private bool _isInitialized;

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
                OnPropertyChanged(nameof(IsSuspended));
            }
        }

        private RelayCommand? _updateCommand;

        private RelayCommand? _applyCommand;

        public RelayCommand? ApplyCommand
        {
            get => _applyCommand;
            private set
            {
                if (Equals(value, _applyCommand))
                {
                    return;
                }

                _applyCommand = value;
                OnPropertyChanged(nameof(ApplyCommand));
            }
        }

        public RelayCommand? UpdateCommand
        {
            get => _updateCommand;
            private set
            {
                if (Equals(value, _updateCommand))
                {
                    return;
                }

                _updateCommand = value;
                OnPropertyChanged(nameof(UpdateCommand));
            }
        }

        public ListCollectionView? ItemsListCollectionView
        {
            get => _itemsListCollectionView;
            private set
            {
                if (_itemsListCollectionView == value)
                {
                    return;
                }
                _itemsListCollectionView = value;
                OnPropertyChanged(nameof(ItemsListCollectionView));
                // ParametersWithIssueCount is read from the view, so it has to be announced again
                // whenever the view is replaced.
                OnPropertyChanged(nameof(ParametersWithIssueCount));
            }
        }

        private IEnumerable<ParameterIssueCorrectionWrapper?>? ParametersWithIssueWrappers
        {
            get => _parametersWithIssueWrappers;
            set
            {
                if (Equals(_parametersWithIssueWrappers, value))
                {
                    return;
                }

                // Unsubscribing from the old wrappers first stops them from calling back into this
                // view model after they have been replaced or disposed.
                if (_parametersWithIssueWrappers != null)
                {
                    foreach (var parametersWithIssueWrapper in _parametersWithIssueWrappers)
                    {
                        if (parametersWithIssueWrapper != null)
                        {
                            parametersWithIssueWrapper.IsCheckedChanged -= ParameterIssueCorrectionWrapperOnIsCheckedChanged;
                        }
                    }
                }

                _parametersWithIssueWrappers = value;

                if (_parametersWithIssueWrappers != null)
                {
                    foreach (var parametersWithIssueWrapper in _parametersWithIssueWrappers)
                    {
                        if (parametersWithIssueWrapper != null)
                        {
                            parametersWithIssueWrapper.IsCheckedChanged += ParameterIssueCorrectionWrapperOnIsCheckedChanged;
                        }
                    }
                }

                // The view is built over this copied list, so a view that is created later on the
                // dispatcher still sees the items as they were at assignment.
                var list = _parametersWithIssueWrappers?.ToList() ?? new();

                var dispatcher = System.Windows.Application.Current?.Dispatcher;
                // A ListCollectionView is a dispatcher-bound object, so when this runs on a worker
                // task (Update or ResumeAsync callers) its creation is posted to the UI thread
                // instead.
                if (dispatcher != null && !dispatcher.CheckAccess())
                {
                    var wrappers = _parametersWithIssueWrappers;
                    dispatcher.BeginInvoke(new Action(() =>
                    {
                        // If another collection was assigned before the posted action runs, this
                        // stale list is dropped and the newest assignment wins.
                        if (ReferenceEquals(_parametersWithIssueWrappers, wrappers))
                        {
                            ItemsListCollectionView = new ListCollectionView(list);
                        }
                    }));
                }
                else
                {
                    ItemsListCollectionView = new ListCollectionView(list);
                }
                OnPropertyChanged(nameof(ParametersWithIssueWrappers));
            }
        }

        public bool? AreAllSelected
        {
            get => _areAllSelected;
            set
            {
                if (_isInAllSelectedListApply)
                {
                    return;
                }

                _areAllSelected = value;
                // Null is the mixed state set by the check handler and is only stored; true or
                // false is pushed to every wrapper.
                if (value != null)
                {
                    // Each wrapper change below still reaches the check handler, which updates
                    // CheckedCount once per wrapper while its AreAllSelected write is ignored.
                    _isInAllSelectedListApply = true;
                    if (ParametersWithIssueWrappers != null)
                    {
                        foreach (var parameterIssueCorrectionWrapper in ParametersWithIssueWrappers)
                        {
                            if (parameterIssueCorrectionWrapper != null)
                            {
                                // Disabled wrappers end up unchecked even when selecting all; for
                                // example, true over [enabled, disabled] gives [checked,
                                // unchecked].
                                parameterIssueCorrectionWrapper.IsChecked = !parameterIssueCorrectionWrapper.IsDisabled && value.Value;
                            }
                        }
                    }

                    _isInAllSelectedListApply = false;
                }

                OnPropertyChanged(nameof(AreAllSelected));
            }
        }

        public int CheckedCount
        {
            get => _checkedCount;
            private set
            {
                // There is no equality check, so every recount raises a change notification, even
                // when the number is the same.
                _checkedCount = value;
                OnPropertyChanged(nameof(CheckedCount));
            }
        }

        public int ParametersWithIssueCount
        {
            get
            {
                return ItemsListCollectionView?.Count ?? 0;
            }
        }

        public Func<IEnumerable<IDataIssueManager>?>? DataIssueManagers
        {
            get => _dataIssueManagers;
            set
            {
                _dataIssueManagers = value;
                OnPropertyChanged(nameof(DataIssueManagers));
            }
        }

        public bool IsInUpdate
        {
            get => _isInUpdate;
            private set
            {
                if (value == _isInUpdate)
                {
                    return;
                }

                _isInUpdate = value;
                // Both commands are created in Initialize, so changing this flag before Initialize
                // would dereference null.
                ApplyCommand!.InvalidateCanExecuteAsync();
                UpdateCommand!.InvalidateCanExecuteAsync();
                OnPropertyChanged(nameof(IsInUpdate));
            }
        }

        private void Update(object? obj)
        {
            if (IsInUpdate)
            {
                return;
            }

            // Set synchronously before the task starts, so a second request is rejected at once
            // and both commands are disabled.
            IsInUpdate = true;

            Task.Run(() =>
            {
                lock (_updateLock)
                {
                    try
                    {
                        // The old wrappers are disposed first; InitContent then reassigns the
                        // collection, which unsubscribes from them.
                        DisposeContent();
                        InitContent();
                    }
                    finally
                    {
                        // Reset in finally, so a failure while generating corrections does not
                        // leave both commands disabled.
                        IsInUpdate = false;
                    }
                }
            }
            );
        }

        protected virtual void Apply(object? obj)
        {
            if (IsInUpdate)
            {
                return;
            }

            IsInUpdate = true;

            Task.Run(() =>
            {
                lock (_updateLock)
                {
                    try
                    {
                        if (ParametersWithIssueWrappers != null)
                        {
                            // Only checked wrappers are sent, and disabled wrappers cannot be
                            // checked, so their corrections are never applied.
                            var checkedIssues = ParametersWithIssueWrappers?.Where(x => x.IsChecked).Select(x => x.IssueCorrection).ToList();
                            IssueCorrectionManager?.Invoke()?.ApplyIssueCorrections(checkedIssues);
                        }
                    }
                    finally
                    {
                        IsInUpdate = false;
                    }
                }

                // Raised on the worker thread after the lock is released, even when nothing was
                // sent because the list or the manager was null.
                Applied?.Invoke(this, EventArgs.Empty);
            }
            );
        }

        /// <summary>
        /// Releases every wrapper and the view; all the work runs synchronously under the lock, so
        /// an already completed task is returned.
        /// </summary>
        public Task SuspendAsync()
        {
            if (IsSuspended)
            {
                return Task.CompletedTask;
            }

            // Set before cleanup, so repeated calls return at once.
            IsSuspended = true;

            lock (_updateLock)
            {
                DisposeContent();
                ClearCollections();
            }
            return Task.CompletedTask;
        }

        private void ClearCollections()
        {
            ParametersWithIssueWrappers = null;
            ItemsListCollectionView = null;
        }

#pragma warning disable 8602
        /// <summary>
        /// Disposes the wrappers but leaves the collection assigned; callers either replace it
        /// through InitContent or null it through ClearCollections.
        /// </summary>
        private void DisposeContent()
        {
            if (ParametersWithIssueWrappers == null)
            {
                return;
            }
            foreach (var parametersWithIssueWrapper in ParametersWithIssueWrappers)
            {
                parametersWithIssueWrapper.Dispose();
            }
        }
#pragma warning restore 8602

        public Task ResumeAsync()
        {
            if (!IsSuspended)
            {
                return Task.CompletedTask;
            }

            // Corrections are generated fresh from the manager, and IsSuspended is cleared only
            // after the new content is in place.
            lock (_updateLock)
            {
                DisposeContent();
                InitContent();
            }

            IsSuspended = false;
            return Task.CompletedTask;
        }

        private void InitContent()
        {
            var issues = IssueCorrectionManager?.Invoke()?.GenerateIssueCorrections();
            if (issues != null)
            {
                ParametersWithIssueWrappers = new ObservableCollection<ParameterIssueCorrectionWrapper>(issues.Select(x => new ParameterIssueCorrectionWrapper(x) { IsChecked = x.PreSelected }));
            }
            else
            {
                ParametersWithIssueWrappers = null;
            }

            // The wrappers were checked before anyone subscribed to them, so the tri-state and the
            // count are computed once here for the new set; for example, with no corrections at
            // all the collection is null, which gives AreAllSelected true and CheckedCount 0.
            ParameterIssueCorrectionWrapperOnIsCheckedChanged(this, EventArgs.Empty);
        }

        private void ParameterIssueCorrectionWrapperOnIsCheckedChanged(object? sender, EventArgs e)
        {
            // Disabled wrappers are ignored by both tests. For example, [checked, disabled,
            // unchecked] gives null, and an empty collection satisfies the first All and gives
            // true.
            if (ParametersWithIssueWrappers == null || ParametersWithIssueWrappers.All(x => x.IsDisabled || x.IsChecked))
            {
                AreAllSelected = true;
                
            }
            else if (ParametersWithIssueWrappers != null && ParametersWithIssueWrappers.All(x => x.IsDisabled || !x.IsChecked))
            {
                AreAllSelected = false;
            }
            else
            {
                AreAllSelected = null;
            }

            var count = ParametersWithIssueWrappers?.Count(x => x.IsChecked) ?? 0;
            CheckedCount = count;
        }

        public void Initialize()
        {
            if (IsInitialized)
            {
                return;
            }
            InitContent();

            // Apply is enabled only while idle and when at least one wrapper exists;
            // InvalidateCanExecuteAsync in the IsInUpdate setter refreshes both predicates.
            ApplyCommand = new RelayCommand(Apply, () => !IsInUpdate && ParametersWithIssueWrappers?.Any() == true);
            UpdateCommand = new RelayCommand(Update, () => !IsInUpdate);
            // InitContent runs before the commands exist, which works because it never touches
            // IsInUpdate.
            IsInitialized = true;
            IsSuspended = false;
        }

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
                OnPropertyChanged(nameof(IsInitialized));
            }
        }

        /// <summary>
        /// These header settings are only stored and raised for binding; nothing in this class
        /// reads them.
        /// </summary>
        private bool _showHeaders;
        private bool _headersExpandedOnCreate;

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
                OnPropertyChanged(nameof(ShowHeaders));
            }
        }

        public bool HeadersExpandedOnCreate
        {
            get => _headersExpandedOnCreate;
            set
            {
                if (value == _headersExpandedOnCreate)
                {
                    return;
                }
                _headersExpandedOnCreate = value;
                OnPropertyChanged(nameof(HeadersExpandedOnCreate));
            }
        }
    }
}
