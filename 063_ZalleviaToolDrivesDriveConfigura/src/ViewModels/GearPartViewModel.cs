/*
 * Represents the gear entry of a drive configuration and keeps it in step with its GearWizard. It
 * subscribes to GearConfiguredMessage and, for messages about its own wizard, stores the
 * configured gear, loads a copy into the wizard's list step and updates the editable, deletable
 * and configured flags. Activate puts the wizard on its last step when a gear is already set;
 * otherwise it clears the gear and returns to the first step. PublishClear empties the list step
 * before announcing GearClearedMessage.
 */
using Zallevia.Tool.Drives.DriveConfiguration.Messaging;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Controls.PopupWizard.Wizards;
using Zallevia.Tool.Drives.UIBase.Controls.PopupWizard.WizardPages;
using System.Linq;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels
{
    public class GearPartViewModel : PartViewModelBase
    {
        private readonly IMessageHub _messageHub;

        public GearPartViewModel(string componentIdentifikationKey, IMessageHub messageHub, GearWizard wizard) : base(messageHub)
        {
            ComponentIdentifikationKey = componentIdentifikationKey;
            _messageHub = messageHub;

            Name = Translation.GearPartViewModelNameText;
            Image = "Gear";

            FallbackText = Translation.GearPartViewModelFallbackText;
            
            Wizard = wizard;

            messageHub.Subscribe<GearConfiguredMessage>(OnGearConfigured);
        }

        private void OnGearConfigured(GearConfiguredMessage msg)
        {
            // Messages whose Subject is a different wizard instance are ignored.
            if (msg.Subject != Wizard)
            {
                return;
            }
            // A gear with IdentificationId 6 clears this part instead of configuring it and sends
            // the wizard back to its list step. In that case the edit, delete and info flags below
            // keep their previous values.
            if (msg.PayLoad.Gear.IdentificationId == 6)
            {
                ConfiguredPart = null;
                IsConfigured = false;
                (Wizard as BaseWizard)?.GoToElement(((GearWizard)Wizard).ListStepInstance);
                return;
            }
            
            // The payload is stored and pushed into the wizard only when the wizard's first step
            // is a GearWizard.ListStep.
            if ((Wizard as GearWizard)?.WizardViewModels.First() is GearWizard.ListStep)
            {
                ConfiguredPart = msg.PayLoad;
                SetNewGearToWizard(((GearWizard)Wizard).ListStepInstance, ((GearWizard)Wizard).CandidateStepInstance);
            }

            // Editing and deleting stay allowed for a null payload. Otherwise they require a gear
            // that is neither read-only nor online, and the info icon shows only for read-only
            // gears.
            IsDeletable = msg.PayLoad == null || (!msg.PayLoad.IsReadOnly && !msg.PayLoad.IsOnline);
            IsEditable = msg.PayLoad == null || (!msg.PayLoad.IsReadOnly && !msg.PayLoad.IsOnline);
            ShowInfoTextIcon = msg.PayLoad != null && msg.PayLoad.IsReadOnly;
            InfoText = Translation.GearPartViewModelInfoText;
            IsConfigured = msg.PayLoad != null;
        }

        protected override void PublishClear()
        {
            ((GearWizard)Wizard).ListStepInstance.CurrentGear = null;
            ((GearWizard)Wizard).ListStepInstance.InvokeNextStepCommand.Execute(null);
            // The list step's gear is set to null and its next-step command is run before
            // GearClearedMessage goes out.
            _messageHub?.Publish(new GearClearedMessage(Wizard as GearWizard));
        }

        public override string ComponentIdentifikationKey { get; }

        public override string EditDescriptionText => Translation.ServoDriveWizardEditGearText;
        public override string ClearDescriptionText => Translation.ServoDriveWizardClearGearText;

        public override void Activate()
        {
            var wizardInstance = Wizard as GearWizard;
            // Both a stored part and a gear in the wizard are needed to skip the list. If either
            // is missing, the else branch clears the wizard.
            if (ConfiguredPart != null && wizardInstance?.CurrentGear != null)
            {
                if (wizardInstance.CurrentWizardViewModel is GearWizard.ListStep)
                {
                    if (((GearWizard)Wizard).ListStepInstance is GearWizard.ListStep listStep)
                    {
                        listStep.WasVisited = true;
                    }
                    // The list step is marked visited first, and then the wizard jumps past the
                    // list to its last step.
                    wizardInstance.GoToLastElement();
                }
            }
            else if (wizardInstance != null)
            {
                wizardInstance.CurrentGear = null;
                if (wizardInstance.WizardViewModels.FirstOrDefault(x => x is GearWizard.ListStep) is GearWizard.ListStep gearListStep)
                {
                    gearListStep.CurrentGear = null;
                    gearListStep.InvokeNextStepCommand.Execute(null);
                }
                // Before returning to the first step, the gear is cleared on the wizard and on its
                // list step, and the list step's next-step command is run with null.
                wizardInstance.GoToFirstElement();
            }

            if (((GearWizard)Wizard).WizardViewModels != null)
            {
                // Runs after both branches, so the wizard always ends up holding a copy of
                // ConfiguredPart, or null, before base.Activate.
                SetNewGearToWizard(((GearWizard)Wizard).ListStepInstance, ((GearWizard)Wizard).CandidateStepInstance);
            }

            base.Activate();
        }

        private void SetNewGearToWizard(GearWizard.ListStep gearListStep, GearWizard.CandidateStep candidateStep)
        {
            // A ConfiguredPart that is not a ConfiguredGear yields null here, which clears the
            // list step. The wizard's search text is reset before the gear is assigned.
            var currentGear = (ConfiguredPart as Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts.ConfiguredGear)?.Clone() as Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts.ConfiguredGear;
            ((GearWizard)Wizard).SearchText = string.Empty;
            gearListStep.CurrentGear = currentGear;
            gearListStep.InvokeNextStepCommand.Execute(currentGear);
            if (currentGear != null)
            {
                // Reinit runs after the gear has been handed to the list step, and the candidate
                // step then takes the gear's resulting IsValid.
                currentGear.Reinit();
                candidateStep.IsValid = currentGear.IsValid;
            }
        }
    }
}
