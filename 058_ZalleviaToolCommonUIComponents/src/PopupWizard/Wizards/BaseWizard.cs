// The wizards derived from it (the drives UI's wizards of 067 through DrivesBaseWizard, the drive configurator's popup
// wizards of 063) set their steps, show or hide steps in VisibleWizardViewModels, jump to steps, block applying and
// override Apply and AfterCurrentWizardViewModelChanged.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.CommonUIComponents.PopupWizard.WizardPages;

namespace Zallevia.Tool.CommonUIComponents.PopupWizard.Wizards
{
    /// <summary>
    /// A popup wizard: its steps, the visible ones among them, the current step and the navigation between them;
    /// applying runs <see cref="Apply"/> and closes the wizard when every visible step is valid.
    /// </summary>
    public abstract class BaseWizard : IWizard, IDisposable
    {
        private ObservableCollection<IWizardViewModel> _wizardViewModels = new ObservableCollection<IWizardViewModel>();
        private ObservableCollection<IWizardViewModel> _visibleWizardViewModels;
        private IWizardViewModel _currentWizardViewModel;
        private bool _showWizard;
        private bool? _goForward;
        private bool _applySettingsBlocked;
        private bool _applyCommandAllowed;

        protected BaseWizard()
        {
            VisibleWizardViewModels = new ObservableCollection<IWizardViewModel>();
            ApplyRelayCommand = new RelayCommand(_ => ApplyAndClose(), () => ApplyButtonEnabled);
            CloseRelayCommand = new RelayCommand(_ => CancelAndClose());
            GoToNextElementCommand = new RelayCommand(_ => GoToNextElement(), () => HasNextElement);
            GoToPreviousElementCommand = new RelayCommand(_ => GoToPreviousElement(), () => HasPreviousElement);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public bool ShowWizard
        {
            get => _showWizard;
            set
            {
                if (_showWizard == value)
                {
                    return;
                }

                if (value)
                {
                    PrepareShow();
                }

                _showWizard = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Debug information is shown on the steps in debug builds only.
        /// </summary>
        public bool DebugFlagActive
        {
            get
            {
#if DEBUG
                return true;
#else
                return false;
#endif
            }
        }

        public RelayCommand ApplyRelayCommand { get; }

        public RelayCommand CloseRelayCommand { get; protected set; }

        public RelayCommand GoToNextElementCommand { get; }

        public RelayCommand GoToPreviousElementCommand { get; }

        /// <summary>
        /// All steps; setting them shows all of them and starts at the first.
        /// </summary>
        public ObservableCollection<IWizardViewModel> WizardViewModels
        {
            get => _wizardViewModels;
            protected set
            {
                foreach (var step in _wizardViewModels)
                {
                    Detach(step);
                }

                _wizardViewModels = value ?? new ObservableCollection<IWizardViewModel>();
                VisibleWizardViewModels = new ObservableCollection<IWizardViewModel>(_wizardViewModels.Where(x => x != null));
                OnPropertyChanged();
                CurrentWizardViewModel = VisibleWizardViewModels.FirstOrDefault();
            }
        }

        /// <summary>
        /// The steps the user goes through; wizards insert and remove steps as the choices require.
        /// </summary>
        public ObservableCollection<IWizardViewModel> VisibleWizardViewModels
        {
            get => _visibleWizardViewModels;
            private set
            {
                if (_visibleWizardViewModels != null)
                {
                    _visibleWizardViewModels.CollectionChanged -= OnVisibleWizardViewModelsChanged;
                    foreach (var step in _visibleWizardViewModels)
                    {
                        Detach(step);
                    }
                }

                _visibleWizardViewModels = value;
                foreach (var step in _visibleWizardViewModels)
                {
                    Attach(step);
                }

                _visibleWizardViewModels.CollectionChanged += OnVisibleWizardViewModelsChanged;
                OnPropertyChanged();
            }
        }

        public IWizardViewModel CurrentWizardViewModel
        {
            get => _currentWizardViewModel;
            private set
            {
                if (ReferenceEquals(_currentWizardViewModel, value))
                {
                    return;
                }

                if (_currentWizardViewModel != null)
                {
                    _currentWizardViewModel.IsActiveStep = false;
                }

                _currentWizardViewModel = value;
                if (_currentWizardViewModel != null)
                {
                    _currentWizardViewModel.IsActiveStep = true;
                }

                OnPropertyChanged();
                AfterCurrentWizardViewModelChanged();
                InvokeWizardViewModelsChanged();
            }
        }

        public IWizardViewModel PreviousWizardViewModel => StepAt(-1);

        public IWizardViewModel NextWizardViewModel => StepAt(1);

        public bool? GoForward
        {
            get => _goForward;
            private set
            {
                _goForward = value;
                OnPropertyChanged();
            }
        }

        public bool HasPreviousElement => PreviousWizardViewModel != null;

        public bool HasNextElement => NextWizardViewModel != null;

        public bool ShowNextButton => HasNextElement && (CurrentWizardViewModel?.ShowNextButton ?? false);

        /// <summary>
        /// Applying needs every visible step valid; on the last step, or when a jump allowed it, and while nothing blocks it.
        /// </summary>
        public bool ApplyButtonEnabled => !ApplySettingsBlocked
                                          && VisibleWizardViewModels.Any()
                                          && VisibleWizardViewModels.All(x => x.IsValid)
                                          && (!HasNextElement || _applyCommandAllowed || VisibleWizardViewModels.All(x => x.IsInEdit || x.WasVisited));

        /// <summary>
        /// Blocks applying while set (a wizard's own check failed).
        /// </summary>
        public bool ApplySettingsBlocked
        {
            get => _applySettingsBlocked;
            set
            {
                _applySettingsBlocked = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(ApplyButtonEnabled));
            }
        }

        /// <summary>
        /// Resets the steps that are not being edited and starts at the first visible step.
        /// </summary>
        public virtual void PrepareShow()
        {
            foreach (var step in VisibleWizardViewModels.Where(x => !x.IsInEdit).ToList())
            {
                step.ResetToInitialState();
            }

            _applyCommandAllowed = false;
            GoForward = null;
            CurrentWizardViewModel = VisibleWizardViewModels.FirstOrDefault();
        }

        /// <summary>
        /// Makes the step current; a step that is not being edited can be reset to be chosen again, and a jump can allow
        /// applying before the last step.
        /// </summary>
        public void GoToElement(IWizardViewModel wizardViewModel, bool resetModelView = false, bool applyCommandAllowed = false)
        {
            if (wizardViewModel == null || !VisibleWizardViewModels.Contains(wizardViewModel))
            {
                return;
            }

            if (resetModelView && !wizardViewModel.IsInEdit)
            {
                wizardViewModel.WasVisited = false;
            }

            _applyCommandAllowed = applyCommandAllowed;
            var currentIndex = VisibleWizardViewModels.IndexOf(CurrentWizardViewModel);
            GoForward = VisibleWizardViewModels.IndexOf(wizardViewModel) >= currentIndex;
            CurrentWizardViewModel = wizardViewModel;
            InvokeWizardViewModelsChanged();
        }

        public void GoToLastElement()
        {
            GoToElement(VisibleWizardViewModels.LastOrDefault());
        }

        public void GoToFirstElement()
        {
            GoToElement(VisibleWizardViewModels.FirstOrDefault());
        }

        protected void InvokeWizardViewModelsChanged()
        {
            OnPropertyChanged(nameof(PreviousWizardViewModel));
            OnPropertyChanged(nameof(NextWizardViewModel));
            OnPropertyChanged(nameof(HasPreviousElement));
            OnPropertyChanged(nameof(HasNextElement));
            OnPropertyChanged(nameof(ShowNextButton));
            OnPropertyChanged(nameof(ApplyButtonEnabled));
        }

        protected abstract void Apply();

        protected virtual void Cancel()
        {
        }

        protected virtual void AfterCurrentWizardViewModelChanged()
        {
        }

        public virtual void Dispose()
        {
            foreach (var step in _wizardViewModels.ToList())
            {
                Detach(step);
                step?.Dispose();
            }
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private IWizardViewModel StepAt(int offset)
        {
            var index = VisibleWizardViewModels.IndexOf(CurrentWizardViewModel);
            if (index < 0)
            {
                return null;
            }

            index += offset;
            return index >= 0 && index < VisibleWizardViewModels.Count ? VisibleWizardViewModels[index] : null;
        }

        private void GoToNextElement()
        {
            var step = CurrentWizardViewModel;
            (step as BaseWizardViewModel)?.StepDone();
            if (ReferenceEquals(step, CurrentWizardViewModel))
            {
                MoveToNext();
            }
        }

        private void GoToPreviousElement()
        {
            var previous = PreviousWizardViewModel;
            if (previous != null)
            {
                GoForward = false;
                CurrentWizardViewModel = previous;
            }
        }

        private void MoveToNext()
        {
            var next = NextWizardViewModel;
            if (next != null)
            {
                GoForward = true;
                CurrentWizardViewModel = next;
            }
        }

        private void ApplyAndClose()
        {
            if (!ApplyButtonEnabled)
            {
                return;
            }

            Apply();
            ShowWizard = false;
        }

        private void CancelAndClose()
        {
            Cancel();
            ShowWizard = false;
        }

        private void Attach(IWizardViewModel step)
        {
            if (step == null)
            {
                return;
            }

            Detach(step);
            step.GoToNextStep += OnStepGoToNextStep;
            step.IsValidChanged += OnStepStateChanged;
            step.ShowNextButtonChanged += OnStepStateChanged;
            step.WasVisitedChanged += OnStepStateChanged;
        }

        private void Detach(IWizardViewModel step)
        {
            if (step == null)
            {
                return;
            }

            step.GoToNextStep -= OnStepGoToNextStep;
            step.IsValidChanged -= OnStepStateChanged;
            step.ShowNextButtonChanged -= OnStepStateChanged;
            step.WasVisitedChanged -= OnStepStateChanged;
        }

        private void OnStepGoToNextStep(object sender, EventArgs e)
        {
            if (ReferenceEquals(sender, CurrentWizardViewModel))
            {
                MoveToNext();
            }
        }

        private void OnStepStateChanged(object sender, EventArgs e) => InvokeWizardViewModelsChanged();

        private void OnVisibleWizardViewModelsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (var removed in e.OldItems?.OfType<IWizardViewModel>() ?? Enumerable.Empty<IWizardViewModel>())
            {
                Detach(removed);
            }

            foreach (var added in e.NewItems?.OfType<IWizardViewModel>() ?? Enumerable.Empty<IWizardViewModel>())
            {
                Attach(added);
            }

            InvokeWizardViewModelsChanged();
        }
    }
}
