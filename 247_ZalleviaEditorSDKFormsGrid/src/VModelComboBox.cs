/*
 * Paints a text cell that can look like a combo box. The text is always drawn inset two pixels on
 * each side. When DrawComboBox is on, a sunken frame one text line high plus seven pixels is
 * placed by the vertical text alignment, with a drop-down button at its right end. The button is
 * greyed when the cell's data model disables editing.
 */
using System.Drawing;
using System.Windows.Forms;
using SourceGrid2;
using SourceGrid2.Cells;
using SourceGrid2.VisualModels;
using ContentAlignment = SourceLibrary.Drawing.ContentAlignment;

namespace Zallevia.EditorSDK.Forms.Grid
{
    public class VModelComboBox : VModelText
    {
        /// <summary>
        /// Off by default; copied by the copy constructor only when the source is also a
        /// VModelComboBox.
        /// </summary>
        private bool drawComboBox;

        public VModelComboBox() {}

        public VModelComboBox(VModelText source, bool readOnly) : base(source, readOnly)
        {
            VModelComboBox comboSource = source as VModelComboBox;
            if (comboSource != null)
                drawComboBox = comboSource.drawComboBox;
        }

        public VModelComboBox Copy()
        {
            return (VModelComboBox)Clone(false);
        }

        protected override void DrawCell_ImageAndText(ICellVirtual cell, Position cellPosition, PaintEventArgs e, Rectangle clientRectangle)
        {
            // Example: a 100 by 20 client rectangle becomes 96 by 16, starting two pixels right of
            // and below the original corner.
            Rectangle newRect = new Rectangle(clientRectangle.Left + 2, clientRectangle.Top + 2, clientRectangle.Width - 4, clientRectangle.Height - 4);
            base.DrawCell_ImageAndText(cell, cellPosition, e, newRect);

            if (drawComboBox)
            {
                ContentAlignment align = TextAlignment;

                // Frame height is the measured height of one letter plus 7, clamped to the area
                // inside the border; e.g. a 13-pixel line in a 16-pixel-high area gives 20, cut to
                // 16.
                int PaddingY = (e.Graphics.MeasureString("A", GetCellFont(cell)).ToSize().Height) + 7;

                Rectangle rect = Border.RemoveBorderFromRectanlge(clientRectangle);
                if (PaddingY > rect.Height)
                    PaddingY = rect.Height;
                Rectangle r;
                // Middle alignment centres the frame vertically, bottom alignment puts it on the
                // lower edge, and every other alignment keeps it at the top.
                if (Utility.IsMiddle(align))
                    r = new Rectangle(rect.Left, (rect.Top + (rect.Height - PaddingY) / 2), rect.Width, PaddingY);
                else if (Utility.IsBottom(align))
                    r = new Rectangle(rect.Left, (rect.Top + rect.Height - PaddingY), rect.Width, PaddingY);
                else
                    r = new Rectangle(rect.Left, rect.Top, rect.Width, PaddingY);

                ControlPaint.DrawBorder3D(e.Graphics, r, Border3DStyle.Sunken);

                // The button is 16 wide and starts 18 pixels from the right edge and 2 below the
                // top; it is drawn only when the frame is wider than 18 and taller than 4.
                if (r.Width > 18 && r.Height > 4)
                {
                    // A cell with no data model counts as editable and gets the normal button.
                    if (cell.DataModel == null || cell.DataModel.EnableEdit)
                        ControlPaint.DrawComboButton(e.Graphics, r.Right - 18, r.Top + 2, 16, r.Height - 4, ButtonState.Normal);

                    else
                        ControlPaint.DrawComboButton(e.Graphics, r.Right - 18, r.Top + 2, 16, r.Height - 4, ButtonState.Inactive);
                }
            }
        }

        public override object Clone(bool bReadOnly)
        {
            // Cloning keeps this subtype and, through the copy constructor, the DrawComboBox
            // setting.
            return new VModelComboBox(this, bReadOnly);
        }

        public bool DrawComboBox
        {
            get { return drawComboBox; }
            set
            {
                // OnChange is raised after the value is stored.
                drawComboBox = value;
                OnChange();
            }
        }
    }
}
