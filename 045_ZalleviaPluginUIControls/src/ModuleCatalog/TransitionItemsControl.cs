/*
 * Lists items in a grid that serves as the items host, and places a second grid on top of it for
 * slide animations. ApplyTransition takes VisualBrush snapshots of the outgoing and incoming
 * children, hides the host and shows the overlay. SlideTransition builds two sliding rectangles on
 * the overlay and a storyboard to move them. When the storyboard completes, FinishTransition
 * clears the overlay, leaves only the incoming child visible and shows the host again. _isPlaying
 * blocks further transitions while one runs. Nothing happens until the template has been applied
 * and TransitionContainer is set.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using Point = System.Windows.Point;

namespace Zallevia.Plugin.UI.Controls.ModuleCatalog
{
    /// <summary>
    /// An ItemsControl that transitions changes in the <see cref="ItemsControl.ItemsSource"/> and <see cref="ItemsControl.Items"/>
    /// </summary>
    public class TransitionItemsControl : ItemsControl
    {
        /// <summary>
        /// Created once and reused for every transition; this 200 ms value replaces the one-second
        /// default in SlideTransition.
        /// </summary>
        private readonly SlideTransition _transition = new SlideTransition { Duration = new Duration(TimeSpan.FromMilliseconds(200)) };
        private Grid _childContainer;
        /// <summary>
        /// Set by SwitchToTransitionMode, true from the start of a transition until
        /// FinishTransition; ApplyTransition ignores calls while it is true.
        /// </summary>
        private bool _isPlaying;
        private FrameworkElement _nextChild;
        private FrameworkElement _prevChild;

        static TransitionItemsControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TransitionItemsControl), new FrameworkPropertyMetadata(typeof(TransitionItemsControl)));
        }

        public TransitionItemsControl()
        {
            // Both grids share one cell, and the later-declared transition grid draws above the
            // items host. The x:Name values must match the GetTemplateChild lookups in
            // OnApplyTemplate.
            var t =
                (ControlTemplate)
                    XamlReader.Parse(
                        "<ControlTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\" xmlns:c=\"clr-namespace:Zallevia.ToolSuite.Controls\"><Grid><Grid x:Name=\"PART_ChildrenContainer\" IsItemsHost=\"True\"/><Grid x:Name=\"PART_TransitionElementsContainer\"/></Grid></ControlTemplate>");
            // Set to the runtime type so the template also fits subclasses.
            t.TargetType = GetType();
            Template = t;
        }

        internal Grid TransitionContainer { get; private set; }

        public void ApplyTransition(FrameworkElement prevChild, FrameworkElement nextChild, Direction direction)
        {
            if (TransitionContainer == null)
            {
                return;
            }

            if (_isPlaying)
            {
                return;
            }

            _prevChild = prevChild;
            _nextChild = nextChild;

            // Earlier transitions leave every non-current child Hidden, so both are made visible
            // before their brushes are taken.
            _prevChild.Visibility = Visibility.Visible;
            _nextChild.Visibility = Visibility.Visible;

            SwitchToTransitionMode(true);

            // Owner must be set before Setup, which reads the owner's TransitionContainer and
            // ActualWidth.
            _transition.Owner = this;
            _transition.Direction = direction;
            _transition.Setup(CreateBrush(_prevChild), CreateBrush(_nextChild));

            var storyBoard = _transition.PrepareStoryboard();
            PlayStoryboard(storyBoard);
        }

        public void AddTransitionElement(FrameworkElement elt)
        {
            TransitionContainer.Children.Add(elt);
        }

        public override void OnApplyTemplate()
        {
            _childContainer = GetTemplateChild("PART_ChildrenContainer") as Grid;
            TransitionContainer = GetTemplateChild("PART_TransitionElementsContainer") as Grid;
            base.OnApplyTemplate();
        }

        private void PlayStoryboard(Storyboard sb)
        {
            // Declared as null first so the lambda can detach itself once the storyboard
            // completes, which leaves the finished storyboard holding no reference to this
            // control.
            EventHandler handler = null;
            handler = new EventHandler((d, e) =>
                       {
                           sb.Completed -= handler;
                           FinishTransition();
                       });
            sb.Completed += handler;

            // Starting on TransitionContainer lets the target names "PrevElement" and
            // "NextElement" resolve in the name scope that SlideTransition sets on that grid.
            sb.Begin(TransitionContainer);
        }

        private void SwitchToTransitionMode(bool isTransition)
        {
            if (isTransition)
            {
                TransitionContainer.Visibility = Visibility.Visible;
                // Hidden rather than Collapsed keeps the host in the layout, so the control's size
                // does not change during the slide.
                _childContainer.Visibility = Visibility.Hidden;
            }
            else
            {
                TransitionContainer.Visibility = Visibility.Hidden;
                _childContainer.Visibility = Visibility.Visible;
            }

            _isPlaying = isTransition;
        }

        private static Brush CreateBrush(FrameworkElement elt)
        {
            // The viewbox covers the element's laid-out size in absolute units, so the element is
            // painted at one-to-one scale. An element that has not been laid out gives an empty
            // viewbox.
            var vb = new VisualBrush(elt)
                     {
                         Viewbox = new Rect(0, 0, elt.ActualWidth, elt.ActualHeight),
                         ViewboxUnits = BrushMappingMode.Absolute
                     };
            return vb;
        }

        private void ChangeChildrenStackOrder()
        {
            // The incoming child is raised to ZIndex 1, and every other child is lowered to 0 and
            // hidden, so only the incoming child shows after the slide.
            Panel.SetZIndex(_nextChild, 1);
            foreach (UIElement child in _childContainer.Children)
            {
                if (!Equals(child, _nextChild))
                {
                    Panel.SetZIndex(child, 0);
                    child.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Runs when the storyboard completes and depends on _nextChild having been set by
        /// ApplyTransition.
        /// </summary>
        public void FinishTransition()
        {
            // Removes the rectangle grid added by Setup, which drops the brushes with it.
            TransitionContainer.Children.Clear();
            ChangeChildrenStackOrder();
            SwitchToTransitionMode(false);
        }

        private sealed class SlideTransition
        {
            private Rectangle _nextRect;
            private Rectangle _prevRect;
            private Grid _rectContainer;

            public SlideTransition(Direction direction)
            {
                Direction = direction;
            }

            public SlideTransition() : this(Direction.LeftToRight)
            {
            }

            public Duration Duration { private get; set; } = new Duration(TimeSpan.FromSeconds(1));

            public TransitionItemsControl Owner { private get; set; }

            public Direction Direction { private get; set; }

            /// <summary>
            /// Each call sets a fresh scope on the overlay grid. Registering the same two names
            /// again in the previous scope would throw.
            /// </summary>
            private NameScope GetNameScope()
            {
                var nameScope = new NameScope();
                NameScope.SetNameScope(Owner.TransitionContainer, nameScope);
                return nameScope;
            }

            private void SetupElements()
            {
                // ClipToBounds hides whatever slides past the edges. _prevRect is added last, so
                // it draws above _nextRect.
                _rectContainer = new Grid { ClipToBounds = true };
                _prevRect = new Rectangle { RenderTransform = new TranslateTransform() };
                _nextRect = new Rectangle { RenderTransform = new TranslateTransform() };
                _rectContainer.Children.Add(_nextRect);
                _rectContainer.Children.Add(_prevRect);

                var scope = GetNameScope();
                scope.RegisterName("PrevElement", _prevRect);
                scope.RegisterName("NextElement", _nextRect);
            }

            public void Setup(Brush prevBrush, Brush nextBrush)
            {
                SetupElements();
                _prevRect.Fill = prevBrush;
                _nextRect.Fill = nextBrush;

                Owner.AddTransitionElement(_rectContainer);
            }

            public Storyboard PrepareStoryboard()
            {
                var sb = new Storyboard();
                var prevAnimation = new DoubleAnimation { DecelerationRatio = 1 };
                sb.Children.Add(prevAnimation);
                var nextAnimation = new DoubleAnimation { DecelerationRatio = 1 };
                sb.Children.Add(nextAnimation);

                // This path works only because SetupElements gives each rectangle a
                // TranslateTransform as its RenderTransform.
                Storyboard.SetTargetProperty(prevAnimation, new PropertyPath("RenderTransform.(TranslateTransform.X)"));
                Storyboard.SetTargetProperty(nextAnimation, new PropertyPath("RenderTransform.(TranslateTransform.X)"));
                Storyboard.SetTargetName(prevAnimation, "PrevElement");
                Storyboard.SetTargetName(nextAnimation, "NextElement");

                prevAnimation.Duration = Duration;
                nextAnimation.Duration = Duration;

                // With a width of 300, RightToLeft moves prev from 0 to -300 and next from 300 to
                // 0, so the content slides left; LeftToRight mirrors that. Any other value leaves
                // prev parked off to the right, which is clipped, and next at 0, so the change
                // appears at once.
                switch(Direction)
                {
                    case Direction.RightToLeft:
                        prevAnimation.From = 0.0;
                        prevAnimation.To = 0 - Owner.ActualWidth;
                        nextAnimation.From = Owner.ActualWidth;
                        nextAnimation.To = 0;
                        break;
                    case Direction.LeftToRight:
                        prevAnimation.From = 0.0;
                        prevAnimation.To = Owner.ActualWidth;
                        nextAnimation.From = 0 - Owner.ActualWidth;
                        nextAnimation.To = 0;
                        break;
                    default:
                        prevAnimation.From = Owner.ActualWidth;
                        prevAnimation.To = Owner.ActualWidth;
                        nextAnimation.From = 0;
                        nextAnimation.To = 0;
                        break;
                }
                
                return sb;
            }
        }
    }
}
