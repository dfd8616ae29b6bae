/*
 * Draws number labels along a WPF tick bar, one centred on each tick. OnRender takes one of two
 * paths: with a non-empty Ticks collection it labels each tick value, rounded to steps of
 * 1/TicksPerOneNumber, and otherwise it labels each TickFrequency step counted up from Minimum.
 * Both paths hand the text and an x position to DrawText, which draws the label YPositioningDelta
 * from the top edge, and a label whose conversion throws is skipped.
 */
using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Zallevia.InteractiveGraphics.AxisSlider.LinearAxisSlider
{
    public class NumberedTickBar : TickBar
    {
        public NumberedTickBar()
        {
        }

        public static readonly DependencyProperty YPositioningDeltaProperty =
            DependencyProperty.Register("YPositioningDelta", typeof(double), typeof(NumberedTickBar), new PropertyMetadata(0.0));

        public double YPositioningDelta
        {
            get { return (double)GetValue(YPositioningDeltaProperty); }
            set { SetValue(YPositioningDeltaProperty, value); }
        }

        public static readonly DependencyProperty TicksPerOneNumberProperty =
            DependencyProperty.Register("TicksPerOneNumber", typeof(int), typeof(NumberedTickBar), new PropertyMetadata(0));

        public int TicksPerOneNumber
        {
            get { return (int)GetValue(TicksPerOneNumberProperty); }
            set { SetValue(TicksPerOneNumberProperty, value); }
        }

        protected override void OnRender(DrawingContext dc)
        {
            Size size = new Size(ActualWidth, ActualHeight);

            if (Ticks != null && Ticks.Count > 0)
            {
                // Pixels per unit of value: a width of 200 over a range of 0 to 10 gives 20.
                double stepSize = size.Width / (Maximum - Minimum);

                foreach (double tickValue in Ticks)
                {
                    try
                    {
                        // With TicksPerOneNumber 2, a tick at 1.3 becomes 2.6, which rounds to 3,
                        // and 3 / 2 gives the label "1.5".
                        String toString =
                            Convert.ToString(
                                Math.Round((double)Convert.ToInt32(tickValue * TicksPerOneNumber)) / TicksPerOneNumber);
                        double x = stepSize * (tickValue - Minimum);

                        DrawText(toString, dc, x);
                    }
                    catch (Exception)
                    {
                        //do nothing
                    }
                }
            }
            else
            {
                // With a range of 0 to 10 and frequency 3, 3.33 truncates to 3 and gap is 4,
                // giving labels 0, 3, 6 and 9; with frequency 2 the division is exact, gap drops
                // to 5, and the loop skips i == 5, so 10 at Maximum gets no label.
                int gap = (int)((Maximum - Minimum) / TickFrequency) + 1;

                if ((Maximum - Minimum) / TickFrequency == gap - 1)
                    gap--;

                // Pixels per TickFrequency step, so label i sits at stepSize * i.
                double stepSize = (size.Width * TickFrequency) / (Maximum - Minimum);

                for (int i = 0; i <= gap; ++i)
                {
                    if (i == gap)
                        continue;

                    try
                    {
                        DrawText(Convert.ToString(Convert.ToInt32(Minimum + TickFrequency * i), 10), dc, stepSize * i);
                    }
                    catch (Exception)
                    {
                        //do nothing
                    }
                }
            }
        }

        private void DrawText(string toString, DrawingContext dc, double x)
        {
            // Centre alignment centres the text on x; the culture, the Verdana font and size 12
            // are fixed, and the tick bar's Fill brush colours the text.
            FormattedText formattedText = new FormattedText(toString, System.Globalization.CultureInfo.GetCultureInfo("en-us"),
                FlowDirection.LeftToRight, new Typeface("Verdana"), 12, Fill, VisualTreeHelper.GetDpi(this).PixelsPerDip)
            { TextAlignment = TextAlignment.Center };

            dc.DrawText(formattedText, new Point(x, YPositioningDelta));
        }
    }
}
