/*
 * Servo drive tile view model that links its wizard to the message hub. When the wizard applies,
 * the ServoDriveConfiguredMessage handler stores the chosen drive as the configured part and moves
 * the wizard past its list step. Activate prepares the wizard before showing it. With a configured
 * drive it resumes at the last step; otherwise it clears the selection and returns to the first
 * step. It then hands the list step a clone of the configured part, which the list step resolves
 * to its own matching entry.
 */
using Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts;
using Zallevia.Tool.Drives.DriveConfiguration.Messaging;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Controls.PopupWizard.Wizards;
using Zallevia.Tool.Drives.UIBase.Helpers;
using System;
using System.Linq;
using static Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ServoDriveWizard;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels
{
    public class ServoDrivePartViewModel : PartViewModelBase
    {
        private IMessageHub _messageHub;

        public ServoDrivePartViewModel(IMessageHub messageHub, ServoDriveWizard wizard)
            : base(messageHub)
        {
            _messageHub = messageHub;
            Name = Translation.ServoDrivePartViewModelNameText;
            Image = "Controller";
            FallbackText = Translation.ServoDrivePartViewModelFallbackText;
            Wizard = wizard;
            // This subscription is what turns the wizard's Apply into a configured part; it is
            // made once per instance.
            messageHub.Subscribe<ServoDriveConfiguredMessage>(OnServoDriveConfigured);
            InfoText = Translation.ServoDrivePartViewModelInfoText;
            ShowInfoTextIcon = true;
        }

        private void OnServoDriveConfigured(ServoDriveConfiguredMessage msg)
        {
            // The payload becomes the configured part first. The list step is then pointed at it,
            // which maps it to the list item with the same ident code, and then the wizard
            // advances.
            ConfiguredPart = msg.PayLoad;
            ((Wizard as ServoDriveWizard).WizardViewModels.First() as ServoDriveWizard.ListStep).CurrentServoDrive = msg.PayLoad;
            ((Wizard as ServoDriveWizard).WizardViewModels.First() as ServoDriveWizard.ListStep).InvokeNextStepCommand.Execute(null);

            IsConfigured = true;
        }

        protected override void PublishClear()
        {
            _messageHub?.Publish(new ServoDriveClearedMessage());
        }

        public override string ComponentIdentifikationKey => Component.ServoDrive;

        public override string EditDescriptionText => Translation.ServoDriveWizardEditServoDriveText;

        public override string ClearDescriptionText => Translation.ServoDriveWizardClearDriveText;

        public override void Activate()
        {
            var wiz = Wizard as ServoDriveWizard;

            // Resuming needs both a configured part and a drive already selected in the wizard.
            // The jump to the last step only happens while the wizard sits on the list step, which
            // is marked visited first.
            if (
                ConfiguredPart != null
                && (wiz)?.CurrentServoDrive != null
                )
            {
                if (wiz.CurrentWizardViewModel is ServoDriveWizard.ListStep)
                {
                    var listStepViewModel = wiz.WizardViewModels.FirstOrDefault(x => x is ServoDriveWizard.ListStep);
                    if (listStepViewModel != null)
                    {
                        listStepViewModel.WasVisited = true;
                    }
                    wiz.GoToLastElement();
                }
            }
            else if (wiz != null)
            {
                // With no configured part, the selection is cleared on both the wizard and the
                // list step before returning to the first step.
                wiz.CurrentServoDrive = null;
                var listStep = wiz.WizardViewModels.FirstOrDefault(x => x is ListStep) as ListStep;

                if (listStep != null)
                {
                    listStep.CurrentServoDrive = null;
                    listStep.InvokeNextStepCommand.Execute(null);
                }

                wiz.GoToFirstElement();
            }

            if ((Wizard as ServoDriveWizard).WizardViewModels != null)
            {
                SetNewServoDriveToWizard((Wizard as ServoDriveWizard).ListStepInstance, (Wizard as ServoDriveWizard).CandidateStepInstance);
            }

            base.Activate();
        }

        /// <summary>
        /// Clearing SearchText rebuilds the list from every cached drive unless the text was
        /// already empty. The clone then goes to the list step, which swaps it for its matching
        /// entry. Reinit runs on the clone before its IsValid is copied to the candidate step. With
        /// no configured part the selection becomes null and the candidate step keeps its validity.
        /// </summary>
        private void SetNewServoDriveToWizard(ServoDriveWizard.ListStep listStep, ServoDriveWizard.CandidateStep candidateStep)
        {
            var servoDrive = ConfiguredPart as ConfiguredServoDrive;
            var cloned = servoDrive?.Clone() as ConfiguredServoDrive;

            (Wizard as ServoDriveWizard).SearchText = String.Empty;
            listStep.CurrentServoDrive = cloned;
            listStep.InvokeNextStepCommand.Execute(cloned);
            if (cloned != null)
            {
                cloned.Reinit();
                candidateStep.IsValid = cloned.IsValid;
            }
        }
    }
}
