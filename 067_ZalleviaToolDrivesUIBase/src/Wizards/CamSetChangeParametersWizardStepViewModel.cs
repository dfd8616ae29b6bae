/*
 * Backs a wizard step that lists the editable parameters of one cam set and keeps the step's
 * validity and a switching-condition summary up to date. Assigning CamSet wraps each container
 * whose parameter address the set's provider interprets as something other than Unknown, takes
 * that provider, and then assigns the list to ParameterWrappers. That setter moves the
 * PropertyChanged subscription to the new wrappers, so every later edit reruns
 * ValidatePageHandler, which recomputes IsValid and asks the provider for
 * CamSwitchConditionInformation. The focus commands set and clear the X1, X2 and Time marker flags
 * for the parameter whose control gains or loses focus.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Logic.CamTable;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Wizards.WizardPages;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Wizards
{
    /// <summary>
    ///     Wizard step for changing the parameters of a cam set.
    /// </summary>
    public class CamSetChangeParametersWizardStepViewModel : DrivesBaseWizardViewModel, IPopupImageHighlighting
    {
        /// <summary>
        /// Current wrappers; each non-null one is subscribed to ValidatePageHandler while it is
        /// held here.
        /// </summary>
        private IEnumerable<ParameterValueBaseWrapper> _parameterWrappers;
        private EnumEntry _selectedCamCharacteristcsEnumEntry;
        /// <summary>
        /// Provider used by RefreshVisualisation; while it is null the summary stays Unknown.
        /// </summary>
        private ISwitchingConditionInformationProvider _switchingConditionInformationProvider;

        /// <summary>
        ///     Initializes a new instance of the CamSetChangeParametersWizardStepViewModel class.
        /// </summary>
        public CamSetChangeParametersWizardStepViewModel()
        {
            ControlGotFocusCommand = new RelayCommand(ControlGotFocusCommand_Executed);
            ControlLostFocusCommand = new RelayCommand(ControlLostFocusCommand_Executed);
            // Runs validation once with no wrappers and no provider, so a new step starts valid
            // with an Unknown switching condition.
            ValidatePageHandler(this, new PropertyChangedEventArgs(string.Empty));
        }

        private SwitchingConditionInformation _camSwitchConditionInformation;

        public RelayCommand ControlGotFocusCommand { get; }
        public RelayCommand ControlLostFocusCommand { get; }

        public IEnumerable<ParameterValueBaseWrapper> ParameterWrappers
        {
            get => _parameterWrappers;

            set
            {
                // Detaches the handler from the outgoing wrappers first, so a wrapper no longer
                // held here cannot revalidate this page.
                if (_parameterWrappers != null)
                    foreach (var parameterValueBaseWrapper in _parameterWrappers)
                        if (parameterValueBaseWrapper != null)
                            parameterValueBaseWrapper.PropertyChanged -= ValidatePageHandler;

                _parameterWrappers = value;

                if (_parameterWrappers != null)
                    foreach (var parameterValueBaseWrapper in _parameterWrappers)
                        if (parameterValueBaseWrapper != null)
                            parameterValueBaseWrapper.PropertyChanged += ValidatePageHandler;

                // Revalidates at once, because replacing the list can change validity without any
                // wrapper raising PropertyChanged; an empty list counts as valid.
                ValidatePageHandler(this, new PropertyChangedEventArgs(string.Empty));
                OnPropertyChanged(nameof(ParameterWrappers));
            }
        }

        /// <summary>
        ///     Validates this instance.
        /// </summary>
        private void ValidatePageHandler(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // A null or empty list makes the page valid; otherwise a single invalid wrapper makes
            // it invalid. Each call also refreshes the summary, so any wrapper change updates it.
            IsValid = ParameterWrappers == null || ParameterWrappers.All(x => x.IsValid);
            RefreshVisualisation();
        }

        /// <summary>
        ///     Resets this instance.
        /// </summary>
        protected override void Reset()
        {
            // Each wrapper resets itself through its own default reset command and receives itself
            // as the parameter; wrappers without a command are skipped.
            if (ParameterWrappers != null)
                foreach (var wrapper in ParameterWrappers)
                    wrapper.DefaultResetButtonCommand?.Execute(wrapper);
        }

        /// <summary>
        ///     Determines if the wizard Should navigate that the next element.
        /// </summary>
        /// <returns>True if the wizard can navigate to the next element, otherwise false.</returns>
        protected override bool ShallExecuteNextItemAction()
        {
            // This step places no extra condition on moving on to the next element.
            return true;
        }

        /// <summary>Disposes this instance.</summary>
        public override void Dispose()
        {
            // Clearing CamSet first detaches the handlers; clearing ParameterWrappers then drops
            // the list and runs one last validation.
            CamSet = null;
            ParameterWrappers = null;
        }

        public EnumEntry SelectedCamCharacteristcsEnumEntry
        {
            get => _selectedCamCharacteristcsEnumEntry;
            set
            {
                // Raises PropertyChanged on every assignment, even when the value is unchanged.
                _selectedCamCharacteristcsEnumEntry = value;
                OnPropertyChanged(nameof(SelectedCamCharacteristcsEnumEntry));
            }
        }

        public SwitchingConditionInformation CamSwitchConditionInformation
        {
            get => _camSwitchConditionInformation;
            set
            {
                _camSwitchConditionInformation = value;
                OnPropertyChanged(nameof(CamSwitchConditionInformation));
            }
        }

        public ISwitchingConditionInformationProvider SwitchingConditionInformationProvider
        {
            get => _switchingConditionInformationProvider;
            set
            {
                _switchingConditionInformationProvider = value;
                OnPropertyChanged(nameof(SwitchingConditionInformationProvider));
            }
        }

        private IConfigCamSet _camSet;

        public IConfigCamSet CamSet
        {
            get => _camSet;
            set
            {
                // Assigning the same cam set again returns early, so the existing wrappers stay in
                // place and are not rebuilt.
                if (value == _camSet)
                    return;

                // Detaching here stops the old wrappers from revalidating against the new cam set;
                // when value is null this is the only step taken, and the old list stays assigned.
                if (ParameterWrappers != null)
                    foreach (var parameterValueBaseWrapper in ParameterWrappers)
                        if (parameterValueBaseWrapper != null)
                            parameterValueBaseWrapper.PropertyChanged -= ValidatePageHandler;
                _camSet = value;

                if (_camSet != null)
                {
                    SelectedCamCharacteristcsEnumEntry = _camSet.CamCharacteristcsEnumEntry;
                    var tmp = new List<ParameterValueBaseWrapper>();
                    // Keeps only containers whose parameter address the provider interprets as
                    // anything other than Unknown, and wraps each one with the translations. A
                    // null container list leaves tmp empty, which gives an empty, valid page.
                    var cfgs = _camSet.ConfigValueContainerList?.Where(
                                          x => !Equals(
                                              _camSet.CamSetDefiniton.SwitchingConditionInformationProvider
                                                     .GetParameterInterpretation(x.ParameterIdentifier
                                                                                  .ParameterAddress),
                                              ParameterInterpretation.Unknown)).Select(
                                          x => new ConfigValueContainerWrapper(x, TranslationContainer))
                                      .ToList();

                    if (cfgs != null)
                        tmp.AddRange(cfgs);
                    // The provider of the new cam set is taken first, so the revalidation that
                    // assigning through the property runs refreshes the visualisation with it.
                    SwitchingConditionInformationProvider
                        = _camSet?.CamSetDefiniton?.SwitchingConditionInformationProvider;
                    // This setter subscribes the new wrappers and runs one validation for the
                    // whole set.
                    ParameterWrappers = tmp;
                }
            }
        }

        /// <summary>
        /// Without a provider the summary falls back to Unknown; otherwise the provider computes it
        /// from the current CamSet.
        /// </summary>
        public void RefreshVisualisation()
        {
            if (SwitchingConditionInformationProvider == null)
            {
                CamSwitchConditionInformation = SwitchingConditionInformation.Unknown;
                return;
            }

            CamSwitchConditionInformation = SwitchingConditionInformationProvider.GetSwitchingConditionInformationFor(CamSet);
        }

        private bool _isX1Marked;

        public bool IsX1Marked
        {
            get => _isX1Marked;
            set
            {
                _isX1Marked = value;
                OnPropertyChanged(nameof(IsX1Marked));
            }
        }

        private bool _isX2Marked;

        public bool IsX2Marked
        {
            get => _isX2Marked;
            set
            {
                _isX2Marked = value;
                OnPropertyChanged(nameof(IsX2Marked));
            }
        }

        private bool _isTimeMarked;

        public bool IsTimeMarked
        {
            get => _isTimeMarked;
            set
            {
                _isTimeMarked = value;
                OnPropertyChanged(nameof(IsTimeMarked));
            }
        }

        /// <summary>
        /// Reads the interpretation from the cam set definition's provider, not from
        /// SwitchingConditionInformationProvider. A null cam set, definition or provider yields no
        /// value, so the pattern fails and no flag changes. An argument that is not a
        /// ConfigValueContainerWrapper passes a null address to GetParameterInterpretation.
        /// </summary>
        private void ControlGotFocusCommand_Executed(object o)
        {
            var cfv = (o as ConfigValueContainerWrapper)?.Container as IConfigValueContainer;
           if (CamSet?.CamSetDefiniton?.SwitchingConditionInformationProvider?.GetParameterInterpretation(cfv?.ParameterIdentifier?.ParameterAddress) is ParameterInterpretation parameterInterpretation)
            {
                // Only X1, X2 and Time set a marker; any other interpretation leaves all three
                // flags as they are.
                switch (parameterInterpretation)
                {
                    case ParameterInterpretation.X1:
                        IsX1Marked = true;
                        break;
                    case ParameterInterpretation.X2:
                        IsX2Marked = true;
                        break;
                    case ParameterInterpretation.Time:
                        IsTimeMarked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Mirrors the got-focus handler and clears only the flag that matches the control's
        /// parameter, so each marker is cleared by the same interpretation that set it.
        /// </summary>
        private void ControlLostFocusCommand_Executed(object o)
        {
            var cfv = (o as ConfigValueContainerWrapper)?.Container as IConfigValueContainer;
           if (CamSet?.CamSetDefiniton?.SwitchingConditionInformationProvider?.GetParameterInterpretation(cfv?.ParameterIdentifier?.ParameterAddress) is ParameterInterpretation parameterInterpretation)
            {
                switch (parameterInterpretation)
                {
                    case ParameterInterpretation.X1:
                        IsX1Marked = false;
                        break;
                    case ParameterInterpretation.X2:
                        IsX2Marked = false;
                        break;
                    case ParameterInterpretation.Time:
                        IsTimeMarked = false;
                        break;
                }
            }
        }
    }
}
