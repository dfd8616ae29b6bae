/*
 * Shows its content through a TransitionItemsControl holding two ContentPresenters, which is its
 * only visual child. On every Content change, the old value goes into one presenter and the new
 * value into the other. Once Loaded has fired, each change starts a slide: right to left when
 * GoForward is true and left to right otherwise.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Zallevia.DeviceServices.View.Controls
{
    public class TransitionPresenter : ContentPresenter
    {
        private readonly ContentPresenter _oldContentPresenter;
        private readonly ContentPresenter _newContentPresenter;
        private readonly TransitionItemsControl _transitionItemsControl;
        public static readonly DependencyProperty GoForwardProperty = DependencyProperty.Register("GoForward", typeof(bool), typeof(TransitionPresenter), new FrameworkPropertyMetadata(false));
        private bool _loaded;
        public bool GoForward
        {
            get => (bool)GetValue(GoForwardProperty);
            set => SetValue(GoForwardProperty, value);
        }

        internal UIElementCollection Children { get; }

        static TransitionPresenter()
        {
            // Overriding the Content metadata routes every content change to the instance handler
            // below.
            ContentProperty.OverrideMetadata(typeof(TransitionPresenter), new FrameworkPropertyMetadata(null, OnContentValueChanged));
        }

        public TransitionPresenter()
        {
            _oldContentPresenter = new ContentPresenter();
            _newContentPresenter = new ContentPresenter();

            _transitionItemsControl = new TransitionItemsControl();
            _transitionItemsControl.Items.Add(_oldContentPresenter);
            _transitionItemsControl.Items.Add(_newContentPresenter);

            Children = new UIElementCollection(this, null)
            {
                _transitionItemsControl
            };
            // Before Loaded, content changes only fill the presenters and play no slide.
            Loaded += (s, e) => { _loaded = true; };
        }

        private static void OnContentValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TransitionPresenter)d).OnContentValueChanged(e);
        }

        private void OnContentValueChanged(DependencyPropertyChangedEventArgs e)
        {
            // Both presenters are cleared first so that the previous content is detached from the
            // new-content presenter before it is placed in the old-content presenter, because an
            // element can have only one parent.
            _oldContentPresenter.Content = null;
            _newContentPresenter.Content = null;
            _oldContentPresenter.Content = e.OldValue;
            _newContentPresenter.Content = e.NewValue;

            if (_loaded)
            {
                // The same two presenters are passed every time, so the old-content presenter
                // always plays the outgoing part.
                _transitionItemsControl.ApplyTransition(_oldContentPresenter, _newContentPresenter, GoForward ? Direction.RightToLeft : Direction.LeftToRight);
            }
        }

        protected override Visual GetVisualChild(int index)
        {
            if (index < 0 || index >= Children.Count)
            {
                throw new System.ArgumentOutOfRangeException(nameof(index));
            }

            return Children[index];
        }

        /// <summary>
        /// The null check covers calls made before the constructor has assigned Children.
        /// </summary>
        protected override int VisualChildrenCount => Children?.Count ?? 0;
    }
}
