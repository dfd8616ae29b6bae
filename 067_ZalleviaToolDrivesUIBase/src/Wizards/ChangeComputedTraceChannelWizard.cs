/*
 * Lets the user rename a computed trace channel and override its unit in a one-step popup wizard.
 * The constructor prefills a WizardChangeNameAndUnitViewModel with the channel's current name and
 * unit and shows it. Apply copies the edited text back to the channel and then invokes the
 * optional callback.
 */
using System;
using System.Collections.ObjectModel;
using Zallevia.Tool.CommonUIComponents.PopupWizard;
using Zallevia.Tool.CommonUIComponents.PopupWizard.WizardPages;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.UIBase.Wizards
{
    public class ChangeComputedTraceChannelWizard : DrivesBaseWizard
    {
        private WizardChangeNameAndUnitViewModel _changeStep;
        private Action _resultCallback;

        /// <summary>
        /// the trace channel that shall be changed
        /// </summary>
        public IComputedTraceChannelResult ChannelResult { get; }

        /// <summary>
        /// channelResult must be non-null because InitWizardSteps reads its Name and Unit right
        /// away; both fields are stored before that call.
        /// </summary>
        public ChangeComputedTraceChannelWizard(Action resultCallback, IComputedTraceChannelResult channelResult)
        {
            _resultCallback = resultCallback;
            ChannelResult = channelResult;
            InitWizardSteps();
        }

        private void InitWizardSteps()
        {
            ChangeStep = new WizardChangeNameAndUnitViewModel()
            {
                Title = Translation.TraceChannelText,
                NameTitle = Translation.CompareDialogNameText,
                NameDescription = Translation.TraceChannelText,
                NameText = ChannelResult.Name,
                UnitTitle = Translation.CompareDialogValueUnitText,
                UnitDescription = Translation.CompareDialogValueUnitText,
                UnitText = ChannelResult.Unit
            };
            // The change step is the only page, so the last element is also the first.
            WizardViewModels = new ObservableCollection<IWizardViewModel>() { ChangeStep };

            //Just to display the first element
            GoToLastElement();
        }

        public WizardChangeNameAndUnitViewModel ChangeStep
        {
            get => _changeStep;
            set
            {
                _changeStep = value;
                OnPropertyChanged(nameof(ChangeStep));
            }
        }

        protected override void Apply()
        {
            // The name is assigned directly, while the unit goes through SetUnitOverride. The
            // callback runs only after both writes and is skipped when none was given.
            ChannelResult.Name = ChangeStep.NameText;
            ChannelResult.SetUnitOverride(ChangeStep.UnitText);
            if (_resultCallback != null) _resultCallback.Invoke();
        }

        protected override void AfterCurrentWizardViewModelChanged()
        {
        }
    }
}
