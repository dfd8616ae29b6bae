using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Zallevia.Commissioning.Common.UI.WPF.Assistant
{
    /// <summary>
    ///     Interaction logic for MultiPageAssistantControl.xaml
    /// </summary>
    public partial class MultiPageAssistantControl : UserControl
    {
        /// <summary>
        ///     Identifies the AssistantStepsHeaderWidthProperty dependency property.
        /// </summary>
        public static readonly DependencyProperty AssistantStepsHeaderWidthProperty =
            DependencyProperty.Register("AssistantStepsHeaderWidth", typeof (GridLength),
                typeof (MultiPageAssistantControl), new PropertyMetadata(new GridLength(1, GridUnitType.Star)));

        /// <summary>
        ///     Identifies the MenuWidth dependency property.
        /// </summary>
        public static readonly DependencyProperty MenuWidthProperty = DependencyProperty.Register("MenuWidth",
            typeof (GridLength), typeof (MultiPageAssistantControl),
            new PropertyMetadata(new GridLength(1, GridUnitType.Auto)));

        /// <summary>
        ///     Identifies the per menu bar defined in client application mulit page assistant.
        /// </summary>
        public static readonly DependencyProperty MenuProperty = DependencyProperty.Register("Menu", typeof (object),
            typeof (MultiPageAssistantControl), new PropertyMetadata(default(object)));


        /// <summary>
        ///     Initializes a new instance of the <see cref="MultiPageAssistantControl" /> class.
        /// </summary>
        public MultiPageAssistantControl()
        {
            InitializeComponent();
        }

        /// <summary>
        ///     Gets or sets the set menu bar.
        /// </summary>
        /// <value>
        ///     The per menu bar defined in client application mulit page assistant.
        /// </value>
        public object Menu
        {
            get { return GetValue(MenuProperty); }
            set { SetValue(MenuProperty, value); }
        }

        /// <summary>
        ///     Gets or sets the width of the menu.
        /// </summary>
        /// <value>
        ///     The width of the menu.
        /// </value>
        public GridLength MenuWidth
        {
            get { return (GridLength) GetValue(MenuWidthProperty); }
            set { SetValue(MenuWidthProperty, value); }
        }

        /// <summary>
        ///     Gets or sets the width of the assistant steps header.
        /// </summary>
        /// <value>The width of the assistant steps header.</value>
        public GridLength AssistantStepsHeaderWidth
        {
            get { return (GridLength) GetValue(AssistantStepsHeaderWidthProperty); }
            set { SetValue(AssistantStepsHeaderWidthProperty, value); }
        }

        private void ListView_OnPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            var scrollViewer = FindScrollViewer(sender as DependencyObject);

            // A horizontal bar is shown only when the list is wider than its viewport; otherwise
            // the event is left unhandled so the wheel keeps its normal vertical behaviour and can
            // bubble to outer scroll areas.
            if (scrollViewer.ComputedHorizontalScrollBarVisibility != Visibility.Visible)
            {
                return;
            }

            // Delta is positive when the wheel turns away from the user, so negating it makes
            // "wheel down" move right. One notch is usually 120, which is added directly as
            // device-independent pixels, e.g. offset 300 with one notch down gives 420.
            var verticalDelta = -e.Delta;

            var left = verticalDelta + scrollViewer.HorizontalOffset;
            if (verticalDelta < 0) // wheel is going up. Need to scroll left side
            {
                // Clamped at 0 so scrolling up at the left edge never asks for a negative offset.
                scrollViewer.ScrollToHorizontalOffset(System.Math.Max(left, 0));
            }
            else // wheel is going down. need to scroll right side
            {
                // Clamped at ScrollableWidth so the offset stays within the scrollable range, e.g.
                // 420 becomes 380 when only 380 can be scrolled.
                scrollViewer.ScrollToHorizontalOffset(System.Math.Min(left, scrollViewer.ScrollableWidth));
            }

            // Marking the preview event handled stops the list's own ScrollViewer from also
            // scrolling vertically on the same notch.
            e.Handled = true;
        }

        /// <summary>
        /// Depth-first search of the visual tree that returns the first ScrollViewer found,
        /// starting with the element itself, or null when there is none.
        /// </summary>
        private static ScrollViewer FindScrollViewer(DependencyObject d)
        {
            if (d is ScrollViewer viewer)
            {
                return viewer;
            }

            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(d); i++)
            {
                var sv = FindScrollViewer(VisualTreeHelper.GetChild(d, i));
                if (sv != null)
                {
                    return sv;
                }
            }

            return null;
        }
    }
}
