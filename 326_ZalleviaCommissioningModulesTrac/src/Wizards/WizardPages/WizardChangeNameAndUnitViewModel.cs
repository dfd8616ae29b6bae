/*
 * Holds the text and labels for a wizard page where the user edits a name and a unit. Only the
 * name is validated: setting NameText to an empty string sets NameError and the localized message,
 * and NameError in turn drives the page's IsValid. The unit text is accepted exactly as entered.
 */
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.WizardPages;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Localization;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Wizards.WizardPages
{
    public class WizardChangeNameAndUnitViewModel : BaseWizardViewModel
    {
        private string _nameDescription;
        private bool _nameError;
        private string _nameErrorMessage;
        private string _nameText;

        private string _nameTitle;
        private string _unitDescription;
        private string _unitText;

        private string _unitTitle;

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

        public string? NameText
        {
            get => _nameText;
            set
            {
                _nameText = value;
                // Only an empty string is an error. Null and whitespace-only names pass, and any
                // other value clears a previous error. Example: typing 'A' and then deleting it
                // sets NameError to true and IsValid to false.
                if (_nameText != null && _nameText.Length == 0)
                {
                    NameError = true;
                    NameErrorMessage = LocalizedTexts.StringEmpty;
                }
                else
                {
                    NameError = false;
                    NameErrorMessage = string.Empty;
                }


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
                _nameError = value;

                // Every NameError assignment overwrites IsValid, so a value of IsValid set
                // elsewhere lasts only until the next NameText change.
                IsValid = !NameError;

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

        public string? UnitText
        {
            get => _unitText;
            set
            {
                _unitText = value;

                OnPropertyChanged(nameof(UnitText));
            }
        }

        /// <summary>
        /// Reset leaves all texts and errors as they are.
        /// </summary>
        protected override void Reset()
        {
        }

        /// <summary>
        /// Always returns false.
        /// </summary>
        protected override bool ShallExecuteNextItemAction()
        {
            return false;
        }
    }
}
