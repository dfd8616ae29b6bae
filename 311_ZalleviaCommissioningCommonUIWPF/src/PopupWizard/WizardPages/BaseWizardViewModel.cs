using System;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.Interfaces;

namespace Zallevia.Commissioning.Common.UI.WPF.PopupWizard.WizardPages
{
    // The base of the wizard steps (signal tree and signal list, lists, name and group, colour, factor steps of the data
    // model modules and the trace views).

    /// <summary>
    /// One step of a popup wizard. A step that is done asks the wizard to go on (<see cref="InvokeGoToNextStep"/>); the
    /// action given to <see cref="Initialize"/> then prepares what follows from this step's result, when that result
    /// changed (<see cref="ShallExecuteNextItemAction"/>).
    /// </summary>
    public abstract class BaseWizardViewModel : ObservableBase, IWizardViewModel
    {
        private Action<IWizardViewModel> _nextItemAction;
        private string _title;
        private string _description;
        private bool _isValid;
        private bool _showNextButton = true;
        private bool _isInEdit;
        private bool _wasVisited;
        private bool _isActiveStep;

        protected BaseWizardViewModel()
        {
            ForceNextRelayCommand = new RelayCommand(_ => StepDone());
        }

        public event EventHandler GoToNextStep;

        public event EventHandler IsValidChanged;

        public event EventHandler WasVisitedChanged;

        public event EventHandler ShowNextButtonChanged;

        public string Title
        {
            get => _title;
            set
            {
                if (_title == value)
                {
                    return;
                }

                _title = value;
                OnPropertyChanged(nameof(Title));
            }
        }

        public string Description
        {
            get => _description;
            set
            {
                if (_description == value)
                {
                    return;
                }

                _description = value;
                OnPropertyChanged(nameof(Description));
            }
        }

        public bool IsValid
        {
            get => _isValid;
            protected set
            {
                if (_isValid == value)
                {
                    return;
                }

                _isValid = value;
                OnPropertyChanged(nameof(IsValid));
                IsValidChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool ShowNextButton
        {
            get => _showNextButton;
            protected set
            {
                if (_showNextButton == value)
                {
                    return;
                }

                _showNextButton = value;
                OnPropertyChanged(nameof(ShowNextButton));
                ShowNextButtonChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public RelayCommand ForceNextRelayCommand { get; }

        public bool IsInEdit
        {
            get => _isInEdit;
            set
            {
                _isInEdit = value;
                OnPropertyChanged(nameof(IsInEdit));
            }
        }

        public bool WasVisited
        {
            get => _wasVisited;
            set
            {
                if (_wasVisited == value)
                {
                    return;
                }

                _wasVisited = value;
                OnPropertyChanged(nameof(WasVisited));
                WasVisitedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool IsActiveStep
        {
            get => _isActiveStep;
            set
            {
                _isActiveStep = value;
                OnPropertyChanged(nameof(IsActiveStep));
            }
        }

        /// <summary>
        /// Sets the action that prepares the steps after this one from its result.
        /// </summary>
        public void Initialize(Action<IWizardViewModel> nextItemAction)
        {
            _nextItemAction = nextItemAction;
        }

        /// <summary>
        /// The step is done (the wizard's next button or the step's own force-next command).
        /// </summary>
        public void StepDone()
        {
            StepDoneTriggered();
        }

        public void ResetToInitialState()
        {
            Reset();
            WasVisited = false;
            IsInEdit = false;
        }

        /// <summary>
        /// Runs the next item action when the result changed and asks the wizard to go to the next step.
        /// </summary>
        protected void InvokeGoToNextStep()
        {
            PrepareNextStep();

            GoToNextStep?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Runs the next item action when the result changed, without moving on (a step whose result is picked before
        /// the user goes on, such as the signal list).
        /// </summary>
        protected void PrepareNextStep()
        {
            if (ShallExecuteNextItemAction())
            {
                _nextItemAction?.Invoke(this);
            }
        }

        protected virtual void StepDoneTriggered()
        {
            WasVisited = true;
        }

        protected virtual bool ShallExecuteNextItemAction() => true;

        protected virtual void Reset()
        {
        }

        protected override void DisposeManaged()
        {
            _nextItemAction = null;
            base.DisposeManaged();
        }
    }
}
