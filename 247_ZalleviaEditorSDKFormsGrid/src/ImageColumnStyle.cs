/*
 * Column style that pairs a header style with an ImageDataCellStyle and exposes both as typed
 * properties for the designer.
 */
using System.ComponentModel;

 

namespace Zallevia.EditorSDK.Forms.Grid
{
	public class ImageColumnStyle: ColumnStyle
	{
		public ImageColumnStyle() : base(new ColHeaderCellStyle(), new ImageDataCellStyle())
		{
		}

		public ImageColumnStyle(ImageColumnStyle source) : base(source)
		{}


		/// <summary>
		/// Casts the base style; Content visibility makes the designer serialize the style's
		/// properties instead of replacing the object.
		/// </summary>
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

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Category("Appearance")]
		public ImageDataCellStyle DataStyle
		{
			get
			{
				return (ImageDataCellStyle)base.DataStyle;
			}
		}

		/// <summary>
		/// Goes through the copy constructor so the clone stays an ImageColumnStyle.
		/// </summary>
		public override object Clone()
		{
			return new ImageColumnStyle(this);
		}
	}
}
