/*
 * Data model for radio button cells. Checking a cell stores the GroupIndex of the cell's
 * RadioButtonColumnStyle in the cell's SimpleVar, so that variable records which column was
 * chosen.
 */
namespace Zallevia.EditorSDK.Forms.Grid.Models
{
	using System;
   using System.Windows.Forms;

   using Zallevia.EditorSDK.Data;
   using Zallevia.EditorSDK.Forms.Grid;
   using Zallevia.EditorSDK.Forms.Grid.ColumnStyles;

   using SourceGrid2;
   using SourceGrid2.Cells;
   using SourceGrid2.DataModels;

	/// <summary>
	/// Description of DModelRadioButton.
	/// </summary>
	public class DModelRadioButton : DataModelBase
	{
		public DModelRadioButton(Type p_Type) : base (p_Type)
		{
		}

        public override bool SetCellValue(ICellVirtual cell, Position position, object newValue)
        {
           // Only a true bool on an editable cell has an effect; false, null and other types are
           // ignored. True is returned in every case, even when nothing was written.
           if (IsEditable(cell, position) && newValue is bool && ((bool)newValue) == true)
			{
            DataCell dataCell = cell as DataCell;
            if ((dataCell != null) && dataCell.DisplayEnable)
            {
               SimpleVar sVar = dataCell.Variable as SimpleVar;
               SDataGrid grid = dataCell.Grid as SDataGrid;
               // The write also needs a SimpleVar variable, an SDataGrid owner and a radio button
               // style on the column; if any of these is missing, the write is skipped.
               if ((grid != null) && (sVar != null))
               {
                  RadioButtonColumnStyle rbColStyle =
                     grid.GetColStyle(position.Column) 
                     as RadioButtonColumnStyle;

                  if (rbColStyle != null)
                  {
                     sVar.Value = rbColStyle.GroupIndex;
                  }
               }
            }
			}
			return true;
		}

      /// <summary>
      /// Only a DataCell whose DisplayEnable is set can be editable. The answer then comes from the
      /// cell's DataModel.EnableEdit, which RadioButtonCellStyle sets from the column's Editable
      /// flag.
      /// </summary>
      public virtual bool IsEditable(ICellVirtual cell, Position position)
      {
         DataCell dataCell = cell as DataCell;
         if ((dataCell != null) && dataCell.DisplayEnable)
         {
				return cell.DataModel.EnableEdit;
         }
         return false;
      }
   }
}
