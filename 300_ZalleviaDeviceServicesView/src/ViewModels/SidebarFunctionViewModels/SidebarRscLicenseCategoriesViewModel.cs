/*
 * Serves as the top licensing menu. It holds two child lists: licenses available online and
 * licenses on the device. Both children get the same wrapper, host, dialog service and device, and
 * this instance as their previous function. Its command button opens a three-step wizard for
 * entering a license ticket id. That wizard uses the stored dialog service, device and wrapper.
 */
using Zallevia.Connection.Contract.Device;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DeviceServices.View.ViewModels.RscLicenseWizardModels;
using Zallevia.DeviceServices.View.Views.RscLicenseWizardViews;
using Zallevia.DialogService;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.ToolSuite.Core.Services;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core;
using Zallevia.Theme.Infrastructure;
using Zallevia.CustomWindow.Dialogs;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels
{
    /// <summary>
    /// Lists the license categories (available licenses and licenses on the device)
    /// and offers entering a license ticket id
    /// </summary>
    public class SidebarRscLicenseCategoriesViewModel : ListFunctionViewModel
    {
        /// <summary>
        /// These three fields exist only so that EnterTicketId can build the wizard after
        /// construction.
        /// </summary>
        private IDialogService _dialogService;
        private IDevice _device;
        private ILicenseServiceWrapper _licenseServiceWrapper;

        public SidebarRscLicenseCategoriesViewModel(ILicenseServiceWrapper licenseServiceWrapper, IFunctionHost functionHost, IFunctionViewModel previousFunctionViewModel, SystemInstancesBase systemInstances, IDialogService dialogService, IDevice device)
            : base(functionHost, previousFunctionViewModel, Resources.Suite_DeviceServicesView_Licenses, DeviceServiceAutomationIds.DeviceActionsRscLicensingId)
        {
            this.InitialSelection = true;
            _dialogService = dialogService;
            _device = device;
            _licenseServiceWrapper = licenseServiceWrapper;
            // This button stays enabled and visible, unlike the login button of the
            // available-licenses list, which depends on login state.
            CommandButtonSettings.ActivateCommand = new RelayCommand(EnterTicketId);
            CommandButtonSettings.IsEnabled = true;
            CommandButtonSettings.IsVisible = true;
            CommandButtonSettings.Title = Resources.Suite_DeviceServicesView_EnterTicketId;
            CommandButtonSettings.AutomationId = "348E79CD-8178-4D0A-8022-8399412177D5";

            // Only the available-licenses list takes telemetry and the mediator from
            // systemInstances, because its login button uses them.
            this.AddItem(new SidebarRscAvailableLicenseListViewModel(licenseServiceWrapper, functionHost, this, dialogService, device, systemInstances.TelemetryManager, systemInstances.Mediator));
            this.AddItem(new SidebarRscDeviceLicenseListViewModel(licenseServiceWrapper, functionHost, this, dialogService, device));
        }

        private void EnterTicketId(object obj)
        {
            // All three steps get this single context instance. The gather and activate steps each
            // get their own WizardViewLicenseInfo but share the wrapper and dialog service.
            var ctx = new WizardContext(_device);
            var steps = new IWizardStep[]
            {
                new WizardStepEnterLicenseTicketId(new WizardViewEnterLicenseTicketId(), ctx,
                    Resources.DeviceServices_LicenseWizardTitle, 
                    Resources.DeviceServices_LicenseWizardNext, 
                    DialogIcon.Activate),
                new WizardStepGatherLicenseInfo(new WizardViewLicenseInfo(), ctx, _dialogService, _licenseServiceWrapper,
                    Resources.DeviceServices_LicenseWizardTitle,
                    Resources.Suite_DeviceSerivcesView_ActivateLicense,
                    DialogIcon.Activate),
                new WizardStepActivateLicenses(new WizardViewLicenseInfo(), ctx, _dialogService, _licenseServiceWrapper,
                    Resources.DeviceServices_LicenseWizardTitle,
                    Resources.Suite_DeviceSerivcesView_ActivateLicense,
                    DialogIcon.Activate)
            };
            // The wizard task is not awaited, so the command returns as soon as the wizard has
            // been requested.
            _dialogService.ShowWizardDialogAsync(steps);
        }
    }
}
