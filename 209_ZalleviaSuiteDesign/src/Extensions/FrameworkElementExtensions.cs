/*
 * Swaps a control inside its logical parent and searches the visual tree. The finders filter a
 * depth-first visual-tree iterator by type and by name or predicate, or climb GetParents; they
 * return null or an empty sequence for a null start element.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Suite.Design.Extensions
{
    public static class FrameworkElementExtensions
    {
        public static void ReplaceWithInVisualTree(this FrameworkElement elementToReplace,
                                                   FrameworkElement newControl)
        {
            // Uses the logical Parent, so an element without one, or whose parent is not a Panel,
            // Decorator or ContentControl, ends in the NotImplementedException.
            var parent = elementToReplace.Parent as FrameworkElement;
            switch (parent)
            {
                case Panel panel:
                    for (var childCount = 0; childCount < panel.Children.Count; childCount++)
                    {
                        if (ReferenceEquals(panel.Children[childCount], elementToReplace))
                        {
                            // Removing before inserting at the same index keeps sibling order;
                            // replacing the second of three children puts the new control at index
                            // 1. If the element is not among the children, nothing is replaced.
                            panel.Children.RemoveAt(childCount);
                            panel.Children.Insert(childCount, newControl);
                            return;
                        }
                    }

                    break;
                case Decorator decorator:
                    decorator.Child = newControl;
                    break;
                case ContentControl contentControl:
                    contentControl.Content = newControl;
                    break;
                default:
                    throw new System.NotImplementedException("Unknown UI-Type");
            }
        }

        public static T FindChild<T>(this DependencyObject element, string name = null) where T : FrameworkElement
        {
            // The search starts at the children, so the element itself is never returned; a null
            // name matches the first descendant of type T.
            return element == null
                ? null
                : new VisualTreeDepthFirstIterator(element.GetChildren()).OfType<T>().FirstOrDefault(e => name == null || e.Name == name);
        }

        public static T FindChild<T>(this DependencyObject element, System.Func<T, bool> accessorFunc) where T : FrameworkElement
        {
            return element == null
                ? null
                : new VisualTreeDepthFirstIterator(element.GetChildren()).OfType<T>().FirstOrDefault(accessorFunc);
        }

        public static IEnumerable<T> FindChildren<T>(this DependencyObject element, System.Func<T, bool> accessorFunc) where T : FrameworkElement
        {
            return element == null
                ? Enumerable.Empty<T>()
                : new VisualTreeDepthFirstIterator(element.GetChildren()).OfType<T>().Where(accessorFunc);
        }

        public static T FindFocusableVisibleElement<T>(this DependencyObject element, string name = null) where T : FrameworkElement
        {
            bool Predicate(T fe)
            {
                return (name == null || fe.Name == name) && fe.Focusable && fe.IsVisible;
            }

            // Unlike FindChild, this starts at the element itself, so it can return that element
            // when it is a focusable, visible T.
            return element == null
                ? null
                : new VisualTreeDepthFirstIterator(element).OfType<T>().FirstOrDefault(Predicate);
        }

        public static T FindParent<T>(this DependencyObject element, string name = null) where T : FrameworkElement
        {
            // Checks the element itself first, then its visual ancestors.
            return element?.GetParents(true).OfType<T>().FirstOrDefault(fe => name == null || fe.Name == name);
        }

        public static bool HasDependencyPropertyValueOnParentFrameworkElements<T>(this DependencyObject element, DependencyProperty dependencyProperty, T value)
        {
            // Fails fast when T cannot hold the property's value type, before any tree walk.
            if (!typeof(T).IsAssignableFrom(dependencyProperty.PropertyType))
            {
                throw new System.InvalidOperationException($"Dependency property {dependencyProperty.Name} with value type {dependencyProperty.PropertyType.Name} is not assignable to expected type {typeof(T).Name}");
            }

            // Compares with object.Equals on the element and each visual ancestor, returning true
            // on the first match; a null element gives false.
            var first = element.GetParents(true).FirstOrDefault(i => object.Equals(i.GetValue(dependencyProperty), value));
            return first != null;
        }
    }
}
