/*
 * Lazy walks of the visual tree: GetChildren yields an element's direct visual children and
 * GetParents climbs its visual ancestors.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace Zallevia.Suite.Design.Extensions
{
    public static class DependencyObjectExtensions
    {
        public static IEnumerable<DependencyObject> GetChildren(this DependencyObject element)
        {
            // A null element yields an empty sequence instead of throwing.
            if (element == null)
            {
                yield break;
            }

            var count = VisualTreeHelper.GetChildrenCount(element);
            for (var i = 0; i < count; i++)
            {
                yield return VisualTreeHelper.GetChild(element, i);
            }
        }

        public static IEnumerable<DependencyObject> GetParents(this DependencyObject element, bool includeRoot = false)
        {
            var rootElement = element;
            while (element != null)
            {
                // The start element is yielded only when includeRoot is true; ancestors are always
                // yielded.
                if (includeRoot || element != rootElement)
                {
                    yield return element;
                }

                // VisualTreeHelper.GetParent accepts only a Visual or Visual3D, so the walk stops
                // at the first non-visual object.
                element = element is Visual || element is Visual3D
                                              ? VisualTreeHelper.GetParent(element)
                                              : null;
            }
        }
    }
}
