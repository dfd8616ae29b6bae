using System;
using System.Windows;
using Zallevia.Theme;

namespace Zallevia.ThemeLoader
{
    // The WPF views of the CODESYS add-ins (086, 274) are created inside the IDE's process rather than by a WPF
    // application of their own.

    public static class ThemeLoaderService
    {
        /// <summary>
        /// Makes the theme (the running application's resources, when there is one) available to the view, then builds
        /// the view (its InitializeComponent), so that its styles resolve.
        /// </summary>
        public static void LoadZalleviaThemeDlls(FrameworkElement element, Action initializeComponent)
        {
            ApplicationResourceManager.LoadApplicationResources(element);
            initializeComponent();
        }
    }
}
