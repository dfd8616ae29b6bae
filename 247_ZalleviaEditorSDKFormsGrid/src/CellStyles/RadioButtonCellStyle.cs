namespace Zallevia.EditorSDK.Forms.Grid.CellStyles
{
   using System.Data;
   using System.ComponentModel;

   using SourceGrid2;
   using SourceGrid2.Cells;
   using SourceGrid2.Cells.Real;
   using SourceGrid2.DataModels;

	/// <summary>
	/// Description of RadioButtonCellStyle.
	/// </summary>
	public class RadioButtonCellStyle : CellStyle
	{
      public RadioButtonCellStyle():base(new VModelRadioButton(), null)
      {
      }

      public RadioButtonCellStyle(CheckBoxCellStyle source) : base(source)
      {
      }

      public override Cell CreateCell(DataRow dataRow, DataColumn dataColumn,
         IDataModel dataModel,
         Zallevia.EditorSDK.Forms.Grid.ColumnStyle colStyle)
      {
         Cell cell = new RadioButtonCell(dataRow, dataColumn, colStyle);
         
         // Set DataModel
         if (dataModel == null)
         {
            dataModel = new Models.DModelRadioButton(typeof(object));
         }

         // Set ToolTipText
         cell.ToolTipText = ToolTipText;

         // Set DataModel
         cell.DataModel = dataModel;

         // Check if the column is editable or not
         cell.DataModel.EnableEdit = colStyle.Editable;

         // Add a RadioButton Behavior
         cell.Behaviors.Add(new Models.BModelRadioButton());

         // Set the default visual model
         cell.VisualModel = VisualModel;

         return cell;
      }
   }

}
