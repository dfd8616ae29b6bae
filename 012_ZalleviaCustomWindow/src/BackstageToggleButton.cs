using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Zallevia.CustomWindow
{
    /// <summary>
    /// Toggle button whose template draws two lines that animate between two parallel bars and a
    /// chevron shape when the checked state changes.
    /// </summary>
    public class BackstageToggleButton : ToggleButton
    {
        #region Implementation of addin
        private LineGeometry _lineOne;
        private LineGeometry _lineTwo;

        static BackstageToggleButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(BackstageToggleButton), new FrameworkPropertyMetadata(typeof(BackstageToggleButton)));
        }

        /// <summary>
        /// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate"/>. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Get the animated lines
            if (Template != null)
            {
                // Both parts are optional; if the template lacks them the fields stay null and the
                // animation calls below are skipped.
                _lineOne = Template.FindName("PART_LineOne", this) as LineGeometry;
                _lineTwo = Template.FindName("PART_LineTwo", this) as LineGeometry;
            }
        }

        /// <summary>
        /// Called when the <see cref="P:System.Windows.Controls.Primitives.ToggleButton.IsChecked"/> property becomes true.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected override void OnChecked(RoutedEventArgs e)
        {
            base.OnChecked(e);

            // Checked and unchecked both rebuild the animation; StartAnimation reads IsChecked to
            // pick the direction.
            StartAnimation();
        }

        /// <summary>
        /// Called when the <see cref="P:System.Windows.Controls.Primitives.ToggleButton.IsChecked"/> property becomes false.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected override void OnUnchecked(RoutedEventArgs e)
        {
            base.OnUnchecked(e);

            StartAnimation();
        }

        /// <summary>
        /// Starts the animation.
        /// </summary>
        private void StartAnimation()
        {
            // Each toggle starts new animations from fixed points, so toggling mid-animation jumps
            // to the start value instead of continuing from the current position.
            Duration duration = new Duration(System.TimeSpan.FromMilliseconds(400));

            // Create the animations
            PointAnimation[] animations = new PointAnimation[4];
            // Checked moves both start points toward the middle (y 5 and 15 to 10.5 and 9.5) and
            // both end points to (10,1) and (10,19); unchecked plays the exact reverse, so the two
            // branches must stay mirror images.
            if (IsChecked == true)
            {
                animations[0] = new PointAnimation(new Point(0, 5), new Point(0, 10.5), duration);
                animations[1] = new PointAnimation(new Point(24, 5), new Point(10, 1), duration);
                animations[2] = new PointAnimation(new Point(0, 15), new Point(0, 9.5), duration);
                animations[3] = new PointAnimation(new Point(24, 15), new Point(10, 19), duration);
            }
            else
            {
                animations[0] = new PointAnimation(new Point(0, 10.5), new Point(0, 5), duration);
                animations[1] = new PointAnimation(new Point(10, 1), new Point(24, 5), duration);
                animations[2] = new PointAnimation(new Point(0, 9.5), new Point(0, 15), duration);
                animations[3] = new PointAnimation(new Point(10, 19), new Point(24, 15), duration);
            }

            foreach (PointAnimation animation in animations)
            {
                // Each animation gets its own easing instance so all four curves share the same
                // 400 ms quintic timing.
                animation.EasingFunction = new QuinticEase();
            }

            // Start the animations
            _lineOne?.BeginAnimation(LineGeometry.StartPointProperty, animations[0]);
            _lineOne?.BeginAnimation(LineGeometry.EndPointProperty, animations[1]);
            _lineTwo?.BeginAnimation(LineGeometry.StartPointProperty, animations[2]);
            _lineTwo?.BeginAnimation(LineGeometry.EndPointProperty, animations[3]);
        }
        #endregion
    }
}
