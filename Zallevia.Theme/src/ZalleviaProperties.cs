using System.Windows;

namespace Zallevia.Theme
{
    /// <summary>
    /// Attached properties shared by the suite's controls and styles: the icon of a control, the size
    /// style of toolbar items and the visibility of the content hosted by an overlay window.
    /// </summary>
    public static class ZalleviaProperties
    {
        /// <summary>Size style of toolbar items (a toolbar group steps through them when it shrinks/grows).</summary>
        public enum ItemStyle
        {
            Large,
            Medium,
            Small
        }

        public static readonly DependencyProperty IconProperty =
            DependencyProperty.RegisterAttached("Icon", typeof(object), typeof(ZalleviaProperties),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        public static readonly DependencyProperty ItemStyleProperty =
            DependencyProperty.RegisterAttached("ItemStyle", typeof(ItemStyle), typeof(ZalleviaProperties),
                new FrameworkPropertyMetadata(ItemStyle.Large, FrameworkPropertyMetadataOptions.Inherits | FrameworkPropertyMetadataOptions.AffectsMeasure));

        public static readonly DependencyProperty HostedContentVisibilityProperty =
            DependencyProperty.RegisterAttached("HostedContentVisibility", typeof(Visibility), typeof(ZalleviaProperties),
                new FrameworkPropertyMetadata(Visibility.Visible, FrameworkPropertyMetadataOptions.Inherits));

        public static object GetIcon(DependencyObject element) { return element.GetValue(IconProperty); }
        public static void SetIcon(DependencyObject element, object value) { element.SetValue(IconProperty, value); }

        public static ItemStyle GetItemStyle(DependencyObject element) { return (ItemStyle)element.GetValue(ItemStyleProperty); }
        public static void SetItemStyle(DependencyObject element, ItemStyle value) { element.SetValue(ItemStyleProperty, value); }

        public static Visibility GetHostedContentVisibility(DependencyObject element) { return (Visibility)element.GetValue(HostedContentVisibilityProperty); }
        public static void SetHostedContentVisibility(DependencyObject element, Visibility value) { element.SetValue(HostedContentVisibilityProperty, value); }
    }
}
