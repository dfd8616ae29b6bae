/*
 * Slides from one child element to another. ApplyTransition makes both children visible and lays
 * them out, hides the items host, and shows the transition grid, which holds two rectangles
 * painted with VisualBrushes of the previous and next child. The nested SlideTransition builds
 * those rectangles, registers them in a new name scope on the transition grid, and returns a
 * storyboard that moves both of them sideways by the control's width. When the storyboard
 * completes, FinishTransition removes the rectangles, leaves only the next child visible and on
 * top, and shows the items host again. A transition requested while another is playing is ignored.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using Panel = System.Windows.Controls.Panel;

namespace Zallevia.DeviceServices.View.Controls
{
    public class TransitionItemsControl : ItemsControl
    {
        /// <summary>
        /// Items host found in the template; its children are the real elements being switched
        /// between.
        /// </summary>
        private Grid _childContainer;
        /// <summary>
        /// Grid from the template that holds the animated rectangles; it stays null until
        /// OnApplyTemplate has run.
        /// </summary>
        internal Grid TransitionContainer { get; private set; }
        private FrameworkElement _nextChild;
        private FrameworkElement _prevChild;
        /// <summary>
        /// True from SwitchToTransitionMode(true) until FinishTransition, so that overlapping
        /// ApplyTransition calls are dropped.
        /// </summary>
        private bool _isPlaying;

        static TransitionItemsControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TransitionItemsControl), new FrameworkPropertyMetadata(typeof(TransitionItemsControl)));
        }

        public TransitionItemsControl()
        {
            // The template is built in code. It has an items-host grid and, above it, a transition
            // grid, and the part names must match those looked up in OnApplyTemplate.
            var control = (ControlTemplate)XamlReader
                .Parse(@"<ControlTemplate xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation"" xmlns:x=""http://schemas.microsoft.com/winfx/2006/xaml"" xmlns:c=""clr-namespace:Zallevia.ToolSuite.Controls""><Grid><Grid x:Name=""PART_ChildrenContainer1"" IsItemsHost=""True"" /><Grid x:Name=""PART_TransitionElementsContainer1"" /></Grid></ControlTemplate>");
            control.TargetType = GetType();
            Template = control;
        }

        /// <summary>
        /// The 200 ms set here replaces SlideTransition's own default of one second.
        /// </summary>
        private readonly SlideTransition _transition = new SlideTransition { Duration = new Duration(TimeSpan.FromMilliseconds(200)) };


        public void ApplyTransition(FrameworkElement prevChild, FrameworkElement nextChild, Direction direction)
        {
            //disable transitions if xaml not loaded yet,
            //to reduce exception noise in UI test projects.
            if (TransitionContainer == null)
            {
                // Without the template there are no containers to animate, so the call does
                // nothing.
                return;
            }

            if (_isPlaying)
            {
                // A second transition is not queued; it is simply ignored until the current
                // storyboard finishes.
                return;
            }

            _prevChild = prevChild;
            _nextChild = nextChild;

            _prevChild.Visibility = Visibility.Visible;
            _nextChild.Visibility = Visibility.Visible;
            // A collapsed element has zero ActualWidth and ActualHeight, and CreateBrush sizes its
            // viewbox from those values, so layout must run after the elements become visible and
            // before the brushes are made.
            UpdateLayout();


            SwitchToTransitionMode(true);

            _transition.Owner = this;
            _transition.Direction = direction;
            // Setup needs Owner already set, because it adds its rectangle grid to this control's
            // TransitionContainer.
            _transition.Setup(CreateBrush(_prevChild), CreateBrush(_nextChild));

            var sb = _transition.PrepareStoryboard();
            PlayStoryboard(sb);
        }

        public void AddTransitionElement(FrameworkElement elt)
        {
            TransitionContainer.Children.Add(elt);
        }

        public override void OnApplyTemplate()
        {
            // The parts are looked up with "as", so a template without them leaves the fields
            // null, and ApplyTransition then returns early.
            _childContainer = GetTemplateChild("PART_ChildrenContainer1") as Grid;
            TransitionContainer = GetTemplateChild("PART_TransitionElementsContainer1") as Grid;
            base.OnApplyTemplate();
        }

        /// <summary>
        /// run storyboard and call back when finalized
        /// </summary>
        /// <param name="sb"></param>
        private void PlayStoryboard(Storyboard sb)
        {
            EventHandler handler = null;
            handler = (a, d) =>
            {
                //one time event
                sb.Completed -= handler;
                FinishTransition();
            };

            sb.Completed += handler;
            // Beginning on TransitionContainer makes the animation target names resolve in the
            // name scope that SlideTransition set on that grid.
            sb.Begin(TransitionContainer);
        }

        private void SwitchToTransitionMode(bool isTransition)
        {
            if (isTransition)
            {
                TransitionContainer.Visibility = Visibility.Visible;
                _childContainer.Visibility = Visibility.Collapsed;
            }
            else
            {
                TransitionContainer.Visibility = Visibility.Collapsed;
                _childContainer.Visibility = Visibility.Visible;
            }
            // The flag follows the mode, so it is cleared only when FinishTransition switches
            // back.
            _isPlaying = isTransition;
        }

        /// <summary>
        /// create visual brush for a element
        /// </summary>
        /// <param name="elt"></param>
        /// <returns></returns>
        private static Brush CreateBrush(FrameworkElement elt)
        {
            // The absolute viewbox covers the element's full laid-out size, so the brush paints
            // the whole element at its real extent.
            return new VisualBrush(elt)
            {
                Viewbox = new Rect(0, 0, elt.ActualWidth, elt.ActualHeight),
                ViewboxUnits = BrushMappingMode.Absolute
            };
        }

        /// <summary>
        /// set z order between two child
        /// </summary>
        private void ChangeChildrenStackOrder()
        {
            // After the transition, the next child is raised to z 1, while every other child drops
            // to z 0 and is collapsed, so only the next child shows.
            Panel.SetZIndex(_nextChild, 1);
            foreach (UIElement child in _childContainer.Children)
            {
                if (!Equals(child, _nextChild))
                {
                    Panel.SetZIndex(child, 0);
                    child.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// remove all transition element
        /// </summary>
        public void FinishTransition()
        {
            // Removing the rectangle grid here means every ApplyTransition adds a new one to an
            // empty container.
            TransitionContainer.Children.Clear();
            ChangeChildrenStackOrder();
            SwitchToTransitionMode(false);
        }

        class SlideTransition
        {
            /// <summary>
            /// Must be set before Setup or PrepareStoryboard, which read the owner's container and
            /// width.
            /// </summary>
            public TransitionItemsControl Owner { private get; set; }

            private NameScope GetNameScope()
            {
                var scope = new NameScope();
                // A new scope is attached on every setup, so registering the same two names again
                // does not collide with the previous transition's registrations.
                NameScope.SetNameScope(Owner.TransitionContainer, scope);
                return scope;
            }
            public SlideTransition() : this(Direction.LeftToRight)
            { }

            public Duration Duration { private get; set; } = new Duration(TimeSpan.FromSeconds(1));

            public SlideTransition(Direction direction)
            {
                Direction = direction;
            }

            public Direction Direction { private get; set; }

            private Rectangle _nextRect;
            private Rectangle _prevRect;
            private Grid _rectContainer;

            private void SetupElements()
            {
                _rectContainer = new Grid { ClipToBounds = true };
                _prevRect = new Rectangle { RenderTransform = new TranslateTransform() };
                _nextRect = new Rectangle { RenderTransform = new TranslateTransform() };
                _rectContainer.Children.Add(_nextRect);
                // Added last, the previous rectangle draws above the next one in the grid, and
                // ClipToBounds hides whatever slides outside the control.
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
                var storyboard = new Storyboard();


                // With a deceleration ratio of 1, the motion slows down over the whole duration.
                var prevAnim = new DoubleAnimation { DecelerationRatio = 1 };
                storyboard.Children.Add(prevAnim);

                var nextAnim = new DoubleAnimation { DecelerationRatio = 1 };
                storyboard.Children.Add(nextAnim);

                Storyboard.SetTargetProperty(prevAnim, new PropertyPath("RenderTransform.(TranslateTransform.X)"));
                Storyboard.SetTargetProperty(nextAnim, new PropertyPath("RenderTransform.(TranslateTransform.X)"));
                Storyboard.SetTargetName(prevAnim, "PrevElement");
                Storyboard.SetTargetName(nextAnim, "NextElement");

                prevAnim.Duration = Duration;
                nextAnim.Duration = Duration;

                //when the next-in control should come in from right to left
                if (Direction == Direction.RightToLeft)
                {
                    // Example with a width of 400: the previous element moves from 0 to -400 while
                    // the next comes in from 400 to 0.
                    prevAnim.From = 0;
                    prevAnim.To = -1 * Owner.ActualWidth;
                    nextAnim.From = Owner.ActualWidth;
                    nextAnim.To = 0;
                }
                else
                {
                    // Example with a width of 400: the previous element moves from 0 to 400 while
                    // the next comes in from -400 to 0.
                    prevAnim.From = 0;
                    prevAnim.To = Owner.ActualWidth;
                    nextAnim.From = -1 * Owner.ActualWidth;
                    nextAnim.To = 0;
                }
                return storyboard;
            }
        }
    }
}
