/*
 * Shows the motor in the drive part list and keeps a MotorWizard in line with it. A
 * MotorConfiguredMessage from this part's own wizard stores the payload as ConfiguredPart and
 * pushes a clone back into the wizard's list step. It then sets the edit, delete and info flags.
 * Activate moves the wizard to its last step when a motor is configured, and otherwise resets it
 * to the first step. PublishClear empties the list step and publishes MotorClearedMessage.
 */
using Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts;
using Zallevia.Tool.Drives.DriveConfiguration.Messaging;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Controls.PopupWizard.Wizards;
using System.Linq;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels
{
    public class MotorPartViewModel : PartViewModelBase
    {
        private IMessageHub _messageHub;

        public MotorPartViewModel(IMessageHub messageHub, MotorWizard wizard)
            : base(messageHub)
        {
            _messageHub = messageHub;
            Name = Translation.MotorPartViewModelNameText;
            Image = "Motor";
            FallbackText = Translation.MotorPartViewModelFallbackText;

            Wizard = wizard;

            messageHub.Subscribe<MotorConfiguredMessage>(OnMotorConfigured);
        }

        private void OnMotorConfigured(MotorConfiguredMessage msg)
        {
            // Messages whose Subject is a different wizard are ignored.
            if (msg.Subject != Wizard)
                return;

            // The payload is taken over only when the wizard's first step is its list step. The
            // flags below are set either way.
            if ((Wizard as MotorWizard)?.WizardViewModels.First() is MotorWizard.MotorListStep)
            {
                this.ConfiguredPart = msg.PayLoad;
                SetNewMotorToWizard(((MotorWizard)Wizard).MotorListStepInstance, ((MotorWizard)Wizard).CandidateStepInstance);
            }
            
            // A null payload leaves the part editable and deletable. Otherwise a read-only or
            // online motor locks both. IsConfigured becomes true even for a null payload.
            IsDeletable = msg.PayLoad == null || (!msg.PayLoad.IsReadOnly && !msg.PayLoad.IsOnline);
            IsEditable = msg.PayLoad == null || (!msg.PayLoad.IsReadOnly && !msg.PayLoad.IsOnline);
            ShowInfoTextIcon = msg.PayLoad != null && msg.PayLoad.IsReadOnly;
            InfoText = Translation.MotorPartViewModelInfoText;
            IsConfigured = true;
        }

        /// <summary>
        /// Sets the list step's motor to null and runs its next-step command, then publishes
        /// MotorClearedMessage. Requires Wizard to be a MotorWizard whose first step is a
        /// MotorListStep.
        /// </summary>
        protected override void PublishClear()
        {
            //Clear Motor

            (((((Wizard as MotorWizard).WizardViewModels.First() as MotorWizard.MotorListStep)))).CurrentMotor = null;
            (((((Wizard as MotorWizard).WizardViewModels.First() as MotorWizard.MotorListStep)))).InvokeNextStepCommand
                                                                                                ?.Execute(null);
            _messageHub?.Publish(new MotorClearedMessage());
        }

        public override string ComponentIdentifikationKey => Component.Motor;

        public override string EditDescriptionText => Translation.ServoDriveWizardEditMotorText;

        public override string ClearDescriptionText => Translation.ServoDriveWizardClearMotorText;

        public override void Activate()
        {
            var wizard = Wizard as MotorWizard;
            // Jumps to the last step only when a part is configured, the wizard holds a motor, and
            // the wizard is showing the list step. The list step is marked visited before the
            // jump.
            if (ConfiguredPart != null && wizard?.CurrentMotor != null)
            {
                if (wizard.CurrentWizardViewModel is MotorWizard.MotorListStep)
                {
                    var c = wizard.WizardViewModels.FirstOrDefault(x => x as MotorWizard.MotorListStep is not null);
                    if (c != null)
                        c.WasVisited = true;
                    wizard.GoToLastElement();
                }
            }
            else if (wizard is not null)
            {
                // Otherwise the wizard and its list step are cleared, and the wizard returns to
                // the first step.
                wizard.CurrentMotor = null;
                var a = wizard.WizardViewModels.FirstOrDefault(x => x as MotorWizard.MotorListStep is not null) as MotorWizard.MotorListStep;
                if (a is not null)
                {
                    a.CurrentMotor = null;
                    a.InvokeNextStepCommand?.Execute(null);
                }
                wizard.GoToFirstElement();
            }
            
            // After either branch, ConfiguredPart is pushed into the wizard again, so the list
            // step reflects it when shown.
            if (((MotorWizard)Wizard).WizardViewModels != null)
            {
                SetNewMotorToWizard(((MotorWizard)Wizard).MotorListStepInstance, ((MotorWizard)Wizard).CandidateStepInstance);
            }

            base.Activate();
        }

        private void SetNewMotorToWizard(MotorWizard.MotorListStep motorListStep, MotorWizard.CandidateStep candidateStep)
        {
            // Works on what Clone returns for ConfiguredPart. A null part sets the list step's
            // motor to null and skips the reinit.
            var motor = (ConfiguredPart as ConfiguredMotor)?.Clone() as ConfiguredMotor;
            ((MotorWizard)Wizard).SearchText = string.Empty;
            motorListStep.CurrentMotor = motor;  //reset current motor
            motorListStep.InvokeNextStepCommand.Execute(motor); // necessary because datacontext is not initialized (wizard dialog is in separate window)
          
            if (motor != null)
            {
                motor.Reinit();                // necessary because brakes and gears change
                candidateStep.IsValid = motor.IsValid;
            }
        }
    }

    public class MotorClearedMessage
    { }
}
