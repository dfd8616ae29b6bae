/*
 * Attaches a context menu to a WPF element and rebuilds its items each time the menu opens.
 * Setting the attached value to any IHaveContextMenu installs an empty ContextMenu and hooks
 * ContextMenuOpening. On opening, the element's DataContext supplies the item view models; the
 * attached value itself is not read. FillContextMenu turns those view models into MenuItems,
 * keeping only visible items whose Context equals the DataContext of the element actually clicked.
 * An empty result marks the event handled, so no menu appears.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Zallevia.SuiteFundamentals.Logic.ContextMenu;

namespace Zallevia.SuiteFundamentals.Logic.AttachedProperties
{
    public static class AttachedContextMenuProperty
    {
        public static readonly DependencyProperty ContextMenuProperty =
            DependencyProperty.RegisterAttached("ContextMenu", typeof(IHaveContextMenu), typeof(AttachedContextMenuProperty),
                new FrameworkPropertyMetadata(null, OnContextMenuChanged));
        

        public static IHaveContextMenu GetContextMenu(DependencyObject d)
        {
            return (IHaveContextMenu)d.GetValue(ContextMenuProperty);
        }

        public static void SetContextMenu(DependencyObject d, IHaveContextMenu value)
        {
            d.SetValue(ContextMenuProperty, value);
        }

      
        /// <summary>
        /// The old handler is removed before the new one is added, so swapping one provider for
        /// another leaves a single subscription, and setting a non-provider value removes the menu.
        /// </summary>
        private static void OnContextMenuChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement element = (FrameworkElement)d;

            if (e.OldValue is IHaveContextMenu)
            {
                element.ContextMenuOpening -= OnContextMenuOpening;
                element.ContextMenu = null;
            }

            if (e.NewValue is IHaveContextMenu)
            {
                // This empty menu is a placeholder; ShowContextMenu clears and refills it on every
                // opening.
                element.ContextMenu = new System.Windows.Controls.ContextMenu();
                element.ContextMenuOpening += OnContextMenuOpening;
            }
        }

        private static void OnContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            FrameworkElement frameworkElement = sender as FrameworkElement;

            // Items come from the DataContext, so an element with the attached property set but a
            // DataContext that isn't an IHaveContextMenu gets no menu.
            var contextMenuProvider = frameworkElement?.DataContext as IHaveContextMenu;
            if (contextMenuProvider == null)
                return;

            // OriginalSource is the element that was hit, and its DataContext decides which items
            // apply. For example, a row inside a list has the row's item as its DataContext.
            if (e.OriginalSource is FrameworkElement fe)
            {
                if (fe is DataGrid)
                {
                    e.Handled = true;
                }

                ShowContextMenu(frameworkElement, contextMenuProvider, fe.DataContext);

                // When the rebuilt menu is empty, the opening is suppressed by handling the event.
                if (frameworkElement.ContextMenu != null && frameworkElement.ContextMenu.Items.Count == 0)
                    e.Handled = true;
            }
        }

        private static void ShowContextMenu(FrameworkElement element, IHaveContextMenu contextMenuProvider, object ctx)
        {
            if (element == null || contextMenuProvider == null)
                return;

            var contextMenuItems = contextMenuProvider.ContextMenuItems;

            if (element.ContextMenu == null)
            {
                element.ContextMenu = new System.Windows.Controls.ContextMenu();
            }

            // Clearing first stops items from an earlier opening, possibly built for another
            // context, from piling up.
            element.ContextMenu.Items.Clear();

            var items = FillContextMenu(contextMenuItems, ctx);
            foreach (var item in items) element.ContextMenu.Items.Add(item);

            // An empty menu stays as the placeholder; the opening event is marked handled so
            // nothing appears.
            if (element.ContextMenu.Items.Count != 0)
            {
                element.ContextMenu.IsOpen = true;
            }
        }

        private static System.Collections.IEnumerable FillContextMenu(System.Collections.Generic.IEnumerable<ContextMenuItemBaseViewModel> source, object ctx)
        {
            var results = new System.Collections.Generic.List<MenuItem>();
            // ToList takes a snapshot before sorting, and OrderBy is stable. For example, OrderIds
            // 2, 1, 2 on items A, B, C give the order B, A, C.
            foreach(var i in source.ToList().OrderBy(x=>x.OrderId))
            {
                // The static object.Equals treats two nulls as equal. An item with a null Context
                // therefore shows only when the clicked element's DataContext is also null.
                if (!i.IsVisible || !Equals(ctx, i.Context)) continue;
                
                var t = i as ToggleContextMenuItemViewModel;

                var binding = new Binding
                {
                    Source = i,
                    Path = new PropertyPath("IsChecked"),
                    Mode = BindingMode.TwoWay,
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                };

                var menuItem = new MenuItem
                {
                    Header = i.Label,
                    Command = i.Command,
                    CommandParameter = i,
                    Icon = new Image { Source = i.Icon },
                    InputGestureText = i.GestureText,
                };

                //Set different menu item template 
                menuItem.Style = new Style(menuItem.GetType());
                
                // Only toggle items become checkable. IsChecked is bound two-way to the view
                // model, which writes through to the ToggleCommand's IsChecked; Execute reads that
                // value to choose its action.
                if (t != null)
                {
                    menuItem.IsCheckable = true;
                    BindingOperations.SetBinding(
                        menuItem,
                        MenuItem.IsCheckedProperty, 
                        binding);
                }

                // Children are filtered by the same ctx recursively. A parent whose children are
                // all filtered out still appears, just with an empty submenu.
                if (i.Items.Count != 0)
                {
                    var items = FillContextMenu(i.Items, ctx);
                    foreach (var e in items) menuItem.Items.Add(e);
                }

                results.Add(menuItem);
            }

            return results;
        }
    }
}
