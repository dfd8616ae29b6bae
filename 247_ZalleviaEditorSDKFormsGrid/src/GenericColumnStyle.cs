/*
 * Builds a column style for general data cells that also carries display and edit format mapping
 * names, exposed through IFormatMapping. At runtime its methods create cells with a CreateCell
 * overload that takes no data model, so they do not go through the base GetDataModel cache. In
 * design mode UpdateDataCells defers to the base placeholder logic. Empty format mapping strings
 * are stored as null.
 */
using System;
using System.Data;
using System.ComponentModel;
using Zallevia.EditorSDK.Data;

namespace Zallevia.EditorSDK.Forms.Grid
{
	public class GenericColumnStyle : ColumnStyle, IFormatMapping
	{
		#region members

		private string displayFormatMapping;
		private string editFormatMapping;

		public GenericColumnStyle()
			: base(new Zallevia.EditorSDK.Forms.Grid.ColHeaderCellStyle(), new Zallevia.EditorSDK.Forms.Grid.GenericCellStyle())
		{
		}

		public GenericColumnStyle(GenericColumnStyle source) : base(source)
		{
			displayFormatMapping = source.displayFormatMapping;
			editFormatMapping = source.editFormatMapping;
		}

		#endregion members

		#region properties

		/// <summary>
		/// Gets the style object that controls the display of headers of this column.
		/// </summary>
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content),
		TypeConverter(typeof(ExpandableObjectConverter)), Category("Appearance")]
		public new ColHeaderCellStyle HeaderStyle
		{
			get { return (ColHeaderCellStyle)base.HeaderStyle; }
		}

		/// <summary>
		/// Gets the style object that controls the display of the data part of this column.
		/// </summary>
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content),
		 TypeConverter(typeof(ExpandableObjectConverter)), Category("Appearance")]
		public new GenericCellStyle DataStyle
		{
			get { return (GenericCellStyle)base.DataStyle; }
		}

		#region mappings

		[Category("Data")]
		[DefaultValue(null)]
		public string DisplayFormatMapping
		{
			get { return displayFormatMapping; }
			set
			{
				// An emptied field is stored as null, matching DefaultValue(null).
				// EditFormatMapping below does the same.
				if (value != null && value.Length == 0) value = null;
				displayFormatMapping = value;
			}
		}

		[Category("Data")]
		[DefaultValue(null)]
		public string EditFormatMapping
		{
			get { return editFormatMapping; }
			set
			{
				if (value != null && value.Length == 0) value = null;
				editFormatMapping = value;
			}
		}
		#endregion

		#endregion properties

		#region methods

		#region ICloneable Members

		public override object Clone()
		{
			return new GenericColumnStyle(this);
		}
		#endregion

		public override void UpdateDataCell(int rowNum)
		{
			base.UpdateDataCell(rowNum);
		}

		/// <summary>
		/// Replaces the cell at grid row rowNum whatever is there, and ignores rows at or past
		/// RowsCount. LinkedColumn is used without a null check, so the column must be linked.
		/// </summary>
		public override void UpdateDataCell(DataRow dataRow, int rowNum)
		{
			if (Grid != null && DataStyle != null)
			{
				DataTable dataTable = Grid.DataTable;
				if (dataTable != null)
				{
					DataColumn dataColumn = dataTable.Columns[TableMappingName];
					if (dataColumn != null)
					{
						if (rowNum >= Grid.RowsCount)
							return;
						Grid.SetCell(rowNum, LinkedColumn.Index, DataStyle.CreateCell(dataRow, dataColumn, this));
					}
				}
			}
		}


		/// <summary>
		/// Uses the same row walk as the base. Table row i fills grid row i + 1, only empty slots
		/// get cells, and the loop stops at RowsCount. For example, 2 table rows with RowsCount 10
		/// fill grid rows 1 and 2 only.
		/// </summary>
		public override void UpdateDataCells()
		{
			if (Grid != null && LinkedColumn != null && DataStyle != null)
			{
				int columnIndex = LinkedColumn.Index;
				if (Grid.DesignMode)
				{
					base.UpdateDataCells();
				}
				else
				{
					DataTable dataTable = Grid.DataTable;
					if (dataTable != null)
					{
						DataColumn dataColumn = dataTable.Columns[TableMappingName];
						if (dataColumn != null)
						{
							int rowOffset = 1;

							if (dataTable.Rows.Count > 0)
							{
								foreach (DataRow dataRow in dataTable.Rows)
								{
									if (rowOffset >= Grid.RowsCount)
									{
										break;
									}
									if (Grid.GetCell(rowOffset, columnIndex) == null)
										Grid.SetCell(rowOffset, columnIndex, DataStyle.CreateCell(dataRow, dataColumn, this));
									rowOffset++;
								}
							}
						}
					}
				}
			}
		}

		protected override void UpdateLinkedColumn()
		{
			base.UpdateLinkedColumn();
		}
		#endregion methods

		#region IFormatMapping Members

		/// <summary>
		/// Returns the normalized names, so an emptied mapping comes back as null.
		/// </summary>
		string IFormatMapping.DisplayFormatMapping
		{
			get { return DisplayFormatMapping; }
		}

		string IFormatMapping.EditFormatMapping
		{
			get { return EditFormatMapping; }
		}

		#endregion
	}
}
