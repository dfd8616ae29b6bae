using System;
using System.Collections.Generic;
using SourceGrid2;
using System.Drawing;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms.Grid;
using SourceGrid2.Cells;
using System.Globalization;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes {
	public sealed class SetGridCellsEditability {
		//Is used to avoid instantiation of the class
		private SetGridCellsEditability() {
		}

		public static void SetCellsEditability(IEditorServiceProvider sP, SDataGrid sDG
			, int listCount, int emptyCount, string varRoot, string varCellName) {
				
				//Set edibility of cells in first column
				for (int i = 1; i <= listCount; i++) {
					string varFullname = varRoot + (i - 1).ToString(CultureInfo.InvariantCulture) + ".DisplayEnable";				
					
					if (i <= listCount - emptyCount) {
						//Inputs: is not empty, so it should be displayed
						sP.GlobalVariables[varFullname].Value = (Zallevia.EditorSDK.Data.Variant)true;

						//make fields editable
						for (int j = 2; j < sDG.Columns.Count; j++) {
							SetCellEditable(sDG, i, j, true);
						}
					} else {
						//Inputs: is empty, so it should not be displayed
						sP.GlobalVariables[varFullname].Value = (Zallevia.EditorSDK.Data.Variant)false;

						//make fields not editable
						for (int j = 2; j < sDG.Columns.Count; j++) {
							SetCellEditable(sDG, i, j, false);
						}
					}
				}	//for end

				//Set edibility of cells of second column
				for (int i = 1; i < listCount; i++) {
					if (i <= listCount - emptyCount)
						//Inputs: should be displayed
						SetCellEditable(sDG, i + 1, 1, true);
					else
						//Inputs: should not be displayed
						SetCellEditable(sDG, i + 1, 1, false);
				}
		}

		public static void SetCellEditable(SDataGrid sDG, int row, int column, bool editable) {
			
			if (editable) {
				#region Make cell editable
				sDG[row, column].VisualModel.BackColor = SystemColors.Window;	//set to white
				while (sDG[row, column].Behaviors.Contains(SourceGrid2.BehaviorModels.Unselectable.Default)) {
					sDG[row, column].Behaviors.Remove(SourceGrid2.BehaviorModels.Unselectable.Default);
				}
				#endregion
			} else {
				#region Make cell not editable
				sDG[row, column].VisualModel.BackColor = Color.FromArgb(235, 235, 235);	//set to grey
				while (!sDG[row, column].Behaviors.Contains(SourceGrid2.BehaviorModels.Unselectable.Default)) {
					sDG[row, column].Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);
				}
				#endregion
			}
		}	//end funct. SetCellEditable
	}
}
