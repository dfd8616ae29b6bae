/*
 * Turns mouse drags around the control's centre into changes of the slider's Value. Drag positions
 * arrive through the CalcValue override, which converts each one to a clockwise angle from the top
 * with GetAngleFromPoint and compares it with the angle kept in angleBefore from the previous
 * call. The angle change, corrected when the pointer crosses the top, is added to the current
 * Value expressed as an angle by GetAngleOfValue. GetValueOfAngle then maps the sum back to a
 * value, so Value keeps growing past a full turn. Pressing the left button clears angleBefore, so
 * the first position of each drag only sets the starting angle.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Zallevia.InteractiveGraphics.AxisSlider.LinearAxisSlider;

namespace Zallevia.InteractiveGraphics.AxisSlider.RotativeAxisSlider
{
    /// <summary>
    /// 回転の操作量の体裁を規定する外観操作部品ア（グラバー）です。
    /// </summary>
    public class RotativeGrabberItem : GrabberItem
    {
        /// <summary>
        /// CircularRange プロパティの依存プロパティです。
        /// </summary>
        public static readonly System.Windows.DependencyProperty CircularRangeProperty =
            DependencyProperty.Register("CircularRange", typeof(double), typeof(RotativeGrabberItem),
                new PropertyMetadata(360.0));

        /// <summary>
        /// リミット付きスライダー専用。値が0になるときの
        /// 装置の角度（度単位）。Offset=180、CircularRange=360 を設定することにより、
        /// 0 を摘み位置の180度位置に配置可能。
        /// </summary>
        public double CircularRange
        {
            // CircularRange is the value span of one full turn: at 360 one value unit is one
            // degree, and at 720 it is half a degree.
            get { return (double)GetValue(CircularRangeProperty); }
            set { SetValue(CircularRangeProperty, value); }
        }

        static RotativeGrabberItem()
        {
            // OffsetProperty is assigned here because its field is declared without an
            // initializer. The CircularRangeProperty initializer runs before this constructor
            // body.
            OffsetProperty =
                DependencyProperty.Register("Offset", typeof(double), typeof(RotativeGrabberItem),
                new PropertyMetadata(0.0));

            // Overriding the default style key makes WPF look up a theme style keyed by this type
            // instead of by the base type.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RotativeGrabberItem),
                 new FrameworkPropertyMetadata(typeof(RotativeGrabberItem)));
        }

        private double GetAngleOfValue(double value)
        {
            // For example, CircularRange 360, Offset 90 and value 0 give 90°. With CircularRange
            // 720 and Offset 0, a value of 360 gives 180°. A CircularRange of zero makes the
            // factor infinite.
            double angle = (value + Offset) * (360 / CircularRange);
            return angle;
        }

        /// <summary>
        /// Holds the angle in degrees of the previous drag position. Null means the next CalcValue
        /// call only records a baseline.
        /// </summary>
        private double? angleBefore = null;
        /// <summary>
        /// グラフィック表現上での原点のオフセット距離を、度で指定します。回転式スライダーのノブの軌道が
        /// 目盛りと重なる場合などに使用します。
        /// </summary>
        public static readonly DependencyProperty OffsetProperty;
        public double Offset
        {
            get { return (double)GetValue(OffsetProperty); }
            set { SetValue(OffsetProperty, value); }
        }

        /// <summary>
        /// このメンバが MouseLeftButtonDown ルーティングイベントで
        /// 表されるマウス イベントを上げるときに、このメンバが
        /// 呼び出されます。
        /// 回転式スライダー向けにメソッドをオーバーライドし、
        /// 押下の情報をクリアする実装をしています。
        /// </summary>
        /// <param name="e">MouseLeftButtonDown ルーティング イベントのイベント データ。</param>
        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            // Clearing it before the base handling starts each drag from its own first position.
            // Otherwise Value would jump by the angle between the last drag's end and this press.
            this.angleBefore = null;
            base.OnPreviewMouseLeftButtonDown(e);
        }

        /// <summary>
        /// 指定のポイントから中心角を求める実装です。
        /// 中心位置を考慮しています。
        /// </summary>
        private double GetAngleFromPoint(Point p, double centerX = 0, double centerY = 0)
        {
            // sonkei and taihen are the horizontal and vertical distances from the centre, and
            // kouhen is the straight-line distance. The asin of vertical over straight-line
            // distance gives the elevation from the horizontal, in 0–90°. At the centre the
            // distance is 0 and the result is NaN, which CalcValue avoids.
            double sonkei = Math.Abs(p.X - centerX);
            double taihen = Math.Abs(p.Y - centerY);
            double kouhen = Math.Sqrt(Math.Pow(sonkei, 2) + Math.Pow(taihen, 2));
            double angle = Math.Asin(taihen / kouhen) * 180 / Math.PI;

            double t = angle;
            // p.Y < centerY means above the centre. Each quadrant folds the elevation into a
            // clockwise angle from the top: straight above gives 90 − 90 = 0, straight right 90 +
            // 0 = 90, straight below 180, and straight left 270 − 0 = 270.
            if (p.X >= centerX && p.Y < centerY)
                t = 90 - angle;                         //第1象限
            else if (p.X >= centerX && p.Y >= centerY)
                t = 90 + angle;                         //第2象限
            else if (p.X < centerX && p.Y >= centerY)   //第3象限
                t = 270 - angle;
            else if (p.X < centerX && p.Y < centerY)    //第4象限
                t = 270 + angle;

            return t;
        }

        private double GetValueOfAngle(double angle)
        {
            double v = (CircularRange) * angle / 360 - Offset;
            return v;
        }

        /// <summary>
        /// 出力する値を指定のポイントから算出する実装です。
        /// 要素をドラッグしたときに呼ばれます。
        /// 中心位置を考慮しています。
        /// </summary>
        /// <param name="pos">基準とする外観操作部品の座標位置。</param>
        protected override void CalcValue(Point pos)
        {
            double centerX = ActualWidth / 2;
            double centerY = ActualHeight / 2;
            // The exact centre is skipped because no angle can be taken there.
            if (pos.X == centerX && pos.Y == centerY)
                return;

            // 例えばCircularRange=360、Offset=90 なら、
            // 指定する value は、1周して360を超過しても値を返し続ける。
            // value = 450, angle = 90 + Offset
            double angle = GetAngleFromPoint(pos, centerX, centerY);

            if (angleBefore == null)
            {
                angleBefore = angle;
            }
            else
            {
                // newValue holds the current Value expressed as an angle, not a value.
                double newValue = GetAngleOfValue(Value);

                double diffAngle = -1 * angleBefore.Value + angle;
                // A move between the top two quarter arcs is read as crossing the top. Going from
                // 355 to 5 gives a raw −350, which is corrected to +10, and the reverse gives −10.
                if (angle > 270 && angleBefore < 90)
                {
                    diffAngle -= 360;
                }
                else if (angle < 90 && angleBefore > 270)
                {
                    diffAngle += 360;
                }

                // For example, with CircularRange 360 and Offset 0, a Value of 350 and a pointer
                // move from 355 to 5 give 350 + 10 = 360, so Value becomes 360 rather than 0.
                Value = GetValueOfAngle(newValue + diffAngle);
            }
            // Storing the current angle makes the next call measure only the movement since this
            // one.
            angleBefore = angle;
        }
    }
}
