/*
 * Attached boolean properties that move keyboard focus once an element is ready. SetFocused
 * focuses whatever the FindFocusableVisibleElement extension returns for the element.
 * SetFocusedOnTabStop focuses the first focusable tab-stop control found in the visual tree.
 * SetFocusedOnIsSelected focuses the first selected ListBoxItem, and falls back to the tab-stop
 * search. Each property starts work only when it turns true, then checks visibility first and
 * loaded state second. If either check fails, it records the element in a static weak-reference
 * list, subscribes a one-shot handler, and retries from the top when that handler fires.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Zallevia.Suite.Design.Extensions;

namespace Zallevia.Suite.Design.AttachedProperties
{
    public static class SetFocusAttachedProperty
    {
        /// <summary>
        /// The change callback runs only when the value actually changes, so setting true again on
        /// an element that is already true does not refocus it; the value must go back to false
        /// first.
        /// </summary>
        public static readonly DependencyProperty SetFocusedProperty = DependencyProperty.RegisterAttached(
            "SetFocused", typeof(bool), typeof(SetFocusAttachedProperty), new UIPropertyMetadata(false, OnSetFocusedPropertyChanged));

        /// <summary>
        /// Elements with SetFocused waiting for IsVisibleChanged; weak references let the list
        /// point at elements without holding them alive on its own.
        /// </summary>
        private static readonly List<WeakReference<FrameworkElement>> FocusList = new List<WeakReference<FrameworkElement>>();
        /// <summary>
        /// Elements with SetFocused that are visible but not yet loaded, waiting for Loaded.
        /// </summary>
        private static readonly List<WeakReference<FrameworkElement>> LoadedList = new List<WeakReference<FrameworkElement>>();

        public static bool GetSetFocused(DependencyObject obj)
        {
            return (bool)obj.GetValue(SetFocusedProperty);
        }

        public static void SetSetFocused(DependencyObject obj, bool value)
        {
            obj.SetValue(SetFocusedProperty, value);
        }

        /// <summary>
        /// Only a true value on a FrameworkElement starts the focus attempt; setting false does not
        /// remove an element from any waiting list or unsubscribe its handler.
        /// </summary>
        private static void OnSetFocusedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var element = d as FrameworkElement;

            if (element != null && (bool)e.NewValue)
            {
                FocusElement(element);
            }
        }

        /// <summary>
        /// Visibility is checked before loaded state, so an element that is both hidden and
        /// unloaded first waits for visibility, then is re-checked and may wait again for Loaded
        /// before focus is set.
        /// </summary>
        private static void FocusElement(FrameworkElement element)
        {
            if (element == null)
            {
                return;
            }

            if (!element.IsVisible)
            {
                // find weak reference for the framework element
                if (FocusList.FirstOrDefault(x => x.TryGetTarget(out FrameworkElement target) && target == element) != null)
                {
                    return;
                }

                // Example: a TextBox inside a collapsed panel gets SetFocused true, is added here
                // and subscribed; when the panel is shown the handler removes it, unsubscribes and
                // calls this method again, which now passes both checks and focuses it.
                FocusList.Add(new WeakReference<FrameworkElement>(element));

                // watching visibility
                element.IsVisibleChanged += RootFocusElementOnIsVisibleChanged;
                return;
            }

            if (!element.IsLoaded)
            {
                // find weak reference for the framework element
                if (LoadedList.FirstOrDefault(x => x.TryGetTarget(out FrameworkElement target) && target == element) != null)
                {
                    return;
                }

                LoadedList.Add(new WeakReference<FrameworkElement>(element));

                element.Loaded += ElementOnLoaded;
                return;
            }

            // Focus is requested only after the element is both visible and loaded.
            IInputElement focusTarget = element.FindFocusableVisibleElement<FrameworkElement>();
            Keyboard.Focus(focusTarget);
        }

        /// <summary>
        /// The handler fires on any visibility change, hidden as well as shown; if the element is
        /// still hidden when FocusElement runs again, FocusElement simply registers it again.
        /// </summary>
        private static void RootFocusElementOnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            if (sender is FrameworkElement element)
            {
                // find weak reference for the framework element
                WeakReference<FrameworkElement> frameworkRef = FocusList.FirstOrDefault(x => x.TryGetTarget(out FrameworkElement target) && target == element);

                if (frameworkRef != null)
                {
                    FocusList.Remove(frameworkRef);

                    // Unsubscribing before the retry makes each subscription one-shot.
                    element.IsVisibleChanged -= RootFocusElementOnIsVisibleChanged;

                    FocusElement(element);
                }
            }
        }

        /// <summary>
        /// Runs once per registration: the entry is removed and the handler detached before
        /// FocusElement checks the element again.
        /// </summary>
        private static void ElementOnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            if (sender is FrameworkElement element)
            {
                // find weak reference for the framework element
                WeakReference<FrameworkElement> frameworkRef = LoadedList.FirstOrDefault(x => x.TryGetTarget(out FrameworkElement target) && target == element);

                if (frameworkRef != null)
                {
                    LoadedList.Remove(frameworkRef);

                    element.Loaded -= ElementOnLoaded;

                    FocusElement(element);
                }
            }
        }

        /// <summary>
        /// Same staged waiting as SetFocused, but the focus target is chosen by
        /// FindFirstTabStopVisualChild.
        /// </summary>
        public static readonly DependencyProperty SetFocusedOnTabStopProperty = DependencyProperty.RegisterAttached(
            "SetFocusedOnTabStop", typeof(bool), typeof(SetFocusAttachedProperty), new UIPropertyMetadata(false, OnSetFocusedOnTabStopPropertyChanged));

        /// <summary>
        /// Root elements with SetFocusedOnTabStop waiting to become visible.
        /// </summary>
        private static readonly List<WeakReference<FrameworkElement>> FocusTabStopList = new List<WeakReference<FrameworkElement>>();
        /// <summary>
        /// Root elements with SetFocusedOnTabStop that are visible but waiting for Loaded.
        /// </summary>
        private static readonly List<WeakReference<FrameworkElement>> LoadedTabStopList = new List<WeakReference<FrameworkElement>>();
        /// <summary>
        /// Tab-stop targets found inside a ready root that are themselves still hidden; unlike the
        /// other lists, these hold the child, not the element carrying the property.
        /// </summary>
        private static readonly List<WeakReference<FrameworkElement>> FocusableList = new List<WeakReference<FrameworkElement>>();

        public static bool GetSetFocusedOnTabStop(DependencyObject obj)
        {
            return (bool)obj.GetValue(SetFocusedOnTabStopProperty);
        }

        public static void SetSetFocusedOnTabStop(DependencyObject obj, bool value)
        {
            obj.SetValue(SetFocusedOnTabStopProperty, value);
        }

        private static void OnSetFocusedOnTabStopPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The cast is to Control, so a FrameworkElement that is not a Control ignores
            // SetFocusedOnTabStop.
            var element = d as Control;

            if (element != null && (bool)e.NewValue)
            {
                FocusTabStopElement(element);
            }
        }

        /// <summary>
        /// Checks visibility and loaded state of the root first, then searches for a tab-stop
        /// target and, if that target is hidden, waits on the target's own visibility instead.
        /// </summary>
        private static void FocusTabStopElement(FrameworkElement element)
        {
            if (element == null)
            {
                return;
            }

            if (!element.IsVisible)
            {
                // find weak reference for the framework element
                if (FocusTabStopList.FirstOrDefault(x => x.TryGetTarget(out FrameworkElement target) && target == element) != null)
                {
                    return;
                }

                FocusTabStopList.Add(new WeakReference<FrameworkElement>(element));

                // watching visibility
                element.IsVisibleChanged += RootElementOnIsVisibleChanged;
                return;
            }

            if (!element.IsLoaded)
            {
                // find weak reference for the framework element
                if (LoadedTabStopList.FirstOrDefault(x => x.TryGetTarget(out FrameworkElement target) && target == element) != null)
                {
                    return;
                }

                LoadedTabStopList.Add(new WeakReference<FrameworkElement>(element));

                element.Loaded += ElementTabStopOnLoaded;
                return;
            }

            // The search starts at the element itself, so a focusable tab-stop Control carrying
            // the property is its own target.
            FrameworkElement focusableElement = FindFirstTabStopVisualChild(element);
            // A loaded, visible root can still contain a hidden target, so a third wait stage
            // watches the target itself.
            if (focusableElement != null && !focusableElement.IsVisible)
            {
                // find weak reference for the framework element
                if (FocusableList.FirstOrDefault(x => x.TryGetTarget(out FrameworkElement target) && target == focusableElement) != null)
                {
                    return;
                }

                FocusableList.Add(new WeakReference<FrameworkElement>(focusableElement));

                // watching visibility
                focusableElement.IsVisibleChanged += ElementOnIsVisibleChanged;
                return;
            }

            // When no tab-stop target exists in the tree, nothing is focused and nothing is
            // registered.
            if (focusableElement != null) 
                Keyboard.Focus(focusableElement);
        }

        /// <summary>
        /// As with SetFocused, the retry goes back through the full visibility, loaded and search
        /// sequence for the root.
        /// </summary>
        private static void RootElementOnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            if (sender is FrameworkElement element)
            {
                // find weak reference for the framework element
                WeakReference<FrameworkElement> frameworkRef = FocusTabStopList.FirstOrDefault(x => x.TryGetTarget(out FrameworkElement target) && target == element);

                if (frameworkRef != null)
                {
                    FocusTabStopList.Remove(frameworkRef);

                    element.IsVisibleChanged -= RootElementOnIsVisibleChanged;

                    FocusTabStopElement(element);
                }
            }
        }

        /// <summary>
        /// Depth-first, pre-order search: the element itself is tested first, then each child
        /// subtree in child-index order, and the first match found anywhere wins.
        /// </summary>
        private static FrameworkElement FindFirstTabStopVisualChild(FrameworkElement element)
        {
            if (element == null)
            {
                return null;
            }

            if (element.Focusable && element is Control control && control.IsTabStop)
            {
                return element;
            }

            // The child count is read on every pass, and the recursion descends into a child's
            // subtree before moving on to the next sibling.
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                var child = VisualTreeHelper.GetChild(element, i) as FrameworkElement;
                if (child != null && element.Focusable && element is Control ctrl && ctrl.IsTabStop)
                    return child;

                if (child != null)
                {
                    FrameworkElement focusableChild = FindFirstTabStopVisualChild(child);
                    if (focusableChild != null)
                        return focusableChild;
                }
            }

            return null;
        }

        /// <summary>
        /// Reacts only when the target becomes visible, and focuses that target directly without
        /// searching the tree again.
        /// </summary>
        private static void ElementOnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            if (sender is FrameworkElement element && (bool)dependencyPropertyChangedEventArgs.NewValue)
            {
                // find weak reference for the framework element
                WeakReference<FrameworkElement> frameworkRef = FocusableList.FirstOrDefault(x => x.TryGetTarget(out FrameworkElement target) && target == element);

                if (frameworkRef != null)
                {
                    FocusableList.Remove(frameworkRef);

                    element.IsVisibleChanged -= ElementOnIsVisibleChanged;

                    Keyboard.Focus(element);
                }
            }
        }

        /// <summary>
        /// The retry restarts from the root so visibility and the tab-stop search are evaluated on
        /// the now-loaded tree.
        /// </summary>
        private static void ElementTabStopOnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            if (sender is FrameworkElement element)
            {
                // find weak reference for the framework element
                WeakReference<FrameworkElement> frameworkRef = LoadedTabStopList.FirstOrDefault(x => x.TryGetTarget(out FrameworkElement target) && target == element);

                if (frameworkRef != null)
                {
                    LoadedTabStopList.Remove(frameworkRef);

                    element.Loaded -= ElementTabStopOnLoaded;

                    FocusTabStopElement(element);
                }
            }
        }

        /// <summary>
        /// Prefers a selected ListBoxItem below the element; when none is found it uses the same
        /// tab-stop search as SetFocusedOnTabStop.
        /// </summary>
        public static readonly DependencyProperty SetFocusedOnIsSelectedProperty = DependencyProperty.RegisterAttached(
            "SetFocusedOnIsSelected", typeof(bool), typeof(SetFocusAttachedProperty), new UIPropertyMetadata(false, OnSetFocusedOnIsSelectedPropertyChanged));

        /// <summary>
        /// Root elements with SetFocusedOnIsSelected waiting to become visible.
        /// </summary>
        private static readonly List<WeakReference<FrameworkElement>> FocusSelectedList = new List<WeakReference<FrameworkElement>>();
        /// <summary>
        /// Root elements with SetFocusedOnIsSelected waiting for Loaded.
        /// </summary>
        private static readonly List<WeakReference<FrameworkElement>> LoadedSelectedList = new List<WeakReference<FrameworkElement>>();
        /// <summary>
        /// Chosen targets, selected items or tab stops, that are still hidden when the root is
        /// ready.
        /// </summary>
        private static readonly List<WeakReference<FrameworkElement>> FocusableSelectedList = new List<WeakReference<FrameworkElement>>();

        public static bool GetSetFocusedOnIsSelected(DependencyObject obj)
        {
            return (bool)obj.GetValue(SetFocusedOnIsSelectedProperty);
        }

        public static void SetSetFocusedOnIsSelected(DependencyObject obj, bool value)
        {
            obj.SetValue(SetFocusedOnIsSelectedProperty, value);
        }

        /// <summary>
        /// Any FrameworkElement qualifies here, unlike SetFocusedOnTabStop, which needs a Control.
        /// </summary>
        private static void OnSetFocusedOnIsSelectedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
           var element = d as FrameworkElement;

            if (element != null && (bool)e.NewValue)
            {
                FocusIsSelectedElement(element);
            }
        }

        /// <summary>
        /// Follows the same visible-then-loaded staging as the other two properties, using separate
        /// lists and handlers so the three properties never consume each other's registrations.
        /// </summary>
        private static void FocusIsSelectedElement(FrameworkElement element)
        {
            if (element == null)
            {
                return;
            }

            if (!element.IsVisible)
            {
                // find weak reference for the framework element
                if (FocusSelectedList.FirstOrDefault(x => x.TryGetTarget(out FrameworkElement target) && target == element) != null)
                {
                    return;
                }

                FocusSelectedList.Add(new WeakReference<FrameworkElement>(element));

                // watching visibility
                element.IsVisibleChanged += RootIsSelectedElementOnIsVisibleChanged;
                return;
            }

            if (!element.IsLoaded)
            {
                // find weak reference for the framework element
                if (LoadedSelectedList.FirstOrDefault(x => x.TryGetTarget(out FrameworkElement target) && target == element) != null)
                {
                    return;
                }

                LoadedSelectedList.Add(new WeakReference<FrameworkElement>(element));

                element.Loaded += ElementIsSelectedOnLoaded;
                return;
            }

            // Example: a ListBox whose third item is selected gives that ListBoxItem; a ListBox
            // with no selection gives null here, and the tab-stop search below then picks the
            // first tab-stop control in its tree.
            FrameworkElement focusableElement = FindFirstIsSelectedVisualChild(element);

            if (focusableElement == null)
            {
                focusableElement = FindFirstTabStopVisualChild(element);
            }

            // No selected item and no tab stop means nothing to focus and nothing to wait for.
            if (focusableElement == null)
            {
                return;
            }

            // A target that exists but is hidden is watched on its own visibility rather than
            // through the root.
            if (focusableElement != null && !focusableElement.IsVisible)
            {
                // find weak reference for the framework element
                if (FocusableSelectedList.FirstOrDefault(x => x.TryGetTarget(out FrameworkElement target) && target == focusableElement) != null)
                {
                    return;
                }

                FocusableSelectedList.Add(new WeakReference<FrameworkElement>(focusableElement));

                // watching visibility
                focusableElement.IsVisibleChanged += ElementIsSelectedOnIsVisibleChanged;
                return;
            }

            Keyboard.Focus(focusableElement);
        }

        /// <summary>
        /// The retry reruns both searches, so a selection made while the root was hidden is taken
        /// into account.
        /// </summary>
        private static void RootIsSelectedElementOnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            if (sender is FrameworkElement element)
            {
                // find weak reference for the framework element
                WeakReference<FrameworkElement> frameworkRef = FocusSelectedList.FirstOrDefault(x => x.TryGetTarget(out FrameworkElement target) && target == element);

                if (frameworkRef != null)
                {
                    FocusSelectedList.Remove(frameworkRef);

                    element.IsVisibleChanged -= RootIsSelectedElementOnIsVisibleChanged;

                    FocusIsSelectedElement(element);
                }
            }
        }

        /// <summary>
        /// Same depth-first, pre-order walk as the tab-stop search, but a match is a focusable
        /// ListBoxItem with IsSelected true.
        /// </summary>
        private static FrameworkElement FindFirstIsSelectedVisualChild(FrameworkElement element)
        {
            if (element == null)
            {
                return null;
            }

            if (element.Focusable && element is ListBoxItem listBoxItem && listBoxItem.IsSelected)
            {
                return element;
            }

            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                var child = VisualTreeHelper.GetChild(element, i) as FrameworkElement;
                if (child != null && element.Focusable && element is ListBoxItem cHild && cHild.IsSelected)
                    return child;

                // Descending into every FrameworkElement child lets the search reach items nested
                // inside templates and panels, not only direct children.
                if (child != null)
                {
                    FrameworkElement focusableChild = FindFirstIsSelectedVisualChild(child);

                    if (focusableChild != null)
                        return focusableChild;
                }
            }

            return null;
        }

        /// <summary>
        /// Only the transition to visible focuses the target; a hide event leaves the registration
        /// and handler in place.
        /// </summary>
        private static void ElementIsSelectedOnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            if (sender is FrameworkElement element && (bool)dependencyPropertyChangedEventArgs.NewValue)
            {
                // find weak reference for the framework element
                WeakReference<FrameworkElement> frameworkRef = FocusableSelectedList.FirstOrDefault(x => x.TryGetTarget(out FrameworkElement target) && target == element);

                if (frameworkRef != null)
                {
                    FocusableSelectedList.Remove(frameworkRef);

                    element.IsVisibleChanged -= ElementIsSelectedOnIsVisibleChanged;

                    Keyboard.Focus(element);
                }
            }
        }

        /// <summary>
        /// Detaches and retries from the root so both searches run against the loaded visual tree.
        /// </summary>
        private static void ElementIsSelectedOnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            if (sender is FrameworkElement element)
            {
                // find weak reference for the framework element
                WeakReference<FrameworkElement> frameworkRef = LoadedSelectedList.FirstOrDefault(x => x.TryGetTarget(out FrameworkElement target) && target == element);

                if (frameworkRef != null)
                {
                    LoadedSelectedList.Remove(frameworkRef);

                    element.Loaded -= ElementIsSelectedOnLoaded;

                    FocusIsSelectedElement(element);
                }
            }
        }
    }
}
