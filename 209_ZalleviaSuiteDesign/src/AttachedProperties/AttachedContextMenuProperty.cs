/*
 * Lets a view model implementing IHaveContextMenu supply an element's context menu, building WPF
 * MenuItems afresh each time the menu is about to open. Setting the ContextMenu attached property
 * while IsContextMenuEnabled is true gives the element an empty placeholder ContextMenu and hooks
 * ContextMenuOpening. On opening, the items are read from the sender's DataContext rather than
 * from the attached value, built recursively in OrderId order, and shown. A static flag and field
 * track the menu most recently shown, so other code can read IsAnyContextMenuOpen.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Data;
using Zallevia.Suite.Design.ContextMenu;

namespace Zallevia.Suite.Design.AttachedProperties
{
    public static class AttachedContextMenuProperty
    {
        public static readonly DependencyProperty ContextMenuProperty = DependencyProperty.RegisterAttached(
            "ContextMenu",
            typeof(IHaveContextMenu),
            typeof(AttachedContextMenuProperty),
            new FrameworkPropertyMetadata(default(IHaveContextMenu), OnContextMenuChanged));

        public static readonly DependencyProperty IsContextMenuEnabledProperty = DependencyProperty.RegisterAttached(
            "IsContextMenuEnabled",
            typeof(bool),
            typeof(AttachedContextMenuProperty),
            new FrameworkPropertyMetadata(true, OnIsContextMenuEnabledChanged));

        /// <summary>
        /// Set to true when ShowContextMenu opens a non-empty menu, and back to false only when
        /// that same recorded menu closes.
        /// </summary>
        public static bool IsAnyContextMenuOpen = false;
        private static System.Windows.Controls.ContextMenu OpenContextMenu = null;

        public static IHaveContextMenu GetContextMenu(DependencyObject d)
        {
            return (IHaveContextMenu)d.GetValue(ContextMenuProperty);
        }

        public static bool GetIsContextMenuEnabled(DependencyObject d)
        {
            return (bool)d.GetValue(IsContextMenuEnabledProperty);
        }

        public static void SetContextMenu(DependencyObject d, IHaveContextMenu value)
        {
            d.SetValue(ContextMenuProperty, value);
        }

        public static void SetIsContextMenuEnabled(DependencyObject d, bool value)
        {
            d.SetValue(IsContextMenuEnabledProperty, value);
        }

        /// <summary>
        /// When an old provider existed, the handler and menu are removed. They are added back only
        /// if a new provider is set and the element is enabled, so clearing the property to null
        /// leaves the element with no menu.
        /// </summary>
        private static void OnContextMenuChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var frameworkElement = (FrameworkElement)d;

            if (e.OldValue is IHaveContextMenu)
            {
                frameworkElement.ContextMenuOpening -= OnContextMenuOpening;
                frameworkElement.ContextMenu = null;
            }

            if (e.NewValue is IHaveContextMenu && GetIsContextMenuEnabled(d))
            {
                frameworkElement.ContextMenu = new System.Windows.Controls.ContextMenu();
                frameworkElement.ContextMenuOpening += OnContextMenuOpening;
            }
        }

        /// <summary>
        /// Enabling while a provider is present installs a placeholder menu and the opening
        /// handler. Any other change, including enabling with no provider, removes both.
        /// </summary>
        private static void OnIsContextMenuEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var frameworkElement = (FrameworkElement)d;

            if ((bool)e.NewValue && GetContextMenu(d) is not null)
            {
                frameworkElement.ContextMenu = new System.Windows.Controls.ContextMenu();
                frameworkElement.ContextMenuOpening += OnContextMenuOpening;
            }
            else
            {
                frameworkElement.ContextMenuOpening -= OnContextMenuOpening;
                frameworkElement.ContextMenu = null;
            }
        }

        /// <summary>
        /// If the sender's DataContext does not implement IHaveContextMenu, nothing is built and
        /// the event is left unhandled. The DataContext of the element actually clicked
        /// (OriginalSource) is passed on as ctx.
        /// </summary>
        private static void OnContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            var sourceElement = sender as FrameworkElement;

            if ((sourceElement?.DataContext as IHaveContextMenu) is not {} ctxMenuSource)
                return;

            if (e.OriginalSource is FrameworkElement contextMenuOpeningElement)
            {
                if (contextMenuOpeningElement is DataGrid)
                {
                    //This prevents the context menu to opening when coming from a WPF's DataGridColumnHeader
                    //the menus appearing there should not be affected
                    e.Handled = true;
                }

                ShowContextMenu(sourceElement, ctxMenuSource, contextMenuOpeningElement.DataContext);
            }
        }

        private static void ShowContextMenu(
            FrameworkElement element,
            IHaveContextMenu contextMenuProvider,
            object ctx)
        {
            if (element is null || contextMenuProvider is null)
                return;

            var source = contextMenuProvider.ContextMenuItems;

            // The menu is rebuilt on every opening: a missing menu is created, and old items are
            // cleared before the new ones are added.
            if (element.ContextMenu == null)
                element.ContextMenu = new System.Windows.Controls.ContextMenu();
            element.ContextMenu.Items.Clear();

            foreach (var menuItem in FillContextMenu(source, ctx))
            {
                element.ContextMenu.Items.Add(menuItem);
            }

            // An empty result removes the menu from the element, so no empty popup opens, and
            // ShowContextMenu creates a new one on its next call. Closed is removed before it is
            // added, so repeated openings of the same menu keep a single subscription.
            if (element.ContextMenu.Items.Count != 0)
            {
                element.ContextMenu.Closed -= ContextMenu_Closed;
                element.ContextMenu.Closed += ContextMenu_Closed;
                OpenContextMenu = element.ContextMenu;
                IsAnyContextMenuOpen = true;
                element.ContextMenu.IsOpen = true;
            }
            else
            {
                element.ContextMenu = null;
            }
        }
        
        /// <summary>
        /// Only the menu recorded as open clears the tracking state and unsubscribes. A Closed
        /// event from a menu that has since been replaced is ignored.
        /// </summary>
        private static void ContextMenu_Closed(object sender, RoutedEventArgs e)
        {
            if (sender.Equals(OpenContextMenu))
            {
                IsAnyContextMenuOpen = false;
                OpenContextMenu = null;
                ((System.Windows.Controls.ContextMenu)sender).Closed -= ContextMenu_Closed;
            }
        }

        /// <summary>
        /// Invisible entries are skipped and the rest are ordered by OrderId, recursing into child
        /// Items, so a hidden parent hides its whole subtree. Items with equal OrderId keep their
        /// source order, because OrderBy is stable. Each MenuItem passes its view model as
        /// CommandParameter and gets a fresh empty Style of its own type.
        /// </summary>
        private static IEnumerable FillContextMenu(IEnumerable<ContextMenuItemBaseViewModel> source, object ctx)
        {
            var items = new List<MenuItem>();

            foreach (var currentItem in source.ToList().OrderBy(x => x.OrderId))
            {
                if (!currentItem.IsVisible)
                    continue;

                var tTCtxMenuItem = currentItem as ToggleContextMenuItemViewModel;
                
                var binding = new Binding
                {
                    Source = currentItem,
                    Path = new PropertyPath("IsChecked"),
                    Mode = BindingMode.TwoWay,
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                };

                var menuItem = new MenuItem
                {
                    Header = currentItem.Label,
                    Command = currentItem.Command,
                    CommandParameter = currentItem,
                    Icon = new Image
                    {
                        Source = currentItem.Icon
                    },
                    InputGestureText = currentItem.GestureText
                };
                
                menuItem.SetValue(AutomationProperties.AutomationIdProperty, currentItem.AutomationId);

                if (currentItem.IsBold)
                {
                    menuItem.FontWeight = FontWeights.Bold;
                }

                menuItem.Style = new Style(menuItem.GetType());

                // Only toggle view models become checkable. Their IsChecked is bound two-way to
                // the view model with a PropertyChanged trigger, so a click updates the view model
                // at once.
                if (tTCtxMenuItem is not null)
                {
                    menuItem.IsCheckable = true;
                    menuItem.SetBinding(MenuItem.IsCheckedProperty, binding);
                }

                if (currentItem.Items.Count != 0)
                {
                    foreach (var subMenuItem in FillContextMenu(currentItem.Items, ctx))
                    {
                        menuItem.Items.Add(subMenuItem);
                    }
                }

                items.Add(menuItem);
            }
            return items;
        }
    }
}
