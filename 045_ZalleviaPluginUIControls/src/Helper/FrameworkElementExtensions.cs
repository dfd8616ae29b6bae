using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System;

namespace Zallevia.Plugin.UI.Controls.Helper
{
    public static class FrameworkElementExtensions
    {
        /// <summary>
        /// Finds parent container and exchanges element in there against a new one.
        /// </summary>
        /// <param name="elementToReplace">Element to be replaced.</param>
        /// <param name="newControl">New element to be inserted into the visual tree.</param>
        public static void ReplaceWithInVisualTree(this FrameworkElement elementToReplace, FrameworkElement newControl)
        {
            FrameworkElement parent = elementToReplace.Parent as FrameworkElement;

            if (parent is Panel panel)
            {
                for (int i = 0; i < panel.Children.Count; i++)
                {
                    // Removing and inserting at the same index keeps the element's position among
                    // its siblings. If the element is not found, nothing changes.
                    if (panel.Children[i] == elementToReplace)
                    {
                        panel.Children.RemoveAt(i);
                        panel.Children.Insert(i, newControl);
                        break;
                    }
                }
            }
            else if (parent is Decorator decorator)
            {
                // Decorator and ContentControl hold a single child, so the new element simply
                // takes its place.
                decorator.Child = newControl;
            }
            else if (parent is ContentControl contentControl)
            {
                contentControl.Content = newControl;
            }
            else
            {
                throw new NotImplementedException("Unknown UI-Type");
            }
        }

        /// <summary>
        /// Finds the first instance in the visual tree matching the provided accessor function.
        /// </summary>
        /// <param name="element">Element to be scanned.</param>
        /// <param name="accessorFunc">Accessor that returns true if a match is found, else false.</param>
        /// <returns>First matching element.</returns>
        public static FrameworkElement FindFrameworkElement(this DependencyObject element, Func<FrameworkElement, bool> accessorFunc)
        {
            if (element == null)
            {
                return null;
            }

            for (int ctr = 0; ctr < VisualTreeHelper.GetChildrenCount(element); ctr++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(element, ctr);
                // Non-FrameworkElement children are passed as null, so accessorFunc must accept
                // null.
                if (accessorFunc(child as FrameworkElement))
                {
                    return (FrameworkElement)child;
                }

                FrameworkElement frameworkElement = FindFrameworkElement(child, accessorFunc);
                if (frameworkElement != null)
                {
                    return frameworkElement;
                }
            }

            return null;
        }

        /// <summary>
        /// Finds all instances in the visual tree matching the provided accessor function.
        /// </summary>
        /// <param name="element">Element to be scanned.</param>
        /// <param name="accessorFunc">Accessor that returns true if a match is found, else false.</param>
        /// <returns>A list of matching elements.</returns>
        public static List<FrameworkElement> FindFrameworkElements(this DependencyObject element, Func<FrameworkElement, bool> accessorFunc)
        {
            List<FrameworkElement> result = new List<FrameworkElement>();

            if (element == null)
            {
                return result;
            }

            for (int ctr = 0; ctr < VisualTreeHelper.GetChildrenCount(element); ctr++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(element, ctr);

                if (accessorFunc(child as FrameworkElement))
                {
                    result.Add((FrameworkElement)child);
                }

                List<FrameworkElement> frameworkElements = FindFrameworkElements(child, accessorFunc);
                result.AddRange(frameworkElements);
            }

            return result;
        }

        /// <summary>
        /// Finds the first focusable child element in the element's visual tree.
        /// </summary>
        /// <param name="element">Element to search in.</param>
        /// <returns>Returns the first focusable element that is visible.</returns>
        public static FrameworkElement FindFirstFocusableVisualChild(this FrameworkElement element)
        {
            if (element == null)
            {
                return null;
            }

            if (element.Focusable && element.IsVisible)
            {
                return element;
            }

            for (int ctr = 0; ctr < VisualTreeHelper.GetChildrenCount(element); ctr++)
            {
                var child = VisualTreeHelper.GetChild(element, ctr) as FrameworkElement;
                // Non-FrameworkElement visuals are skipped entirely, including their subtrees.
                if (child != null && child.Focusable && child.IsVisible)
                {
                    return child;
                }

                if (child != null)
                {
                    FrameworkElement frameworkElement = FindFirstFocusableVisualChild(child);
                    if (frameworkElement != null)
                    {
                        return frameworkElement;
                    }
                }
            }

            return null;
        }
    }
}
