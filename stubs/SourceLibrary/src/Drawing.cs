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

    public enum Gradient3DBorderStyle { Raised, Sunken }

    /// <summary>Painting helpers.</summary>
    public static class ControlPaint
    {
        /// <summary>3D frame: light top/left and shadow bottom/right edges (swapped when sunken).</summary>
        public static void DrawGradient3DBorder(Graphics g, Rectangle r, Color backColor, Color shadowColor, Color lightColor,
            int shadowWidth, int lightWidth, Gradient3DBorderStyle style)
        {
            Color topLeft = style == Gradient3DBorderStyle.Raised ? lightColor : shadowColor;
            Color bottomRight = style == Gradient3DBorderStyle.Raised ? shadowColor : lightColor;
            int tl = style == Gradient3DBorderStyle.Raised ? lightWidth : shadowWidth;
            int br = style == Gradient3DBorderStyle.Raised ? shadowWidth : lightWidth;
            FillSide(g, topLeft, r.Left, r.Top, r.Width, tl);
            FillSide(g, topLeft, r.Left, r.Top, tl, r.Height);
            FillSide(g, bottomRight, r.Left, r.Bottom - br, r.Width, br);
            FillSide(g, bottomRight, r.Right - br, r.Top, br, r.Height);
        }

        private static void FillSide(Graphics g, Color c, int x, int y, int w, int h)
        {
            if (c.A == 0 || w <= 0 || h <= 0) return;
            using (SolidBrush brush = new SolidBrush(c))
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

namespace SourceLibrary
{
    /// <summary>Version of the library.</summary>
    public static class LibraryInfo
    {
        public const string Version = "2.0";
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
