using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.WizardPages;

namespace Zallevia.Commissioning.Common.UI.WPF.PopupWizard
{
    // The wizards derived from it (signal selection, watch list, trace channel and profile wizards of the data model
    // modules, the trace views' wizards) set their steps, override Apply, Cancel and AfterCurrentWizardViewModelChanged and
    // move through the steps.

    /// <summary>
    /// A popup wizard that leads through its visible steps. A step that is done moves it on; Apply runs when all visible
    /// steps are valid and closes it, Close cancels it.
    /// </summary>
    public abstract class BaseWizard : ObservableBase, IWizard
    {
        private ObservableCollection<IWizardViewModel> _wizardViewModels = new ObservableCollection<IWizardViewModel>();
        private ObservableCollection<IWizardViewModel> _visibleWizardViewModels = new ObservableCollection<IWizardViewModel>();
        private IWizardViewModel _currentWizardViewModel;
        private bool _showWizard;
        private bool? _goForward;
        private bool _applySettingsBlocked;
        private bool _movedByStep;

        protected BaseWizard()
        {
            ApplyRelayCommand = new RelayCommand(_ => ApplyAndClose(), () => ApplyButtonEnabled);
            CloseRelayCommand = new RelayCommand(_ => CancelAndClose());
            GoToNextElementCommand = new RelayCommand(_ => GoToNextElement(), () => HasNextElement);
            GoToPreviousElementCommand = new RelayCommand(_ => GoToPreviousElement(), () => HasPreviousElement);
        }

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
                OnPropertyChanged(nameof(ShowWizard));
            }
        }

        public bool IsDebug => DebugConfiguration.DebugFeatureLevel == DebugFeatureLevel.Debug;

        public RelayCommand ApplyRelayCommand { get; }

        public RelayCommand CloseRelayCommand { get; }

        public RelayCommand GoToNextElementCommand { get; }

        public RelayCommand GoToPreviousElementCommand { get; }

        /// <summary>
        /// All steps of the wizard; setting them shows all of them and starts at the first.
        /// </summary>
        public ObservableCollection<IWizardViewModel> WizardViewModels
        {
            get => _wizardViewModels;
            protected set
            {
                foreach (var step in _wizardViewModels ?? new ObservableCollection<IWizardViewModel>())
                {
                    Detach(step);
                }

                _wizardViewModels = value ?? new ObservableCollection<IWizardViewModel>();
                foreach (var step in _wizardViewModels)
                {
                    Attach(step);
                }

                VisibleWizardViewModels = new ObservableCollection<IWizardViewModel>(_wizardViewModels.Where(x => x != null));
                OnPropertyChanged(nameof(WizardViewModels));
                CurrentWizardViewModel = VisibleWizardViewModels.FirstOrDefault();
            }
        }

        /// <summary>
        /// The steps the user goes through, in order (a wizard may add or remove steps while it runs).
        /// </summary>
        public ObservableCollection<IWizardViewModel> VisibleWizardViewModels
        {
            get => _visibleWizardViewModels;
            private set
            {
                if (_visibleWizardViewModels != null)
                {
                    _visibleWizardViewModels.CollectionChanged -= OnVisibleWizardViewModelsChanged;
                }

                _visibleWizardViewModels = value;
                _visibleWizardViewModels.CollectionChanged += OnVisibleWizardViewModelsChanged;
                OnPropertyChanged(nameof(VisibleWizardViewModels));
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

                OnPropertyChanged(nameof(CurrentWizardViewModel));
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
                OnPropertyChanged(nameof(GoForward));
            }
        }

        public bool HasPreviousElement => PreviousWizardViewModel != null;

        public bool HasNextElement => NextWizardViewModel != null;

        public bool ShowNextButton => HasNextElement && (CurrentWizardViewModel?.ShowNextButton ?? false);

        /// <summary>
        /// Apply is possible when every visible step is valid and nothing blocks it.
        /// </summary>
        public bool ApplyButtonEnabled => !ApplySettingsBlocked && VisibleWizardViewModels.Any() && VisibleWizardViewModels.All(x => x.IsValid);

        /// <summary>
        /// Blocks Apply (an input of the wizard itself is wrong).
        /// </summary>
        public bool ApplySettingsBlocked
        {
            get => _applySettingsBlocked;
            set
            {
                if (_applySettingsBlocked == value)
                {
                    return;
                }

                _applySettingsBlocked = value;
                OnPropertyChanged(nameof(ApplySettingsBlocked));
                OnPropertyChanged(nameof(ApplyButtonEnabled));
                ApplyRelayCommand.InvalidateCanExecuteAsync();
            }
        }

        /// <summary>
        /// Before the wizard is shown: every step back to its start, beginning at the first step (a step in edit keeps its
        /// values).
        /// </summary>
        public virtual void PrepareShow()
        {
            foreach (var step in VisibleWizardViewModels.Where(x => !x.IsInEdit))
            {
                step.ResetToInitialState();
            }

            GoForward = null;
            CurrentWizardViewModel = VisibleWizardViewModels.FirstOrDefault();
        }

        /// <summary>
        /// Goes to the given step; with resetModelView the step starts again as when first shown.
        /// </summary>
        public void GoToElement(IWizardViewModel wizardViewModel, bool resetModelView = false)
        {
            if (wizardViewModel == null || !VisibleWizardViewModels.Contains(wizardViewModel))
            {
                return;
            }

            if (resetModelView && !wizardViewModel.IsInEdit)
            {
                wizardViewModel.WasVisited = false;
            }

            var currentIndex = VisibleWizardViewModels.IndexOf(CurrentWizardViewModel);
            GoForward = VisibleWizardViewModels.IndexOf(wizardViewModel) >= currentIndex;
            CurrentWizardViewModel = wizardViewModel;
        }

        public void GoToLastElement()
        {
            GoToElement(VisibleWizardViewModels.LastOrDefault());
        }

        /// <summary>
        /// Tells the views that the steps or their state changed (navigation, validity).
        /// </summary>
        protected void InvokeWizardViewModelsChanged()
        {
            OnPropertyChanged(nameof(PreviousWizardViewModel));
            OnPropertyChanged(nameof(NextWizardViewModel));
            OnPropertyChanged(nameof(HasPreviousElement));
            OnPropertyChanged(nameof(HasNextElement));
            OnPropertyChanged(nameof(ShowNextButton));
            OnPropertyChanged(nameof(ApplyButtonEnabled));
            ApplyRelayCommand.InvalidateCanExecuteAsync();
            GoToNextElementCommand.InvalidateCanExecuteAsync();
            GoToPreviousElementCommand.InvalidateCanExecuteAsync();
        }

        protected abstract void Apply();

        protected virtual void Cancel()
        {
        }

        protected virtual void AfterCurrentWizardViewModelChanged()
        {
        }

        /// <summary>
        /// Runs right before Apply, while the wizard is still shown.
        /// </summary>
        protected virtual void PreApplyOnCloseWizard()
        {
        }

        protected override void DisposeManaged()
        {
            foreach (var step in _wizardViewModels)
            {
                Detach(step);
                step?.Dispose();
            }

            base.DisposeManaged();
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
            _movedByStep = false;
            (step as BaseWizardViewModel)?.StepDone();
            if (!_movedByStep && ReferenceEquals(step, CurrentWizardViewModel))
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

            PreApplyOnCloseWizard();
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

            step.GoToNextStep += OnStepGoToNextStep;
            step.IsValidChanged += OnStepStateChanged;
            step.ShowNextButtonChanged += OnStepStateChanged;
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
        }

        /// <summary>
        /// The current step is done: the wizard moves to the step after it.
        /// </summary>
        private void OnStepGoToNextStep(object sender, EventArgs e)
        {
            if (!ReferenceEquals(sender, CurrentWizardViewModel))
            {
                return;
            }

            _movedByStep = true;
            MoveToNext();
        }

        private void OnStepStateChanged(object sender, EventArgs e) => InvokeWizardViewModelsChanged();

        private void OnVisibleWizardViewModelsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (var added in e.NewItems?.OfType<IWizardViewModel>() ?? Enumerable.Empty<IWizardViewModel>())
            {
                if (!_wizardViewModels.Contains(added))
                {
                    Attach(added);
                }
            }

            InvokeWizardViewModelsChanged();
        }
    }
}
