/*
 * A wizard step that holds the graph types offered for selection and is always valid. Its
 * properties are plain auto-properties, so changing Title, IsInEdit, WasVisited or IsActiveStep
 * sends no property-change notification to bound views.
 */
using System;
using System.Collections.ObjectModel;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    public class TraceCustomGraphViewModel : ViewModelBase, IWizardViewModel
    {
        //Properties
        public string Title { get; set; }
        public bool ShowNextButton { get; }
        public RelayCommand ForceNextRelayCommand { get; }
        public string Description { get; }
        public bool IsInEdit { get; set; }
        public bool WasVisited { get; set; }
        public bool IsActiveStep { get; set; }

        /// <summary>
        /// Empties the graph choices and clears the visited and active flags, but leaves Title and
        /// IsInEdit as they are.
        /// </summary>
        public void ResetToInitialState()
        {
            GraphSelectionViewModels.Clear();
            WasVisited = false;
            IsActiveStep = false;
        }

        /// <summary>
        /// Fixed at true with no setter, so this step never blocks the wizard.
        /// </summary>
        public bool IsValid { get; } = true;
        public ObservableCollection<TraceGraphSelectionViewModel> GraphSelectionViewModels { get; set; } = 
            new ObservableCollection<TraceGraphSelectionViewModel>();

        //Events
        public event EventHandler GoToNextStep;
        public event EventHandler IsValidChanged;
        public event EventHandler WasVisitedChanged;
        public event EventHandler ShowNextButtonChanged;
    }
}
