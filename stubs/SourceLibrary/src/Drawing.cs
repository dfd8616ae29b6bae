// Stand-in for SourceLibrary (Drawing): alignment, cell borders and painting helpers used by SourceGrid2,
// written from the callers.
using System;
using System.Drawing;

namespace SourceLibrary.Drawing
{
    /// <summary>Where content sits in a rectangle (same values as System.Drawing.ContentAlignment).</summary>
    public enum ContentAlignment
    {
        TopLeft = 1, TopCenter = 2, TopRight = 4,
        MiddleLeft = 16, MiddleCenter = 32, MiddleRight = 64,
        BottomLeft = 256, BottomCenter = 512, BottomRight = 1024
    }

    /// <summary>One side of a border: colour and width in pixels.</summary>
    public struct Border
    {
        private readonly Color color;
        private readonly int width;

        public Border(Color color) : this(color, 1) { }

        public Border(Color color, int width)
        {
            this.color = color;
            this.width = width;
        }

        public Color Color { get { return color; } }
        public int Width { get { return width; } }

        public static readonly Border Empty = new Border(Color.Transparent, 0);
    }

    /// <summary>The four sides of a cell border.</summary>
    public struct RectangleBorder
    {
        private readonly Border top, bottom, left, right;

        public RectangleBorder(Border all) : this(all, all, all, all) { }

        public RectangleBorder(Border horizontal, Border vertical) : this(horizontal, horizontal, vertical, vertical) { }

        public RectangleBorder(Border top, Border bottom, Border left, Border right)
        {
            this.top = top;
            this.bottom = bottom;
            this.left = left;
            this.right = right;
        }

        public Border Top { get { return top; } }
        public Border Bottom { get { return bottom; } }
        public Border Left { get { return left; } }
        public Border Right { get { return right; } }

        public static readonly RectangleBorder Empty = new RectangleBorder(Border.Empty);

        /// <summary>The rectangle inside the border.</summary>
        public Rectangle RemoveBorderFromRectangle(Rectangle r)
        {
            return new Rectangle(r.X + left.Width, r.Y + top.Width,
                Math.Max(0, r.Width - left.Width - right.Width), Math.Max(0, r.Height - top.Width - bottom.Width));
        }
    }

    /// <summary>Painting helpers.</summary>
    public static class ControlPaint
    {
        public static void DrawBorder(Graphics g, Rectangle r, RectangleBorder border)
        {
            DrawSide(g, border.Top, r.Left, r.Top, r.Width, border.Top.Width);
            DrawSide(g, border.Bottom, r.Left, r.Bottom - border.Bottom.Width, r.Width, border.Bottom.Width);
            DrawSide(g, border.Left, r.Left, r.Top, border.Left.Width, r.Height);
            DrawSide(g, border.Right, r.Right - border.Right.Width, r.Top, border.Right.Width, r.Height);
        }

        private static void DrawSide(Graphics g, Border b, int x, int y, int w, int h)
        {
            if (b.Width <= 0 || b.Color.A == 0 || w <= 0 || h <= 0) return;
            using (SolidBrush brush = new SolidBrush(b.Color))
                g.FillRectangle(brush, x, y, w, h);
        }

        /// <summary>Rectangle of a given size placed in an area by an alignment.</summary>
        public static Rectangle Align(Rectangle area, Size size, ContentAlignment alignment)
        {
            int x = area.X, y = area.Y;
            if ((alignment & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
                x = area.X + (area.Width - size.Width) / 2;
            else if ((alignment & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
                x = area.Right - size.Width;
            if ((alignment & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0)
                y = area.Y + (area.Height - size.Height) / 2;
            else if ((alignment & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
                y = area.Bottom - size.Height;
            return new Rectangle(x, y, size.Width, size.Height);
        }

        public static StringFormat ToStringFormat(ContentAlignment alignment, bool wordWrap)
        {
            StringFormat format = new StringFormat();
            if (!wordWrap) format.FormatFlags |= StringFormatFlags.NoWrap;
            format.Trimming = StringTrimming.EllipsisCharacter;
            int a = (int)alignment;
            format.Alignment = (a & 0x222) != 0 ? StringAlignment.Center : ((a & 0x444) != 0 ? StringAlignment.Far : StringAlignment.Near);
            format.LineAlignment = (a & 0x70) != 0 ? StringAlignment.Center : ((a & 0x700) != 0 ? StringAlignment.Far : StringAlignment.Near);
            return format;
        }
    }
}

namespace SourceLibrary.ComponentModel
{
    /// <summary>Validates and converts values of one type (used by data models).</summary>
    public class Validator
    {
        private readonly Type valueType;

        public Validator(Type valueType)
        {
            this.valueType = valueType;
        }

        public Type ValueType { get { return valueType; } }
    }
}
