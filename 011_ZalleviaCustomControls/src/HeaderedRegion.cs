/*
 * A headered container that can collapse to a narrow strip and expand back, animating the
 * RequiredSize dependency property rather than its own Width. Setting IsExpanded runs
 * IsExpandedChanged. Collapsing hides the content, records the current ActualWidth in
 * _restoreValue and animates RequiredSize down to 32. Expanding animates from 32 back to that
 * width and shows the content again only when the animation completes. Each change raises the
 * bubbling Expanded or Collapsed routed event. The other properties only carry values that a style
 * or template binds to: toolbars, an information bar, an icon, a colour choice and an inherited
 * dock position.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Zallevia.Theme;

namespace Zallevia.CustomControls
{
    public class HeaderedRegion : HeaderedContentControl
    {
        public static readonly DependencyProperty IsExpandedProperty;
        public static readonly RoutedEvent ExpandedEvent;
        public static readonly RoutedEvent CollapsedEvent;
        public static readonly DependencyProperty RequiredSizeProperty;
        public static readonly DependencyProperty ContentVisibilityProperty;
        public static readonly DependencyProperty PositionProperty;
        public static readonly DependencyProperty WorkspaceColorProperty;
        public static readonly DependencyProperty IsExpandableProperty;
        public static readonly DependencyProperty HeaderToolbarProperty;
        public static readonly DependencyProperty InformationBarProperty;
        public static readonly DependencyProperty BottomToolbarProperty;
        public static readonly DependencyProperty IconProperty;

        public bool IsExpanded
        {
            get => (bool) GetValue(IsExpandedProperty);
            set => SetValue(IsExpandedProperty, value);
        }

        static HeaderedRegion()
        {
            // Defaults to true, so a region starts expanded and the first change the callback sees
            // is a collapse.
            IsExpandedProperty = DependencyProperty.Register("IsExpanded", typeof(bool), typeof(HeaderedRegion),
                new PropertyMetadata(true, IsExpandedChanged));
            ExpandedEvent = EventManager.RegisterRoutedEvent("Expanded", RoutingStrategy.Bubble,
                typeof(RoutedEventHandler), typeof(HeaderedRegion));
            CollapsedEvent = EventManager.RegisterRoutedEvent("Collapsed", RoutingStrategy.Bubble,
                typeof(RoutedEventHandler), typeof(HeaderedRegion));
            // Never set locally here, so outside an animation RequiredSize reads as
            // Double.MaxValue, and a binding on it reads as "no limit" until a collapse starts.
            RequiredSizeProperty = DependencyProperty.Register("RequiredSize", typeof(double), typeof(HeaderedRegion),
                new PropertyMetadata(Double.MaxValue));
            ContentVisibilityProperty = DependencyProperty.Register("ContentVisibility", typeof(Visibility),
                typeof(HeaderedRegion),
                new PropertyMetadata(Visibility.Visible));
            // Attached and marked Inherits, so any descendant reads the nearest ancestor's dock
            // side through GetPosition without setting it itself. The default is Left.
            PositionProperty = DependencyProperty.RegisterAttached("Position",
                typeof(Dock), typeof(HeaderedRegion),
                new FrameworkPropertyMetadata(Dock.Left, FrameworkPropertyMetadataOptions.Inherits));
            WorkspaceColorProperty = DependencyProperty.Register("WorkspaceColor", typeof(WorkspaceColors),
                typeof(HeaderedRegion), new PropertyMetadata(WorkspaceColors.Normal));
            IsExpandableProperty = DependencyProperty.Register("IsExpandable", typeof(bool), typeof(HeaderedRegion), new PropertyMetadata(false));
            HeaderToolbarProperty = DependencyProperty.Register("HeaderToolbar", typeof(object), typeof(HeaderedRegion), new PropertyMetadata(null));
            InformationBarProperty = DependencyProperty.Register("InformationBar", typeof(object), typeof(HeaderedRegion), new PropertyMetadata(null));
            BottomToolbarProperty = DependencyProperty.Register("BottomToolbar", typeof(object), typeof(HeaderedRegion), new PropertyMetadata(null));
            // Shares the icon property with other Zallevia controls, so one style setter serves all
            // of them.
            IconProperty = ZalleviaProperties.IconProperty.AddOwner(typeof(HeaderedRegion));

            DefaultStyleKeyProperty.OverrideMetadata(typeof(HeaderedRegion),
                new FrameworkPropertyMetadata(typeof(HeaderedRegion)));
        }

        /// <summary>
        /// Width captured at the moment of the last collapse, used as the target of the next
        /// expand. It holds 0 until a collapse has run.
        /// </summary>
        private double _restoreValue;

        private static void IsExpandedChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            if (!(source is HeaderedRegion region))
                return;

            if ((bool) args.NewValue)
            {
                // FillBehavior.Stop lets the animation release RequiredSize when it ends, so the
                // value falls back to its Double.MaxValue default rather than staying pinned at
                // the old width. Example: collapsed at ActualWidth 300, RequiredSize runs 32→300
                // over half a second and then reads Double.MaxValue again.
                var widthAnimation = new DoubleAnimation(32, region._restoreValue,
                    new Duration(System.TimeSpan.FromSeconds(.5)), FillBehavior.Stop)
                {
                    EasingFunction = new QuinticEase()
                };
                // IsExpanded is checked again because the region may have been collapsed while
                // this animation was running, and the content must then stay hidden.
                widthAnimation.Completed += (s, e) =>
                {
                    if (region.IsExpanded)
                        region.SetValue(ContentVisibilityProperty, Visibility.Visible);
                };
                // BeginAnimation replaces any animation still running on RequiredSize, so a quick
                // toggle starts from the current animated value.
                region.BeginAnimation(RequiredSizeProperty, widthAnimation);

                region.RaiseExpandedEvent();
            }
            else
            {
                // Content is hidden before shrinking so it is not squeezed into the narrowing
                // strip.
                region.SetValue(ContentVisibilityProperty, Visibility.Hidden);
                // ActualWidth is read here, before the new animation starts, so it reflects the
                // expanded layout.
                region._restoreValue = region.ActualWidth;
                // Uses the default FillBehavior (HoldEnd), so RequiredSize stays at 32 after the
                // animation until an expand replaces it.
                var widthAnimation = new DoubleAnimation(region._restoreValue, 32,
                    new Duration(System.TimeSpan.FromSeconds(.5)))
                {
                    EasingFunction = new QuinticEase()
                };
                region.BeginAnimation(RequiredSizeProperty, widthAnimation);
                region.RaiseCollapsedEvent();
            }
        }

        public event RoutedEventHandler Expanded
        {
            add => AddHandler(ExpandedEvent, value);
            remove => RemoveHandler(ExpandedEvent, value);
        }

        private void RaiseExpandedEvent()
        {
            var args = new RoutedEventArgs(ExpandedEvent);
            RaiseEvent(args);
        }

        public event RoutedEventHandler Collapsed
        {
            add => AddHandler(CollapsedEvent, value);
            remove => RemoveHandler(CollapsedEvent, value);
        }

        private void RaiseCollapsedEvent()
        {
            var args = new RoutedEventArgs(CollapsedEvent);
            RaiseEvent(args);
        }

        /// <summary>
        /// Read-only wrapper: the value comes only from the animations above or from the default.
        /// </summary>
        public double RequiredSize => (double) GetValue(RequiredSizeProperty);

        public Dock Position
        {
            get => (Dock) GetValue(PositionProperty);
            set => SetValue(PositionProperty, value);
        }

        /// <summary>
        /// Static accessors for the attached form of Position, used on elements that are not
        /// HeaderedRegion.
        /// </summary>
        public static void SetPosition(DependencyObject element, Dock value)
        {
            element.SetValue(PositionProperty, value);
        }

        public static Dock GetPosition(DependencyObject element)
        {
            return (Dock) element.GetValue(PositionProperty);
        }

        public WorkspaceColors WorkspaceColor
        {
            get => (WorkspaceColors) GetValue(WorkspaceColorProperty);
            set => SetValue(WorkspaceColorProperty, value);
        }

        public bool IsExpandable
        {
            get => (bool) GetValue(IsExpandableProperty);
            set => SetValue(IsExpandableProperty, value);
        }

        public object HeaderToolbar
        {
            get => GetValue(HeaderToolbarProperty);
            set => SetValue(HeaderToolbarProperty, value);
        }

        public object InformationBar
        {
            get => GetValue(InformationBarProperty);
            set => SetValue(InformationBarProperty, value);
        }

        public object BottomToolbar
        {
            get => GetValue(BottomToolbarProperty);
            set => SetValue(BottomToolbarProperty, value);
        }

        public object Icon
        {
            get => GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }
    }
}
