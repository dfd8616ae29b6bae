/*
 * Draws radial tick marks around a circle for a rotary slider. OnRender picks the tick values the
 * same way as the numbered bar: the Ticks collection when it has entries, otherwise steps of
 * TickFrequency from Minimum, leaving out the end value when it lands on a whole step. DrawTick
 * turns each value into an angle, clockwise from the top, over the Maximum − Minimum span. It then
 * draws a one-unit line in the Fill brush outward from a circle whose radius is half the control's
 * width, for TickLength units.
 */
using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Zallevia.InteractiveGraphics.AxisSlider.RotativeAxisSlider
{
    /// <summary>
    /// 操作量の大きさを示す目盛です。
    /// </summary>
    public class CircularTickBar : TickBar
    {
        /// <summary>
        /// Offset プロパティの識別子です。
        /// </summary>
        public static readonly DependencyProperty OffsetProperty =
            DependencyProperty.Register("Offset", typeof(double), typeof(CircularTickBar),
                new PropertyMetadata(0.0));

        /// <summary>
        /// グラフィック表現上での原点のオフセット距離を、rad で指定します。回転式スライダーのノブの軌道が
        /// 目盛りと重なる場合などに使用します。
        /// </summary>
        public double Offset
        {
            // DrawTick adds Offset to the value before scaling, so in that method it acts in value
            // units: one full range is one turn.
            get { return (double)GetValue(OffsetProperty); }
            set { SetValue(OffsetProperty, value); }
        }

        /// <summary>
        /// TickLength プロパティの識別子です。
        /// </summary>
        public static readonly DependencyProperty TickLengthProperty =
            DependencyProperty.Register("TickLength", typeof(double), typeof(CircularTickBar),
                new PropertyMetadata(10.0));

        /// <summary>
        /// 目盛りの線の長さを指定します。
        /// </summary>
        public double TickLength
        {
            // TickLength extends outward from the half-width circle, so any positive length draws
            // beyond that radius.
            get { return (double)GetValue(TickLengthProperty); }
            set { SetValue(TickLengthProperty, value); }
        }

        /// <summary>
        /// このメソッドは、アプリケーションでレンダリングが必要な場合にのみ呼び出されます。
        /// アプリケーションでカスタム描画が必要な場合、このメソッドをオーバーライドします。
        /// </summary>
        /// <param name="dc">描画に使うDrawingContextです。</param>
        protected override void OnRender(DrawingContext dc)
        {
            if (Ticks != null && Ticks.Count > 0)
            {
                foreach (var tick in Ticks)
                {
                    DrawTick(dc, tick);
                }
            }
            else
            {
                // 領域の長さを目盛りの数値で割った数が目盛りの数、
                // そのうち最初の目盛りが Minimum と一致する分を除いた
                // 分だけ、目盛りを追加する
                int loops = (int)((Maximum - Minimum) / TickFrequency) + 1;
                // For example, Minimum 0, Maximum 100 and TickFrequency 25 give an exact quotient
                // of 4, so loops goes from 5 to 4. Ticks fall at 0, 25, 50 and 75, leaving out
                // 100, which would overlap 0 on a full turn.
                if ((Maximum - Minimum) / TickFrequency == loops - 1) loops--;
                for (int i = 0; i <= loops; i++)
                {
                    // Only i below loops draws, so the last pass of the loop does nothing.
                    if (i != loops)
                    {
                        DrawTick(dc, Minimum + i * TickFrequency);
                    }
                }
            }
        }

        private void DrawTick(DrawingContext dc, double? input)
        {
            double range = Maximum - Minimum;
            // For example, range 100, input 25 and Offset 0 give π/2, which is three o'clock.
            double radian = 2 * Math.PI / range * (input.Value + Offset);

            double tickX = 0;
            double tickY = 0;
            double tickSubX = 0;
            double tickSubY = 0;
            // Each branch computes the inner point at radius W/2 and the outer point at W/2 +
            // TickLength with the same sine and cosine formulas, so the tick direction follows
            // only the angle.
            if (radian < Math.PI / 2)
            {
                tickSubX = this.ActualWidth / 2 * Math.Sin(radian);
                tickSubY = this.ActualWidth / 2 * Math.Cos(radian);
                tickX = (ActualWidth / 2 + TickLength) * Math.Sin(radian);
                tickY = (ActualWidth / 2 + TickLength) * Math.Cos(radian);
            }
            else if (radian < Math.PI)
            {
                tickSubX = this.ActualWidth / 2 * Math.Sin(radian);
                tickSubY = this.ActualWidth / 2 * Math.Cos(radian);
                tickX = (ActualWidth / 2 + TickLength) * Math.Sin(radian);
                tickY = (ActualWidth / 2 + TickLength) * Math.Cos(radian);
            }
            else if (radian < Math.PI * 3 / 4)
            {
                tickSubX = this.ActualWidth / 2 * Math.Sin(radian);
                tickSubY = this.ActualWidth / 2 * Math.Cos(radian);
                tickX = (ActualWidth / 2 + TickLength) * Math.Sin(radian);
                tickY = (ActualWidth / 2 + TickLength) * Math.Cos(radian);
            }
            else
            {
                tickSubX = this.ActualWidth / 2 * Math.Sin(radian);
                tickSubY = this.ActualWidth / 2 * Math.Cos(radian);
                tickX = (ActualWidth / 2 + TickLength) * Math.Sin(radian);
                tickY = (ActualWidth / 2 + TickLength) * Math.Cos(radian);
            }

            // These lines convert centre-relative offsets to control coordinates, subtracting y
            // because screen y grows downward. With a 200×200 control, TickLength 10 and angle 0,
            // the line runs from (100, −10) to (100, 0), just above the top edge.
            tickSubX = ActualWidth / 2 + tickSubX;
            tickSubY = ActualHeight / 2 - tickSubY;
            tickX = ActualWidth / 2 + tickX;
            tickY = ActualHeight / 2 - tickY;
            // A new Pen one unit wide is built from the Fill brush for every tick.
            dc.DrawLine(new Pen(Fill, 1), new System.Windows.Point(tickX, tickY), new System.Windows.Point(tickSubX, tickSubY));
        }
    }
}
