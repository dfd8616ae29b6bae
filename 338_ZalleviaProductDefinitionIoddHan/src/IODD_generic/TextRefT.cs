/*
 * Reference to a text by its id. XmlSerializer writes TextId as an XML attribute named textId with
 * the token datatype.
 */
using System.Xml.Serialization;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	/// <remarks/>
	public class TextRefT
	{
		/// <remarks/>
		public TextRefT()
		{
		}
		/// <remarks/>
		public TextRefT(
			string textId)
		{
			this.textId = textId;
		}

		//minOccurs 1, maxOccurs 1
		private string textId;

		/// <remarks/>
		[XmlAttribute(DataType = "token", AttributeName = "textId")]
		public string TextId
		{
			get
			{
				return this.textId;
			}
			set
			{
				// String != compares contents, so the field is written only when the new id
				// differs in value; null is accepted.
				if (this.textId != value)
				{
					this.textId = value;
				}
			}
		}
	}
}
