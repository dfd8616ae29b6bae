/*
 * Header visual model with centred text whose border is a raised gradient 3D frame, drawn from the
 * back colour and the header shadow and light colours and widths. A cell with zero width or height
 * draws no border.
 */
using System.Drawing;
using System.Windows.Forms;
using SourceGrid2;
using SourceGrid2.Cells;
using SourceGrid2.VisualModels;
using SourceLibrary.Drawing;
using ContentAlignment = SourceLibrary.Drawing.ContentAlignment;
using ControlPaint = SourceLibrary.Drawing.ControlPaint;

namespace Zallevia.EditorSDK.Forms.Grid
{
    /// <summary>
    /// A data visual model for cell style header.
    /// </summary>
    public class VModelHeader : Header
    {
        /// <summary>
        /// Visual model cell header default settings.
        /// </summary>
        public static readonly VModelHeader Default;

        static VModelHeader()
        { }

        public VModelHeader()
            : this(false)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="readOnly">If true the visual model is made read-only</param>
        public VModelHeader(bool readOnly)
            : base(false)
        {
            // The base is built writable so this alignment can be set; MakeReadOnly runs
            // afterwards only when readOnly is true.
            TextAlignment = ContentAlignment.MiddleCenter;
            if (readOnly)
                MakeReadOnly();
        }

        public VModelHeader(VModelHeader source, bool readOnly)
            : base(source, readOnly)
        {
        }

        #region Border

        protected override void DrawCell_Border(ICellVirtual cell, Position cellPosition, PaintEventArgs e, Rectangle clientRectangle)
        {
            // Skips empty rectangles, e.g. a row collapsed to height 0, before the gradient
            // painting.
            if (clientRectangle.Height == 0 || clientRectangle.Width == 0)
                return;

            // This replaces the base border entirely; the base border drawing is never called.
            ControlPaint.DrawGradient3DBorder(e.Graphics, clientRectangle, this.BackColor, this.HeaderShadowColor, this.HeaderLightColor, this.HeaderShadowBorderWidth, this.HeaderLightBorderWidth, Gradient3DBorderStyle.Raised);
        }
        #endregion

        public override object Clone(bool bReadOnly)
        {
            // Cloning keeps this subtype, so copies still draw the gradient border.
            return new VModelHeader(this, bReadOnly);
        }

    }
}
