/*
 * Extends the grid checkbox visual model with two cell-state checks: a data cell whose display is
 * disabled draws no checkbox or text, and an invalid cell gets a red two-pixel border instead of
 * the normal one. Two shared instances are built once in the static constructor. Default is built
 * with the read-only flag set, and MiddleLeftAlign is aligned middle left, with text beside the
 * image, before MakeReadOnly is called on it.
 */
using System.Drawing;
using System.Windows.Forms;
using SourceGrid2;
using SourceGrid2.Cells;
using SourceGrid2.VisualModels;
using SourceLibrary.Drawing;
using ContentAlignment = SourceLibrary.Drawing.ContentAlignment;

namespace Zallevia.EditorSDK.Forms.Grid
{
    /// <summary>
    /// A data visual model for showing checkboxes in cells.
    /// </summary>
    public class VModelCheckBox : SourceGrid2.VisualModels.CheckBox
    {
        /// <summary>
        /// Cell visual model default settings: checkbox and text are aligned in the middle of the cell.
        /// </summary>
        public static readonly VModelCheckBox Default;
        /// <summary>
        /// Cell visual model settings: checkbox and text are aligned on the middle left of the cell.
        /// </summary>
        public static readonly VModelCheckBox MiddleLeftAlign;
        /// <summary>
        /// One shared border for all instances, drawn in place of the normal border when a cell
        /// reports itself invalid.
        /// </summary>
        public static readonly RectangleBorder ErrorBorder;

        static VModelCheckBox()
        {
            Default = new VModelCheckBox(true);
            ErrorBorder = new RectangleBorder(new Border(Color.Red, 2));

            // MiddleLeftAlign is built writable so its alignments can be set; MakeReadOnly is
            // called only after them.
            MiddleLeftAlign = new VModelCheckBox(false);
            MiddleLeftAlign.CheckBoxAlignment = ContentAlignment.MiddleLeft;
            MiddleLeftAlign.TextAlignment = ContentAlignment.MiddleLeft;
            MiddleLeftAlign.AlignTextToImage = true;
            MiddleLeftAlign.MakeReadOnly();
        }

        public VModelCheckBox()
        {
        }

        public VModelCheckBox(bool readOnly)
            : base(readOnly)
        {
        }

        public VModelCheckBox(VModelCheckBox source, bool readOnly)
            : base(source, readOnly)
        {
        }

        #region ImageAndText

        protected override void DrawCell_ImageAndText(
            SourceGrid2.Cells.ICellVirtual p_Cell,
            Position p_CellPosition, PaintEventArgs e, Rectangle p_ClientRectangle)
        {
            // Cells that are not data cells always draw; only a data cell with DisplayEnable false
            // is skipped.
            DataCell cell = p_Cell as DataCell;
            if (cell != null && !cell.DisplayEnable)
                return;
            base.DrawCell_ImageAndText(p_Cell, p_CellPosition, e, p_ClientRectangle);
        }

        #endregion

        #region Border

        protected override void DrawCell_Border(ICellVirtual cell, Position cellPosition, PaintEventArgs e,
                                                Rectangle clientRectangle)
        {
            // Validity is asked of any IDataCell; other cells always get the base border.
            IDataCell dc = cell as IDataCell;
            if (dc != null && !dc.Valid)
                GridPaint.DrawBorder(e.Graphics, clientRectangle, ErrorBorder);
            else
                base.DrawCell_Border(cell, cellPosition, e, clientRectangle);
        }

        #endregion

        public override object Clone(bool readOnly)
        {
            // Cloning keeps this subtype, so copies still run the overrides above.
            return new VModelCheckBox(this, readOnly);
        }
    }
}
