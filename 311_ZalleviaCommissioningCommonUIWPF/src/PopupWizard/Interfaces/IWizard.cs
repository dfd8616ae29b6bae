using System.ComponentModel;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;

namespace Zallevia.Commissioning.Common.UI.WPF.PopupWizard.Interfaces
{
    /// <summary>
    /// This is the wizard host that owns the steps and the navigation between them.
    /// </summary>
    public interface IWizard : INotifyPropertyChanged
    {
        #region Properties

        bool ShowWizard { get; set; }


        #endregion //Properties

        #region Commands

        /// <summary>
        /// Set all controls
        /// </summary>
        RelayCommand ApplyRelayCommand { get; }

		/// <summary>
		/// Forget all entered values, show db of the app
		/// </summary>
		RelayCommand CloseRelayCommand { get; }
		
		/// <summary>
		/// These three step properties can be null at either end of the sequence, which
		/// HasPreviousElement and HasNextElement report.
		/// </summary>
		IWizardViewModel PreviousWizardViewModel { get;  }

		IWizardViewModel CurrentWizardViewModel { get;  }
        
        IWizardViewModel NextWizardViewModel { get;  }

        #endregion //Commands

        #region Navigation


        /// <summary>
        /// Execute GoToNextElement-Command
        /// </summary>
        RelayCommand GoToNextElementCommand { get; }

        /// <summary>
        /// Execute GoToPreviousElement-Command
        /// </summary>
        RelayCommand GoToPreviousElementCommand { get; }

		/// <summary>
		/// Has the next (true) or previous (false) command been executed?
		/// </summary>
        bool? GoForward { get; }

        /// <summary>
        /// Enables/Disables the Apply button.
        /// </summary>
        bool ApplyButtonEnabled { get; }


        #endregion //Navigation

        /// <summary>
        /// These flags tell whether there is a step before or after the current one.
        /// </summary>
        bool HasPreviousElement { get; }
        bool HasNextElement { get; }

        /// <summary>
        /// Enables/Disables the Next button.
        /// </summary>
        bool ShowNextButton { get; }

        /// <summary>
        /// Enables all debug functionality for the wizard.
        /// </summary>
        bool IsDebug { get; }


        /// <summary>
        /// Prepares the wizard for the show.
        /// Needed when the wizard is just reactivated.
        /// </summary>
        void PrepareShow();
    }

    /// <summary>
    /// This is an entry in a list of wizards.
    /// </summary>
    public interface IWizardListItem
    {
        /// <summary>
        /// The wizard itself
        /// </summary>
        object Parent { get; }

        /// <summary>
        /// This is the text shown for the entry in the list.
        /// </summary>
        string DisplayName { get; }
    }
    
    /// <summary>
    /// Each step is disposable, so whatever owns it has to dispose it.
    /// </summary>
    public interface IWizardViewModel : INotifyPropertyChanged, System.IDisposable
	{
		#region public events

		/// <summary>
		/// Notify the wizard that all should continue.
		/// </summary>
		event System.EventHandler GoToNextStep;

        /// <summary>
        /// Something has changed whether the wizard is valid or not
        /// </summary>
        event System.EventHandler IsValidChanged;

		/// <summary>
        /// Something has changed whether the wizard is visited or not
        /// </summary>
        event System.EventHandler WasVisitedChanged;

		/// <summary>
        /// Something has changed whether the wizard should display the NextButton or not
        /// </summary>
        event System.EventHandler ShowNextButtonChanged;

		#endregion

        /// <summary>
        /// Unlike the other step members, Title can also be set.
        /// </summary>
        string Title { get; set; }

        /// <summary>
        /// Returns true if all relevant properties of the step are valid.
        /// </summary>
        bool IsValid { get; }

        /// <summary>
        /// Returns true when the NextButton should be visible.
        /// </summary>
        bool ShowNextButton { get; }
        /// <summary>
        /// This command moves forward even when the step would normally hold the user back.
        /// </summary>
        RelayCommand ForceNextRelayCommand { get; }
        string Description { get; }

        /// <summary>
        /// IsInEdit, WasVisited and IsActiveStep can all be set from outside the step.
        /// </summary>
        bool IsInEdit { get; set; }
	    /// <summary>
	    /// Changing WasVisited is expected to raise the WasVisitedChanged event.
	    /// </summary>
	    bool WasVisited { get; set; }
	    bool IsActiveStep { get; set; }

        /// <summary>
        /// Resets the wizard step to initial state.
        /// </summary>
        void ResetToInitialState();
    }
}
