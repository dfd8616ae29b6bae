/*
 * Moves keyboard focus into a SearchBox when its attached IsFocused property becomes true. The
 * change callback searches the box's visual tree for the first TextBox and focuses it, or focuses
 * the SearchBox itself when none is found. Setting the property to false does nothing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Zallevia.CustomControls;

namespace Zallevia.Tool.CommonUIComponents.AttachedExtensions
{
    public static class FocusSearchBoxExtension
    {
        /// <summary>
        /// The callback runs only when the value changes, so to focus again after true it must
        /// first be reset to false.
        /// </summary>
        public static readonly DependencyProperty IsFocusedProperty = DependencyProperty.RegisterAttached("IsFocused", typeof(bool), typeof(FocusSearchBoxExtension), new UIPropertyMetadata(false, OnIsFocusedPropertyChanged));

        public static bool GetIsFocused(SearchBox searchBox)
        {
            return (bool)searchBox.GetValue(IsFocusedProperty);
        }

        public static void SetIsFocused(SearchBox searchBox, bool value)
        {
            searchBox.SetValue(IsFocusedProperty, value);
        }

        private static void OnIsFocusedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var uie = d as SearchBox;

            if (uie == null)
                return;

            if ((bool)e.NewValue)
            {
                UIElement textBox = GetTextBox(uie);
                if (textBox != null)
                {
                    textBox.Focus();
                }
                else
                {
                    uie.Focus(); //Don't care about return value because we want to know if keyboard focus is here
                }
            }
        }

        /// <summary>
        /// Depth-first, pre-order search: each child is checked before its descendants and the
        /// first match wins; null means no TextBox exists below.
        /// </summary>
        private static UIElement GetTextBox(UIElement uie)
        {
            int count = VisualTreeHelper.GetChildrenCount(uie);

            for (int i = 0; i < count; i++)
            {
                var tmpElement = VisualTreeHelper.GetChild(uie, i) as UIElement;

                // Compares the exact runtime type, so a control derived from TextBox is not
                // matched here and its children are searched instead.
                if (VisualTreeHelper.GetChild(uie, i).GetType() == typeof(TextBox))
                    return tmpElement;

                UIElement depResult = GetTextBox(tmpElement);

                if (depResult != null)
                    return depResult;


            }

            return null;
        }
    }
}
