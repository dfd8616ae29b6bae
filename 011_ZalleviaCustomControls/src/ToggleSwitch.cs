/*
 * CheckBox that slides a template Border named PART_SwitchGrip by animating its Margin over 200
 * ms, to a top margin of 2 when checked and 18 when unchecked. The grip is looked up when the
 * template is applied. A switch that is already checked at that moment gets the checked margin
 * directly, without animation.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Zallevia.CustomControls
{
    /// <summary>
    /// Modern switch control
    /// </summary>

    // See https://stackoverflow.com/questions/5993043/toggle-button-style-with-animated-translatetransform-in-silverlight-wpf
    public class ToggleSwitch : CheckBox
    {
        /// <summary>
        /// Null until a template containing a PART_SwitchGrip Border is applied; the check handlers
        /// skip the animation while it is null.
        /// </summary>
        private Border? _switchGrip;

        public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register(
            nameof(Orientation), typeof(Orientation), typeof(ToggleSwitch), new PropertyMetadata(Orientation.Horizontal));

        static ToggleSwitch()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ToggleSwitch), new FrameworkPropertyMetadata(typeof(ToggleSwitch)));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (Template != null)
            {
                _switchGrip = Template.FindName("PART_SwitchGrip", this) as Border;

                if (_switchGrip != null)
                {
                    if (IsChecked == true)
                    {
                        // Set directly rather than animated, so a switch that starts out checked
                        // appears in place without sliding.
                        _switchGrip.Margin = new Thickness(2, 2, 2, 0);
                    }
                }
            }
        }

        protected override void OnChecked(RoutedEventArgs e)
        {
            base.OnChecked(e);

            // The animation holds its end value after it finishes, so the Margin stays at 2,2,2,0
            // until the next toggle replaces the animation.
            var animation = new ThicknessAnimation(new Thickness(2, 2, 2, 0), TimeSpan.FromMilliseconds(200)) { EasingFunction = new QuarticEase() };
            _switchGrip?.BeginAnimation(MarginProperty, animation);
        }

        protected override void OnUnchecked(RoutedEventArgs e)
        {
            base.OnUnchecked(e);

            var animation = new ThicknessAnimation(new Thickness(2, 18, 2, 0), TimeSpan.FromMilliseconds(200)) { EasingFunction = new QuarticEase() };
            _switchGrip?.BeginAnimation(MarginProperty, animation);
        }

        public Orientation Orientation
        {
            get => (Orientation) GetValue(OrientationProperty);
            set => SetValue(OrientationProperty, value);
        }
    }
}
