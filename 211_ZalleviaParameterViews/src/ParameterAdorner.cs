/*
 * Content control that wraps a parameter and opens a pop-over when the pointer enters its touch
 * area or a touch lands on it. OnApplyTemplate looks up three template parts and wires their
 * events, and the handlers then share those part fields to open, place and close the popup. Most
 * of its properties are the same inherited dependency properties as in ParameterProperties, so
 * values set on an enclosing element flow down to it. The inherited ShowPopOver flag lets any
 * ancestor stop the pop-over from opening.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Zallevia.CustomControls;

namespace Zallevia.Parameter.Views
{
    public class ParameterAdorner : ContentControl
    {
        /// <summary>
        /// Only IndicatorBrush is registered fresh as a plain property, with a white default; the
        /// two flags below are attached, and the rest are shared with ParameterProperties.
        /// </summary>
        public static readonly DependencyProperty IndicatorBrushProperty;
        public static readonly DependencyProperty ParameterNameProperty;

        public static readonly DependencyProperty IsValidProperty;
        public static readonly DependencyProperty IsDirtyProperty;
        public static readonly DependencyProperty IsCriticalProperty;
        public static readonly DependencyProperty ParameterDescriptionProperty;
        public static readonly DependencyProperty NotificationProperty;

        public static readonly DependencyProperty ParameterToolProperty;
        public static readonly DependencyProperty HelpCommandProperty;

        public static readonly DependencyProperty IsHiddenProperty;
        public static readonly DependencyProperty ShowPopOverProperty;

        /// <summary>
        /// Set from the template in OnApplyTemplate and left null when a part is missing, in which
        /// case no handler below is attached.
        /// </summary>
        private Border _touchArea;
        private Popup _popup;
        private PopOver _popOver;

        static ParameterAdorner()
        {
            IndicatorBrushProperty = DependencyProperty.Register(
                "IndicatorBrush", typeof (Brush), typeof (ParameterAdorner), new PropertyMetadata(new SolidColorBrush(Colors.White)));
            // AddOwner reuses the ParameterProperties property itself, with its defaults and
            // inheritance, so GetValue returns a value set here or one inherited from an ancestor
            // such as a ParameterViewer.
            ParameterNameProperty = ParameterProperties.ParameterNameProperty.AddOwner(typeof (ParameterAdorner));
            IsValidProperty = ParameterProperties.IsValidProperty.AddOwner(typeof (ParameterAdorner));
            IsDirtyProperty = ParameterProperties.IsDirtyProperty.AddOwner(typeof (ParameterAdorner));
            IsCriticalProperty = ParameterProperties.IsCriticalProperty.AddOwner(typeof (ParameterAdorner));
            ParameterDescriptionProperty = ParameterProperties.ParameterDescriptionProperty.AddOwner(typeof (ParameterAdorner));
            NotificationProperty = ParameterProperties.NotificationProperty.AddOwner(typeof (ParameterAdorner));
            ParameterToolProperty = ParameterProperties.ParameterToolProperty.AddOwner(typeof (ParameterAdorner));
            HelpCommandProperty = ParameterProperties.HelpCommandProperty.AddOwner(typeof (ParameterAdorner));

            // Attached and inherited, default false, so setting it on a container reaches every
            // element below it that has no value of its own.
            IsHiddenProperty = DependencyProperty.RegisterAttached(
                "IsHidden", typeof (bool), typeof (ParameterAdorner),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));

            // Attached and inherited, default true; OpenPopup checks it, so setting false on any
            // ancestor stops the pop-over from opening anywhere below it.
            ShowPopOverProperty = DependencyProperty.RegisterAttached(
                "ShowPopOver", typeof(bool), typeof(ParameterAdorner),
                new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

            DefaultStyleKeyProperty.OverrideMetadata(typeof (ParameterAdorner),
                new FrameworkPropertyMetadata(typeof (ParameterAdorner)));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            if (Template != null)
            {
                _touchArea = Template.FindName("PART_TouchArea", this) as Border;
                _popup = Template.FindName("PART_Popup", this) as Popup;
                _popOver = Template.FindName("PART_PopOver", this) as PopOver;

                // All three parts must exist before anything is wired, because the handlers use
                // every field without null checks.
                if ((_touchArea != null) && (_popup != null) && (_popOver != null))
                {
                    _touchArea.TouchDown += TouchArea_TouchDown;
                    _touchArea.MouseEnter += TouchArea_MouseEnter;
                    // Leaving the touch area and leaving the pop-over share one handler, which
                    // closes the popup only when the pointer is over neither.
                    _touchArea.MouseLeave += PopOver_MouseLeave;
                    _popOver.MouseLeave += PopOver_MouseLeave;
                    _popup.Opened += PopupOnOpened;
                    // Close-button clicks bubble up from inside the template and are caught on the
                    // adorner itself, not on a part.
                    AddHandler(CloseButton.CloseButtonClickEvent, new RoutedEventHandler(PopOver_CloseButtonClick));
                }
            }
        }

        public Brush IndicatorBrush
        {
            get { return (Brush) GetValue(IndicatorBrushProperty); }
            set { SetValue(IndicatorBrushProperty, value); }
        }

        public object ParameterName
        {
            get { return GetValue(ParameterNameProperty); }
            set { SetValue(ParameterNameProperty, value); }
        }

        public bool IsValid
        {
            get { return (bool) GetValue(IsValidProperty); }
            set { SetValue(IsValidProperty, value); }
        }

        public bool IsDirty
        {
            get { return (bool) GetValue(IsDirtyProperty); }
            set { SetValue(IsDirtyProperty, value); }
        }

        public bool IsCritical
        {
            get { return (bool) GetValue(IsCriticalProperty); }
            set { SetValue(IsCriticalProperty, value); }
        }

        public object ParameterDescription
        {
            get { return GetValue(ParameterDescriptionProperty); }
            set { SetValue(ParameterDescriptionProperty, value); }
        }

        public object Notification
        {
            get { return GetValue(NotificationProperty); }
            set { SetValue(NotificationProperty, value); }
        }

        public object ParameterTool
        {
            get { return GetValue(ParameterToolProperty); }
            set { SetValue(ParameterToolProperty, value); }
        }

        public object HelpCommand
        {
            get { return GetValue(HelpCommandProperty); }
            set { SetValue(HelpCommandProperty, value); }
        }

        public static void SetIsHidden(DependencyObject element, bool value)
        {
            element.SetValue(IsHiddenProperty, value);
        }

        public static bool GetIsHidden(DependencyObject element)
        {
            return (bool) element.GetValue(IsHiddenProperty);
        }

        public static void SetShowPopOver(DependencyObject element, bool value)
        {
            element.SetValue(ShowPopOverProperty, value);
        }

        public static bool GetShowPopOver(DependencyObject element)
        {
            return (bool)element.GetValue(ShowPopOverProperty);
        }

        private void PopOver_MouseLeave(object sender, MouseEventArgs e)
        {
            // Checking both lets the pointer move from the touch area into the pop-over, or back,
            // without closing it.
            if (!_touchArea.IsMouseOver && !_popOver.IsMouseOver)
            {
                ClosePopup();
            }
        }

        private void TouchArea_MouseEnter(object sender, MouseEventArgs e)
        {
            OpenPopup();
        }

        private void PopOver_CloseButtonClick(object sender, RoutedEventArgs e)
        {
            // Only a click whose routed Source is this adorner or a PopOver closes the popup; any
            // other is left unhandled and keeps bubbling.
            if (!(e.Source is ParameterAdorner || e.Source is PopOver))
            {
                return;
            }

            e.Handled = true;
            ClosePopup();
        }

        private void TouchArea_TouchDown(object sender, TouchEventArgs e)
        {
            OpenPopup();
        }

        private void OpenPopup()
        {
            // Read through the attached getter, so a value inherited from any ancestor counts, not
            // only one set on this control.
            if (!GetShowPopOver(this))
            {
                return;
            }

            _popup.IsOpen = true;
        }

        /// <summary>
        /// Runs on the popup's Opened event, while the pop-over is shown; it compares the
        /// bottom-left corners of the pop-over and the touch area in screen coordinates and sets
        /// the pop-over's Placement from them.
        /// </summary>
        private void PopupOnOpened(object sender, EventArgs eventArgs)
        {
            Point p0 = _popOver.PointToScreen(new Point(0, _popOver.ActualHeight));
            Point p1 = _touchArea.PointToScreen(new Point(0, _touchArea.ActualHeight));

            // Example: with the touch area at screen X 500 and the pop-over at X 300 the result is
            // Left; at 300 and 500, or at equal X, it is Right.
            if (p1.X > p0.X)
            {
                _popOver.Placement = PlacementMode.Left;
            }
            else
            {
                _popOver.Placement = PlacementMode.Right;
            }

            // Checked last, so it overrides the left or right choice: a touch-area bottom at Y 400
            // below a pop-over bottom at Y 350 gives Center.
            if (p1.Y > p0.Y)
            {
                _popOver.Placement = PlacementMode.Center;
            }
        }

        /// <summary>
        /// Closing does not check ShowPopOver, so an open popup can be closed by either the
        /// mouse-leave path or the close-button path.
        /// </summary>
        private void ClosePopup()
        {
            _popup.IsOpen = false;
        }
    }
}
