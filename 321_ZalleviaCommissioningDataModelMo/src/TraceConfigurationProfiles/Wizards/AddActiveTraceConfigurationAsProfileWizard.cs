/*
 * Runs a single-step popup wizard that collects a category and a name and passes them, category
 * first, to a callback when applied. Construction builds the one step, seeds it with the offered
 * categories and starting texts, and moves to it. The menu bar and the profile view model use it
 * both for saving a new profile and for renaming an existing one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.WizardPages;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.TraceConfigurationProfiles.Wizards
{
    public class AddActiveTraceConfigurationAsProfileWizard : BaseWizard
    {
        private Action<string, string> _resultCallback;

        public AddActiveTraceConfigurationAsProfileWizard(
            Action<string, string> resultCallback, 
            IEnumerable<string> categoryTexts,
            string categoryText = null, string nameText = null)
        {
            InitWizardSteps(resultCallback, categoryTexts, categoryText, nameText);
        }

        private WizardTraceConfigurationNameAndGroupViewModel WizardTraceConfigurationNameAndGroupStep { get; set; }

        /// <summary>
        /// Nothing needs updating when the step changes, since there is only one step.
        /// </summary>
        protected override void AfterCurrentWizardViewModelChanged()
        {
        }

        protected override void Apply()
        {
            // Callers' callbacks take the category first and the name second.
            _resultCallback?.Invoke(this.WizardTraceConfigurationNameAndGroupStep.CategoryText, this.WizardTraceConfigurationNameAndGroupStep.NameText);
        }

        private void InitWizardSteps(Action<string, string> resultCallback, IEnumerable<string> groupTexts,
            string groupText, string nameText)
        {
            this._resultCallback = resultCallback;

            this.WizardTraceConfigurationNameAndGroupStep = new WizardTraceConfigurationNameAndGroupViewModel();

            this.WizardViewModels = new ObservableCollection<IWizardViewModel>()
            {
                WizardTraceConfigurationNameAndGroupStep,
            };

            // Each assignment runs the step's validation, so a null starting name or category
            // leaves the step invalid until the user enters text.
            this.WizardTraceConfigurationNameAndGroupStep.NameText = nameText;
            this.WizardTraceConfigurationNameAndGroupStep.CategoryTexts = groupTexts;
            this.WizardTraceConfigurationNameAndGroupStep.CategoryText = groupText;

            // With a single step, the last element is that step.
            this.GoToLastElement();
        }
    }
}
