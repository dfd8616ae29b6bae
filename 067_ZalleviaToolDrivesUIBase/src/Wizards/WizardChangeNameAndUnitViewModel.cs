/*
 * Holds the texts for a wizard page that edits a name and a unit: titles and descriptions for
 * display, plus the two values. Only the name is validated. Setting NameText updates NameError and
 * its message, and NameError drives IsValid, so once a name is set the page is valid exactly when
 * it is not an empty string.
 */
using Zallevia.Tool.CommonUIComponents.PopupWizard.WizardPages;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.UIBase.Wizards
{
    public class WizardChangeNameAndUnitViewModel : BaseWizardViewModel
    {
        private string _nameTitle;
        private string _nameDescription;
        private string _nameText;
        private string _unitTitle;
        private string _unitDescription;
        private string _unitText;
        private string _nameErrorMessage;
        private bool _nameError;

        public string NameTitle
        {
            get => _nameTitle;
            set
            {
                _nameTitle = value;
                OnPropertyChanged(nameof(NameTitle));
            }
        }

        public string NameDescription
        {
            get => _nameDescription;
            set
            {
                _nameDescription = value;
                OnPropertyChanged(nameof(NameDescription));
            }
        }

        public string NameText
        {
            get => _nameText;
            set
            {
                _nameText = value;

                //Validation Name
                if (_nameText != null && _nameText.Length == 0)
                {
                    NameError = true;
                    NameErrorMessage = Translation.ParameterValueBaseStringEmpty;
                }
                else
                {
                    NameError = false;
                    NameErrorMessage = string.Empty;
                }
                // Raised after NameError and NameErrorMessage are updated, so listeners that read
                // them on this notification see the new state.
                OnPropertyChanged(nameof(NameText));
            }
        }

        public string NameErrorMessage
        {
            get => _nameErrorMessage;
            set
            {
                _nameErrorMessage = value;
                OnPropertyChanged(nameof(NameErrorMessage));
            }
        }

        public bool NameError
        {
            get => _nameError;
            set
            {
                // IsValid is derived here, so setting NameError directly also changes the page's
                // validity.
                _nameError = value; IsValid = !NameError;
                OnPropertyChanged(nameof(NameError));
            }
        }

        public string UnitTitle
        {
            get => _unitTitle;
            set
            {
                _unitTitle = value;
                OnPropertyChanged(nameof(UnitTitle));
            }
        }

        public string UnitDescription
        {
            get => _unitDescription;
            set
            {
                _unitDescription = value;
                OnPropertyChanged(nameof(UnitDescription));
            }
        }

        public string UnitText
        {
            get => _unitText;
            set
            {
                // The unit is stored without checks; any text, including an empty one, is
                // accepted.
                _unitText = value;
                OnPropertyChanged(nameof(UnitText));
            }
        }

        /// <summary>
        /// Resets this instance.
        /// </summary>
        protected override void Reset()
        {
        }

        /// <summary>
        /// Determines if the wizard Should navigate that the next element.
        /// </summary>
        /// <returns>True if the wizard can navigate to the next element, otherwise false.</returns>
        protected override bool ShallExecuteNextItemAction()
        {
            // Always false, so by the contract above this page never reports that the wizard may
            // go to a next element.
            return false;
        }

        /// <summary>Disposes this instance.</summary>
        public override void Dispose()
        {
        }
    }
}
