/*
 * Marks grid rows as filled or empty by setting cell background colour and an Unselectable
 * behaviour, and copies each row's state into a DisplayEnable global variable. SetCellsEditability
 * decides the state of each row and passes each cell change to SetCellEditable. The first
 * listCount - emptyCount rows count as filled.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Tree;
using Zallevia.EditorSDK.Forms;
using System.Windows.Forms;
using System.Drawing;
using Zallevia.Common;
using Zallevia.EditorSDK.GlobalVariables;
using SourceGrid2.Cells;
using SourceGrid2.BehaviorModels;
using Zallevia.EditorSDK.Forms.Grid;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Grid
{
    public sealed class SetGridCellsEditability
    {
        private SetGridCellsEditability()
        { }

        public static void SetCellsEditability(IEditorServiceProvider sP, SDataGrid sDG, int listCount, int emptyCount, string varRoot, string varCellName)
        {
            // Grid rows are 1-based and variable indices 0-based; with listCount 5 and emptyCount
            // 2, rows 1–3 are enabled (varRoot0..varRoot2 true) and rows 4–5 disabled.
            for (int i = 1; i <= listCount; i++)
            {
                string cntPath = varRoot + (i - 1).ToString(CultureInfo.InvariantCulture) + ".DisplayEnable";

                //Change cell background
                if (i <= (listCount - emptyCount))
                {
                    sP.GlobalVariables[cntPath].Value = (Variant)true;

                    // Only columns 2 onward are set here; the second loop sets column 1.
                    for (int j = 2; j < sDG.Columns.Count; j++)
                    {
                        SetCellEditable(sDG, i, j, true);
                    }
                }
                else
                {
                    sP.GlobalVariables[cntPath].Value = (Variant)false;

                    for (int j = 2; j < sDG.Columns.Count; j++)
                    {
                        SetCellEditable(sDG, i, j, false);
                    }
                }
            }


            //Change cell editability
            for (int i = 1; i < listCount; i++)
            {
                // Column 1 lags one row behind: with 5 and 2, rows 2–4 get an editable column 1
                // and row 5 does not; row 1 column 1 is never set.
                if (i <= (listCount - emptyCount))
                {
                    SetCellEditable(sDG, i + 1, 1, true);
                }
                else
                {
                    SetCellEditable(sDG, i + 1, 1, false);
                }
            }
        }

        public static void SetCellEditable(SDataGrid sDG, int row, int column, bool editable)
        {

            if (editable)
            {
                sDG[row, column].VisualModel.BackColor = SystemColors.Window;

                // Removes every copy of the behaviour, so the cell ends up selectable.
                while (sDG[row, column].Behaviors.Contains(Unselectable.Default))
                {
                    sDG[row, column].Behaviors.Remove(Unselectable.Default);
                }
            }
            else
            {
                sDG[row, column].VisualModel.BackColor = Color.FromArgb(235, 235, 235);

                // Adds the behaviour only if it is absent, so repeated calls do not stack copies.
                while (!sDG[row, column].Behaviors.Contains(Unselectable.Default))
                {
                    sDG[row, column].Behaviors.Add(Unselectable.Default);
                }
            }
        }
    }
}
