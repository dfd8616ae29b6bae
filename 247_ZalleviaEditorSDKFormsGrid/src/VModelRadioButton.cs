/*
 * Paints a data cell as an 11-pixel radio circle centred in the cell. The dot is filled when the
 * cell variable's integer value equals the GroupIndex of the cell's RadioButtonColumnStyle.
 * Several columns bound to one variable therefore show at most one checked dot per value.
 * Editability, asked of a DModelRadioButton data model, makes the outline and dot black and
 * enables a yellow halo under the mouse; otherwise they are grey. Invalid cells get a red border,
 * and Measure always reports 13 by 13.
 */
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Grid.ColumnStyles;
using Zallevia.EditorSDK.Forms.Grid.Models;
using SourceGrid2;
using SourceGrid2.Cells;
using SourceGrid2.VisualModels;

namespace Zallevia.EditorSDK.Forms.Grid
{
    public class VModelRadioButton : SourceGrid2.VisualModels.Common
    {
        public static readonly RectangleBorder ErrorBorder = new RectangleBorder(new Border(Color.Red, 2));

        /// <summary>
        /// Circle diameter in pixels, used for drawing and by Measure.
        /// </summary>
        private static int circleSize = 11;

        public VModelRadioButton()
        {
        }

        public VModelRadioButton(bool readOnly) : base(readOnly)
        {
        }

        public VModelRadioButton(VModelRadioButton source, bool readOnly) : base(source, readOnly)
        {
        }

        protected override void DrawCell_ImageAndText(ICellVirtual cell, Position cellPosition, PaintEventArgs e,
            Rectangle clientRectangle)
        {
            var dc = cell as DataCell;
            // Non-data cells and data cells with display disabled draw nothing here.
            if (dc != null && dc.DisplayEnable)
            {
                var visible = IsVisible(cell, cellPosition);
                var editable = false;
                var check = false;
                var mouseOn = false;

                if (visible)
                {
                    // With any other data model the button stays non-editable: grey, and no hover
                    // halo.
                    var modeL = dc.DataModel as DModelRadioButton;
                    if (modeL != null)
                    {
                        editable = modeL.IsEditable(cell, cellPosition);
                    }

                    var var = dc.Variable as SimpleVar;
                    var dataGrid = dc.Grid as SDataGrid;
                    if (dataGrid != null && var != null)
                    {
                        // The column style supplies the group index; the button stays unchecked
                        // when the grid is not an SDataGrid, the variable is not a SimpleVar or
                        // the column style is another type.
                        var rbColSt = dataGrid.GetColStyle(cellPosition.Column) as RadioButtonColumnStyle;
                        if (rbColSt != null)
                        {
                            if (var.Value.IntValue == rbColSt.GroupIndex)
                            {
                                check = true;
                            }
                        }
                    }

                    if (editable)
                    {
                        // The hover halo is shown only for editable buttons under the mouse.
                        mouseOn = cell.Grid.MouseCellPosition == cellPosition;
                    }

                    // Integer division centres the circle; e.g. a 40 by 20 cell at the origin
                    // gives x = 14 and y = 4.
                    var x = clientRectangle.Left + (clientRectangle.Width - circleSize)/2;
                    var y = clientRectangle.Top + (clientRectangle.Height - circleSize)/2;

                    if (mouseOn)
                    {
                        // The halo is 13 pixels, one larger on each side, and is drawn first so
                        // the outline lies on top of it.
                        e.Graphics.FillEllipse(Brushes.Yellow, x - 1, y - 1, circleSize + 2, circleSize + 2);
                    }

                    var pen = Pens.Gray;
                    var backBrush = new SolidBrush(dc.BackColor);
                    // An unchecked dot is filled with the cell's back colour, so the centre stays
                    // blank.
                    Brush brush = backBrush;

                    if (editable)
                    {
                        pen = Pens.Black;
                    }

                    if (check)
                    {
                        if (editable)
                        {
                            brush = Brushes.Black;
                        }
                        else
                        {
                            brush = Brushes.Gray;
                        }
                    }

                    // Outer circle
                    e.Graphics.DrawEllipse(pen, x, y, circleSize, circleSize);

                    // Inner dot
                    e.Graphics.FillEllipse(brush, x + 2, y + 2, circleSize - 4, circleSize - 4);
                    // Only the brush created above is disposed; the pens and brushes taken from
                    // Pens and Brushes are not.
                    backBrush.Dispose();
                }
            }
        }

        public virtual bool IsVisible(ICellVirtual cell, Position position)
        {
            var dc = cell as DataCell;
            return dc != null && dc.DisplayEnable;
        }

        protected override void DrawCell_Border(ICellVirtual cell, Position cellPosition, PaintEventArgs e,
                                                Rectangle clientRectangle)
        {
            var dc = cell as IDataCell;
            // Validity is asked of any IDataCell; other cells get the base border.
            if (dc != null && !dc.Valid)
            {
                GridPaint.DrawBorder(e.Graphics, clientRectangle, ErrorBorder);
            }
            else
            {
                base.DrawCell_Border(cell, cellPosition, e, clientRectangle);
            }
        }

        public override object Clone(bool readOnly)
        {
            // Cloning keeps this subtype, so copies still paint the radio circle.
            return new VModelRadioButton(this, readOnly);
        }

        public override SizeF Measure(Graphics p_Graphics, ICellVirtual p_Cell, Position p_CellPosition, SizeF maxLayoutArea)
        {
            // The size is fixed whatever the content or available area: the circle plus one pixel
            // on each side.
            return new SizeF(circleSize+2, circleSize+2);
        }
    }
}
