/*
 * Cell style that shows data-column values as plain labels: each cell gets no data model, this
 * style's text visual model and Unselectable.Default in the first behavior slot.
 */
using SourceGrid2;
using SourceGrid2.Cells;
using SourceGrid2.Cells.Real;
using SourceGrid2.VisualModels;
using SourceGrid2.DataModels;
using SourceGrid2.BehaviorModels;

using System.Data;

namespace Zallevia.EditorSDK.Forms.Grid
{
	/// <summary>
	/// Summary description for LabelCellStyle.
	/// </summary>
	public class LabelCellStyle : CellStyle
	{
		/// <summary>
		/// Initializes a new instance of the LabelCellStyle class.
		/// </summary>
		public LabelCellStyle():base(new VModelText(), typeof(DataModelBase))
		{

		}


		public override Cell CreateCell(DataRow dataRow, DataColumn dataColumn, IDataModel dataModel, ColumnStyle colStyle)
		{
			Cell cell = new DataCell(dataRow, dataColumn, colStyle);
			cell.DataModel = null;
			// The style's model is assigned as is, not cloned as in ImageDataCellStyle.
			cell.VisualModel = this.VisualModel;
			cell.Behaviors[0] = Unselectable.Default;
			cell.ToolTipText = ToolTipText;
			SetBehaviors(cell, false);
			return cell;
		}
	}
}
