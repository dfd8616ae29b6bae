/*
 * Presents the drive's single motor as a configurable part under the fixed key "Motor", backed by
 * the MotorConfigurationContainer of IElectricDriveComponents. Its state queries read that
 * container on every access, and an integrated motor turns editing and deleting off and the info
 * icon on. Activate gives the MotorWizard a clone of the container and opens it at the last step
 * in edit mode if the clone holds a motor, otherwise at the first step. RegisterMessenger and
 * DeregisterMessenger create and drop the container wrapper together with the subscription that
 * refreshes the apply flag.
 */
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives.PartViewModels;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Localisation;
using System.Linq;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives.PartViewModels
{
    // Imported inside the namespace, so that these win over the older generation's classes of the same names in the enclosing ViewModels namespace.
    using Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives.PopupWizards;

    public class MotorPartViewModel : PartViewModelBase
    {
        public MotorPartViewModel(IElectricDriveComponents driveComponents, MotorWizard wizard) : base(driveComponents)
        {
            Name = Translation.MotorPartViewModelNameText;
            Image = "Motor";
            FallbackText = Translation.MotorPartViewModelFallbackText;
            Wizard = wizard;
        }

        protected override void PublishClear()
        {
            // Removal is requested with an empty callback and two true arguments, and nothing
            // happens when DriveComponents is null.
            DriveComponents?.RemoveMotorConfigurationContainerAsync(() => { }, true, true);
        }

        public override string ComponentIdentifikationKey => "Motor";

        protected override void ConfiguredPartChanged()
        {

        }

        public override bool IsEditable
        {
            get
            {
                if (base.IsEditable)
                {
                    // Integrated == false is false when the container or motor is null, so an
                    // empty motor slot is neither editable nor, by the same test below, deletable.
                    return DriveComponents?.MotorConfigurationContainer?.Motor?.Integrated == false;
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
                    return DriveComponents?.MotorConfigurationContainer?.Motor?.Integrated == false;
                }
                return false;
            }
        }

        public override string InfoText
        {
            get { return Translation.MotorPartViewModelInfoText; }
        }

        public override string EditDescriptionText
        {
            get { return Translation.ServoDriveWizardEditMotorText; }
        }

        public override string ClearDescriptionText
        {
            get { return Translation.ServoDriveWizardClearMotorText; }
        }

        /// <summary>
        /// Any non-null motor counts as configured, with no identification check as the gear part
        /// has.
        /// </summary>
        public override bool IsConfigured => this.DriveComponents?.MotorConfigurationContainer?.Motor != null;

        public override bool ShowInfoTextIcon
        {
            get
            {
                if (base.ShowInfoTextIcon)
                {
                    // Only an integrated motor shows the icon, so for a present motor this is the
                    // opposite of the IsEditable and IsDeletable tests whenever the base checks
                    // allow all of them.
                    return DriveComponents?.MotorConfigurationContainer?.Motor?.Integrated == true;
                }
                return false;
            }
        }

        public override void Activate()
        {
            if (Wizard is MotorWizard gearwizard)
            {
                // The wizard receives a clone of the current container, or null when none exists,
                // and the check below reads that clone rather than the live container.
                gearwizard.CurrentMotorContainer = DriveComponents?.MotorConfigurationContainer?.Clone();
                if (gearwizard.CurrentMotorContainer?.Motor != null)
                {
                    foreach (var vm in gearwizard.WizardViewModels.ToList())
                    {
                        if (vm is ChildWizardViewModel cwvm)
                        {
                            cwvm.IsInEdit = true;
                        }
                    }
                    gearwizard.GoToLastElement();
                }
                else
                {
                    foreach (var vm in gearwizard.WizardViewModels.ToList())
                    {
                        if (vm is ChildWizardViewModel cwvm)
                        {
                            cwvm.IsInEdit = false;
                        }
                    }
                    gearwizard.GoToFirstElement();
                }
            }
            base.Activate();
        }

        /// <summary>
        /// Disposes and replaces the wrapper, then raises two notifications: one for IsConfigured
        /// and one with an empty name.
        /// </summary>
        protected override void DriveConfigurationChanged()
        {
            ConfiguredPart?.Dispose();
            ConfiguredPart = new Helpers.ElectricDrives.ConfigurationContainerWrappers.MotorConfigurationContainerWrapper(DriveComponents?.MotorConfigurationContainer);
            OnPropertyChanged(nameof(IsConfigured));
            OnPropertyChanged(string.Empty);
        }

        protected override void RegisterMessenger()
        {
            ConfiguredPart?.Dispose();
            ConfiguredPart = new Helpers.ElectricDrives.ConfigurationContainerWrappers.MotorConfigurationContainerWrapper(DriveComponents?.MotorConfigurationContainer);

            Messenger?.Register<Interfaces.Logic.BoolMessageArgs>(MessageTypeDefines.DriveConfigurationIsInApplyMotorChanged,
                DriveConfigurationIsInApplyMotorChangedMethod);
        }

        /// <summary>
        /// The message's bool is ignored, and the flag is re-read from DriveComponents instead.
        /// </summary>
        private void DriveConfigurationIsInApplyMotorChangedMethod(Interfaces.Logic.BoolMessageArgs obj)
        {
            SetApplyingData();
        }

        protected override void SetApplyingData()
        {
            // A null DriveComponents yields false.
            ApplyingData = DriveComponents?.IsInApplyMotorConfigurationContainer ?? false;
        }

        /// <summary>
        /// Mirrors RegisterMessenger by removing the same handler, then disposes and clears the
        /// wrapper.
        /// </summary>
        protected override void DeregisterMessenger()
        {
            Messenger?.Deregister<Interfaces.Logic.BoolMessageArgs>(MessageTypeDefines.DriveConfigurationIsInApplyMotorChanged,
                DriveConfigurationIsInApplyMotorChangedMethod);
            ConfiguredPart?.Dispose();
            ConfiguredPart = null;
        }
    }
}
