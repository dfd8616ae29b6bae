/*
 * Templated search control that holds Text, a Watermark and an ImagePlacement choice for its
 * template. It clears Text when a CloseButton inside it raises CloseButtonClick, or when Escape is
 * pressed while focus is within it.
 */
using System.Windows;
using System.Windows.Input;

namespace Zallevia.CustomControls
{
    public class SearchBox : System.Windows.Controls.Control
    {
        public static readonly DependencyProperty WatermarkProperty =
            DependencyProperty.Register(nameof(Watermark), typeof(string), typeof(SearchBox), new PropertyMetadata(null));

        public static readonly DependencyProperty ImagePlacementProperty =
            DependencyProperty.Register(nameof(ImagePlacement), typeof(HorizontalPlacement), typeof(SearchBox),
                new PropertyMetadata(HorizontalPlacement.Left));

        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register(nameof(Text), typeof(string), typeof(SearchBox), new PropertyMetadata(null));

        static SearchBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SearchBox), new FrameworkPropertyMetadata(typeof(SearchBox)));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The handler is attached to the control itself, so the bubbling CloseButtonClick from
            // a button in its template reaches it.
            AddHandler(CloseButton.CloseButtonClickEvent, new RoutedEventHandler(CloseButtonClick));
            // PreviewKeyDown tunnels, so this handler sees Escape before the focused inner element
            // handles the key.
            PreviewKeyDown += OnPreviewKeyDown;
        }

        /// <summary>
        /// Watermark text when the search box is empty
        /// </summary>
        public string Watermark
        {
            get => (string) GetValue(WatermarkProperty);
            set => SetValue(WatermarkProperty, value);
        }

        /// <summary>
        /// Image placement (horizontal)
        /// </summary>
        public HorizontalPlacement ImagePlacement
        {
            get => (HorizontalPlacement) GetValue(ImagePlacementProperty);
            set => SetValue(ImagePlacementProperty, value);
        }

        /// <summary>
        /// Contains the input text
        /// </summary>
        public string Text
        {
            get => (string) GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        /// <summary>
        /// Defines whether the image is translated
        /// </summary>
        public enum HorizontalPlacement
        {
            /// <summary>
            /// Place the image on the left
            /// </summary>
            Left,

            /// <summary>
            /// Place the image on the right
            /// </summary>
            Right
        }

        private void CloseButtonClick(object sender, RoutedEventArgs e)
        {
            // When a routed event leaves a control template, WPF sets Source to the templated
            // parent. A close button inside this control's template therefore arrives with Source
            // set to this SearchBox. Events from any other source pass on untouched.
            if (!(e.Source is SearchBox))
            {
                return;
            }

            // Marking the event handled stops it from bubbling on to outer listeners.
            e.Handled = true;
            Text = string.Empty;
        }

        private void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Escape is not marked handled, so inner elements still receive it.
                Text = string.Empty;
            }
        }
    }
}
