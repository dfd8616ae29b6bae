/*
 * Column style whose data cells are radio buttons made by RadioButtonCellStyle. Its GroupIndex is
 * the value that DModelRadioButton writes into a cell's variable when that cell is checked, so the
 * variable holds the index of the checked column. UpdateDataCells fills the column from the grid's
 * DataTable, and UpdateDataCell replaces a single cell. Both methods need a grid, its DataTable
 * and a table column named by TableMappingName, and they return without change when any of these
 * is missing.
 */
namespace Zallevia.EditorSDK.Forms.Grid.ColumnStyles
{
   using System.Data;
   using System.ComponentModel;
   using SourceGrid2.Cells;

	/// <summary>
	/// Description of RadioButtonColumnStyle.
	/// </summary>
	public class RadioButtonColumnStyle : ColumnStyle
	{
      private int groupIndex;

		public RadioButtonColumnStyle() : 
				base(new ColHeaderCellStyle(), new CellStyles.RadioButtonCellStyle())
		{
		}

		public RadioButtonColumnStyle(RadioButtonColumnStyle source) : base(source)
		{
			// The group index is copied as well, so Clone keeps it.
			groupIndex = source.groupIndex;
		}

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		 TypeConverter(typeof(ExpandableObjectConverter)),
		 Category("Appearance")]
		public new ColHeaderCellStyle HeaderStyle 
		{
			get { return (ColHeaderCellStyle)base.HeaderStyle; }
		}

      [Category("Editor"), DefaultValue(0)]
      public int GroupIndex
      {
			get { return groupIndex; }

			set { groupIndex = value; }
      }

      public override object Clone()
      {
         return new RadioButtonColumnStyle(this);
      }

      public override void UpdateDataCell(DataRow dataRow, int rowNum)
      {
         if (Grid == null)
         {
            return;
         }

         DataTable  dt = Grid.DataTable;
         
         if (dt == null)
         {
            return;
         }

         DataColumn dc = dt.Columns[TableMappingName];

         if (dc == null)
         {
            return;
         }

         // Rows at or past RowsCount are ignored. Any other row has its existing cell replaced
         // without a check.
         if (rowNum >= Grid.RowsCount)
         {
            return;
         }
         
         Grid.SetCell(rowNum, LinkedColumn.Index, DataStyle.CreateCell(dataRow, dc, this));
      }

      public override void UpdateDataCells()
      {
         if ((Grid == null) || (LinkedColumn == null))
         {
            return;
         }


         int  colIndex = LinkedColumn.Index;

         // Design mode has no data, so one sample cell goes into row 1, the first row after the
         // header, and only when that row exists.
         if (Grid.DesignMode)
         {
            if (Grid.RowsCount > 1)
            {
               Grid.SetCell(1, LinkedColumn.Index, DataStyle.CreateCell(this));
            }
         }
         else
         {
            DataTable  dt = Grid.DataTable;

            if (dt == null)
            {
               return;
            }

            DataColumn dc = dt.Columns[TableMappingName];

            if (dc == null)
            {
               return;
            }

            // Table row k lands in grid row k + 1. Example: 5 table rows and RowsCount 4 give
            // cells only for table rows 0 to 2.
            int rowIdx = 1;

            foreach (DataRow dr in dt.Rows)
            {
               if (rowIdx >= Grid.RowsCount)
                  break;

               // Existing cells are kept; only empty slots get a new cell.
               if (Grid.GetCell(rowIdx, colIndex) == null)
                  Grid.SetCell(rowIdx, colIndex, DataStyle.CreateCell(dr, dc, this));
               ++rowIdx;
            }
         }
      }
   }
}
