/*
 * Presents the drive's mounting kit as a configurable part under the fixed key "MountingKit",
 * backed by the MountingKitConfigurationContainer of IElectricDriveComponents. The part's state is
 * read from that container on every access, and a kit whose IsIntegrated is true disables editing
 * and deleting while showing the info icon. Activate gives the MountingKitWizard a clone of the
 * container and positions it at the last step in edit mode when a kit is present, otherwise at the
 * first step. A write-only Filter forwards a kit predicate to the wizard, and the messenger
 * registration ties the container wrapper to apply-state updates.
 */
using Zallevia.Drives.Configuration.Interfaces;
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives.PartViewModels;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Localisation;
using System.Linq;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives.PartViewModels
{
    // Imported inside the namespace, so that these win over the older generation's classes of the same names in the enclosing ViewModels namespace.
    using Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives.PopupWizards;

    public class MountingKitPartViewModel : PartViewModelBase
    {
        public MountingKitPartViewModel(IElectricDriveComponents driveComponents, MountingKitWizard wizard) : base(driveComponents)
        {
            Name = Translation.MountingKitPartViewModelNameText;
            Image = "MountingKit";
            FallbackText = Translation.MountingKitPartViewModelFallbackText;
            Wizard = wizard;
        }

        /// <summary>
        /// Write-only, and the predicate is handed straight to the wizard rather than kept here, so
        /// it is dropped if Wizard is not a MountingKitWizard.
        /// </summary>
        public System.Func<IMountingKit, bool> Filter
        {
            set
            {
                if(Wizard is MountingKitWizard mountWizard)
                {
                    mountWizard.Filter = value;
                }
            }
        }

        protected override void PublishClear()
        {
            // Requests removal with an empty callback and two true arguments, and does nothing
            // when DriveComponents is null.
            DriveComponents?.RemoveMountingKitConfigurationContainerAsync(() => { }, true, true);
        }

        public override string ComponentIdentifikationKey => "MountingKit";

        protected override void ConfiguredPartChanged()
        {

        }

        public override string InfoText
        {
            get { return Translation.MountingKitPartViewModelInfoText; }
        }

        public override string EditDescriptionText
        {
            get { return Translation.ServoDriveWizardEditMountingKitText; }
        }

        public override string ClearDescriptionText
        {
            get { return Translation.ServoDriveWizardClearMountingKitText; }
        }

        /// <summary>
        /// Any non-null kit in the container counts as configured.
        /// </summary>
        public override bool IsConfigured => this.DriveComponents?.MountingKitConfigurationContainer?.MountingKit != null ;

        public override bool ShowInfoTextIcon
        {
            get
            {
                if (base.ShowInfoTextIcon)
                {
                    // With no container or kit the comparison is false, so an empty slot shows no
                    // icon.
                    return DriveComponents?.MountingKitConfigurationContainer?.MountingKit?.IsIntegrated == true;
                }
                return false;
            }
        }

        public override bool IsDeletable
        {
            get
            {
                if (base.IsDeletable)
                {
                    // Requires a kit known to be non-integrated. A missing container or kit makes
                    // the lifted comparison false, so an empty slot is not deletable.
                    return DriveComponents?.MountingKitConfigurationContainer?.MountingKit?.IsIntegrated == false;
                }
                return false;
            }
        }

        public override bool IsEditable
        {
            get
            {
                if (base.IsEditable)
                {
                    // Same kit test as IsDeletable, so the two differ only through their base
                    // checks.
                    return DriveComponents?.MountingKitConfigurationContainer?.MountingKit?.IsIntegrated == false;
                }
                return false;
            }
        }

        public override void Activate()
        {
            if (Wizard is MountingKitWizard mountKitwizard)
            {
                // The wizard receives a clone of the container, or null when there is none, and
                // the check below reads that clone, not the live container.
                mountKitwizard.CurrentMountingKitContainer = DriveComponents?.MountingKitConfigurationContainer?.Clone();
                if (mountKitwizard.CurrentMountingKitContainer?.MountingKit != null)
                {
                    // Every ChildWizardViewModel in a fresh list of the wizard's view models is
                    // flagged as editing before the wizard jumps to its last step.
                    foreach (var vm in mountKitwizard.WizardViewModels.ToList())
                    {
                        if (vm is ChildWizardViewModel cwvm)
                        {
                            cwvm.IsInEdit = true;
                        }
                    }
                    mountKitwizard.GoToLastElement();
                }
                else
                {
                    foreach (var vm in mountKitwizard.WizardViewModels.ToList())
                    {
                        if (vm is ChildWizardViewModel cwvm)
                        {
                            cwvm.IsInEdit = false;
                        }
                    }
                    mountKitwizard.GoToFirstElement();
                }
            }
            base.Activate();
        }

        /// <summary>
        /// Disposes and replaces the wrapper, then raises a notification for IsConfigured only.
        /// </summary>
        protected override void DriveConfigurationChanged()
        {
            ConfiguredPart?.Dispose();
            ConfiguredPart = new Helpers.ElectricDrives.ConfigurationContainerWrappers.MountingKitConfigurationContainerWrapper(DriveComponents?.MountingKitConfigurationContainer);
            OnPropertyChanged(nameof(IsConfigured));
        }

        protected override void RegisterMessenger()
        {
            ConfiguredPart?.Dispose();
            ConfiguredPart = new Helpers.ElectricDrives.ConfigurationContainerWrappers.MountingKitConfigurationContainerWrapper(DriveComponents?.MountingKitConfigurationContainer);

            Messenger?.Register<Interfaces.Logic.BoolMessageArgs>(MessageTypeDefines.DriveConfigurationIsInApplyMountingKitChanged,
                DriveConfigurationApplyingMountingKitMethod);
        }

        /// <summary>
        /// The message payload is ignored, and the flag is re-read from DriveComponents.
        /// </summary>
        private void DriveConfigurationApplyingMountingKitMethod(Interfaces.Logic.BoolMessageArgs obj)
        {
            SetApplyingData();
        }

        protected override void SetApplyingData()
        {
            ApplyingData = DriveComponents?.IsInApplyMountingKitConfigurationContainer ?? false;
        }

        /// <summary>
        /// Removes the handler added in RegisterMessenger, then disposes and clears the wrapper, so
        /// RegisterMessenger must run again before the part has a wrapper.
        /// </summary>
        protected override void DeregisterMessenger()
        {
            Messenger?.Deregister<Interfaces.Logic.BoolMessageArgs>(MessageTypeDefines.DriveConfigurationIsInApplyMountingKitChanged,
                DriveConfigurationApplyingMountingKitMethod);
            ConfiguredPart?.Dispose();
            ConfiguredPart = null;
        }
    }
}
