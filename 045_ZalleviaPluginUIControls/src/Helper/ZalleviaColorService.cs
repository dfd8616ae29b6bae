/*
 * Looks up brushes and colors in the application resources, under the given name with
 * "ZalleviaColors." in front.
 */
using System;
using System.Windows;
using System.Windows.Media;
using Zallevia.Plugin.UI.Controls.Interfaces;

namespace Zallevia.Plugin.UI.Controls.Helper
{
    public class ZalleviaColorService : IZalleviaColorService
    {
        public SolidColorBrush GetColorBrush(string name)
        {
            // Gives null when the key is missing or holds no SolidColorBrush.
            return Application.Current.Resources["ZalleviaColors." + name] as SolidColorBrush;
        }

        public Color GetColor(string name)
        {
            string resourceName = "ZalleviaColors." + name;
            object resource = Application.Current.FindResource(resourceName);

            if (resource != null)
            {
                // A resource that is not a Color makes this cast throw.
                return (Color)resource;
            }

            throw new Exception("Resource with name " + resourceName + " is null.");
        }
    }
}
