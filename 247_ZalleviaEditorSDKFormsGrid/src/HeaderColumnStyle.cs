/*
 * Builds the row-header column: its data cells are plain row-header cells with no data binding,
 * placed in grid column 0. It also pushes its header and data row heights to the grid. Its width
 * starts at 20 instead of the base 50.
 */
using System;
using System.Data;
using System.ComponentModel;
using SourceGrid2;

namespace Zallevia.EditorSDK.Forms.Grid
{
	public class HeaderColumnStyle : ColumnStyle
	{
		#region members

		int headerHeight = 20;
		int dataHeight = 20;

		public HeaderColumnStyle()
			: base(new Zallevia.EditorSDK.Forms.Grid.ColHeaderCellStyle(), new Zallevia.EditorSDK.Forms.Grid.RowHeaderCellStyle())
		{
			// Goes through the property so the width is stored; the column is not linked yet, so
			// nothing is resized.
			Width = 20;
		}

		public HeaderColumnStyle(HeaderColumnStyle source) : base(source)
		{
			headerHeight = source.headerHeight;
			dataHeight = source.dataHeight;
		}

		#endregion members

		#region properties

		[Browsable(false)]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public new string MappingName
		{
			get	{ return base.MappingName; }
			set { base.MappingName = value;	}
		}

		[Category("Appearance"), DefaultValue(20)]
		public int HeaderHeight
		{
			get
			{
				return headerHeight;
			}
			set
			{
				headerHeight = value;
				UpdateGridHeader();
			}
		}

		/// <summary>
		/// Writes both heights together whenever either one changes. Nothing happens while
		/// unlinked.
		/// </summary>
		void UpdateGridHeader()
		{
			if (Grid != null)
			{
				Grid.ColHeaderHeight = HeaderHeight;
				Grid.RowHeaderHeight = DataHeight;
			}
		}

		[Category("Appearance"), DefaultValue(20)]
		public int DataHeight
		{
			get
			{
				return dataHeight;
			}
			set
			{
				dataHeight = value;
				UpdateGridHeader();
			}
		}

		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content),
		TypeConverter(typeof(ExpandableObjectConverter)), Category("Appearance")]
		public new Zallevia.EditorSDK.Forms.Grid.ColHeaderCellStyle HeaderStyle
		{
			get { return (ColHeaderCellStyle)base.HeaderStyle; }
		}

		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content),
		TypeConverter(typeof(ExpandableObjectConverter)), Category("Appearance")]
		public new Zallevia.EditorSDK.Forms.Grid.RowHeaderCellStyle DataStyle
		{
			get { return (RowHeaderCellStyle)base.DataStyle; }
		}

		[Category("Appearance"), DefaultValue(20)]
		public new int Width
		{
			get { return base.Width; }
			set { base.Width = value; }
		}

		#endregion properties

		#region methods

		/// <summary>
		/// Works on column 0 rather than LinkedColumn.Index, and fills each grid row from 1 up
		/// regardless of any data table. Existing cells are kept.
		/// </summary>
		public override void UpdateDataCells()
		{
			if (Grid != null)
			{
				if (Grid.Columns.Count > 0)
				{

					for (int row = 1; row < Grid.RowsCount; row++)
					{
						if (Grid.GetCell(row, 0) == null)
							Grid.SetCell(row, 0, DataStyle.CreateCell());
					}
				}
			}
		}

		public override void UpdateDataCell(DataRow dataRow, int rowNum)
		{
			// The data row is ignored; only the row-header cell is rebuilt.
			UpdateDataCell(rowNum);
		}

		public override void UpdateDataCell(int rowNum)
		{
			// Unlike UpdateDataCells this replaces an existing cell. Grid is used without a null
			// check, so the column must be linked.
			if (rowNum >= Grid.RowsCount)
				return;

			Grid.SetCell(rowNum, 0, DataStyle.CreateCell());
		}

		#endregion methods

		#region ICloneable Members

		public override object Clone()
		{
			return new HeaderColumnStyle(this);
		}

		#endregion
	}
}
