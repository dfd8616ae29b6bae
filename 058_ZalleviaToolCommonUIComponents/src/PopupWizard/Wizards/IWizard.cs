/*
 * Contract for a popup wizard shown or hidden through ShowWizard, exposing the previous, current
 * and next page view models, commands to move between them, and apply and close commands, with
 * changes raised through INotifyPropertyChanged.
 */
using System.ComponentModel;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.CommonUIComponents.PopupWizard.WizardPages;

namespace Zallevia.Tool.CommonUIComponents.PopupWizard.Wizards
{
    public interface IWizard : INotifyPropertyChanged
    {
        bool ShowWizard { get; set; }
        RelayCommand ApplyRelayCommand { get; }
        RelayCommand CloseRelayCommand { get; }

        IWizardViewModel PreviousWizardViewModel { get; }
        IWizardViewModel CurrentWizardViewModel { get; }
        IWizardViewModel NextWizardViewModel { get; }
        RelayCommand GoToNextElementCommand { get; }
        RelayCommand GoToPreviousElementCommand { get; }
        /// <summary>
        /// Nullable, so besides forward and backward it can carry no direction at all.
        /// </summary>
        bool? GoForward { get; }
        bool ApplyButtonEnabled { get; }
        bool HasPreviousElement { get; }
        bool HasNextElement { get; }
        bool ShowNextButton { get; }
        bool DebugFlagActive { get; }
    }
}
