using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Zallevia.Tool.CommonUIComponents.Helpers;

namespace Zallevia.Tool.CommonUIComponents.PopupWizard.WizardPages
{
    /// <summary>
    /// One step of a popup wizard: its title, validity and visited state; finishing the step runs the action the wizard
    /// gave in <see cref="Initialise"/> (when the step says so) and asks the wizard to go on.
    /// </summary>
    public abstract class BaseWizardViewModel : IWizardViewModel, INotifyPropertyChanged
    {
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

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler GoToNextStep;

        public event EventHandler IsValidChanged;

        public event EventHandler WasVisitedChanged;

        public event EventHandler ShowNextButtonChanged;

        public string Title
        {
            get => _title;
            set
            {
                _title = value;
                OnPropertyChanged();
            }
        }

        public string Description
        {
            get => _description;
            set
            {
                _description = value;
                OnPropertyChanged();
            }
        }

        public bool IsValid
        {
            get => _isValid;
            set
            {
                if (_isValid == value)
                {
                    return;
                }

                _isValid = value;
                OnPropertyChanged();
                IsValidChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool ShowNextButton
        {
            get => _showNextButton;
            set
            {
                if (_showNextButton == value)
                {
                    return;
                }

                _showNextButton = value;
                OnPropertyChanged();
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
                OnPropertyChanged();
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
                OnPropertyChanged();
                WasVisitedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool IsActiveStep
        {
            get => _isActiveStep;
            set
            {
                _isActiveStep = value;
                OnPropertyChanged();
            }
        }

        /// <summary>The action that prepares the following steps from this step's choice (the steps also run it on a selection).</summary>
        protected Action<IWizardViewModel> PrepareNextItemAction { get; private set; }

        /// <summary>
        /// Gives the step the action that prepares the following steps from this step's choice.
        /// </summary>
        public void Initialise(Action<IWizardViewModel> prepareNextItemAction = null)
        {
            PrepareNextItemAction = prepareNextItemAction;
        }

        /// <summary>
        /// The user finished the step (next button, double click, choice).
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
        /// Runs the prepare action when the step's choice changed, then asks the wizard for the next step.
        /// </summary>
        protected void InvokeGoToNextStep()
        {
            PrepareNextStep();
            GoToNextStep?.Invoke(this, EventArgs.Empty);
        }

        protected void PrepareNextStep()
        {
            if (ShallExecuteNextItemAction())
            {
                PrepareNextItemAction?.Invoke(this);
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

        public virtual void Dispose()
        {
            PrepareNextItemAction = null;
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
