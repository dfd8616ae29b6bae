/*
 * A wizard step that lists the channel-selection groups of trace records. Its title comes from the
 * localized texts, and it starts valid, unvisited, inactive, not in edit mode and with the Next
 * button hidden. Each property setter stores the value and raises PropertyChanged. The IsValid,
 * ShowNextButton and WasVisited setters also raise their matching wizard events, so the hosting
 * wizard can react to changes in validity, visits and the Next button. ResetToInitialState empties
 * the groups and restores validity and the visit flags through those same setters.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Localization;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    public class TraceRecordChannelListViewModel : ViewModelBase, IWizardViewModel
    {
        #region Constructor

        public TraceRecordChannelListViewModel(IEnumerable<TraceRecordChannelSelectionViewModel> traceRecordInfo)
        {
            // The given sequence is enumerated once and copied, so later changes to its source are
            // not reflected here.
            this.ChannelSelectionItems =
                new ObservableCollection<TraceRecordChannelSelectionViewModel>(traceRecordInfo);
            // Backing fields are assigned directly, so no change notifications or wizard events
            // fire while the object is being constructed.
            _title = LocalizedTexts.TraceRecordAllTraceChannelsText;
            _isValid = true;
            _showNextButton = false;
            _isInEdit = false;
            _wasVisited = false;
            _isActiveStep = false;
        }

        #endregion

        #region Properties

        public ObservableCollection<TraceRecordChannelSelectionViewModel> ChannelSelectionItems { get; }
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
                OnPropertyChanged(nameof(Title));
            }
        }

        public bool IsValid
        {
            get => _isValid;
            set
            {
                _isValid = value;
                OnPropertyChanged(nameof(IsValid));
                // The wizard event fires after PropertyChanged and on every set, even if the value
                // is unchanged.
                IsValidChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool ShowNextButton
        {
            get => _showNextButton;
            set
            {
                _showNextButton = value;
                OnPropertyChanged(nameof(ShowNextButton));
                ShowNextButtonChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Stays null until a caller assigns a command, because the constructor does not set one.
        /// </summary>
        public RelayCommand ForceNextRelayCommand
        {
            get => _forceNextRelayCommand;
            set
            {
                _forceNextRelayCommand = value;
                OnPropertyChanged(nameof(ForceNextRelayCommand));
            }
        }

        /// <summary>
        /// Defaults to null because the constructor never assigns it.
        /// </summary>
        public string Description
        {
            get => _description;
            set
            {
                _description = value;
                OnPropertyChanged(nameof(Description));
            }
        }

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

        #endregion

        #region Methods

        /// <summary>
        /// Goes through the setters, so IsValidChanged and WasVisitedChanged fire during a reset.
        /// Title, Description, ShowNextButton, IsInEdit and the command keep their current values.
        /// </summary>
        public void ResetToInitialState()
        {
            // Removes every group, and the observable collection reports this to bound views as a
            // reset.
            ChannelSelectionItems.Clear();
            IsValid = true;
            WasVisited = false;
            IsActiveStep = false;
        }

        #endregion

        #region Private Fields

        private string _description;
        private RelayCommand _forceNextRelayCommand;
        private bool _isActiveStep;
        private bool _isInEdit;
        private bool _isValid;
        private bool _showNextButton;
        private string _title;
        private bool _wasVisited;
        #endregion
    }
}
