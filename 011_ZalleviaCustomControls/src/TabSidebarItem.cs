/*
 * HeaderedContentControl with its own default style and an Icon property that reuses
 * ZalleviaProperties.IconProperty through AddOwner, so this class and the other owners share one
 * property identifier.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.Theme;

namespace Zallevia.CustomControls
{
    // See https://msdn.microsoft.com/de-de/library/system.windows.controls.primitives.selector.selecteditem(v=vs.110).aspx
    public class TabSidebarItem : HeaderedContentControl
    {
        public static readonly DependencyProperty IconProperty =
            ZalleviaProperties.IconProperty.AddOwner(typeof(TabSidebarItem));

        static TabSidebarItem()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TabSidebarItem), new FrameworkPropertyMetadata(typeof(TabSidebarItem)));
        }

        public object Icon
        {
            get => GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }
    }
}
