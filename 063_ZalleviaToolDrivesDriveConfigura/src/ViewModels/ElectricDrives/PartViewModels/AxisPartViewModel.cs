// The axis of the drive train, edited in the axis wizard; ElectricDriveConfiguratorViewModel makes the axis slot with it.
using System.Linq;
using Zallevia.Tool.Drives.DriveConfiguration.Helpers.ElectricDrives.ConfigurationContainerWrappers;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives.PartViewModels
{
    // Imported inside the namespace, so that these win over the older generation's classes of the same names in the enclosing ViewModels namespace.
    using Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives.PopupWizards;

    public class AxisPartViewModel : PartViewModelBase
    {
        public AxisPartViewModel(IElectricDriveComponents driveComponents, AxisWizard wizard) : base(driveComponents)
        {
            Name = Translation.AxisPartViewModelNameText;
            Image = "Axis";
            FallbackText = Translation.AxisPartViewModelFallbackText;
            Wizard = wizard;
        }

        protected override void PublishClear()
        {
            DriveComponents?.RemoveAxisConfigurationContainerAsync(() => { });
        }

        public override string ComponentIdentifikationKey => "Axis";

        protected override void ConfiguredPartChanged()
        {
        }

        public override string InfoText => Translation.AxisPartViewModelInfoText;

        public override string EditDescriptionText => Translation.ServoDriveWizardEditAxisText;

        public override string ClearDescriptionText => Translation.ServoDriveWizardClearAxisText;

        public override bool IsConfigured => DriveComponents?.AxisConfigurationContainer?.Axis != null;

        /// <summary>An axis that is configured opens the wizard on its last step to edit it; otherwise it starts afresh.</summary>
        public override void Activate()
        {
            if (Wizard is AxisWizard axisWizard)
            {
                axisWizard.CurrentAxisContainer = DriveComponents?.AxisConfigurationContainer?.Clone();
                var inEdit = axisWizard.CurrentAxisContainer?.Axis != null;
                foreach (var vm in axisWizard.WizardViewModels.ToList())
                {
                    if (vm is ChildWizardViewModel child)
                    {
                        child.IsInEdit = inEdit;
                    }
                }

                if (inEdit)
                {
                    axisWizard.GoToLastElement();
                }
                else
                {
                    axisWizard.GoToFirstElement();
                }
            }

            base.Activate();
        }

        protected override void DriveConfigurationChanged()
        {
            ConfiguredPart?.Dispose();
            ConfiguredPart = new AxisConfigurationContainerWrapper(DriveComponents?.AxisConfigurationContainer);
            OnPropertyChanged(nameof(IsConfigured));
            OnPropertyChanged(string.Empty);
        }

        protected override void RegisterMessenger()
        {
            ConfiguredPart?.Dispose();
            ConfiguredPart = new AxisConfigurationContainerWrapper(DriveComponents?.AxisConfigurationContainer);
            Messenger?.Register<Interfaces.Logic.BoolMessageArgs>(MessageTypeDefines.DriveConfigurationIsInApplyAxisChanged,
                DriveConfigurationIsInApplyAxisChangedMethod);
        }

        private void DriveConfigurationIsInApplyAxisChangedMethod(Interfaces.Logic.BoolMessageArgs obj)
        {
            SetApplyingData();
        }

        protected override void SetApplyingData()
        {
            ApplyingData = DriveComponents?.IsInApplyAxisConfigurationContainer ?? false;
        }

        protected override void DeregisterMessenger()
        {
            Messenger?.Deregister<Interfaces.Logic.BoolMessageArgs>(MessageTypeDefines.DriveConfigurationIsInApplyAxisChanged,
                DriveConfigurationIsInApplyAxisChangedMethod);
            ConfiguredPart?.Dispose();
            ConfiguredPart = null;
        }
    }
}
