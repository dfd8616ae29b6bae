/*
 * Turns mouse drags on a label into changes of a numeric Value. A left press marks the item
 * grabbed, stores the pointer position and captures the mouse. Each later move converts the
 * pointer offset along the chosen orientation into value units and subtracts it from Value.
 * Releasing any button ends the drag.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Zallevia.InteractiveGraphics.AxisSlider.LinearAxisSlider {
    public class GrabberItem : Label {
        /// <summary>
        /// Pointer position relative to this item, taken at the press or at the last applied move;
        /// CalcValue measures each drag step from here.
        /// </summary>
        private Point _posBefore;

        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum",
            typeof(double),
            typeof(GrabberItem),
            new PropertyMetadata(0.0));
        public double Minimum {
            get {
                return (double)GetValue(MinimumProperty);
            }
            set {
                SetValue(MinimumProperty, value);
            }
        }

        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum",
            typeof(double),
            typeof(GrabberItem),
            new PropertyMetadata(0.0));
        public double Maximum {
            get {
                return (double)GetValue(MaximumProperty);
            }
            set {
                SetValue(MaximumProperty, value);
            }
        }

        private bool ThumbGrabbed { get; set; }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e) {
            base.OnPreviewMouseLeftButtonDown(e);
            ThumbGrabbed = true;
            _posBefore = Mouse.GetPosition(this);
            CaptureMouse();
            Focus();
        }

        protected override void OnPreviewMouseUp(MouseButtonEventArgs e) {
            base.OnPreviewMouseUp(e);
            ReleaseMouseCapture();
            ThumbGrabbed = false;
        }


        public static readonly DependencyProperty PropertyTypeProperty = DependencyProperty.Register("PropertyType",
            typeof(Orientation),
            typeof(GrabberItem),
            new PropertyMetadata(Orientation.Horizontal));
        public Orientation Orientation {
            get {
                return (Orientation)GetValue(PropertyTypeProperty);
            }
            set {
                SetValue(PropertyTypeProperty, value);
            }
        }

        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value",
            typeof(double),
            typeof(GrabberItem),
            new PropertyMetadata(0.0));
        public double Value {
            get {
                return (double)GetValue(ValueProperty);
            }
            set {
                SetValue(ValueProperty, value);
            }
        }

        protected override void OnPreviewMouseMove(MouseEventArgs e) {
            base.OnPreviewMouseMove(e);

            if(ThumbGrabbed == false) return;

            CalcValue(Mouse.GetPosition(this));
        }

        /// <summary>
        /// Pixels per value unit are the actual size divided by the absolute range. For a width of
        /// 200 and a range of 0 to 100 that is 2, so a 10 pixel move right lowers Value by 5.
        /// Moving right or down always lowers Value.
        /// </summary>
        protected virtual void CalcValue(Point pos) {
            double result = Value;
            if(Orientation == Orientation.Horizontal) {
                double unitWidth = ActualWidth / System.Math.Abs(Maximum - Minimum);
                result -= (pos.X - _posBefore.X) / unitWidth;
            } else {
                double unitHeight = ActualHeight / System.Math.Abs(Maximum - Minimum);
                result -= (pos.Y - _posBefore.Y) / unitHeight;
            }
            // A NaN result, such as when the size and the range are both zero, leaves both Value
            // and the stored position unchanged.
            if (double.IsNaN(result)) return;
            // Storing the new position makes each move apply only its own increment rather than
            // the total since the press.
            _posBefore = pos;
            Value = result;
        }
    }
}
