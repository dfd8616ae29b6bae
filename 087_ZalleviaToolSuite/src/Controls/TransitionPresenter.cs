/*
 * Shows content through a pair of inner presenters held in a custom items control, so that each
 * content change can be animated between the outgoing and incoming values. Setting Content runs
 * the class-wide change callback, which writes the new value into whichever presenter is not
 * showing the previous value, so the two presenters swap roles on every change. Once the control
 * has loaded, it asks the items control to apply a transition between them, with GoForward
 * choosing the direction.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Linq;
using System;
using System.Windows.Input;

namespace Zallevia.ToolSuite.Controls
{
    /// <summary>
    /// Transition Page Presenter Control.
    /// </summary>
    public class TransitionPresenter : ContentPresenter
    {
        /// <summary>
        /// Both inner presenters are created once in the constructor and never replaced; only their
        /// Content values change.
        /// </summary>
        private readonly ContentPresenter _oldContentPresenter;
        private readonly ContentPresenter _newContentPresenter;
        private readonly TransitionItemsControl _transitionItemsControl;

        /// <summary>
        /// Set on the first Loaded event and never cleared. Before that, content changes are stored
        /// without any transition or capture handling.
        /// </summary>
        private bool _loaded;

        public static readonly DependencyProperty GoForwardProperty;

        /// <summary>
        /// Gets or sets the transition direction.
        /// </summary>
        public bool GoForward
        {
            get { return (bool)GetValue(GoForwardProperty); }
            set { SetValue(GoForwardProperty, value); }
        }

        internal UIElementCollection Children { get; }

        static TransitionPresenter()
        {
            // The default of false means transitions run backward until GoForward is set.
            GoForwardProperty = DependencyProperty.Register(nameof(GoForward), typeof(bool), typeof(TransitionPresenter),
                new FrameworkPropertyMetadata(default(bool)));

            // Overriding Content's metadata routes every change of Content on this type to the
            // instance handler below.
            ContentProperty.OverrideMetadata(
                typeof(TransitionPresenter), new FrameworkPropertyMetadata(default(object), OnContentValueChanged));


        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TransitionPresenter"/> class.
        /// </summary>
        public TransitionPresenter()
        {
            _oldContentPresenter = new ContentPresenter();
            _newContentPresenter = new ContentPresenter();
            _transitionItemsControl = new TransitionItemsControl();
            _transitionItemsControl.Items.Add(_oldContentPresenter);
            _transitionItemsControl.Items.Add(_newContentPresenter);

            // The collection's visual parent is this control, so the items control is the only
            // visual child that the overrides below return.
            Children = new UIElementCollection(this, null)
            {
                _transitionItemsControl
            };

            Loaded += (s, e) => { _loaded = true; };
        }
        
        private static void OnContentValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TransitionPresenter)d).OnContentValueChanged(e);
        }

        private void OnContentValueChanged(DependencyPropertyChangedEventArgs e)
        {
            ContentPresenter newContentPresenter, oldContentPresenter;

            // The presenter that still holds the previous value keeps it, and the other receives
            // the new value. Despite its name, newContentPresenter is the one with the outgoing
            // value. Example: setting A, then B, then C puts A in the first presenter, B in the
            // second and C back in the first.
            if (_newContentPresenter.Content == e.OldValue)
            {
                newContentPresenter = _newContentPresenter;
                oldContentPresenter = _oldContentPresenter;
            }
            else
            {
                newContentPresenter = _oldContentPresenter;
                oldContentPresenter = _newContentPresenter;
            }

            // This is checked before the swap and is true only when the element holding mouse
            // capture sits inside the presenter showing the outgoing value.
            var captured = (Mouse.Captured as FrameworkElement)?.IsDescendantOf(newContentPresenter) == true;

            oldContentPresenter.Content = e.NewValue;

            if (_loaded)
            {
                // Capture moves to the presenter that now holds the new value.
                if (captured)
                {
                    Mouse.Capture(oldContentPresenter);
                }

                // The presenter with the outgoing value is passed first, and the one with the
                // incoming value second.
                _transitionItemsControl.ApplyTransition(newContentPresenter, oldContentPresenter,
                    GoForward ? Direction.Forward : Direction.Backward);
            }
        }

        /// <summary>
        /// Gets the visual child at the specified index.
        /// </summary>
        /// <param name="index">The index of the child to return.</param>
        /// <returns>The child element at the specified index.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">index</exception>
        protected override Visual GetVisualChild(int index)
        {
            // Valid indexes run from 0 to Children.Count - 1, which here is only 0.
            if (index < 0 || index >= Children.Count)
            {
                throw new System.ArgumentOutOfRangeException(nameof(index));
            }

            return Children[index];
        }

        /// <summary>
        /// Gets the number of visual child elements within this element.
        /// </summary>
        /// <returns>The number of visual child elements for this element.</returns>
        protected override int VisualChildrenCount => Children?.Count ?? 0;
    }
}
