using System.ComponentModel;
using Zallevia.EditorSDK.Data;

namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// The format settings of a TextBox grouped for a property grid: edit and display format.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class TextBoxProperties
	{
		private readonly TextBox owner;

		public TextBoxProperties(TextBox owner)
		{
			this.owner = owner;
		}

		public VariantFormat EditFormat
		{
			get { return owner.EditFormat; }
			set { owner.EditFormat = value; }
		}

		public VariantFormat DisplayFormat
		{
			get { return owner.DisplayFormat; }
			set { owner.DisplayFormat = value; }
		}

		public override string ToString()
		{
			return string.Empty;
		}
	}
}
