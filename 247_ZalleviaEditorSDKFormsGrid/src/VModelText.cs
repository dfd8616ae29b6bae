/*
 * Text visual model that carries a display format and an edit format and marks invalid data cells
 * with a red two-pixel border. The mark replaces the normal border and is drawn again over the
 * text after the text is painted. The copy constructor takes the source's DisplayFormat and
 * EditFormat values, and the setters raise OnChange.
 */
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Grid.Models;
using SourceGrid2;
using SourceGrid2.Cells;
using SourceGrid2.VisualModels;
using SourceLibrary.Drawing;

namespace Zallevia.EditorSDK.Forms.Grid
{
    public class VModelText : SourceGrid2.VisualModels.Common
    {
        /// <summary>
        /// One border shared by all instances, used both in place of the normal border and over the
        /// text.
        /// </summary>
        private static readonly RectangleBorder ErrorBorder = new RectangleBorder(new Border(Color.Red, 2));

        private VariantFormat displayFormat;
        private VariantFormat editFormat;

        /// <summary>
        /// A new model starts with default formats rather than null ones.
        /// </summary>
        public VModelText()
        {
            displayFormat = new VariantFormat();
            editFormat = new VariantFormat();
        }

        public VModelText(VModelText source, bool readOnly)
            : base(source, readOnly)
        {
            // Both formats are taken from the source's properties.
            displayFormat = source.DisplayFormat;
            editFormat = source.EditFormat;
        }

        public VariantFormat DisplayFormat
        {
            get { return displayFormat; }
            set
            {
                displayFormat = value;
                OnChange();
            }
        }

        public VariantFormat EditFormat
        {
            get { return editFormat; }
            set
            {
                editFormat = value;
                OnChange();
            }
        }

        public VModelText Copy()
        {
            return (VModelText) Clone(false);
        }

        /// <summary>
        /// Only forwards to the base drawing.
        /// </summary>
        public override void DrawCell(ICellVirtual p_Cell, Position p_CellPosition, PaintEventArgs e,
                                      Rectangle p_ClientRectangle)
        {
            base.DrawCell(p_Cell, p_CellPosition, e, p_ClientRectangle);
        }

        protected override void DrawCell_Background(ICellVirtual p_Cell, Position p_CellPosition, PaintEventArgs e,
                                                    Rectangle p_ClientRectangle)
        {
            base.DrawCell_Background(p_Cell, p_CellPosition, e, p_ClientRectangle);
        }

        /// <summary>
        /// Validity is asked of any IDataCell; other cells always get the base border.
        /// </summary>
        protected override void DrawCell_Border(ICellVirtual cell, Position cellPosition, PaintEventArgs e,
                                                Rectangle clientRectangle)
        {
            IDataCell dc = cell as IDataCell;
            if (dc != null && !dc.Valid)
                GridPaint.DrawBorder(e.Graphics, clientRectangle, ErrorBorder);
            else
                base.DrawCell_Border(cell, cellPosition, e, clientRectangle);
        }

        protected override void DrawCell_ImageAndText(ICellVirtual cell, Position cellPosition, PaintEventArgs e,
                                                      Rectangle clientRectangle)
        {
            // The red border is drawn after the text so the text cannot cover it; with the border
            // override above, an invalid cell gets it twice.
            base.DrawCell_ImageAndText(cell, cellPosition, e, clientRectangle);

            IDataCell dc = cell as IDataCell;
            if (dc != null && !dc.Valid)
                GridPaint.DrawBorder(e.Graphics, clientRectangle, ErrorBorder);
        }

        public override object Clone(bool readOnly)
        {
            // Cloning keeps the exact type only for VModelText itself; subclasses override Clone
            // to keep theirs.
            return new VModelText(this, readOnly);
        }
    }
}
