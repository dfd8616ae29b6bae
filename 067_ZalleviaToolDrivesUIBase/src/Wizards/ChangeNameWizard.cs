using System;
using Zallevia.Tool.CommonUIComponents.PopupWizard.WizardPages;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Wizards.WizardPages;
using System.Collections.ObjectModel;
using System.IO;

namespace Zallevia.Tool.Drives.UIBase.Wizards
{
    /// <summary>
    /// This graphic wizard consists only of one content page, on which the user has to enter a file name
    /// </summary>
    public class ChangeNameWizard : DrivesBaseWizard
    {
        private System.Action<string> _resultCallback;
        private string _extension;
        #region "    Construction    "

        public ChangeNameWizard(System.Action<string> resultCallback, string text, string name, string description, string extension = null, int maxTextLength = 2147483647, string title = null)
        {
            // The default of int.MaxValue means no practical length limit; MaxTextLength must be
            // set before InitWizardSteps copies it into the page.
            MaxTextLength = maxTextLength;
            InitWizardSteps(resultCallback, text, extension, name, description, title);
        }

        #endregion "    Construction    "

        #region "    Properties    "

        /// <summary>
        /// This is the viewmodel of the name entry wizard step
        /// </summary>
        public WizardChangeNameViewModel ChangeNameStep { get; set; }

        /// <summary>
        /// max Length of the configured text
        /// </summary>
        public int MaxTextLength { get; }

        /// <inheritdoc />
        /// <summary>
        /// not used in this wizard
        /// </summary>
        protected override void AfterCurrentWizardViewModelChanged()
        {
        }

        #endregion "    Properties    "

        #region "    Methods    "

        /// <inheritdoc />
        /// <summary>
        /// The apply method sends the entered name back to the called method
        /// </summary>
        protected override void Apply()
        {
            // The extension is appended only here, so the user edits the bare name and the caller
            // receives name plus extension; a null extension adds nothing.
            _resultCallback?.Invoke(ChangeNameStep.NameText + _extension);
        }

        /// <summary>
        /// This method initializes the wizard
        /// </summary>
        private void InitWizardSteps(Action<string> resultCallback, string text, string extension, string name, string description, string title)
        {
            _resultCallback = resultCallback;

            _extension = extension;

            // Initialise all wizard steps
            ChangeNameStep = new WizardChangeNameViewModel();
            ChangeNameStep.NameTitle = name;
            ChangeNameStep.NameDescription = description;
            // MaxNameLength is copied before NameText is set, because the NameText setter checks
            // the length at assignment time.
            ChangeNameStep.MaxNameLength = MaxTextLength;
            ChangeNameStep.Title = title;

            // The page list is set before NameText so the first validation already runs against a
            // page the wizard holds.
            WizardViewModels = new ObservableCollection<IWizardViewModel>
            {
                ChangeNameStep
            };
            // Assigning the text triggers the length and file name check, which sets NameError and
            // thereby the page's IsValid.
            ChangeNameStep.NameText = text;
            ChangeNameStep.NameExtension = extension;
            // With only one page, going to the last element shows the name entry directly.
            GoToLastElement();
        }

        #endregion "    Methods    "
    }
    /// <summary>
    /// This wizard page has a text box with the current file name. The user can edit the text, but not change the file suffix
    /// </summary>
    public class WizardChangeNameViewModel : DrivesBaseWizardViewModel
    {
        #region "    Fields    "
        private string _nameText;
        private bool _nameError;
        private string _nameTitle;
        private string _nameDescription;
        private string _nameExtension;
        private string _nameErrorMessage;

        #endregion "    Fields    "

        #region "    Properties    "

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

                try
                {
                    // A MaxNameLength of 0 switches the length check off; a null text also skips
                    // it and falls through to the file name check.
                    if (MaxNameLength != 0 && _nameText != null && _nameText.Length > MaxNameLength)
                    {
                        // The length error is reported without checking characters, so an
                        // over-long name with illegal characters shows only the length message.
                        NameError = true;
                        NameErrorMessage = Translation.EnteredTextIsTooLongText;
                    }
                    else
                    {
                        // Check that the file name is legal
                        var fileInfo = new FileInfo(_nameText);
                        var isIllegal = _nameText.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0;
                        NameError = isIllegal;
                        NameErrorMessage = isIllegal ? Translation.EnteredTextContainsIllegalCharactersText : string.Empty;
                    }
                }
                catch (Exception)
                {
                    NameError = true;
                    NameErrorMessage = Translation.EnteredTextContainsIllegalCharactersText;
                }

                OnPropertyChanged(nameof(NameText));
            }
        }
        
        /// <summary>
        /// Gets or sets a message that is shown if the entered text is not legal
        /// </summary>
        public string NameErrorMessage
        {
            get => _nameErrorMessage;
            set
            {
                _nameErrorMessage = value;
                OnPropertyChanged(nameof(NameErrorMessage));
            }
        }

        /// <summary>
        /// Gets or sets whether the entered text is not legal
        /// </summary>
        public bool NameError
        {
            get => _nameError;
            set
            {
                _nameError = value;
                // IsValid follows NameError on every assignment, so this setter is what enables or
                // blocks applying the name.
                IsValid = !NameError;
                OnPropertyChanged(nameof(NameError));
            }
        }

        /// <summary>
        /// The file suffix is fixed and can therefore not be changed by the user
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

        #endregion "    Properties    "

        #region "    Methods    "

        /// <summary>
        /// Not needed in this wizard
        /// </summary>
        public override void Dispose()
        {
        }

        /// <summary>
        /// Not needed in this wizard
        /// </summary>
        protected override void Reset()
        {
        }

        protected override bool ShallExecuteNextItemAction()
        {
            return true;
        }

        #endregion "    Methods    "
    }
}
