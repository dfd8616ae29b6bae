/*
 * Paints text cells and adds combo-box styling only when the cell's data model is a DModelComboBox
 * or DModelBitfieldCombo; every other cell is drawn as plain text in the full client rectangle.
 * For combo cells the text is inset two pixels. When DrawComboBox is on, a sunken frame sized to
 * one text line is aligned vertically like the text and gets a drop-down button on its right,
 * greyed when editing is disabled.
 */
using System.Drawing;
using System.Windows.Forms;
using SourceGrid2;
using SourceGrid2.Cells;
using SourceGrid2.VisualModels;
using ContentAlignment = SourceLibrary.Drawing.ContentAlignment;

namespace Zallevia.EditorSDK.Forms.Grid
{
    public class VModelGeneric : VModelText
    {
        /// <summary>
        /// Off by default; copied only when the copy source is also a VModelGeneric.
        /// </summary>
        private bool drawComboBox;

        public VModelGeneric() { }

        public VModelGeneric(VModelText source, bool readOnly) : base(source, readOnly)
        {
            VModelGeneric generic = source as VModelGeneric;
            if (generic != null)
                drawComboBox = generic.drawComboBox;
        }

        public VModelGeneric Copy()
        {
            return (VModelGeneric)Clone(false);
        }

        protected override void DrawCell_ImageAndText(ICellVirtual cell, Position cellPosition, PaintEventArgs e, Rectangle clientRectangle)
        {
            // The data model type decides both the inset and the frame, so a combo cell with
            // DrawComboBox off still gets the two-pixel inset.
            if (cell.DataModel is DModelComboBox || cell.DataModel is DModelBitfieldCombo)
            {
                Rectangle newRect = new Rectangle(clientRectangle.Left + 2, clientRectangle.Top + 2, clientRectangle.Width - 4, clientRectangle.Height - 4);
                base.DrawCell_ImageAndText(cell, cellPosition, e, newRect);

                if (drawComboBox)
                {
                    ContentAlignment align = TextAlignment;

                    // Frame height is one text line plus 7, at most the inner height; e.g. a
                    // height of 20 in a 30-pixel inner area with middle alignment starts the frame
                    // 5 pixels down.
                    int PaddingY = (e.Graphics.MeasureString("A", GetCellFont(cell)).ToSize().Height) + 7;

                    Rectangle rect = Border.RemoveBorderFromRectanlge(clientRectangle);
                    if (PaddingY > rect.Height)
                        PaddingY = rect.Height;
                    Rectangle r;
                    // Only middle and bottom alignments move the frame; every other alignment
                    // keeps it at the top of the inner area.
                    if (Utility.IsMiddle(align))
                        r = new Rectangle(rect.Left, (rect.Top + (rect.Height - PaddingY) / 2), rect.Width, PaddingY);
                    else if (Utility.IsBottom(align))
                        r = new Rectangle(rect.Left, (rect.Top + rect.Height - PaddingY), rect.Width, PaddingY);
                    else
                        r = new Rectangle(rect.Left, rect.Top, rect.Width, PaddingY);

                    ControlPaint.DrawBorder3D(e.Graphics, r, Border3DStyle.Sunken);

                    // Like the combo painter, a minimum size is checked here, so a very small
                    // cell gets no button.
                    if (r.Width > 18 && r.Height > 4)
                    {
                        // A cell with no data model counts as editable and gets the normal button;
                        // a disabled one gets the inactive button.
                        if (cell.DataModel == null || cell.DataModel.EnableEdit)
                            ControlPaint.DrawComboButton(e.Graphics, r.Right - 18, r.Top + 2, 16, r.Height - 4, ButtonState.Normal);

                        else
                            ControlPaint.DrawComboButton(e.Graphics, r.Right - 18, r.Top + 2, 16, r.Height - 4, ButtonState.Inactive);
                    }
                }
            }
            else
            {
                // Any other data model type, or none, is painted by the base with no inset.
                base.DrawCell_ImageAndText(cell, cellPosition, e, clientRectangle);
            }
        }

        public override object Clone(bool bReadOnly)
        {
            // Cloning keeps this subtype and carries the DrawComboBox setting through the copy
            // constructor.
            return new VModelGeneric(this, bReadOnly);
        }

        public bool DrawComboBox
        {
            get { return drawComboBox; }
            set
            {
                drawComboBox = value;
                OnChange();
            }
        }
    }
}
