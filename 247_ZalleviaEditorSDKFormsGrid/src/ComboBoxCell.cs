/*
 * A DataCell that only adds a combo box drop-down style setting; binding, values and tooltips all
 * come from DataCell through the forwarded constructors.
 */
using System.Data;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;

 

namespace Zallevia.EditorSDK.Forms.Grid
{
	public class ComboBoxCell:DataCell
	{
		public ComboBoxCell(ComboBoxCell baseCell):base(baseCell)
		{
		}

		public ComboBoxCell(DataRow row, DataColumn column, IMapping mapping): base(row, column, mapping)
		{
		}

		public ComboBoxCell(DataRow row, DataColumn column) : base(row, column)
		{
		}

		public ComboBoxCell(Variable variable) : base(variable)
		{
		}

		/// <summary>
		/// Starts as DropDownList; the setter only stores the value and does not refresh or repaint
		/// the cell.
		/// </summary>
		private ComboBoxStyle dropDownStyle = ComboBoxStyle.DropDownList;
		public ComboBoxStyle DropDownStyle
		{
			get
			{
				return dropDownStyle;
			}
			set
			{
				dropDownStyle = value;
			}
		}
	}
}
