using System;
using System.IO;
using Zallevia.Commissioning.Common.UI.WPF.Localization;

namespace Zallevia.Commissioning.Common.UI.WPF.PopupWizard.WizardPages
{
    // The page of ChangeNameWizard, after the same-named page of the drives UI (067).

    /// <summary>
    /// A page with a text box for a name; a name that is too long or no valid file name makes the page invalid.
    /// </summary>
    public class WizardChangeNameViewModel : BaseWizardViewModel
    {
        private string _nameText;
        private bool _nameError;
        private string _nameTitle;
        private string _nameDescription;
        private string _nameExtension;
        private string _nameErrorMessage;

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

        /// <summary>
        /// The entered name; a MaxNameLength of 0 checks no length.
        /// </summary>
        public string NameText
        {
            get => _nameText;
            set
            {
                _nameText = value;
                try
                {
                    if (MaxNameLength != 0 && _nameText != null && _nameText.Length > MaxNameLength)
                    {
                        NameError = true;
                        NameErrorMessage = LocalizedTexts.EnteredTextIsTooLongText;
                    }
                    else
                    {
                        _ = new FileInfo(_nameText);
                        NameError = false;
                        NameErrorMessage = string.Empty;
                    }
                }
                catch (Exception)
                {
                    NameError = true;
                    NameErrorMessage = LocalizedTexts.EnteredTextContainsIllegalCharactersText;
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
                IsValid = !NameError;
                OnPropertyChanged(nameof(NameError));
            }
        }

        /// <summary>
        /// The fixed extension shown beside the name.
        /// </summary>
        public string NameExtension
        {
            get => _nameExtension;
            set
            {
                _nameExtension = value;
                OnPropertyChanged(nameof(NameExtension));
            }
        }

        public int MaxNameLength { get; set; }
    }
}
