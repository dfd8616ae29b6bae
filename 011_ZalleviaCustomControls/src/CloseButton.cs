/*
 * Button that, after its normal click handling, raises its own bubbling CloseButtonClick routed
 * event, so a containing control can react without holding a reference to the button. It also
 * defines an IsHidden flag that is inheritable and usable as an attached property on any element.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.CustomControls
{
    public class CloseButton : Button
    {
        /// <summary>
        /// Bubble routing carries the event up through the button's ancestors, so a control whose
        /// template holds this button can catch it with AddHandler on itself.
        /// </summary>
        public static readonly RoutedEvent CloseButtonClickEvent =
            EventManager.RegisterRoutedEvent("CloseButtonClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(CloseButton));

        /// <summary>
        /// Inherits makes a value set on an ancestor flow down to descendants that do not set their
        /// own value, so one setting on a container reaches every CloseButton inside it; the
        /// default is false.
        /// </summary>
        public static readonly DependencyProperty IsHiddenProperty =
            DependencyProperty.RegisterAttached("IsHidden", typeof(bool), typeof(CloseButton),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));

        static CloseButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CloseButton), new FrameworkPropertyMetadata(typeof(CloseButton)));
        }

        protected override void OnClick()
        {
            base.OnClick();
            // Raised after base.OnClick, so ordinary Click handlers run before CloseButtonClick
            // listeners.
            RaiseCloseButtonClickEvent();
        }

        /// <summary>
        /// Add / Remove CloseButtonClickEvent handler
        /// </summary>
        public event RoutedEventHandler CloseButtonClick
        {
            add => AddHandler(CloseButtonClickEvent, value);
            remove => RemoveHandler(CloseButtonClickEvent, value);
        }

        /// <summary>
        /// Raise the close button click event
        /// </summary>
        private void RaiseCloseButtonClickEvent()
        {
            var newEventArgs = new RoutedEventArgs(CloseButtonClickEvent);
            RaiseEvent(newEventArgs);
        }

        public static void SetIsHidden(DependencyObject element, bool value)
        {
            element.SetValue(IsHiddenProperty, value);
        }

        public static bool GetIsHidden(DependencyObject element)
        {
            return (bool) element.GetValue(IsHiddenProperty);
        }

        /// <summary>
        /// Specify whether the CloseButton is hidden
        /// </summary>
        public bool IsHidden
        {
            get => (bool) GetValue(IsHiddenProperty);
            set => SetValue(IsHiddenProperty, value);
        }
    }
}
