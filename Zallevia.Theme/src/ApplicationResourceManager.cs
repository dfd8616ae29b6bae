using System.Windows;

namespace Zallevia.Theme
{
    // WPF controls (the commissioning assistant controls) call it before InitializeComponent, so that their styles
    // resolve also when the control is created outside the application's visual tree (for example in a plug-in host).

    public static class ApplicationResourceManager
    {
        /// <summary>
        /// The form the drives UI (067) calls when it loads the application-wide dictionaries: with no element there is
        /// nothing to merge into, as with a null element.
        /// </summary>
        public static void LoadApplicationResources() => LoadApplicationResources(null);

        /// <summary>
        /// Merges the running application's resources into the element's resources (once).
        /// </summary>
        public static void LoadApplicationResources(this FrameworkElement element)
        {
            var applicationResources = Application.Current?.Resources;
            if (element == null || applicationResources == null ||
                element.Resources.MergedDictionaries.Contains(applicationResources))
            {
                return;
            }

            element.Resources.MergedDictionaries.Add(applicationResources);
        }
    }
}
