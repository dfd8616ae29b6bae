/*
 * A view model for a wizard step in which the user picks signals (tool parameters) from a list,
 * with ID, name and unit filters. Initialise must be called before ToolParameterWrappers is
 * assigned, because that setter starts LoadAsync, which rebuilds the unit filter from the new
 * list. In single selection mode, validity comes from SelectedToolParameter; in the other modes it
 * comes from SelectedToolParameters. ShallExecuteNextItemAction compares the previous selection
 * with the current one, and Reset clears both. A double click raises OnDoubleClick.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.CommonUIComponents.Interfaces;
using Zallevia.Tool.CommonUIComponents.PopupWizard.WizardPages;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Controls.ParameterListControl.ViewModels;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.Wizards.WizardPages
{
    /// <summary>
    /// Logik für WizardSelectSignalView.xaml
    /// </summary>
    public class WizardSelectSignalViewModel : DrivesBaseWizardViewModel, ISupportsDoubleClick
    {
        #region members

        private IMessenger _messenger;

        private List<SignalSelectToolParameterWrapper> _toolParameterWrappers;
        private UnitFilterViewModel _unitFilterViewModel;
        private NameFilterViewModel _nameFilterViewModel;
        private IdFilterViewModel _idFilterViewModel;
        private string _searchText;
        private Thread _loadingThread;
        /// <summary>
        /// This event starts signalled, so the first load passes WaitOne at once. Each later load
        /// waits until the previous load has set it again.
        /// </summary>
        private AutoResetEvent _loadingLock = new AutoResetEvent(true);
        private bool _isLoading;

        private IToolParameter _selectedToolParameter;
        private RelayCommand _internalListChangedCommand;
        /// <summary>
        /// This holds the value SelectedToolParameter had before its last assignment, and
        /// ShallExecuteNextItemAction compares it with the current selection.
        /// </summary>
        private IToolParameter _lastSelectedToolParameter;

        private bool _showHeaders;
        private IComparer _customSortComparer;

        private SelectionMode _selectionMode;
        private IEnumerable<IToolParameter> _selectedToolParameters;


        #endregion members

        #region constructor

        public WizardSelectSignalViewModel()
        {
            DoubleClickCommand = new RelayCommand(a =>
            {
                // The event is raised with a null sender, so handlers must not depend on the
                // sender argument.
                OnDoubleClick?.Invoke(null, EventArgs.Empty);

            });
        }

        #endregion constructor

        #region ISupportsDoubleClick

        public event EventHandler OnDoubleClick;
        public ICommand DoubleClickCommand { get; }

        #endregion ISupportsDoubleClick

        #region methods

        public void Initialise(IMessenger messenger, Action<IWizardViewModel> prepareNextItemAction = null)
        {
            // The base initialisation runs first, and then the three filter view models are
            // created with their translated titles. Each call replaces any filters made by an
            // earlier call.
            base.Initialise(prepareNextItemAction);
            _messenger = messenger;
            IdFilterViewModel = new IdFilterViewModel()
            {
                Title = Translation.WizardSelectSignalViewModelIDFilterText,
            };
            NameFilterViewModel= new NameFilterViewModel()
            {
                Title = Translation.WizardSelectSignalViewModelNameFilterText,
            };
            UnitFilterViewModel = new UnitFilterViewModel()
            {
                Title = Translation.WizardSelectSignalViewModelUnitFilterText,
            };
        }

        #endregion methods


        #region [Binding Properties]

        #region ShowHeaders

        public SelectionMode SelectionMode
        {
            get => _selectionMode;
            set
            {
                _selectionMode = value;
                OnPropertyChanged("SelectionMode");
            }
        }

        public UnitFilterViewModel UnitFilterViewModel
        {
            get => _unitFilterViewModel;
            set
            {
                _unitFilterViewModel = value;
                OnPropertyChanged("UnitFilterViewModel");
            }
        }

        public NameFilterViewModel NameFilterViewModel
        {
            get => _nameFilterViewModel;
            set
            {
                _nameFilterViewModel = value;
                OnPropertyChanged("NameFilterViewModel");
            }
        }

        public IdFilterViewModel IdFilterViewModel
        {
            get => _idFilterViewModel;
            set
            {
                _idFilterViewModel = value;
                OnPropertyChanged("IdFilterViewModel");
            }
        }

        public List<SignalSelectToolParameterWrapper> ToolParameterWrappers
        {
            get => _toolParameterWrappers;
            set
            {
                _toolParameterWrappers = value;
                // Loading starts before the change is announced, so the unit filter is rebuilt in
                // the background while the view picks up the new list.
                LoadAsync();
                OnPropertyChanged("ToolParameterWrappers");
            }
        }

        public IEnumerable<IToolParameter> SelectedToolParameters
        {
            get => _selectedToolParameters;
            set
            {
                _selectedToolParameters = value;
                // In single selection mode, validity is left to the SelectedToolParameter setter.
                // In the other modes a null or empty selection makes the step invalid, and one or
                // more items makes it valid.
                if (SelectionMode != SelectionMode.Single)
                    IsValid = _selectedToolParameters?.Any() == true;
                OnPropertyChanged("SelectedToolParameters");
            }
        }

        private void LoadAsync()
        {
            Task.Run(() =>
            {
                IsLoading = true;
                // This blocks the task until the previous load has released the lock, so two
                // filter rebuilds never run at the same time.
                _loadingLock.WaitOne();
                try
                {
                    UnitFilterViewModel.ResetFilter();
                    UnitFilterViewModel.DetermineFilterUnits(ToolParameterWrappers);
                    // The lock is released from a separate task after a 10 ms delay. This gives
                    // the view time to fetch the rebuilt items before another load can reset the
                    // filter.
                    Task.Run(() =>
                    {
                        //to enable UI to fetch all elements required to rerender, the access in loading lock can be eased to avoid race conditions between sort and filter.
                        Task.Delay(10).Wait();
                        _loadingLock.Set();
                        IsLoading = false;
                    });
                }
                catch (ThreadAbortException)
                {
                    _loadingLock.Set();
                    ApplicationDispatcher.Current?.InvokeAsync((Action)(() =>
                    {
                        IsLoading = false;
                    }));
                    throw;
                }
                    
            });
        }

        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                _isLoading = value;
                OnPropertyChanged("IsLoading");
            }
        }

        public string SearchText
        {
            get => _searchText;
            set
            {
                _searchText = value;
                OnPropertyChanged("SearchText");
            }
        }

        public IToolParameter SelectedToolParameter
        {
            get => _selectedToolParameter;
            set
            {
                // The previous value is saved before the equality check. For example, selecting A
                // when the last value is null makes ShallExecuteNextItemAction true. Assigning A
                // again sets the last value to A and returns, so it then gives false.
                _lastSelectedToolParameter = _selectedToolParameter;
                if (_selectedToolParameter == value)
                {
                    return;
                }
                _selectedToolParameter = value;
                // Clearing the selection makes the step invalid. Any non-null parameter makes it
                // valid.
                IsValid = _selectedToolParameter != null;
                OnPropertyChanged("SelectedToolParameter");
            }
        }

        public bool ShowHeaders
        {
            get => _showHeaders;
            set
            {
                _showHeaders = value;
                OnPropertyChanged("ShowHeaders");
            }
        }

        public IComparer CustomSortComparer
        {
            get => _customSortComparer;
            set
            {
                _customSortComparer = value;
                OnPropertyChanged("CustomSortComparer");
            }
        }

        protected override bool ShallExecuteNextItemAction()
        {
            // This compares references: the next item action runs only when the latest assignment
            // changed the selected parameter.
            return _lastSelectedToolParameter != _selectedToolParameter;
        }

        protected override void StepDoneTriggered()
        {
            base.StepDoneTriggered();
            // After the base has handled the step-done signal, the wizard moves to the next step.
            InvokeGoToNextStep();
        }

        #endregion



        #endregion

        public override void Dispose()
        {

        }

        protected override void Reset()
        {
            // Setting null through the property also updates IsValid and notifies the view. The
            // last selection is cleared afterwards, because the setter has just stored the old
            // value there.
            SelectedToolParameter = null;
            _lastSelectedToolParameter = null;
        }
    }
}
