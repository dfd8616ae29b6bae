using System.Windows;
using System.Windows.Media;

namespace Zallevia.Plugin.UI.Controls.Helper
{
    public static class UiHelper
    {
        /// <summary>
        /// A visual tree allows for UI to be independent of specific UI implementations that run on multiple devices such as mobile phones. 
        /// This means visual tree can't be walked up all the way to the root if, for example, the root was sent to another context/device.
        /// A visual root represents the root of the visual tree and cannot be walked up any further. 
        /// For WPF applications, the visual root is the window.
        /// https://stackoverflow.com/questions/1550868/getctemplateparent-returns-null
        /// </summary>
        /// <param name="startingElement">The element to start walking up from.</param>
        /// <returns>The visual root as UIElement or null.</returns>
        public static UIElement GetVisualRoot(DependencyObject startingElement)
        {
            if (startingElement == null)
            {
                return null;
            }

            DependencyObject rootElement = startingElement;

            DependencyObject parentElement;

            while ((parentElement = VisualTreeHelper.GetParent(rootElement)) != null)
            {
                rootElement = parentElement;
            }

            return rootElement as UIElement;
        }
        /// <summary>
        /// The search is depth-first and returns the first descendant of type T. The parent itself
        /// is never checked.
        /// </summary>
        public static T FindVisualChild<T>(DependencyObject parent) where T : DependencyObject
        {
            if (parent == null)
            {
                return null;
            }

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);

                if (child is T t)
                {
                    return t;
                }

                T childOfChild = FindVisualChild<T>(child);
                if (childOfChild != null)
                {
                    return childOfChild;
                }
            }

            return null;
        }
    }
}
