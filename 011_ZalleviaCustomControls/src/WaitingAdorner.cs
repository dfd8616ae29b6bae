/*
 * A content control that shows a pulsing ring while it is visible. Each size change squares the
 * template ellipse PART_Animation to the control's height. It then starts a new endlessly
 * repeating stroke-thickness animation scaled to that height. The AnimationClock from that
 * animation is kept so that IsVisibleChanged can pause it when the control is hidden and resume it
 * when shown.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace Zallevia.CustomControls
{
    public class WaitingAdorner : ContentControl
    {
        private Ellipse _animation;
        /// <summary>
        /// Null until the first size change after a template with the ellipse is applied, and
        /// replaced by a new clock on every later size change.
        /// </summary>
        private AnimationClock _clock;

        static WaitingAdorner()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(WaitingAdorner),
                new FrameworkPropertyMetadata(typeof(WaitingAdorner)));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            if (Template != null)
            {
                _animation = Template.FindName("PART_Animation", this) as Ellipse;
            }

            IsVisibleChanged += OnIsVisibleChanged;
        }

        private void OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            // Visibility changes before any clock exists are ignored.
            if (_clock?.Controller == null)
                return;

            if (IsVisible)
            {
                _clock.Controller.Resume();
            }

            if (!IsVisible)
            {
                _clock.Controller.Pause();
            }
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);

            if (_animation == null)
                return;

            // Width is set from the height too, so the ellipse is always a circle sized by the
            // height.
            _animation.Height = sizeInfo.NewSize.Height;
            _animation.Width = sizeInfo.NewSize.Height;

            // Stroke runs between 1/8 and 3/4 of the radius. Example: height 40 gives radius 20,
            // so the stroke swings from 2.5 to 15 and back, one second each way.
            var len = sizeInfo.NewSize.Height / 2;
            var anim = new DoubleAnimation(len * 0.125, len * 0.75, new Duration(System.TimeSpan.FromSeconds(1)))
            {
                EasingFunction = new SineEase(),
                AutoReverse = true,
                RepeatBehavior = RepeatBehavior.Forever,
            };

            _clock = anim.CreateClock();

            // Applying the new clock replaces the one driving StrokeThickness before, so only the
            // latest size's animation runs.
            _animation.ApplyAnimationClock(Shape.StrokeThicknessProperty, _clock);
        }
    }
}
