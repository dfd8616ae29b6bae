using Arp.Base.Rsc.Commons.Services;

namespace Arp.Services.AppManager.Services
{
    /// <summary>
    /// Zallevia.PLCnext.Rsc.Connection installs, uninstalls and lists the controller's apps through
    /// it. An app is installed from a package file already copied to the controller; installing and
    /// uninstalling need the installation mode, which a client enables under its own name and
    /// disables again.
    /// </summary>
    [RscService("Arp")]
    public interface IAppManagerService
    {
        /// <summary>
        /// Enables the installation mode for the named client; AlreadyInInstallationMode when it is on.
        /// </summary>
        [RscMethod(1)]
        AppManagerResult EnableInstallationMode(string clientName);

        /// <summary>
        /// Leaves the installation mode; ForceDisableWhenNotInInstallationMode when it was off.
        /// </summary>
        [RscMethod(2)]
        AppManagerResult DisableInstallationMode(bool force);

        /// <summary>
        /// Installs the app package at the given path on the controller, opened with the password
        /// (empty for none).
        /// </summary>
        [RscMethod(3)]
        AppManagerResult InstallApp(string packagePath, string password);

        /// <summary>
        /// Removes the installed app with the given identifier.
        /// </summary>
        [RscMethod(4)]
        AppManagerResult UnInstallApp(string appIdentifier);

        [RscMethod(5)]
        AppManagerResult ListInstalledApps(out AppInfo[] apps);
    }
}
