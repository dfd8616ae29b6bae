/*
 * Cell style that builds image cells for a data column, each given this style's tooltip, the
 * passed data model and the common data behavior in the first behavior slot before SetBehaviors
 * runs.
 */
using SourceGrid2;
using SourceGrid2.Cells;
using SourceGrid2.Cells.Real;
using SourceGrid2.VisualModels;
using SourceGrid2.DataModels;

using System.Data;


namespace Zallevia.EditorSDK.Forms.Grid
{
	/// <summary>
	/// Summary description for ImageCellStyle.
	/// </summary>
	public class ImageDataCellStyle : CellStyle
	{
		public ImageDataCellStyle():base(new SourceGrid2.VisualModels.Common(), typeof(DModelTextBox))
		{

		}

		public ImageDataCellStyle(ImageDataCellStyle source):base(source)
		{
		}

		public override Cell CreateCell(DataRow dataRow, DataColumn dataColumn, IDataModel dataModel, ColumnStyle colStyle)
		{
			Cell cell = new ImageDataCell(dataRow, dataColumn, colStyle);
			cell.ToolTipText = ToolTipText;
			cell.DataModel = dataModel;
			// Cloning gives each cell its own visual model rather than the style's instance.
			cell.VisualModel = (IVisualModel)VisualModel.Clone();
			cell.Behaviors[0] = BModelDataCommon.Default;
			SetBehaviors(cell, false);
			return cell; 
		}

		public override object Clone()
		{
			return new ImageDataCellStyle(this);
		}
	}
}
