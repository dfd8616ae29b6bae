using System.Xml.Serialization;

#pragma warning disable 1591
namespace Zallevia.Common.Translation
{
	// Serialized form of a translation table (as written by XmlSerializationWriterTranslationTable).
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.Translation")]
	[System.Xml.Serialization.XmlRootAttribute("TranslationTable", Namespace="http://Zallevia.Common.Translation", IsNullable=true)]
	public class ctTranslationTable {

		[System.Xml.Serialization.XmlElementAttribute("Language")]
		public ctLanguage[] Language;

		[System.Xml.Serialization.XmlElementAttribute("Item")]
		public ctTranslationItem[] Item;

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Version;

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public bool Esc;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool EscSpecified;
	}

	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.Translation")]
	public class ctLanguage {

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string ID;

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Description;
	}

	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.Translation")]
	public class ctTranslationItem {

		[System.Xml.Serialization.XmlElementAttribute("Translation")]
		public ctTranslation[] Translation;

		[System.Xml.Serialization.XmlElementAttribute("Parameter")]
		public ctParameter[] Parameter;

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string ID;

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public bool Esc;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool EscSpecified;
	}

	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.Translation")]
	public class ctTranslation {

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Language;

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Content;
	}

	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.Translation")]
	public class ctParameter {

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public int Index;

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Ref;

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Format;

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public bool Translate;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool TranslateSpecified;
	}

	/// <summary>
	/// Serializer of translation tables: writes with the generated XmlSerializationWriterTranslationTable.
	/// </summary>
	public class TranslationTableSerializer : System.Xml.Serialization.XmlSerializer {

		public TranslationTableSerializer() : base(typeof(ctTranslationTable)) {
		}
	}
}
#pragma warning restore 1591
