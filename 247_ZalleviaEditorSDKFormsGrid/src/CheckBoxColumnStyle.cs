/*
 * Column style that pairs a column-header style with a check-box cell style. It fills its grid
 * column with cells made from the DataTable column named by TableMappingName. UpdateDataCell
 * replaces one row's cell, while UpdateDataCells fills only empty cells, or in design mode puts a
 * single sample cell in row 1.
 */
using System;
using System.ComponentModel;

using SourceGrid2;

using Zallevia.EditorSDK;

namespace Zallevia.EditorSDK.Forms.Grid
{
	/// <summary>
	/// Summary description for CheckBoxColumnStyle.
	/// </summary>
	public class CheckBoxColumnStyle : ColumnStyle
	{
		public CheckBoxColumnStyle()
			:base(new ColHeaderCellStyle(), new CheckBoxCellStyle())
		{

		}

		public CheckBoxColumnStyle(CheckBoxColumnStyle source)
			:base(source)
		{

		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Category("Appearance")]
		public new ColHeaderCellStyle HeaderStyle
		{
			get { return (ColHeaderCellStyle)base.HeaderStyle; }
		}
		
		public override void UpdateDataCell(int rowNum)
		{
			base.UpdateDataCell(rowNum);
		}
		
		public override void UpdateDataCell(System.Data.DataRow dataRow, int rowNum)
		{
			if (this.Grid != null)
			{
				System.Data.DataTable dataTable = this.Grid.DataTable;
				if (dataTable != null)
				{
					System.Data.DataColumn dataColumn = dataTable.Columns[this.TableMappingName];
					if (dataColumn != null)
					{
						// A row number past the grid's last row is skipped rather than written.
						if(rowNum >= this.Grid.RowsCount)
							return;
						this.Grid.SetCell(rowNum, this.LinkedColumn.Index, DataStyle.CreateCell(dataRow, dataColumn, this));
					}
				}
			}
		}

		public override void UpdateDataCells()
		{
			if (this.Grid != null && this.LinkedColumn != null)
			{
				int colIndex = this.LinkedColumn.Index;
				if (this.Grid.DesignMode)
				{
					if (this.Grid.RowsCount > 1)
					{
						this.Grid.SetCell(1, this.LinkedColumn.Index, DataStyle.CreateCell(this));
					}
				}
				else
				{
					System.Data.DataTable dataTable = this.Grid.DataTable;
					if (dataTable != null)
					{
						System.Data.DataColumn dataColumn = dataTable.Columns[this.TableMappingName];
						if (dataColumn != null)
						{
							// Data rows map to grid rows from 1 upward, so row 0 is never filled
							// here. The loop stops once the grid runs out of rows: 5 data rows
							// with RowsCount 3 fill only rows 1 and 2.
							int rowNum = 1;
							foreach (System.Data.DataRow dataRow in dataTable.Rows)
							{
								if (rowNum >= this.Grid.RowsCount)
								{
									break;
								}
								// Existing cells are kept, so only gaps get new cells.
								if (this.Grid.GetCell(rowNum, colIndex) == null)
									this.Grid.SetCell(rowNum, colIndex, DataStyle.CreateCell(dataRow, dataColumn, this));
								rowNum++;
							}
						}
					}
				}
			}
		}

		public override object Clone()
		{
			return new CheckBoxColumnStyle (this);
		}
	}
}
