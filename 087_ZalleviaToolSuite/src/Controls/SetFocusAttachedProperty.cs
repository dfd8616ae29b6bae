namespace Zallevia.ToolSuite.Controls
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using Zallevia.Suite.Design.Extensions;

    /// <summary>
    /// Defines the set focus attached property.
    /// </summary>
    public static class SetFocusAttachedProperty
    {
        /// <summary>
        /// Focuses the specified element and makes its parent select this element too.
        /// </summary>
        /// <param name="element">
        /// The element.
        /// </param>
        private static void FocusElement(FrameworkElement element)
        {
            if (element == null)
            {
                return;
            }

            // Focus is deferred until the element has loaded. The handler calls back into this
            // method, and by then IsLoaded is true.
            if (!element.IsLoaded)
            {
                element.Loaded -= ElementOnLoaded;
                element.Loaded += ElementOnLoaded;
                return;
            }

            var focussableElement = element.FindFocusableVisibleElement<FrameworkElement>();

            Keyboard.Focus(focussableElement);
        }

        /// <summary>
        /// Elements the on loaded.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="routedEventArgs">
        /// The routed event args.
        /// </param>
        private static void ElementOnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            var element = sender as FrameworkElement;
            if (element != null)
            {
                element.Loaded -= ElementOnLoaded;
            }

            FocusElement(element);
        }

        /// <summary>
        /// Focuses the tab stop element. Parent controls will be selected too.
        /// Traverses the visual tree until a control with <see cref="Control.IsTabStop"/> enabled is found 
        /// (which is the case for textboxes, comboboxes, verticaltabcontrols etc. while buttons for example are not focused).
        /// </summary>
        /// <param name="element">
        /// The element.
        /// </param>
        private static void FocusTabStopElement(FrameworkElement element)
        {
            if (element == null)
            {
                return;
            }

            // Same deferral as FocusElement, using a separate handler so the tab-stop search runs
            // after loading.
            if (!element.IsLoaded)
            {
                element.Loaded -= ElementTabStopOnLoaded;
                element.Loaded += ElementTabStopOnLoaded;
                return;
            }

            // Null when the subtree holds no visible tab-stop control.
            var focussableElement = FindFirstTabStopVisualChild(element);

            Keyboard.Focus(focussableElement);
        }

        /// <summary>
        /// Finds the first tab stop visual child.
        /// </summary>
        /// <param name="element">
        /// The element.
        /// </param>
        /// <returns>
        /// The <see cref="FrameworkElement"/>.
        /// </returns>
        private static FrameworkElement FindFirstTabStopVisualChild(FrameworkElement element)
        {
            if (element == null)
            {
                return null;
            }

            // The element itself wins when it is visible, focusable, a Control and has IsTabStop
            // set. This is checked before any child is visited.
            if (element.IsVisible && element.Focusable && element is Control && ((Control)element).IsTabStop)
            {
                return element;
            }

            // Children are searched depth first in visual order, so the first match in that order
            // is returned.
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                var subElement = VisualTreeHelper.GetChild(element, i) as FrameworkElement;
                if (subElement != null && subElement.IsVisible && element.Focusable && element is Control && ((Control)element).IsTabStop)
                {
                    return subElement;
                }

                if (subElement != null)
                {
                    var firstTabStopVisualChild = FindFirstTabStopVisualChild(subElement);
                    if (firstTabStopVisualChild != null)
                    {
                        return firstTabStopVisualChild;
                    }
                }
            }

            // Null tells the caller that this subtree has no match, so the caller goes on to the
            // next sibling.
            return null;
        }

        /// <summary>
        /// The element tab stop on loaded.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="routedEventArgs">
        /// The routed event args.
        /// </param>
        private static void ElementTabStopOnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            // Runs on Loaded for elements that FocusTabStopElement found not yet loaded.
            var element = sender as FrameworkElement;
            if (element != null)
            {
                element.Loaded -= ElementTabStopOnLoaded;
            }

            FocusTabStopElement(element);
        }
    }
}
