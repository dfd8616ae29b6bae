/*
 * Builds a column style whose data cells come from a combo box cell style, and keeps a drop-down
 * style value that is copied along with the column. Clone goes through the copy constructor, which
 * copies the base state and then the drop-down style.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zallevia.EditorSDK.Forms.Grid
{
	public class ComboBoxColumnStyle : ColumnStyle
	{
		#region members

		/// <summary>
		/// Starts as DropDownList, matching the DefaultValue attribute.
		/// </summary>
		private ComboBoxStyle dropDownStyle = ComboBoxStyle.DropDownList;

		public ComboBoxColumnStyle()
			: base(new Zallevia.EditorSDK.Forms.Grid.ColHeaderCellStyle(), new Zallevia.EditorSDK.Forms.Grid.ComboBoxCellStyle())
		{
		}

		public ComboBoxColumnStyle(ComboBoxColumnStyle source) : base(source)
		{
			dropDownStyle = source.dropDownStyle;
		}

		#endregion members

		#region properties

		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content),
		 TypeConverter(typeof(ExpandableObjectConverter)), Category("Appearance")]
		public new ColHeaderCellStyle HeaderStyle
		{
			get { return (ColHeaderCellStyle)base.HeaderStyle; }
		}

		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content),
		 TypeConverter(typeof(ExpandableObjectConverter)), Category("Appearance")]
		public new ComboBoxCellStyle DataStyle
		{
			get { return (ComboBoxCellStyle)base.DataStyle; }
		}

		[Category("Appearance"),
		 DefaultValue(ComboBoxStyle.DropDownList)]
		public ComboBoxStyle DropDownStyle
		{
			get { return dropDownStyle; }
			set { dropDownStyle = value; }
		}
		#endregion properties

		#region methods

		/// <summary>
		/// The base repaints data cells only when Translate is set, but this repaints each non-null
		/// cell of the linked column on every language change. The column must be linked.
		/// </summary>
		public override void OnLanguageChanged(Object sender, EventArgs e)
		{
			base.OnLanguageChanged(sender, e);

			foreach (SourceGrid2.Cells.Real.Cell cell in LinkedColumn.Cells)
			{
				if (cell != null)
					cell.Invalidate();
			}
		}

		#endregion methods

		#region ICloneable Members

		public override object Clone()
		{
			return new ComboBoxColumnStyle(this);
		}

		#endregion
	}
}
