using System.Windows;

namespace Zallevia.CustomControls.Hideable
{
    /// <summary>
    /// Attached hide states: an element whose <c>HideableHidden</c> or <c>ContextHidden</c> (hidden together with its
    /// context, e.g. a tool's context bar) is set collapses; it shows again when both are cleared.
    /// </summary>
    public static class Hideable
    {
        public static readonly DependencyProperty HideableHiddenProperty = DependencyProperty.RegisterAttached(
            "HideableHidden", typeof(bool), typeof(Hideable), new PropertyMetadata(false, OnHiddenChanged));

        public static readonly DependencyProperty ContextHiddenProperty = DependencyProperty.RegisterAttached(
            "ContextHidden", typeof(bool), typeof(Hideable), new PropertyMetadata(false, OnHiddenChanged));

        public static bool GetHideableHidden(DependencyObject element) => (bool)element.GetValue(HideableHiddenProperty);

        public static void SetHideableHidden(DependencyObject element, bool value) => element.SetValue(HideableHiddenProperty, value);

        public static bool GetContextHidden(DependencyObject element) => (bool)element.GetValue(ContextHiddenProperty);

        public static void SetContextHidden(DependencyObject element, bool value) => element.SetValue(ContextHiddenProperty, value);

        private static void OnHiddenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is UIElement element)
            {
                element.Visibility = GetHideableHidden(d) || GetContextHidden(d) ? Visibility.Collapsed : Visibility.Visible;
            }
        }
    }
}
