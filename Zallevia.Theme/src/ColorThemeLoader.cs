using System.Windows;

namespace Zallevia.Theme
{
    // The device editor factories of the CPX add-in (274) load the theme before building a WPF page inside a host that
    // may be no WPF application.

    public static class ColorThemeLoader
    {
        /// <summary>
        /// Makes sure the process has a WPF application, whose resources the views merge (ApplicationResourceManager);
        /// there is one theme, so the name picks nothing.
        /// </summary>
        public static void LoadTheme(string themeName)
        {
            if (Application.Current == null)
            {
                new Application { ShutdownMode = ShutdownMode.OnExplicitShutdown };
            }
        }
    }
}
