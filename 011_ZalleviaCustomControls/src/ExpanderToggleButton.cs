/*
 * ExpanderToggleButton flips IsExpanded on each click, and its property-changed callback hands the
 * Target element to ExpandCollapseAnimation. That class measures the element's natural height and
 * animates Height and Opacity together over 600 ms. Both animation methods set the element's local
 * values to the final state and remove the animation clocks when done, so later layout follows
 * those local values. Setting Target while collapsed gives it a height of 0 so that the first
 * expand starts from closed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;

// See https://www.codeproject.com/Articles/549512/Make-any-WPF-FrameworkElement-Visibility-Collapsed

namespace Zallevia.CustomControls
{
    public static class ExpandCollapseAnimation
    {
        public static void Collapse(FrameworkElement? element)
        {
            if (element == null)
            {
                return;
            }

            // Height goes back to auto and any running height animation is removed first, so the
            // unconstrained Measure below reports the content's natural height rather than the
            // current or animated height.
            element.Height = double.NaN;
            element.ApplyAnimationClock(FrameworkElement.HeightProperty, null);
            element.Measure(new Size(double.MaxValue, double.MaxValue));

            var origHeight = element.DesiredSize.Height;
            // These zero values become the resting state once the animations finish and their
            // clocks are removed; for a natural height of 120, the height runs from 120 to 0.
            element.Height = 0;
            element.Opacity = 0;

            var heightAnimation = new DoubleAnimation(origHeight, 0,
                new Duration(TimeSpan.FromMilliseconds(600)))
            {
                EasingFunction = new QuinticEase()
            };
            // Removing the clock on completion hands the property back to its local value instead
            // of holding the animated end value.
            heightAnimation.Completed += (sender, args) => element.ApplyAnimationClock(FrameworkElement.HeightProperty, null);
            element.BeginAnimation(FrameworkElement.HeightProperty, heightAnimation);

            var opacityAnimation = new DoubleAnimation(1, 0,
                new Duration(TimeSpan.FromMilliseconds(600)))
            {
                EasingFunction = new QuinticEase()
            };
            opacityAnimation.Completed += (sender, args) => element.ApplyAnimationClock(UIElement.OpacityProperty, null);
            element.BeginAnimation(UIElement.OpacityProperty, opacityAnimation);
        }

        public static void Expand(FrameworkElement? element)
        {
            if (element == null)
            {
                return;
            }

            element.Height = double.NaN;
            element.ApplyAnimationClock(FrameworkElement.HeightProperty, null);
            element.Measure(new Size(double.MaxValue, double.MaxValue));

            var origHeight = element.DesiredSize.Height;

            // Local height stays auto, so after the clock is removed the element sizes to its
            // content again and can grow or shrink later; during the animation the height runs
            // from 0 to the measured value.
            element.Height = Double.NaN;
            element.Opacity = 1;

            var heightAnimation = new DoubleAnimation(0, origHeight,
                new Duration(TimeSpan.FromMilliseconds(600)))
            {
                EasingFunction = new QuinticEase()
            };
            heightAnimation.Completed += (sender, args) => element.ApplyAnimationClock(FrameworkElement.HeightProperty, null);
            element.BeginAnimation(FrameworkElement.HeightProperty, heightAnimation);

            var opacityAnimation = new DoubleAnimation(0, 1,
                new Duration(TimeSpan.FromMilliseconds(600)))
            {
                EasingFunction = new QuinticEase()
            };
            opacityAnimation.Completed += (sender, args) => element.ApplyAnimationClock(UIElement.OpacityProperty, null);
            element.BeginAnimation(UIElement.OpacityProperty, opacityAnimation);
        }
    }

    // See https://www.codeproject.com/Articles/3359/Expander-Control-for-WPF
    public class ExpanderToggleButton : Button
    {
        /// <summary>
        /// Two-way by default, so a binding on IsExpanded writes clicks back to its source; every
        /// change, whether from a click or a binding, starts the expand or collapse animation.
        /// </summary>
        public static readonly DependencyProperty IsExpandedProperty =
            DependencyProperty.Register(nameof(IsExpanded), typeof(bool), typeof(ExpanderToggleButton),
                new FrameworkPropertyMetadata(false)
                {
                    BindsTwoWayByDefault = true,
                    PropertyChangedCallback = OnIsExpandedChanged
                });

        public static readonly DependencyProperty IsExpandableProperty =
            DependencyProperty.Register(nameof(IsExpandable), typeof(bool), typeof(ExpanderToggleButton),
                new PropertyMetadata(true));

        public static readonly DependencyProperty TargetProperty =
            DependencyProperty.Register(nameof(Target), typeof(FrameworkElement), typeof(ExpanderToggleButton),
                new PropertyMetadata(null, OnTargetPropertyChanged));

        static ExpanderToggleButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ExpanderToggleButton), new FrameworkPropertyMetadata(typeof(ExpanderToggleButton)));
        }

        protected override void OnClick()
        {
            base.OnClick();
            IsExpanded = !IsExpanded;
        }

        public bool IsExpanded
        {
            get => (bool) GetValue(IsExpandedProperty);
            set => SetValue(IsExpandedProperty, value);
        }

        public bool IsExpandable
        {
            get => (bool) GetValue(IsExpandableProperty);
            set => SetValue(IsExpandableProperty, value);
        }

        /// <summary>
        /// The getter is private, so outside code can assign the target but cannot read it back
        /// through this property.
        /// </summary>
        public FrameworkElement Target
        {
            private get => (FrameworkElement) GetValue(TargetProperty);
            set => SetValue(TargetProperty, value);
        }

        private static void OnIsExpandedChanged(DependencyObject source,
            DependencyPropertyChangedEventArgs args)
        {
            if (!(source is ExpanderToggleButton target))
            {
                return;
            }

            // Without a Target, a change to IsExpanded only updates the flag and animates nothing.
            if (target.Target == null)
            {
                return;
            }

            if ((bool)args.NewValue)
            {
                ExpandCollapseAnimation.Expand(target.Target);
            }
            else
            {
                ExpandCollapseAnimation.Collapse(target.Target);
            }
        }

        private static void OnTargetPropertyChanged(DependencyObject source,
            DependencyPropertyChangedEventArgs args)
        {
            // Runs only when a FrameworkElement is assigned; setting Target to null leaves the
            // previous element's height as it was.
            if (!(source is ExpanderToggleButton target) || !(args.NewValue is FrameworkElement targetElement))
            {
                return;
            }

            // Target is newly set and target element is collapsed,
            // make sure its height is correct for subsequent expansions

            if (target.IsExpanded)
            {
                return;
            }

            targetElement.Height = 0;
            // Asks layout to measure again with the new zero height on its next pass.
            targetElement.InvalidateMeasure();
        }
    }
}
