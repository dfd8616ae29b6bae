/*
 * A view model for a wizard step that shows a trigger threshold value to edit, together with the
 * name and description of the edge it belongs to. The step is valid from construction, and it
 * always allows the next item action to run. Reset and Dispose both clear the threshold through
 * its property, so any bound view sees the change.
 */
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Converter.EventConfigurationAnalyserModel;

namespace Zallevia.Tool.Drives.UIBase.Wizards.WizardPages
{
    public class WizardTriggerThresholdViewModel : DrivesBaseWizardViewModel
    {
        #region members
        private WritableConfigValueContainerWrapper _thresholdParameter;
        private string _edgeName;
        private string _edgeDescription;
        #endregion members

        #region constructor
        public WizardTriggerThresholdViewModel()
        {
            // No input on this page can make it invalid, so the page starts valid and the wizard
            // can go on without edits.
            IsValid = true;
        }
        #endregion constructor

        #region [Binding Properties]

        public WritableConfigValueContainerWrapper ThresholdParameter
        {
            get => _thresholdParameter;
            set
            {
                _thresholdParameter = value;
                OnPropertyChanged("ThresholdParameter");
            }
        }

        public string EdgeName
        {
            get => _edgeName;
            set
            {
                _edgeName = value;
                OnPropertyChanged("EdgeName");
            }
        }

        public string EdgeDescription
        {
            get => _edgeDescription;
            set
            {
                _edgeDescription = value;
                OnPropertyChanged("EdgeDescription");
            }
        }
        #endregion

        #region [Methods]

        protected override void Reset()
        {
            // Only the threshold is cleared. EdgeName and EdgeDescription keep their values until
            // they are set again.
            ThresholdParameter = null;
        }

        protected override bool ShallExecuteNextItemAction()
        {
            return true;//always true, because there is no way to skip that page
        }

        public override void Dispose()
        {
            ThresholdParameter = null;
        }
        #endregion
    }
}
