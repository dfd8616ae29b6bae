using System;
using System.Drawing;
using Xunit;
using Zallevia.Common.Forms.Graph;

namespace EditorSdk.Tests
{
    /// <summary>Part 231's graph pane (the trace diagrams draw with it): axis titles and curve symbols as the callers set them.</summary>
    public class CommonGraphTests
    {
        private static GraphPane Pane(string yTitle)
        {
            var pane = new GraphPane(new RectangleF(0, 0, 300, 200), null, string.Empty, yTitle) { IsPaneFramed = false };
            pane.XAxis.Min = pane.YAxis.Min = 0;
            pane.XAxis.Max = pane.YAxis.Max = 1;
            pane.XAxis.IsShowLabels = pane.YAxis.IsShowLabels = pane.Y2Axis.IsShowLabels = false;
            return pane;
        }

        private static Bitmap Draw(GraphPane pane)
        {
            var bitmap = new Bitmap(300, 200);
            using (var g = Graphics.FromImage(bitmap))
            {
                pane.AxisChange(g);
                pane.Draw(g);
            }
            return bitmap;
        }

        /// <summary>True when a pixel of the area is dark.</summary>
        private static bool Inked(Bitmap bitmap, float left, float top, float right, float bottom)
        {
            for (int x = Math.Max(0, (int)left); x <= Math.Min(bitmap.Width - 1, (int)right); x++)
                for (int y = Math.Max(0, (int)top); y <= Math.Min(bitmap.Height - 1, (int)bottom); y++)
                    if (bitmap.GetPixel(x, y).GetBrightness() < 0.6f)
                        return true;
            return false;
        }

        [Fact]
        public void VerticalAxesDrawTheirTitles()
        {
            foreach (var title in new[] { string.Empty, "Speed" })
            {
                var pane = Pane(title);
                pane.Y2Axis.IsVisible = true;
                pane.Y2Axis.Title = title;
                using (var bitmap = Draw(pane))
                {
                    RectangleF r = pane.AxisRect;
                    Assert.Equal(title.Length > 0, Inked(bitmap, 0, r.Top, r.Left - 6, r.Bottom));
                    Assert.Equal(title.Length > 0, Inked(bitmap, r.Right + 6, r.Top, 299, r.Bottom));
                }
            }
        }

        [Fact]
        public void EachSymbolTypeIsDrawnAsItsShape()
        {
            foreach (SymbolType type in new[] { SymbolType.Square, SymbolType.Circle, SymbolType.Diamond, SymbolType.Triangle })
            {
                var pane = Pane(string.Empty);
                pane.AddCurve(type.ToString(), new[] { 0.5 }, new[] { 0.5 }, Color.Black, type).Symbol.Size = 20;
                using (var bitmap = Draw(pane))
                {
                    float x = pane.XAxis.Transform(0.5), y = pane.YAxis.Transform(0.5);
                    Assert.True(Inked(bitmap, x - 1, y - 11, x + 1, y - 9), type + ": top");
                    Assert.Equal(type == SymbolType.Square, Inked(bitmap, x - 11, y - 11, x - 9, y - 9));
                    Assert.Equal(type != SymbolType.Triangle, Inked(bitmap, x - 11, y - 1, x - 9, y + 1));
                    Assert.Equal(type == SymbolType.Square || type == SymbolType.Triangle, Inked(bitmap, x - 11, y + 9, x - 9, y + 11));
                }
            }
        }
    }
}
