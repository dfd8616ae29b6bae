/*
 * Lists the licenses that an online query finds for the device's license containers, shown only
 * when the user is logged in. Login state is taken from whether
 * LicenseServiceWrapper.RefreshTokenHandler is null. When it is null, the command button becomes a
 * login button that tracks telemetry and sends "Login" through the mediator, and the empty-list
 * text asks the user to log in. A change of token handler while this view is active reloads the
 * list. The precondition override shows or hides the login button, and the load override runs one
 * online query and splits its result by container.
 */
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DialogService;
using Zallevia.LicenseLibrary;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.Services;
using Zallevia.ToolSuite.SDK.Messenger;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Theme.Infrastructure;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels
{
    /// <summary>
    /// Displays all available Licenses based on the firmcode of a Device
    /// if there are more than one instances of the device
    /// on the response an selection for all firm codes are supported
    /// </summary>
    public class SidebarRscAvailableLicenseListViewModel : SidebarRscLicenseListViewModelBase
    {
        public SidebarRscAvailableLicenseListViewModel(ILicenseServiceWrapper licenseServiceWrapper,
            IFunctionHost functionHost, IFunctionViewModel previousFunctionViewModel,
            IDialogService dialogService, IDevice device, ITelemetryManager telemetryManager, IMediator mediator)
            : base(Resources.Suite_DeviceServicesView_Available_Licenses, licenseServiceWrapper, functionHost, previousFunctionViewModel, dialogService, device, true)
        {
            // The matching unsubscribe is in Dispose; without it the wrapper would keep this view
            // model alive and go on calling the handler after disposal.
            LicenseServiceWrapper.OnTokenHandlerChanged += UserLoginStatusChangedHandler;
            CommandButtonSettings.Title = Resources.Suite_DeviceServicesView_Licensing_Login;
            // The button is disabled as soon as it is clicked, so repeated clicks do not send more
            // login requests; LoadLicensesPreconditionFulfilled turns it back on while the user is
            // still logged out.
            CommandButtonSettings.ActivateCommand = new RelayCommand(o =>
            {
                ((FunctionViewModelBase)this).CommandButtonSettings.IsEnabled = false;
                telemetryManager?.TrackEvent(TelemetryNames.BackstageLogin);
                mediator.NotifyColleagues("Login", true);
            });
            // Sets the prompt up front, so an empty list shown before any load has run already
            // asks for login.
            if (LicenseServiceWrapper.RefreshTokenHandler == null)
            {
                NoLicensesAvailableText = Resources.Suite_DeviceServicesView_Licensing_LoginPrompt;
            }
        }

        /// <summary>
        /// Uses the same null check as LoadLicensesPreconditionFulfilled, so the empty text and the
        /// button state always agree on whether the user is logged in.
        /// </summary>
        protected override string GetNoLicensesAvailableText()
        {
            if (LicenseServiceWrapper.RefreshTokenHandler == null)
            {
                return Resources.Suite_DeviceServicesView_Licensing_LoginPrompt;
            }

            return Resources.Suite_DeviceServicesView_NoLicensesFound;
        }

        private void UserLoginStatusChangedHandler(object sender, System.Func<bool, Task<string>> refreshTokenHandler)
        {
            // Token changes that happen while this list is not active do not reload it.
            if (!IsActive)
            {
                return;
            }

            // The event handler cannot await, so the load runs without waiting and any failure is
            // logged instead of being thrown.
            LoadLicensesAsync().ApplyExceptionHandler(e => Log.Error("Could not load Licenses", e));
        }

        protected override bool LoadLicensesPreconditionFulfilled()
        {
            bool isLoggedIn = false;
            if (LicenseServiceWrapper.RefreshTokenHandler != null)
            {
                isLoggedIn = true;
            }
            else
            {
                NoLicensesAvailableText = Resources.Suite_DeviceServicesView_Licensing_LoginPrompt;
            }

            // Logged in gives false for both, which hides and disables the login button; logged
            // out gives true for both.
            CommandButtonSettings.IsVisible = !isLoggedIn;
            CommandButtonSettings.IsEnabled = !isLoggedIn;
            return isLoggedIn;
        }

        protected override async Task LoadLicensesAsync(System.Collections.Generic.List<LicenseContainerInfo> containerInfos, System.Collections.Generic.List<LicenseItems> items, CancellationToken token)
        {
            // One online query serves every container. Each container then picks out the items
            // matching its CmActId, firm code and container id. An empty container list still runs
            // the query but adds no items.
            var ticketResult = await LicenseServiceWrapper.QueryLicensesOnlineAsync(token);
            foreach (var container in containerInfos)
            {
                items.AddRange(LicenseServiceWrapper.GetMatchingLicenseItems(ticketResult, container.CmActId, container.FirmCode, container.ContainerId));
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribes before base disposal, so no reload can start on a disposed instance.
            LicenseServiceWrapper.OnTokenHandlerChanged -= UserLoginStatusChangedHandler;
            base.Dispose(disposing);
        }
    }
}
