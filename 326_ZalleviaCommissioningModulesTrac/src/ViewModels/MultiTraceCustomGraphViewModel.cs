using System;
using System.Collections.ObjectModel;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    // The graph type page of the multi trace custom view wizard, as its single trace twin TraceCustomGraphViewModel.
    public class MultiTraceCustomGraphViewModel : ViewModelBase, IWizardViewModel
    {
        public string Title { get; set; }
        public bool ShowNextButton { get; }
        public RelayCommand ForceNextRelayCommand { get; }
        public string Description { get; }
        public bool IsInEdit { get; set; }
        public bool WasVisited { get; set; }
        public bool IsActiveStep { get; set; }

        public void ResetToInitialState()
        {
            GraphSelectionViewModels.Clear();
            WasVisited = false;
            IsActiveStep = false;
        }

        public bool IsValid { get; } = true;
        public ObservableCollection<MultiTraceGraphSelectionViewModel> GraphSelectionViewModels { get; set; } =
            new ObservableCollection<MultiTraceGraphSelectionViewModel>();

        public event EventHandler GoToNextStep;
        public event EventHandler IsValidChanged;
        public event EventHandler WasVisitedChanged;
        public event EventHandler ShowNextButtonChanged;
    }
}
