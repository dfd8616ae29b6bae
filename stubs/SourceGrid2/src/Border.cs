// Stand-in for SourceGrid2 (cell borders), written from the callers.
using System;
using System.Drawing;

namespace SourceGrid2
{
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

        /// <summary>No border (the same as Empty).</summary>
        public static readonly Border NoBorder = Empty;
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
        public Rectangle RemoveBorderFromRectanlge(Rectangle r)
        {
            return RemoveBorderFromRectangle(r);
        }

        public Rectangle RemoveBorderFromRectangle(Rectangle r)
        {
            return new Rectangle(r.X + left.Width, r.Y + top.Width,
                Math.Max(0, r.Width - left.Width - right.Width), Math.Max(0, r.Height - top.Width - bottom.Width));
        }
    }

}
