using System;
using System.Collections.ObjectModel;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.WizardPages;

namespace Zallevia.Commissioning.Common.UI.WPF.PopupWizard.Wizards
{
    // The trace UI (326) renames records, views and axis groups with it; after the same-named wizard of the drives UI (067).

    /// <summary>
    /// A wizard with one page on which the user enters a name; Apply hands the name (with the fixed extension) back.
    /// </summary>
    public class ChangeNameWizard : BaseWizard
    {
        private readonly Action<string> _resultCallback;
        private readonly string _extension;

        public ChangeNameWizard(Action<string> resultCallback, string text, string name, string description, string extension = null,
            int maxTextLength = int.MaxValue, string title = null)
        {
            _resultCallback = resultCallback;
            _extension = extension;

            ChangeNameStep = new WizardChangeNameViewModel
            {
                NameTitle = name,
                NameDescription = description,
                MaxNameLength = maxTextLength,
                Title = title
            };
            WizardViewModels = new ObservableCollection<IWizardViewModel> { ChangeNameStep };
            ChangeNameStep.NameText = text;
            ChangeNameStep.NameExtension = extension;
            GoToLastElement();
        }

        /// <summary>
        /// The page on which the name is entered.
        /// </summary>
        public WizardChangeNameViewModel ChangeNameStep { get; }

        protected override void Apply()
        {
            _resultCallback?.Invoke(ChangeNameStep.NameText + _extension);
        }
    }
}
