/*
 * Keeps the axis part of a drive configuration in step with an AxisWizard through a message hub.
 * An AxisConfiguredMessage stores its payload as the configured part, pushes a clone of it into
 * the wizard's list and candidate steps, and marks the part configured. Activate sends the wizard
 * to its last step when both a configured part and a wizard axis exist. Otherwise it clears the
 * axis and returns to the first step, and in both cases it pushes the clone again. PublishClear
 * empties the list step, advances it, then publishes an AxisClearedMessage.
 */
using System.Linq;
using Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts;
using Zallevia.Tool.Drives.DriveConfiguration.Messaging;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Controls.PopupWizard.WizardPages;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels
{
    public class AxisPartViewModel : PartViewModelBase
    {
        private readonly IMessageHub _messageHub;

        public AxisPartViewModel(IMessageHub messageHub, AxisWizard wizard) : base(messageHub)
        {
            _messageHub = messageHub;
            Name = Translation.AxisPartViewModelNameText;
            Image = "Axis";
            FallbackText = Translation.AxisPartViewModelFallbackText;
            Wizard = wizard;

            // Every AxisConfiguredMessage published on the hub after construction reaches
            // OnAxisConfigured.
            messageHub.Subscribe<AxisConfiguredMessage>(OnAxisConfigured);
        }

        private void OnAxisConfigured(AxisConfiguredMessage msg)
        {
            ConfiguredPart = msg.PayLoad;
            // The wizard steps receive the clone before IsConfigured turns true.
            SetNewAxisToWizard(((AxisWizard)Wizard).AxisListStepInstance, ((AxisWizard)Wizard).CandidateStepInstance);
            IsConfigured = true;
        }

        protected override void PublishClear()
        {
            ApplyingData = true;
            (((Wizard as AxisWizard)?.WizardViewModels).First() as AxisWizard.AxisListStep).CurrentAxis = null;
            (((Wizard as AxisWizard)?.WizardViewModels).First() as AxisWizard.AxisListStep)?.InvokeNextStepCommand.Execute(null);
            // The wizard is reset first, and only then are AxisClearedMessage subscribers told.
            _messageHub?.Publish(new AxisClearedMessage());
        }

        public override string ComponentIdentifikationKey => Component.Axis;

        public override string EditDescriptionText => Translation.ServoDriveWizardEditAxisText;

        public override string ClearDescriptionText => Translation.ServoDriveWizardClearAxisText;

        public override void Activate()
        {
            var wizard = Wizard as AxisWizard;

            // Both conditions must hold; a configured part with no axis in the wizard falls into
            // the reset branch.
            if (ConfiguredPart != null && wizard?.CurrentAxis != null)
            {
                if (wizard.CurrentWizardViewModel is AxisWizard.AxisListStep)
                {
                    var currentAxisListStep = wizard.WizardViewModels.FirstOrDefault(x => x is AxisWizard.AxisListStep);
                    if (currentAxisListStep != null)
                    {
                        // The list step is marked visited before the jump to the last step.
                        currentAxisListStep.WasVisited = true;
                    }
                    wizard.GoToLastElement();
                }
            }
            else
            {
                // The axis is cleared on the wizard and on its list step, and the step's next-step
                // command runs with null before the wizard returns to its first step.
                if (wizard != null)
                    wizard.CurrentAxis = null;
                if (wizard?.WizardViewModels.FirstOrDefault(x => x is AxisWizard.AxisListStep) is AxisWizard.AxisListStep axisListStep)
                {
                    axisListStep.CurrentAxis = null;
                    axisListStep.InvokeNextStepCommand.Execute(null);
                }
                wizard?.GoToFirstElement();
            }

            // This runs after either branch, so with no configured part the steps are handed a
            // null axis.
            if (((AxisWizard)Wizard).WizardViewModels != null)
            {
                SetNewAxisToWizard(((AxisWizard)Wizard).AxisListStepInstance, ((AxisWizard)Wizard).CandidateStepInstance);
            }

            base.Activate();
        }

        private void SetNewAxisToWizard(AxisWizard.AxisListStep axisListStep, AxisWizard.CandidateStep candidateStep)
        {
            // The wizard gets the result of Clone, not ConfiguredPart itself. A null part, or one
            // that is not a ConfiguredAxis, yields null.
            var clonedAxis = (ConfiguredPart as ConfiguredAxis)?.Clone() as ConfiguredAxis;

            ((AxisWizard)Wizard).SearchText = string.Empty;
            axisListStep.CurrentAxis = clonedAxis;
            // The search text is cleared, then the list step gets the clone and its next-step
            // command runs with it, even when it is null.
            axisListStep.InvokeNextStepCommand.Execute(clonedAxis);

            // A null clone skips Reinit and leaves candidateStep.IsValid unchanged.
            if (clonedAxis != null)
            {
                clonedAxis.Reinit();

                // The candidate step's validity follows the clone after Reinit.
                candidateStep.IsValid = clonedAxis.IsValid;
            }
        }
    }
}
