/*
 * Wizard page holding a profile name and category, validated as each is set: empty text gives an
 * empty-text error, text whose FileInfo construction throws gives an illegal-characters error,
 * anything else clears the error. The two error flags recompute IsValid together, so the page is
 * valid only while both texts pass. The offered category list is kept for the view to choose from.
 */
using System.Collections.Generic;
using System.IO;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.WizardPages;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.Localization;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.TraceConfigurationProfiles.Wizards
{
    public class WizardTraceConfigurationNameAndGroupViewModel : BaseWizardViewModel
    {
        private bool _hasNameError;
        private string _nameErrorMessage;
        private string _nameText;
        private bool _hasCategoryError;
        private string _categoryErrorMessage;
        private string _categoryText;
        private IEnumerable<string> _categoryTexts;

        public WizardTraceConfigurationNameAndGroupViewModel() : base()
        {
            this.Title = LocalizedTexts.TraceConfigurationProfileWizardSetupText;
        }

        public string NameText
        {
            get => _nameText;
            set
            {
                // The value is stored even when invalid; the notification comes after validation,
                // so error flags and messages are already updated when bindings refresh.
                _nameText = value;

                if (string.IsNullOrEmpty(_nameText))
                {
                    this.HasNameError = true;
                    this.NameErrorMessage = LocalizedTexts.EnteredTextCanNotBeEmptyText;
                }
                else
                {
                    try
                    {
                        // The FileInfo is built only as a check and then discarded; it does not
                        // need to point to an existing file.
                        var fileInfo = new FileInfo(_nameText);
                        this.HasNameError = false;
                        this.NameErrorMessage = string.Empty;
                    }
                    catch
                    {
                        // Any exception from the check counts as illegal characters.
                        this.HasNameError = true;
                        this.NameErrorMessage = Common.UI.WPF.Localization.LocalizedTexts.EnteredTextContainsIllegalCharactersText;
                    }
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

        public bool HasNameError
        {
            get => _hasNameError;
            set
            {
                // Before either text has been set both flags are false, so IsValid starts out
                // true; the wizard sets both texts right after creating the page.
                _hasNameError = value;
                // IsValid holds only while neither the name nor the group is in error.
                this.IsValid = !HasNameError && !HasCategoryError;
                OnPropertyChanged(nameof(HasNameError));
            }
        }

        public IEnumerable<string> CategoryTexts
        {
            get => _categoryTexts;
            set
            {
                // Compared by reference, so a new sequence with the same contents still raises a
                // change.
                if (Equals(value, _categoryTexts))
                    return;

                _categoryTexts = value;
                OnPropertyChanged(nameof(CategoryTexts));
            }
        }

        public string CategoryText
        {
            get => _categoryText;
            set
            {
                // Same validation as the name: for example "" sets the error and IsValid to false,
                // while text accepted by FileInfo clears it, and IsValid turns true only if the
                // name passes too.
                _categoryText = value;

                if (string.IsNullOrEmpty(_categoryText))
                {
                    this.HasCategoryError = true;
                    this.CategoryErrorMessage = LocalizedTexts.EnteredTextCanNotBeEmptyText;
                }
                else
                {
                    try
                    {
                        var fileInfo = new FileInfo(_categoryText);
                        this.HasCategoryError = false;
                        this.CategoryErrorMessage = string.Empty;
                    }
                    catch
                    {
                        this.HasCategoryError = true;
                        this.CategoryErrorMessage = Common.UI.WPF.Localization.LocalizedTexts.EnteredTextContainsIllegalCharactersText;
                    }
                }
                OnPropertyChanged(nameof(CategoryText));
            }
        }

        public string CategoryErrorMessage
        {
            get => _categoryErrorMessage;
            set
            {
                _categoryErrorMessage = value;
                OnPropertyChanged(nameof(CategoryErrorMessage));
            }
        }

        public bool HasCategoryError
        {
            get => _hasCategoryError;
            set
            {
                _hasCategoryError = value;
                // Takes the name check into account as well.
                this.IsValid = !HasNameError && !HasCategoryError;
                OnPropertyChanged(nameof(HasCategoryError));
            }
        }

        /// <summary>
        /// Leaves the entered texts and errors as they are.
        /// </summary>
        protected override void Reset()
        {
        }

        /// <summary>
        /// Always returns true; the page never blocks the next action itself.
        /// </summary>
        protected override bool ShallExecuteNextItemAction()
        {
            return true;
        }
    }
}
