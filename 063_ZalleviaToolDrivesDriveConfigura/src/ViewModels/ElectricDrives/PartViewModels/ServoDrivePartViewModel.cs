/*
 * Presents the servo drive part of an electric drive configuration and links it to a
 * ServoDriveWizard. Activate sets up the wizard from the current servo drive container: it opens
 * at the last page for editing or at the first page for a new drive. DriveConfigurationChanged and
 * RegisterMessenger each replace ConfiguredPart with a new wrapper around the container, disposing
 * the old wrapper first. RegisterMessenger subscribes to the apply-state message, and
 * DeregisterMessenger removes that subscription and disposes the wrapper.
 */
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.DriveConfiguration.Helpers.ElectricDrives.ConfigurationContainerWrappers;
using Zallevia.Tool.Drives.DriveConfiguration.View;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Localisation;
using System.Linq;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives.PartViewModels
{
    // Imported inside the namespace, so that these win over the older generation's classes of the same names in the enclosing ViewModels namespace.
    using Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives.PopupWizards;

    public class ServoDrivePartViewModel : PartViewModelBase
    {
        public IElectricDriveComponents ElectricDriveComponents => this.DriveComponents;

        /// <summary>
        /// The license command is stored only so it can be passed to each wrapper built later.
        /// </summary>
        public ServoDrivePartViewModel(IElectricDriveComponents driveComponents, ServoDriveWizard wizard, RelayCommand showLicenseInformationCommand)
                : base(driveComponents)
        {
            ShowLicenseInformationCommand = showLicenseInformationCommand;

            this.Name = Translation.ServoDrivePartViewModelNameText;
            this.Image = "Controller";
            this.FallbackText = Translation.ServoDrivePartViewModelFallbackText;

            this.Wizard = wizard;
        }

        protected override void PublishClear()
        {
            // Clearing applies a null container; the callback is empty because nothing follows the
            // clear here.
            ElectricDriveComponents?.ApplyServoDriveConfigurationContainerAsync(null, () => { });
        }

        public override string ComponentIdentifikationKey => "ServoDrive";
        protected override void ConfiguredPartChanged() { }
        public override string InfoText => Translation.ServoDrivePartViewModelInfoText;
        public override string EditDescriptionText => Translation.ServoDriveWizardEditServoDriveText;
        public override string ClearDescriptionText => Translation.ServoDriveWizardClearDriveText;
        /// <summary>
        /// The part counts as configured only when the components, the container and its ServoDrive
        /// are all non-null.
        /// </summary>
        public override bool IsConfigured => DriveComponents?.ServoDriveConfigurationContainer?.ServoDrive != null;

        public override void Activate()
        {
            if (Wizard is ServoDriveWizard wizard)
            {
                // The wizard gets the result of Clone, or null when there are no components or no
                // container.
                wizard.CurrentServoDriveContainer = DriveComponents?.ServoDriveConfigurationContainer?.Clone();

                if (wizard.CurrentServoDriveContainer?.ServoDrive != null)
                {
                    // Loops over a ToList snapshot and sets IsInEdit only on pages that are
                    // ChildWizardViewModel; other pages are left as they are.
                    foreach (var page in wizard.WizardViewModels.ToList())
                    {
                        if (page is ChildWizardViewModel childWizardViewModel)
                        {
                            childWizardViewModel.IsInEdit = true;
                        }
                    }
                    // An existing drive opens the wizard at its last page; otherwise the edit
                    // flags are cleared and the wizard starts at the first page.
                    wizard.GoToLastElement();
                }
                else
                {
                    foreach (var page in wizard.WizardViewModels.ToList())
                    {
                        if (page is ChildWizardViewModel childWizardViewModel)
                        {
                            childWizardViewModel.IsInEdit = false;
                        }
                    }
                    wizard.GoToFirstElement();
                }
            }

            // The base Activate runs only after the wizard's container and page have been set.
            base.Activate();
        }

        private RelayCommand ShowLicenseInformationCommand { get; }

        protected override void DriveConfigurationChanged()
        {
            // The old wrapper is disposed before it is replaced. IsConfigured is then raised
            // because it derives from the same container.
            this.ConfiguredPart?.Dispose();
            this.ConfiguredPart = new ServoDriveConfigurationContainerWrapper(this.DriveComponents?.ServoDriveConfigurationContainer, ShowLicenseInformationCommand);
            OnPropertyChanged(nameof(IsConfigured));
        }

        protected override void RegisterMessenger()
        {
            this.ConfiguredPart?.Dispose();
            this.ConfiguredPart = new ServoDriveConfigurationContainerWrapper(this.DriveComponents?.ServoDriveConfigurationContainer, ShowLicenseInformationCommand);
            // The wrapper is rebuilt as in DriveConfigurationChanged before the handler is
            // subscribed.
            this.Messenger?.Register<BoolMessageArgs>(MessageTypeDefines.DriveConfigurationIsInApplyServoDriveChanged, DriveConfigurationIsInApplyServoDriveChangedMethod);
        }

        private void DriveConfigurationIsInApplyServoDriveChangedMethod(BoolMessageArgs obj)
        {
            // The message's bool payload is ignored; the state is read from DriveComponents
            // instead.
            SetApplyingData();
        }

        protected override void SetApplyingData()
        {
            // Missing components count as not applying.
            this.ApplyingData = this.DriveComponents?.IsInApplyServoDriveConfigurationContainer ?? false;
        }

        protected override void DeregisterMessenger()
        {
            // The handler passed here is the same method registered in RegisterMessenger.
            // ConfiguredPart is then disposed and set to null, so later null-conditional calls
            // skip it.
            this.Messenger?.Deregister<BoolMessageArgs>(MessageTypeDefines.DriveConfigurationIsInApplyServoDriveChanged, DriveConfigurationIsInApplyServoDriveChangedMethod);
            this.ConfiguredPart?.Dispose();
            this.ConfiguredPart = null;
        }
    }
}
