/*
 * Backs the wizard step that lists signals. It holds the current group's signal wrappers, the id
 * and name filter view models, the search text and the selection, and reports validity to the
 * wizard base. Setting SignalWrappers starts a background reload that resets and reconfigures the
 * id filter for the new list, and an auto-reset event makes overlapping reloads run one at a time.
 * In single mode SelectedSignal drives validity and advances the wizard; in extended mode
 * SelectedSignals drives validity. A double-click command raises OnDoubleClick, which the owning
 * wizard uses to apply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Input;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.WizardPages;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using Zallevia.ProductDefinition.UI.WPF.Controls.FilterControls.ViewModels;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.Wizards.SignalSelectionWizard.WizardPages
{
    public class WizardSelectSignalViewModel : BaseWizardViewModel, ISupportsDoubleClick
    {
        /// <summary>
        /// The event starts signaled so the first reload proceeds at once, and each later reload
        /// waits until the previous one releases it.
        /// </summary>
        private readonly AutoResetEvent _loadingLock = new AutoResetEvent(true);
        private IReadOnlyCollection<SignalWrapper> _signalWrappers;
        private IdFilterViewModel _idFilterViewModel;
        private bool _isLoading;
        /// <summary>
        /// Holds the value of SelectedSignal before its latest assignment, compared in
        /// ShallExecuteNextItemAction.
        /// </summary>
        private ISignal _lastSelectedSignal;
        private NameFilterViewModel _nameFilterViewModel;
        private string _searchText;
        private ISignal _selectedSignal;
        private IEnumerable<ISignal> _selectedSignals;
        private SelectionMode _selectionMode;
        private bool _showHeaders;
        private bool _allowSafetySignals;

        /// <summary>
        /// Gets a value indicating whether the user can select safety signals or not.
        /// </summary>
        public bool AllowSafetySignals
        {
            get => _allowSafetySignals;
            set
            {
                if (value == _allowSafetySignals)
                {
                    return;
                }

                _allowSafetySignals = value;
                OnPropertyChanged(nameof(AllowSafetySignals));
            }
        }

        public SelectionMode SelectionMode
        {
            get => _selectionMode;
            set
            {
                if (value == _selectionMode)
                {
                    return;
                }

                _selectionMode = value;
                OnPropertyChanged(nameof(SelectionMode));
            }
        }

        public NameFilterViewModel NameFilterViewModel
        {
            get => _nameFilterViewModel;
            set
            {
                if (value == _nameFilterViewModel)
                {
                    return;
                }

                _nameFilterViewModel = value;
                OnPropertyChanged(nameof(NameFilterViewModel));
            }
        }

        public IdFilterViewModel IdFilterViewModel
        {
            get => _idFilterViewModel;
            set
            {
                if (value == _idFilterViewModel)
                {
                    return;
                }

                _idFilterViewModel = value;
                OnPropertyChanged(nameof(IdFilterViewModel));
            }
        }

        public IReadOnlyCollection<SignalWrapper> SignalWrappers
        {
            get => _signalWrappers;
            set
            {
                if (Equals(value, _signalWrappers))
                {
                    return;
                }

                _signalWrappers = value;
                // The reload is started without awaiting, so the change notification below fires
                // before the filter is reconfigured.
                LoadAsync();

                OnPropertyChanged(nameof(SignalWrappers));
            }
        }

        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                if (value == _isLoading)
                {
                    return;
                }

                _isLoading = value;
                OnPropertyChanged(nameof(IsLoading));
            }
        }

        public string SearchText
        {
            get => _searchText;
            set
            {
                if (value == _searchText)
                {
                    return;
                }

                _searchText = value;
                OnPropertyChanged(nameof(SearchText));
            }
        }

        public ISignal SelectedSignal
        {
            get => _selectedSignal;
            set
            {
                // The previous value is recorded even when the new one is equal; selecting A and
                // then A again leaves both fields at A, so ShallExecuteNextItemAction returns
                // false.
                _lastSelectedSignal = _selectedSignal;
                if (Equals(_selectedSignal, value))
                {
                    return;
                }

                _selectedSignal = value;
                // In single mode any non-null signal makes the step valid, and each real change
                // prepares the next step.
                IsValid = _selectedSignal != null;
                PrepareNextStep();
                OnPropertyChanged(nameof(SelectedSignal));
            }
        }

        public IEnumerable<ISignal> SelectedSignals
        {
            get => _selectedSignals;
            set
            {
                if (value == _selectedSignals)
                {
                    return;
                }

                // A new sequence holding the same elements in the same order counts as unchanged,
                // but order matters: [A,B] after [B,A] is a change.
                if (value != null && _selectedSignals != null && value.SequenceEqual(_selectedSignals))
                {
                    return;
                }

                _selectedSignals = value;

                // In single mode validity stays with SelectedSignal, so updates to the
                // multi-selection cannot override it.
                if (SelectionMode != SelectionMode.Single)
                {
                    IsValid = _selectedSignals?.Any() ?? false;
                }

                OnPropertyChanged(nameof(SelectedSignals));
            }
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
                OnPropertyChanged(nameof(ShowHeaders));
            }
        }

        public ICommand DoubleClickCommand { get; }

        private void LoadAsync()
        {
            Task.Run(() =>
            {
                // IsLoading is set before waiting, so the step shows busy while a reload is queued
                // behind an earlier one.
                IsLoading = true;
                _loadingLock.WaitOne();
                try
                {
                    IdFilterViewModel.ResetFilter();

                    IdFilterViewModel.ConfigureFilterSetup(SignalWrappers);

                    // A separate task releases the lock and clears IsLoading after a short delay,
                    // so the next queued reload starts no sooner than about 10 ms after this one
                    // configured the filter.
                    Task.Run(async () =>
                    {
                        await Task.Delay(10).ConfigureAwait(false);
                        _loadingLock.Set();
                        IsLoading = false;
                    });
                }
                catch (Exception)
                {
                    _loadingLock.Set();
                    var dispatcher = Common.UI.WPF.ApplicationDispatcher.Current;
                    dispatcher?.InvokeAsync(() =>
                    {
                        IsLoading = false;
                    });
                }
            });
        }

        public WizardSelectSignalViewModel()
        {
            DoubleClickCommand = new RelayCommand(
                d =>
                {
                    // The event is raised with a null sender, so handlers get no reference to this
                    // step.
                    OnDoubleClick?.Invoke(null, EventArgs.Empty);
                });

            IdFilterViewModel = new IdFilterViewModel();
            NameFilterViewModel = new NameFilterViewModel();
        }

        public event EventHandler OnDoubleClick;

        protected override bool ShallExecuteNextItemAction()
        {
            // Returns true only when the latest assignment to SelectedSignal changed the value.
            return !Equals(_lastSelectedSignal, _selectedSignal);
        }

        protected override void StepDoneTriggered()
        {
            base.StepDoneTriggered();

            // Finishing the step moves the wizard on to the next step.
            InvokeGoToNextStep();
        }

        protected override void DisposeManaged()
        {
            _loadingLock?.Dispose();
        }

        protected override void Reset()
        {
            // Clearing through the setter makes the step invalid and raises notifications; the
            // previous value is then cleared so the next selection counts as a change.
            SelectedSignal = null;
            _lastSelectedSignal = null;
        }
    }
}
