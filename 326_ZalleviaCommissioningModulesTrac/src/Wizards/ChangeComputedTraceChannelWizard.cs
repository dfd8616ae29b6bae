/*
 * Builds a one-page popup wizard for changing a computed trace channel's name and unit. The
 * constructor stores the optional callback and the channel, and then InitWizardSteps fills the
 * page with localized labels and the channel's current name and unit. When the wizard is applied,
 * both edited values are written back through SetName and SetUnit, and then the callback runs.
 */
using System;
using System.Collections.ObjectModel;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Localization;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Wizards.WizardPages;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Wizards
{
    public class ChangeComputedTraceChannelWizard : BaseWizard
    {
        public ChangeComputedTraceChannelWizard(Action resultCallback, IComputedTraceRecordChannel computedTraceRecordChannel)
        {
            _resultCallback = resultCallback;

            ComputedTraceRecordChannel = computedTraceRecordChannel;

            // The channel must be assigned first, because InitWizardSteps reads its Name and Unit.
            InitWizardSteps();
        }

        public IComputedTraceRecordChannel ComputedTraceRecordChannel { get; }

        /// <summary>
        /// The setter raises a change notification so bound views pick up a replaced page.
        /// </summary>
        public WizardChangeNameAndUnitViewModel ChangeStep
        {
            get
            {
                return changeStep;
            }
            set
            {
                changeStep = value;
                OnPropertyChanged(nameof(ChangeStep));
            }
        }

        private void InitWizardSteps()
        {
            ChangeStep = new WizardChangeNameAndUnitViewModel
            {
                Title = LocalizedTexts.TraceChannelText,
                NameTitle = LocalizedTexts.NameText,
                NameDescription = LocalizedTexts.TraceChannelText,
                NameText = ComputedTraceRecordChannel.Name,
                UnitTitle = LocalizedTexts.TraceRecordChanneValueUnitText,
                UnitDescription = LocalizedTexts.TraceRecordChanneValueUnitText,
                UnitText = ComputedTraceRecordChannel.Unit
            };

            WizardViewModels = new ObservableCollection<IWizardViewModel>
            {
                ChangeStep
            };

            // The list holds a single page, so going to the last element shows the edit page at
            // once.
            GoToLastElement();
        }

        protected override void Apply()
        {
            // Both values are written on every apply, even when the user left them unchanged.
            ComputedTraceRecordChannel.SetName(ChangeStep.NameText);
            ComputedTraceRecordChannel.SetUnit(ChangeStep.UnitText);

            // The callback may be null, and it runs only after the name and unit are both set.
            _resultCallback?.Invoke();
        }

        /// <summary>
        /// The body is empty because a single page leaves nothing to react to when the current page
        /// changes.
        /// </summary>
        protected override void AfterCurrentWizardViewModelChanged()
        {
        }

        private WizardChangeNameAndUnitViewModel changeStep;
        private readonly Action _resultCallback;
    }
}
