/*
 * Draws numeric labels around a circle for a rotary slider. OnRender takes the values from the
 * Ticks collection when it has entries, and otherwise steps from Minimum by TickFrequency. Each
 * value goes to DrawTick, which maps it to an angle over the Maximum − Minimum span and places it
 * on a circle whose radius is half the control's width, centred in the control. DrawTick then
 * hands the text to Draw, which renders it in the Fill brush. Angles run clockwise from the top,
 * so with Offset 0 the Minimum sits at twelve o'clock.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Zallevia.InteractiveGraphics.AxisSlider.RotativeAxisSlider
{
    /// <summary>
    /// 操作量の大きさを示す目盛です。
    /// </summary>
    public class CircularNumberedTickBar : TickBar
    {
        /// <summary>
        /// Offset プロパティの識別子です。
        /// </summary>
        public static readonly DependencyProperty OffsetProperty =
            DependencyProperty.Register("Offset", typeof(double), typeof(CircularNumberedTickBar),
                new PropertyMetadata(0.0));

        /// <summary>
        /// FontSize プロパティの識別子です。
        /// </summary>
        public static readonly DependencyProperty FontSizeProperty =
            DependencyProperty.Register("FontSize", typeof(int), typeof(CircularNumberedTickBar),
                new PropertyMetadata(12));

        /// <summary>
        /// CircularRange プロパティの識別子です。
        /// </summary>
        public static readonly DependencyProperty CircularRangeProperty =
            DependencyProperty.Register("CircularRange", typeof(double), typeof(CircularNumberedTickBar),
                new PropertyMetadata(360.0));

        /// <summary>
        /// グラフィック表現上での原点のオフセット距離を、
        /// 度で指定します。回転式スライダーのノブの軌道が
        /// 目盛りと重なる場合などに使用します。
        /// </summary>
        public double Offset
        {
            // DrawTick adds Offset to each value before scaling, so it is in value units: one
            // whole Maximum − Minimum span equals one turn.
            get { return (double)GetValue(OffsetProperty); }
            set { SetValue(OffsetProperty, value); }
        }
        /// <summary>
        /// 目盛り線に添えるテキスト（数値）のフォントサイズを
        /// 指定します。
        /// </summary>
        public int FontSize
        {
            get { return (int)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        /// <summary>
        /// 回転式スライダーの属性が CircularMode = true の場合に
        /// 表示を環状に保つ場合の剰余を指定します。
        /// 例えば 0-360度、0-540度を0度に戻すなどをする場合は、
        /// それぞれ 360、360 としてください。
        /// </summary>
        public double CircularRange
        {
            get { return (double)GetValue(CircularRangeProperty); }
            set { SetValue(CircularRangeProperty, value); }
        }

        /// <summary>
        /// このメソッドは、アプリケーションでレンダリングが必要な場合にのみ呼び出されます。
        /// アプリケーションでカスタム描画が必要な場合、このメソッドをオーバーライドします。
        /// </summary>
        /// <param name="dc">描画に使うDrawingContextです。</param>
        protected override void OnRender(DrawingContext dc)
        {
            // A non-empty Ticks collection takes precedence. Its values are drawn as given,
            // without the end trimming that the stepping branch applies.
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
                // With Minimum 0, Maximum 360 and TickFrequency 30 the quotient is exactly 12, so
                // loops goes from 13 back to 12 and labels run 0 to 330, keeping 360 off the 0
                // position. With Maximum 100 the quotient 3.33 gives loops 4 and labels 0, 30, 60,
                // 90.
                if ((Maximum - Minimum) / TickFrequency == loops - 1) loops--;
                // The loop stops one step early through the i != loops check, so ticks are drawn
                // for i from 0 to loops - 1, counted from Minimum.
                for (int i = 0; i <= loops; i++)
                {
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
            // For example, range 360, input 90 and Offset 0 give π/2, which is three o'clock.
            double radian = 2 * Math.PI / range * (input.Value + Offset);
            // The wrap happens after the angle is fixed, so it changes only the label text. It
            // subtracts CircularRange once: with CircularRange 360, 450 is labelled 90, but 800
            // would read 440.
            if (input.Value >= CircularRange) input -= CircularRange;

            // The 0.### format shows up to three decimals and drops trailing zeros, so 30 prints
            // as 30 and 12.5 as 12.5. It uses the current culture's decimal separator.
            string txt = string.Format("{0:0.###}", input);
            // Both offsets use half the width as the radius, so the labels stay on a circle even
            // when ActualHeight differs. The sine gives the horizontal part, so that angle 0
            // points straight up.
            double tickSubX = this.ActualWidth / 2 * Math.Sin(radian);
            double tickSubY = this.ActualWidth / 2 * Math.Cos(radian);

            tickSubX = ActualWidth / 2 + tickSubX;
            // Screen y grows downward, so the cosine part is subtracted. At angle 0 the point is
            // (W/2, H/2 − W/2), the top centre of a square control.
            tickSubY = this.ActualHeight / 2 - tickSubY;
            Draw(dc, tickSubX, tickSubY, txt, Fill);
        }

        private void Draw(DrawingContext dc, double x, double y,
                string text, Brush color)
        {
            // The text is centred horizontally on x and uses the en-us culture and Verdana at
            // FontSize, with PixelsPerDip taken from this control's DPI.
            var formattedText = new FormattedText(
                text,
                CultureInfo.GetCultureInfo("en-us"),
                FlowDirection.LeftToRight,
                new Typeface("Verdana"),
                FontSize,
                color,
                VisualTreeHelper.GetDpi(this).PixelsPerDip)
            {
                TextAlignment = TextAlignment.Center,
            };

            // Raising y by half the font size puts the middle of the text near the computed point.
            // The 2d forces double division, so size 13 shifts by 6.5.
            dc.DrawText(formattedText,
                new System.Windows.Point(x, y - FontSize / 2d));
        }
    }
}
