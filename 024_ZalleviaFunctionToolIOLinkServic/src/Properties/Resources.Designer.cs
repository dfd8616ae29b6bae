namespace Zallevia.FunctionTool.IOLinkServices.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The function tool's localizable texts, as the repository, its nodes and the install workflow read them.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("Zallevia.FunctionTool.IOLinkServices.Properties.Resources", typeof(Resources).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string IOL_AllLatest => ResourceManager.GetString("IOL_AllLatest", Culture);

        internal static string IOL_DeviceAlreadyInstalled => ResourceManager.GetString("IOL_DeviceAlreadyInstalled", Culture);

        internal static string IOL_DeviceAvailable => ResourceManager.GetString("IOL_DeviceAvailable", Culture);

        internal static string IOL_DevicesAvailable => ResourceManager.GetString("IOL_DevicesAvailable", Culture);

        internal static string IOL_IOLinkDevice => ResourceManager.GetString("IOL_IOLinkDevice", Culture);

        internal static string IOL_IncompatibleIODD => ResourceManager.GetString("IOL_IncompatibleIODD", Culture);

        internal static string IOL_IncompatibleIODDMessage => ResourceManager.GetString("IOL_IncompatibleIODDMessage", Culture);

        internal static string IOL_Install => ResourceManager.GetString("IOL_Install", Culture);

        internal static string IOL_InstallAll => ResourceManager.GetString("IOL_InstallAll", Culture);

        internal static string IOL_InstallIodd => ResourceManager.GetString("IOL_InstallIodd", Culture);

        internal static string IOL_IoddVersionAvailable => ResourceManager.GetString("IOL_IoddVersionAvailable", Culture);

        internal static string IOL_IoddVersionsAvailable => ResourceManager.GetString("IOL_IoddVersionsAvailable", Culture);

        internal static string IOL_NoIoddInstalledToolTip => ResourceManager.GetString("IOL_NoIoddInstalledToolTip", Culture);

        internal static string IOL_Uninstall => ResourceManager.GetString("IOL_Uninstall", Culture);

        internal static string IOL_UninstallAll => ResourceManager.GetString("IOL_UninstallAll", Culture);

        internal static string IOL_FileName => ResourceManager.GetString("IOL_FileName", Culture);

        internal static string IOL_Revision => ResourceManager.GetString("IOL_Revision", Culture);

        internal static string IOL_SupportedProducts => ResourceManager.GetString("IOL_SupportedProducts", Culture);
    }
}
