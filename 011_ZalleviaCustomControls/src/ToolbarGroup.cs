using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Zallevia.Theme;

namespace Zallevia.CustomControls
{
    public class ToolbarGroup : ItemsControl
    {
        private double _largeSize;
        private double _mediumSize;

        public static readonly DependencyProperty IsFirstInGroupProperty =
            DependencyProperty.RegisterAttached("IsFirstInGroup", typeof(bool), typeof(ToolbarGroup),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));

        public static readonly DependencyProperty IsResponsiveProperty =
            DependencyProperty.Register("IsResponsive", typeof(bool), typeof(ToolbarGroup),
                new PropertyMetadata(false));

        static ToolbarGroup()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ToolbarGroup), new FrameworkPropertyMetadata(typeof(ToolbarGroup)));
        }

        public bool IsFirstInGroup
        {
            get => (bool) GetValue(IsFirstInGroupProperty);
            set => SetValue(IsFirstInGroupProperty, value);
        }

        public bool IsResponsive
        {
            get => (bool) GetValue(IsResponsiveProperty);
            set => SetValue(IsResponsiveProperty, value);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            var itemStyle = (ZalleviaProperties.ItemStyle) GetValue(ZalleviaProperties.ItemStyleProperty);

            // When ItemStyle == Large and there is not enough horizontal space to fit everything ==> downgrade to ItemStyle == Medium
            if (itemStyle == ZalleviaProperties.ItemStyle.Large)
            {
                Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                if (ActualWidth < DesiredSize.Width)
                {
                    _largeSize = DesiredSize.Width;
                    SetValue(ZalleviaProperties.ItemStyleProperty, ZalleviaProperties.ItemStyle.Medium);
                }
            }

            // When ItemStyle == Medium and there is not enough horizontal space to fit everything ===> downgrade to ItemStyle == Small
            // When ItemStyle == Medium and there is enough space for everything in ItemStyle == Large, upgrade to ItemStyle == Large
            if (itemStyle == ZalleviaProperties.ItemStyle.Medium)
            {
                Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                if (ActualWidth < DesiredSize.Width)
                {
                    _mediumSize = DesiredSize.Width;
                    SetValue(ZalleviaProperties.ItemStyleProperty, ZalleviaProperties.ItemStyle.Small);
                }
                if (ActualWidth > _largeSize)
                {
                    SetValue(ZalleviaProperties.ItemStyleProperty, ZalleviaProperties.ItemStyle.Large);
                }
            }

            // When ItemStyle = Small and there is  enough space for everything in ItemStyle == Medium, upgrade to ItemStyle == Medium
            if (itemStyle == ZalleviaProperties.ItemStyle.Small && ActualWidth > _mediumSize)
            {
                SetValue(ZalleviaProperties.ItemStyleProperty, ZalleviaProperties.ItemStyle.Medium);
            }
        }
    }
}
