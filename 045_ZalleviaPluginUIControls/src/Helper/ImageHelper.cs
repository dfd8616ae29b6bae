using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media;
using Zallevia.Plugin.UI.Controls.Terminal;

namespace Zallevia.Plugin.UI.Controls.Helper
{
    public static class ImageHelper
    {
        #region constants

        public const string TAG_SLOTIN = "SlotInModule";

        #endregion

        #region methods

        /// <summary>
        /// Removes previous slot-in elements from the parent of the referenced element and inserts the new element in front of the referenced element.
        /// </summary>
        /// <param name="referencedElement">The FrameworkElement in front of which the new element is inserted.</param>
        /// <param name="newControl">The new FrameworkElement to be inserted.</param>
        public static void AddWithInVisualTree(FrameworkElement referencedElement, FrameworkElement newControl)
        {
            FrameworkElement parent = referencedElement.Parent as FrameworkElement;

            if (parent is Panel panel)
            {
                // This runs before the null check so ClearSlot can remove the image with a null
                // control.
                RemoveOldSlotInElement(panel);
                if (newControl == null)
                {
                    return;
                }
                for (int i = 0; i < panel.Children.Count; i++)
                {
                    // Tagging marks the element for removal by the next call. If the referenced
                    // element is not found, the old slot-in is still removed and nothing is
                    // inserted.
                    if (panel.Children[i] == referencedElement)
                    {
                        newControl.Tag = TAG_SLOTIN;
                        panel.Children.Insert(i, newControl);
                        break;
                    }
                }
            }
            else if (parent is Decorator decorator)
            {
                // For a Decorator or ContentControl, the content is overwritten with no tagging,
                // and null clears it.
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

        private static void RemoveOldSlotInElement(Panel panel)
        {
            List<FrameworkElement> elementsToRemove = new List<FrameworkElement>();
            // Children are copied into a list first because removing while enumerating
            // panel.Children would throw.
            foreach (var child in panel.Children)
            {
                elementsToRemove.Add(child as FrameworkElement);
            }

            // A child that is not a FrameworkElement is stored as null and is skipped.
            foreach (var element in elementsToRemove.Where(x => x != null && x.Tag as string == TAG_SLOTIN))
            {
                panel.Children.Remove(element);
            }
        }

        /// <summary>
        /// Finds the first element in the visual tree which contains the tag name provided. The tag name can be set over the xaml file.
        /// </summary>
        /// <param name="parent">The top-level element of the known visual tree.</param>
        /// <param name="tagName">The tag name which is searched for. The tag name can be set over the xaml file.</param>
        /// <returns>The first matching element or null.</returns>
        public static DependencyObject FindChildByTag(DependencyObject parent, string tagName)
        {
            if (parent == null || string.IsNullOrEmpty(tagName))
            {
                return null;
            }

            if (parent is FrameworkElement && (parent as FrameworkElement).Tag as string == tagName)
            {
                return parent;
            }

            DependencyObject foundControl = null;
            if (parent is FrameworkElement)
            {
                (parent as FrameworkElement).ApplyTemplate();
            }

            int childCount = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < childCount; i++)
            {
                foundControl = FindChildByTag(VisualTreeHelper.GetChild(parent, i), tagName);
                if (foundControl != null)
                {
                    break;
                }
            }

            return foundControl;
        }

        /// <summary>
        /// This is lazy and depth-first pre-order, and the root is excluded. Callers that rely on
        /// ordering, such as the label pair, get document order.
        /// </summary>
        public static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
        {
            if (depObj != null)
            {
                for (var i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    var ithChild = VisualTreeHelper.GetChild(depObj, i);

                    if (ithChild != null)
                    {
                        if (ithChild is T t)
                        {
                            yield return t;
                        }

                        foreach (var childOfChild in FindVisualChildren<T>(ithChild)) yield return childOfChild;
                    }
                }
            }
            else
            {
                yield break;
            }
        }

        /// <summary>
        /// Replaces the placeholder with the specified new element.
        /// </summary>
        /// <param name="placeholder">Placeholder.</param>
        /// <param name="newElement">New element.</param>
        public static void ReplacePlaceHolder(FrameworkElement placeholder, FrameworkElement newElement)
        {
            placeholder.ReplaceWithInVisualTree(newElement);

            // The placeholder's translate transform is carried over. Any failure leaves the new
            // element untransformed rather than throwing.
            try
            {
                newElement.RenderTransform = placeholder.GetTranslateTransform();
            }
            catch (Exception)
            {
                // We should not do anything at this point
            }
        }

        /// <summary>
        /// Create a UI-Element from Array of Bytes
        /// </summary>
        /// <param name="imageBytes">Image Data which is loaded from resource</param>
        /// <param name="imageType">Type of the Imge</param>
        /// <returns>The created element or null.</returns>
        public static FrameworkElement CreateImageObject(byte[] imageBytes, ImageType imageType)
        {
            FrameworkElement listViewItem = null;

            // The XAML is parsed from a copy, so the caller's byte array is not shared with the
            // stream.
            byte[] imageDataTemp = new byte[imageBytes.Length];
            imageBytes.CopyTo(imageDataTemp, 0);

            // Every failure, including an unsupported type or invalid XAML, yields null. The same
            // happens when the root is not a FrameworkElement.
            try
            {
                if (imageType == ImageType.XamlMarkup)
                {
                    using (MemoryStream xamlStream = new MemoryStream(imageDataTemp))
                    {
                        listViewItem = XamlReader.Load(xamlStream) as FrameworkElement;
                    }
                }
                else
                {
                    throw new Exception(string.Format("Image type: {0} is not supported", imageType));
                }
            }
            catch
            {
                // part of delivery and should never throw an exception in the UI.                
            }

            return listViewItem;
        }

        #endregion
    }
}
