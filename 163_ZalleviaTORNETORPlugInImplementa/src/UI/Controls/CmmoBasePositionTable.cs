/*
 * Places the positioning button beside the table's focused row, or else its first selected row,
 * and hides it when no row is chosen or the row is scrolled outside the table's bounds. When the
 * button is shown, OnUpdateHomingButton gets the row index minus one.
 */
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
    using System.Drawing;
    using System.Windows.Forms;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase.Drives.Calculations;
    using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

    /// <summary>
    /// This is the base class for the positioning tables of CMMO and CPX-CMMO.
    /// </summary>
    public class CmmoBasePositionTable : PositionTable
    {
        /// <summary>
        /// OnUpdateButtonPosition
        /// </summary>
        protected override void OnUpdateButtonPosition()
        {
            if (btnPositioning != null)
            {
                // -1 marks no row; the focus row takes priority over the selection.
                int selectedRowIndex = -1;
                if (this.FocusRow != null)
                {
                    selectedRowIndex = FocusRow.Index;
                }
                else if (this.Selection.SelectedRows.Length > 0)
                {
                    selectedRowIndex = this.Selection.SelectedRows[0].Index;
                }

                if (selectedRowIndex > -1)
                {
                    int offset = 0;
                    if (VScrollBar != null)
                    {
                        offset = VScrollBar.Value;
                    }

                    var row = this.Rows[selectedRowIndex];
                    // Row centre minus scroll offset, e.g. Top 40, Height 20, scroll 15 gives 35.
                    int top = row.Top + row.Height / 2 - offset;

                    // The button sits 4 pixels left of the table, in the parent's coordinates.
                    btnPositioning.Location = new Point(this.Location.X - btnPositioning.Width - 4, this.Location.Y + top - btnPositioning.Height / 2);                                     

                    // Only the button's top edge is tested against the table's top and bottom.
                    if ((btnPositioning.Location.Y >= this.Location.Y) && 
                        (!(btnPositioning.Location.Y > (this.Location.Y + this.Size.Height))))
                    {
                        btnPositioning.Visible = true;
                        // For row 0 this passes -1.
                        OnUpdateHomingButton(selectedRowIndex - 1);
                    }
                    else
                    {
                        btnPositioning.Visible = false;
                    }
                }
                else
                {
                    btnPositioning.Visible = false;
                }
            }
        }
    }
}
