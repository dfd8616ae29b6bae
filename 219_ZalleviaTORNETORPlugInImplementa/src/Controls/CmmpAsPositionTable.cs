/*
 * Places the positioning button level with the focused row, or failing that the first selected
 * row, just left of the table and vertically centred on the row. The button is hidden when no row
 * is chosen or the row has scrolled outside the table's bounds.
 */
using System.Drawing;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls
{
    public class CmmpAsPositionTable : PositionTable
    {
        protected override void OnUpdateButtonPosition()
        {
            if (btnPositioning != null)
            {
                // A value of -1 means neither a focused nor a selected row exists, which hides the
                // button below.
                int rowIndex = -1;

                // Get the (first) focused or selected row
                if (FocusRow != null)
                {
                    rowIndex = FocusRow.Index;
                }
                else if (Selection.SelectedRows.Length > 0)
                {
                    rowIndex = Selection.SelectedRows[0].Index;
                }

                if (rowIndex > -1)
                {
                    // Calculate scroll value
                    int scrollValue = 0;

                    if (VScrollBar != null)
                    {
                        scrollValue = VScrollBar.Value;
                    }

                    // Calculate row middle
                    var rowInfo = Rows[rowIndex];
                    // The row's top is shifted by the scroll offset. For example, with Top 40,
                    // Height 20 and scroll 30, y = 40 + 10 - 30 = 20 pixels below the table's
                    // visible top.
                    int y = rowInfo.Top + rowInfo.Height / 2 - scrollValue;

                    // Calculate the new button location
                    btnPositioning.Location = new Point((
                        Location.X - btnPositioning.Width) - 4,
                        (Location.Y + (y - (btnPositioning.Height / 2))));

                    // Calculate button visibility:
                    // If the current row is visible, the button must be visible
                    // otherwise the button must be hidden.
                    if ((btnPositioning.Location.Y >= Location.Y) &&
                        (btnPositioning.Location.Y <= (Location.Y + Size.Height)))
                    {
                        btnPositioning.Visible = true;
                        OnUpdateHomingButton(rowIndex - 1);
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
