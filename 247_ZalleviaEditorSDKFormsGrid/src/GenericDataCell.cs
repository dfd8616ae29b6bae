/*
 * A DataCell whose display and edit formats can come from other columns of its own row, named by
 * an IFormatMapping, and whose data model is built by GenericCellStyle. Each format object is
 * cached and rebuilt only when the format text in the row changes. When the value type changes and
 * the cell uses a combo data model, the first behavior is replaced to match the column's combo box
 * mode.
 */
using System;
using System.Data;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using SourcerLib = SourceGrid2;
using Zallevia.EditorSDK.Data;
using Zallevia.Common;


namespace Zallevia.EditorSDK.Forms.Grid
{
	public class GenericDataCell: DataCell, IDisposable, ICloneable
	{
		private IFormatMapping formatMapping;

		private VariantFormat displayFormat;
	
		private VariantFormat editFormat;

		public GenericDataCell(DataRow row, DataColumn column) : base(row, column)
		{
		}

		public GenericDataCell(System.Data.DataRow row, System.Data.DataColumn column, IMapping mapping) : base(
			row, column, mapping)
		{
			formatMapping = mapping as IFormatMapping;
		}
	
		public GenericDataCell(GenericDataCell baseCell) : base(baseCell)
		{
			this.formatMapping = baseCell.formatMapping;
		}

		public GenericDataCell(Variable variable) : base(variable)
		{
		}

		/// <summary>
		/// Example: with DisplayFormatMapping "Fmt" and row["Fmt"] holding "0.00", the first call
		/// builds a VariantFormat for "0.00" and later calls reuse it until the text changes. A
		/// DBNull or empty text gives an empty string and so the DefaultFormat.
		/// </summary>
		protected internal override VariantFormat GetDisplayFormat()
		{
			if((formatMapping == null) || (formatMapping.DisplayFormatMapping == null) || DataRow == null)
				return base.GetDisplayFormat();
			else
			{
				string format = DataRow[formatMapping.DisplayFormatMapping].ToString();
				if(displayFormat == null || displayFormat.FormatString != format)
				{
					if(format != null && format.Length > 0)
						displayFormat = new VariantFormat(format);
					else 
						displayFormat = VariantFormat.DefaultFormat;
				}
				return displayFormat;
			}
		}

		/// <summary>
		/// Ignores the model and value types it is given and builds the model from this cell's row,
		/// column and style.
		/// </summary>
		protected override SourcerLib.DataModels.IDataModel GetDataModel(Type modelType, Type valueType, ColumnStyle colStyle)
		{
			return GenericCellStyle.GetDataModel(DataRow, DataColumn, colStyle);
		}

		/// <summary>
		/// Same caching as GetDisplayFormat, but keyed on the EditFormatMapping column.
		/// </summary>
		protected internal override VariantFormat GetEditFormat()
		{
			if(formatMapping == null || formatMapping.EditFormatMapping == null || DataRow == null)
				return base.GetEditFormat();
			else
			{
				string format = DataRow[formatMapping.EditFormatMapping].ToString();
				if(editFormat == null || editFormat.FormatString != format)
				{
					if(format != null && format.Length > 0)
						editFormat = new VariantFormat(format);
					else 
						editFormat = VariantFormat.DefaultFormat;
				}
				return editFormat;
			}
		}

		protected override void OnValueTypeChanged()
		{
			if(DataModel is DModelComboBox || DataModel is DModelBitfieldCombo)
			{
				SDataGrid dataGrid = Grid as SDataGrid;
				if(dataGrid != null)
				{
					ColumnStyle colStyle = dataGrid.GetColStyle(Column);
					if(colStyle != null)
					{
						// The cast throws if the column's data style is not a GenericCellStyle;
						// the chosen behavior replaces slot 0 of Behaviors.
						GenericCellStyle genStyle = (GenericCellStyle) colStyle.DataStyle;
						if(genStyle.ComboBoxMode == ComboBoxCellStyle.Behavior.Default)
							Behaviors[0] = BModelDataCommon.Default;
						else
							Behaviors[0] = BModelCommon.Default;
					}
				}
			}
			base.OnValueTypeChanged();
		}
	}
}
