/*
 * Provides the mounting-kit tile of a drive configuration: name, image, texts and edit and delete
 * flags, with a MountingKitWizard behind it. It listens for MountingKitConfiguredMessage, ignores
 * any sent by other wizards, stores the payload as the configured part and pushes it into the
 * wizard's first page. Activate brings the wizard in line with the stored part, jumping to the
 * last page or resetting to the first, and then loads a clone of the part into the list page.
 * Clearing empties the list page's selection and publishes MountingKitClearedMessage.
 */
using System;
using System.Linq;
using Zallevia.Drives.Configuration.Contract;
using Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts;
using Zallevia.Tool.Drives.DriveConfiguration.Messaging;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Controls.PopupWizard.Wizards;
using Zallevia.Tool.Drives.UIBase.Controls.PopupWizard.WizardPages;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels
{
    /// <inheritdoc />
    public class MountingKitPartViewModel : PartViewModelBase
    {
        /// <summary>
        /// The message hub
        /// </summary>
        private readonly IMessageHub _messageHub;

        /// <summary>
        /// Initializes a new instance of the <see cref="MountingKitPartViewModel"/> class.
        /// </summary>
        /// <param name="messageHub">The message hub.</param>
        /// <param name="wizard">The wizard.</param>
        public MountingKitPartViewModel(IMessageHub messageHub, MountingKitWizard wizard) : base(messageHub)
        {
            _messageHub = messageHub;
            Name = Translation.MountingKitPartViewModelNameText;
            Image = "MountingKit";
            FallbackText = Translation.MountingKitPartViewModelFallbackText;
            Wizard = wizard;
            messageHub.Subscribe<MountingKitConfiguredMessage>(OnMountingKitConfigured);
        }

        private void OnMountingKitConfigured(MountingKitConfiguredMessage msg)
        {
            // Compares by reference, so only messages whose subject is this tile's own wizard are
            // handled.
            if (msg.Subject != Wizard)
            {
                return;
            }

            ConfiguredPart = msg.PayLoad;
            // The first wizard page must be a MountingKitListStep; if it is not, the payload is
            // stored but the wizard is not updated.
            if ((Wizard as MountingKitWizard)?.WizardViewModels.First() is MountingKitWizard.MountingKitListStep mlist)
            {
                mlist.CurrentMountingKit = msg.PayLoad;
                mlist.InvokeNextStepCommand.Execute(null);
            }

            // A null payload leaves the tile editable and deletable. A read-only or online kit is
            // neither editable nor deletable, and only read-only kits show the info icon.
            IsDeletable = msg.PayLoad == null || (msg.PayLoad.IsReadOnly == false && msg.PayLoad.IsOnline == false);
            IsEditable = msg.PayLoad == null || (msg.PayLoad.IsReadOnly == false && msg.PayLoad.IsOnline == false);
            ShowInfoTextIcon = msg.PayLoad != null && msg.PayLoad.IsReadOnly;
            InfoText = Translation.MountingKitPartViewModelInfoText;
            // Set even when the payload is null.
            IsConfigured = true;
        }

        /// <summary>
        /// Gets the component identifikation key.
        /// </summary>
        /// <value>The component identifikation key.</value>
        public override string ComponentIdentifikationKey => Component.MountingKit;

        /// <inheritdoc />
        public override string EditDescriptionText => Translation.ServoDriveWizardEditMountingKitText;
        /// <inheritdoc />
        public override string ClearDescriptionText => Translation.ServoDriveWizardClearMountingKitText;

        /// <summary>
        /// Sets the filter.
        /// </summary>
        /// <value>The filter.</value>
        public Func<IMountingKit, bool> Filter
        {
            // Write-only; it forwards the filter to the wizard. It throws if Wizard is not a
            // MountingKitWizard.
            set => (Wizard as MountingKitWizard).Filter = value;
        }

        /// <inheritdoc />
        protected override void PublishClear()
        {
            ((Wizard as MountingKitWizard).WizardViewModels.First() as MountingKitWizard.MountingKitListStep).CurrentMountingKit = null;
            ((Wizard as MountingKitWizard).WizardViewModels.First() as MountingKitWizard.MountingKitListStep).InvokeNextStepCommand.Execute(null);
            // Published after the list page's selection is reset and it has moved on, so
            // subscribers see the wizard already cleared.
            _messageHub?.Publish(new MountingKitClearedMessage());
        }

        /// <inheritdoc />
        public override void Activate()
        {
            var wizard = Wizard as MountingKitWizard;
            // Both a stored part and a wizard selection are needed to resume. Otherwise the wizard
            // and its list page are reset, and the wizard goes back to the first page.
            if (ConfiguredPart != null && wizard?.CurrentMountingKit != null)
            {
                if (wizard.CurrentWizardViewModel is MountingKitWizard.MountingKitListStep)
                {
                    var listStep = wizard.WizardViewModels.FirstOrDefault(x => x is MountingKitWizard.MountingKitListStep);
                    if (listStep != null)
                    {
                        // Marks the list page as visited before jumping ahead, so the list page
                        // stays marked as visited once the wizard shows the last page.
                        listStep.WasVisited = true;
                    }
                    wizard.GoToLastElement();
                }
            }
            else
            {
                if (wizard != null)
                {
                    wizard.CurrentMountingKit = null;
                    if (wizard.WizardViewModels.FirstOrDefault(x => x is MountingKitWizard.MountingKitListStep) is MountingKitWizard.MountingKitListStep mlist)
                    {
                        mlist.CurrentMountingKit = null;
                        mlist.InvokeNextStepCommand.Execute(null);
                    }

                    wizard.GoToFirstElement();
                }
            }
            if (((MountingKitWizard)Wizard).WizardViewModels != null)
            {
                // Runs on both branches and reloads the list page from the stored part, replacing
                // the selection the branches above set.
                SetNewMountingKitToWizard(((MountingKitWizard)Wizard).ListStepInstance,
                    ((MountingKitWizard)Wizard).CandidateStepInstance);
            }
            base.Activate();
        }

        private void SetNewMountingKitToWizard(MountingKitWizard.MountingKitListStep listStep,
            MountingKitWizard.MountingKitCandidateStep candidateStep)
        {
            // The wizard works on a clone, not on ConfiguredPart itself. The clone is null when
            // there is no part or when the part is not a ConfiguredMountingKit.
            var workingConfiguredMountingKit = (ConfiguredPart as ConfiguredMountingKit)?.Clone() as ConfiguredMountingKit;

            ((MountingKitWizard)Wizard).SearchText = string.Empty;
            // The search text is cleared before the selection is set, and the clone is then both
            // selected and passed to the next-step command.
            listStep.CurrentMountingKit = workingConfiguredMountingKit;
            listStep.InvokeNextStepCommand.Execute(workingConfiguredMountingKit);

            // Without a clone, the candidate page keeps its previous IsValid. Otherwise it takes
            // the clone's validity after Reinit.
            if (workingConfiguredMountingKit != null)
            {
                workingConfiguredMountingKit.Reinit();
                candidateStep.IsValid = workingConfiguredMountingKit.IsValid;
            }
        }
    }
}
