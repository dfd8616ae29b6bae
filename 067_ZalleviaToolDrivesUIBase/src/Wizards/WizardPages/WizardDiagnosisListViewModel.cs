// A wizard step that offers the device's diagnosis messages to choose one (the trace trigger wizard's diagnosis step); a
// behaviour syncs its selection with the diagnosis list control.
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.CommonUIComponents.Interfaces;
using Zallevia.Tool.Drives.UIBase.Controls.DiagnosisListControl;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.Wizards.WizardPages
{
    /// <summary>
    /// Choosing a diagnosis message completes the step.
    /// </summary>
    public class WizardDiagnosisListViewModel : DrivesBaseWizardViewModel, ISupportsDoubleClick
    {
        private List<DiagnosisListElementWrapper> _items;
        private IDiagnosisDefinition _selectedDiagnosisDefinition;
        private IDiagnosisDefinition _lastSelectedDiagnosisDefinition;
        private string _searchText;

        public WizardDiagnosisListViewModel()
        {
            DoubleClickCommand = new RelayCommand(a => OnDoubleClick?.Invoke(this, EventArgs.Empty));
        }

        public event EventHandler OnDoubleClick;

        public ICommand DoubleClickCommand { get; }

        public List<DiagnosisListElementWrapper> Items
        {
            get => _items;
            set
            {
                _items = value;
                OnPropertyChanged();
            }
        }

        public string SearchText
        {
            get => _searchText;
            set
            {
                _searchText = value;
                OnPropertyChanged();
            }
        }

        public IDiagnosisDefinition SelectedDiagnosisDefinition
        {
            get => _selectedDiagnosisDefinition;
            set
            {
                _lastSelectedDiagnosisDefinition = _selectedDiagnosisDefinition;
                if (Equals(_selectedDiagnosisDefinition, value))
                {
                    return;
                }

                _selectedDiagnosisDefinition = value;
                IsValid = _selectedDiagnosisDefinition != null;
                OnPropertyChanged();
            }
        }

        protected override bool ShallExecuteNextItemAction() => !Equals(_lastSelectedDiagnosisDefinition, _selectedDiagnosisDefinition);

        protected override void StepDoneTriggered()
        {
            base.StepDoneTriggered();
            InvokeGoToNextStep();
        }

        protected override void Reset()
        {
            SelectedDiagnosisDefinition = null;
            _lastSelectedDiagnosisDefinition = null;
        }
    }
}
