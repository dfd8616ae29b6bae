/*
 * Column style for a label column, pairing a header style with a LabelCellStyle. The caption and
 * mapping name default to "Parameter" and the width to 100, and the redeclared properties carry
 * matching DefaultValue attributes.
 */
using System.ComponentModel;

 

namespace Zallevia.EditorSDK.Forms.Grid
{
	public class LabelColumnStyle: ColumnStyle
	{	     
		public LabelColumnStyle() : base(new ColHeaderCellStyle(), new LabelCellStyle())
		{
			Init();
		}

		public LabelColumnStyle(LabelColumnStyle source) : base(source)
		{
			// Init resets the defaults after the base copy, so caption, mapping name and width are
			// copied from the source again afterwards.
			Init();
			base.Caption = source.Caption;
			base.MappingName = source.MappingName;
			base.Width = source.Width;
		}

		private void Init()
		{
			base.Caption = "Parameter";		
			base.MappingName = "Parameter";
			base.Width = 100;
		}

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
		/// The DefaultValue matches Init, so the designer treats "Parameter" as unchanged and does
		/// not serialize it.
		/// </summary>
		[DefaultValue("Parameter")]
		[Category("Appearance")]
		public string Caption
		{
			get
			{
				return base.Caption;
			}
			set
			{
				base.Caption = value;
			}
		}

		[DefaultValue("Parameter")]
		[Category("Data")]
		public string MappingName
		{
			get
			{
				return base.MappingName;
			}
			set
			{
				base.MappingName = value;
			}
		}

		[DefaultValue(100)]
		public int Width
		{
			get
			{
				return base.Width;
			}
			set
			{
				base.Width = value;
			}
		}

		/// <summary>
		/// Uses the copy constructor so the caption, mapping name and width carry over to the
		/// clone.
		/// </summary>
		public override object Clone()
		{
			return new LabelColumnStyle(this);
		}
	}
}
