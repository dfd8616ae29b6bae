/*
 * Uninstalls one app from a device that is resolved through a delegate each time it is needed.
 * PreExecuteAsync locks device scanning and asks the user to confirm, naming the app, its version
 * and the device. MainExecuteAsync resolves the device again, requires an IAppInstall2 function,
 * uninstalls by identifier and posts a success notification. Any failure is logged, posted as a
 * notification and returned as false, and FinalizeAsync unlocks scanning.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using log4net;

using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Notifications.Contract;
using Zallevia.ToolSuite.Core.Managers.DeviceServices;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.Core.Services;
using Zallevia.ToolSuite.SDK.Workflows;

namespace Zallevia.ToolSuite.Core.Workflows
{
    /// <summary>
    /// Implements the uninstall of a suite app.
    /// </summary>
    public class AppUninstallWorkflow : Workflow<bool>
    {
        private static readonly ILog Log = LogManager.GetLogger("AppUninstallWorkflow");

        /// <summary>
        /// The delegate is invoked separately in PreExecuteAsync and MainExecuteAsync, so the
        /// confirmed device and the one used may differ.
        /// </summary>
        private readonly Func<IDevice> _getDeviceAction;
        private readonly IDeviceServicesManager _deviceServicesManager;
        private readonly AppInfo _appToUninstall;
        private readonly ISuiteNotificationService _notificationService;

        /// <summary>
        /// Initializes a new instance of the <see cref="AppUninstallWorkflow"/> class for the  user interface.
        /// </summary>
        /// <param name="deviceServicesManager">The plug and play manager.</param>
        /// <param name="notificationService">The notification service.</param>
        /// <param name="appToUninstall">The app to uninstall.</param>
        /// <param name="getDeviceAction">Delegate to retrieve the actual device to uninstall the app from.</param>
        public AppUninstallWorkflow(IDeviceServicesManager deviceServicesManager, ISuiteNotificationService notificationService, AppInfo appToUninstall, Func<IDevice> getDeviceAction)
        {
            _deviceServicesManager = deviceServicesManager ?? throw new ArgumentNullException(nameof(deviceServicesManager));
            _getDeviceAction = getDeviceAction ?? throw  new ArgumentNullException(nameof(getDeviceAction));
            _notificationService = notificationService ?? throw new ArgumentNullException(nameof(notificationService));

            // This argument is stored without a null check. Its Name, Version and Identifier are
            // read in both phases.
            _appToUninstall = appToUninstall;
        }

        protected override async Task<bool> PreExecuteAsync(CancellationToken ct)
        {
            _deviceServicesManager?.LockScan(this);
            if (!await base.PreExecuteAsync(ct))
            {
                return false;
            }

            var result = await MessageHandler.ShowMessageAsync(
                string.Format(Resources.SuiteCore_AppUninstall, _appToUninstall.Name,
                    _appToUninstall.Version, _getDeviceAction?.Invoke()?.Name),
                Resources.SuiteCore_AppUninstallCaption, SeverityLevel.Warning, MessageOptions.OkCancel,
                MessageOption.Ok);
            // Either Yes or Ok lets the workflow continue, and any other choice stops it.
            return result == MessageOption.Yes || result == MessageOption.Ok;
        }

        protected override Task FinalizeAsync(bool result)
        {
            _deviceServicesManager?.UnlockScan(this);
            return base.FinalizeAsync(result);
        }

        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            try
            {
                var device = _getDeviceAction?.Invoke();                
                var appInstallFunk = device?.GetDeviceFunction<IAppInstall2>();
                // A missing device and a device without the function both become this exception,
                // which the catch below turns into a failure notification.
                if (appInstallFunk == null)
                {
                    throw new InvalidOperationException("No AppInstall function found");
                }
                await appInstallFunk.UninstallAppAsync(_appToUninstall.Identifier, ct);

                _notificationService.AddSuiteNotification(
                    Resources.SuiteCore_AppUninstallCaption,
                    string.Format(Resources.SuiteCore_AppUninstalledSucceeded, _appToUninstall.Name,
                        device?.Name));
            }
            catch (Exception e)
            {
                Log.Error("Uninstalling app " + _appToUninstall.Name + " failed", e);
                var outputText = string.Format(Resources.SuiteCore_AppUninstalledFailed, _appToUninstall.Name, e.Message);
                _notificationService.AddSuiteNotification(Resources.SuiteCore_AppUninstallCaption, outputText);
                return false;
            }
            return true;
        }
    }
}
