/*
 * Contract for one disposable wizard page: it reports validity, visited state and next-button
 * visibility, each with a change event, can ask the wizard to advance through GoToNextStep, and
 * can reset itself to its initial state.
 */
using System;
using Zallevia.Tool.CommonUIComponents.Helpers;

namespace Zallevia.Tool.CommonUIComponents.PopupWizard.WizardPages
{
    public interface IWizardViewModel: IDisposable
    {
        event EventHandler GoToNextStep;
        event EventHandler IsValidChanged;
        event EventHandler WasVisitedChanged;
        event EventHandler ShowNextButtonChanged;
        string Title { get; set; }
        bool IsValid { get; }
        bool ShowNextButton { get; }
        void ResetToInitialState();
        RelayCommand ForceNextRelayCommand { get;}
        string Description { get; }
        bool IsInEdit { get; set; }
        bool WasVisited { get; set; }
        bool IsActiveStep { get;set; }
    }
}
