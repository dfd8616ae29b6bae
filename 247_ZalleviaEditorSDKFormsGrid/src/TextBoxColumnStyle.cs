/*
 * Column style for text columns that pairs a header style with a DataCellStyle and exposes both as
 * typed properties for the designer.
 */
using System.ComponentModel;

 

namespace Zallevia.EditorSDK.Forms.Grid
{
	public class TextBoxColumnStyle: ColumnStyle
	{
		public TextBoxColumnStyle() : base(new ColHeaderCellStyle(), new DataCellStyle())
		{
		}

		public TextBoxColumnStyle(TextBoxColumnStyle source) : base(source)
		{}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Category("Appearance")]
		public ColHeaderCellStyle HeaderStyle
		{
			get
			{
				return (ColHeaderCellStyle)base.HeaderStyle;
			}
		}

		/// <summary>
		/// Casts the base data style, so a style of another type throws InvalidCastException here.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Category("Appearance")]
		public DataCellStyle DataStyle
		{
			get
			{
				return (DataCellStyle)base.DataStyle;
			}
		}

		/// <summary>
		/// Goes through the copy constructor so the clone stays a TextBoxColumnStyle.
		/// </summary>
		public override object Clone()
		{
			return new TextBoxColumnStyle(this);
		}
	}
}
